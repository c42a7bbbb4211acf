using System;
using System.Xml;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.DrateVioVirtual2;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2
{
    /// <summary>Checks the XML sent to SEFAZ against the schemas of its document type.</summary>
    public class ValidaDocumento : BaseBLL
    {
        public ValidaDocumento(PelvivioConnection pConexao) : base(pConexao)
        {
        }

        /// <summary>
        /// The schema errors of the XML ("" when it is valid), checked against the XSD of its root
        /// element in the configuration's schema folder.
        /// </summary>
        public string ValidarSchema(XmlDocument pXml, Types.Enums.TipoDocumento pTipoDocumento, IConfiguracao pConfiguracao)
        {
            if (pXml == null || pXml.DocumentElement == null)
                return "Nenhum XML para validar.";
            string erros = Validators.ValidadorSchema.Validar(pXml, pConfiguracao.DiretorioSchema);
            if (!string.IsNullOrEmpty(erros))
                Conexao.WriteLineLog(string.Format("Falha de schema ({0}): {1}", pTipoDocumento, erros), TipoMensagemLog.Alerta);
            return erros;
        }
    }
}
