using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Types.DrateVioVirtual2
{
    /// <summary>Result of an operation on one document or event: whether it succeeded, and why not.</summary>
    [Serializable]
    public class RetornoDrateVioVirtual2Simples
    {
        public RetornoDrateVioVirtual2Simples()
        {
        }

        public RetornoDrateVioVirtual2Simples(bool pSucesso, string pDescricaoRetorno)
        {
            Sucesso = pSucesso;
            DescricaoRetorno = pDescricaoRetorno;
        }

        public bool Sucesso { get; set; }

        public string DescricaoRetorno { get; set; }

        /// <summary>The message, followed by what the exception says (and its inner ones).</summary>
        public void SetMensagem(string pMensagem, Exception pErro)
        {
            DescricaoRetorno = Descreve(pMensagem, pErro);
        }

        /// <summary>This result as XML.</summary>
        public string Serialize()
        {
            using (StringWriter texto = new StringWriter())
            {
                new XmlSerializer(typeof(RetornoDrateVioVirtual2Simples)).Serialize(texto, this);
                return texto.ToString();
            }
        }

        internal static string Descreve(string pMensagem, Exception pErro)
        {
            StringBuilder descricao = new StringBuilder(pMensagem);
            for (Exception erro = pErro; erro != null; erro = erro.InnerException)
                descricao.Append(": ").Append(erro.Message);
            return descricao.ToString();
        }
    }
}
