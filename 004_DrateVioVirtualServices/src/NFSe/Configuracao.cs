using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Types.NFSe.Enums;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// The settings of a unit's NFS-e integration, read from the database by Carregar: the unit's
    /// setup of the integrator (integradoranfse_configuracao: environment, InvoiCy's partner key,
    /// municipal registration and city, the root of the stage folders, how long a file exchange
    /// waits for the reply), the integrator's addresses by environment (integradoranfse_url) and the
    /// branch's CNPJ. Also the XML text of what is exchanged and the MD5 of InvoiCy's header.
    /// </summary>
    public class Configuracao
    {
        private PelvivioConnection conexao;

        public Configuracao(PelvivioConnection pConexao)
        {
            conexao = pConexao;
        }

        public int Grupo { get; private set; }

        public int Empresa { get; private set; }

        public int Filial { get; private set; }

        public int Unidade { get; private set; }

        public Integradora Integradora { get; private set; }

        /// <summary>The environment of the unit's setup; the callers set the invoice's own before a request.</summary>
        public Types.Enums.Ambiente AmbienteEmissao { get; set; }

        public string UrlProducaoMigrate { get; private set; }

        public string UrlHomologacaoMigrate { get; private set; }

        /// <summary>The partner key (EmpPK) InvoiCy gave the company.</summary>
        public string ChaveParceiro_PK { get; private set; }

        public string CNPJ_Emissor { get; private set; }

        public string InscricaoMunicipal { get; private set; }

        /// <summary>The IBGE code of the city whose city hall issues the unit's NFS-e.</summary>
        public int? CodigoMunicipio { get; private set; }

        /// <summary>How long (seconds) a file exchange waits for the integrator's reply; 0 does not wait.</summary>
        public int TempoEsperaRetorno { get; private set; }

        /// <summary>
        /// The stage folders: each a folder named after its stage under the setup's root (under the
        /// host's folder when relative; NFSe/{integrator}/{grupo}-{empresa}-{filial}-{unidade} when none).
        /// </summary>
        public DiretorioExportacao DiretorioExportacao { get; private set; }

        public void Carregar(int pGrupo, int pEmpresa, int pFilial, int pUnidade, Integradora pIntegradora)
        {
            Grupo = pGrupo;
            Empresa = pEmpresa;
            Filial = pFilial;
            Unidade = pUnidade;
            Integradora = pIntegradora;

            BLL.IntegradoraNFSe_Configuracao bll = new BLL.IntegradoraNFSe_Configuracao(conexao);
            Types.IntegradoraNFSe_Configuracao setup = bll.Select(pGrupo, pEmpresa, pFilial, pUnidade, (int)pIntegradora);
            if (!setup.HasRow)
                throw new Exception(string.Format("A unidade {0}/{1}/{2}/{3} não tem configuração da integração da NFS-e {4}.",
                    pGrupo, pEmpresa, pFilial, pUnidade, pIntegradora.DescriptionOf()));

            AmbienteEmissao = (Types.Enums.Ambiente)setup.AmbienteEmissao;
            ChaveParceiro_PK = setup.ChaveParceiro;
            InscricaoMunicipal = setup.InscricaoMunicipal;
            CodigoMunicipio = setup.CodigoMunicipio;
            TempoEsperaRetorno = setup.TempoEsperaRetorno;
            UrlProducaoMigrate = bll.PegaUrl((int)pIntegradora, (int)Types.Enums.Ambiente.Producao);
            UrlHomologacaoMigrate = bll.PegaUrl((int)pIntegradora, (int)Types.Enums.Ambiente.Homologacao);
            CNPJ_Emissor = new BLL.Filial(conexao).AddColumn(Columns.Filial.Cnpj).Select(pGrupo, pEmpresa, pFilial).Cnpj;

            string raiz = Path.Combine(OpenAccess.Ambiente.AppDirectory.FullName, string.IsNullOrWhiteSpace(setup.DiretorioExportacao)
                ? Path.Combine("NFSe", pIntegradora.ToString(), string.Join("-", pGrupo, pEmpresa, pFilial, pUnidade))
                : setup.DiretorioExportacao);
            DiretorioExportacao = new DiretorioExportacao
            {
                SolicitacaoEmissao = Path.Combine(raiz, "SolicitacaoEmissao"),
                RetornoEmissao = Path.Combine(raiz, "RetornoEmissao"),
                RetornoEnvio = Path.Combine(raiz, "RetornoEnvio"),
                SolicitacaoCancelamento = Path.Combine(raiz, "SolicitacaoCancelamento"),
                RetornoCancelamento = Path.Combine(raiz, "RetornoCancelamento"),
                SolicitacaoConsulta = Path.Combine(raiz, "SolicitacaoConsulta"),
                RetornoConsulta = Path.Combine(raiz, "RetornoConsulta"),
                DANFSe = Path.Combine(raiz, "DANFSe"),
            };
        }

        /// <summary>The MD5 of the text's UTF-8 bytes, in lower-case hexadecimal (InvoiCy's EmpCK of a document).</summary>
        public string GeraHashMD5(string pTexto)
        {
            using (MD5 md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(pTexto ?? "")).Select(b => b.ToString("x2")));
        }

        /// <summary>The object as XML text (XmlSerializer), declared and written as UTF-8, so that it can be kept in a file as it is.</summary>
        public static string Serialize(object pObjeto)
        {
            using (MemoryStream texto = new MemoryStream())
            {
                using (XmlWriter escritor = XmlWriter.Create(texto, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    new XmlSerializer(pObjeto.GetType()).Serialize(escritor, pObjeto);
                return Encoding.UTF8.GetString(texto.ToArray());
            }
        }

        /// <summary>The object of type <typeparamref name="T"/> the XML text holds.</summary>
        public static T DeSerialize<T>(string pXml)
        {
            return Util.Helpers.Serializacao.DeSerialize<T>(pXml);
        }
    }
}
