using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.WS.NFSe.Migrate.InvoiCyRecepcao;
using DrateVio.Virtual.Types.NFSe;
using DrateVio.Virtual.Types.NFSe.Enums;
using DrateVio.Virtual.Util;
using Columns = DrateVio.Virtual.Types.Enums.Columns;

namespace DrateVio.Virtual.Services.NFSe
{
    /// <summary>
    /// The documents of InvoiCy's layout (version 1.00) that the NFS-e requests carry: the RPS of an
    /// issue (Envio) and the query of a range of RPS (Consulta); the envelope they travel in, its
    /// sending and the reading of its reply. G2KA's files carry the same documents.
    /// </summary>
    public static class MIGRATE
    {
        /// <summary>
        /// The RPS of the invoice (the issue's document, Envio) in <paramref name="pMensagemEnvio"/>,
        /// from the invoice, its series' code, the branch's CNPJ and the unit's setup of the
        /// invoice's integrator. What the layout needs and the invoice lacks is a log line of the
        /// export batch it returns (recorded, with its lines); the document is then null.
        /// </summary>
        public static Types.LoteExportacaoEdi GeraArquivo_Envio(PelvivioConnection pConexao, out string pMensagemEnvio, int pGrupo, int pEmpresa, int pFilial, int pUnidade,
            int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            pMensagemEnvio = null;
            Types.NotaFiscalServico nfs = new BLL.NotaFiscalServico(pConexao).Select(pGrupo, pEmpresa, pFilial, pUnidade, pDiferenciadorNumero, pSerie, pNumero);
            if (nfs.Numero == 0)
                throw new Exception(string.Format("Nota fiscal de serviço: {0}, não foi encontrada.", pNumero));
            Configuracao configuracao = new Configuracao(pConexao);
            configuracao.Carregar(pGrupo, pEmpresa, pFilial, pUnidade, (Integradora)nfs.Integradora);
            string serie = new BLL.Serie(pConexao).AddColumn(Columns.Serie.Sigla).Select(pGrupo, pEmpresa, pSerie).Sigla;
            string cnpj = Digitos(configuracao.CNPJ_Emissor), tomador = Digitos(nfs.CnpjCpfTomador);

            Types.LoteExportacaoEdi lote = new Types.LoteExportacaoEdi { Grupo = pGrupo, Empresa = pEmpresa, EdiExportacao = nfs.Integradora, CnpjCpfCodigo = nfs.CnpjCpfCodigo };
            Action<bool, string> exige = (presente, campo) =>
            {
                if (!presente)
                    lote.ChildLog.Add(new Types.LoteExportacaoEdi_Log { Mensagem = string.Format("RPS {0}: {1} não informado(a).", pNumero, campo), Descricao = campo });
            };
            exige(nfs.DtEmissao != null, "data de emissão");
            exige(!string.IsNullOrEmpty(serie), "sigla da série");
            exige(nfs.AmbienteEmissaoNFSe == 1 || nfs.AmbienteEmissaoNFSe == 2, "ambiente de emissão da NFS-e");
            exige(cnpj.Length > 0, "CNPJ do prestador (filial)");
            exige(!string.IsNullOrEmpty(configuracao.InscricaoMunicipal), "inscrição municipal do prestador");
            exige(configuracao.CodigoMunicipio != null, "município do prestador");
            exige(tomador.Length > 0, "CNPJ/CPF do tomador");
            exige(!string.IsNullOrEmpty(nfs.NomeTomador), "nome do tomador");
            exige(!string.IsNullOrEmpty(nfs.CodigoServico), "item da lista de serviço");
            exige(!string.IsNullOrEmpty(nfs.Discriminacao), "discriminação do serviço");
            exige(nfs.ValorServico > 0, "valor do serviço");
            exige(nfs.AliquotaISS != null, "alíquota do ISS");

            if (lote.ChildLog.Count == 0)
            {
                decimal valor = nfs.ValorServico.Value, aliquota = nfs.AliquotaISS.Value;
                pMensagemEnvio = new XElement("Envio",
                    new XElement("ModeloDocumento", "NFSe"),
                    new XElement("Versao", "1.00"),
                    new XElement("RPS",
                        new XElement("RPSNumero", nfs.Numero),
                        new XElement("RPSSerie", serie),
                        new XElement("RPSTipo", 1),
                        new XElement("dEmis", nfs.DtEmissao.Value.ToString("yyyy-MM-ddTHH:mm:ss")),
                        new XElement("tpAmb", nfs.AmbienteEmissaoNFSe),
                        new XElement("Prestador",
                            new XElement("CNPJ_prest", cnpj),
                            new XElement("IM", configuracao.InscricaoMunicipal),
                            new XElement("cMun", configuracao.CodigoMunicipio)),
                        new XElement("Tomador",
                            new XElement(tomador.Length == 14 ? "TomaCNPJ" : "TomaCPF", tomador),
                            new XElement("TomaRazaoSocial", nfs.NomeTomador)),
                        new XElement("Servico",
                            new XElement("IteListServico", nfs.CodigoServico),
                            new XElement("Discriminacao", nfs.Discriminacao),
                            new XElement("Valores",
                                new XElement("ValServicos", Texto(valor)),
                                new XElement("ValAliqISS", Texto(aliquota)),
                                new XElement("ValISS", Texto(Math.Round(valor * aliquota / 100, 2, MidpointRounding.AwayFromZero)))))))
                    .ToString(SaveOptions.DisableFormatting);
            }
            new BLL.LoteExportacaoEdi(pConexao).Registrar(lote);
            return lote;
        }

        /// <summary>The query (Consulta) of the emitter's RPS of the series (its code) from one number to another, in the environment.</summary>
        public static string GeraArquivo_Consulta(Configuracao pConfiguracao, Types.Enums.Ambiente pAmbiente, string pSerie, int pNumeroInicial, int pNumeroFinal)
        {
            return new XElement("Consulta",
                new XElement("ModeloDocumento", "NFSe"),
                new XElement("Versao", "1.00"),
                new XElement("tpAmb", (int)pAmbiente),
                new XElement("CnpjEmissor", Digitos(pConfiguracao.CNPJ_Emissor)),
                new XElement("NumeroInicial", pNumeroInicial),
                new XElement("NumeroFinal", pNumeroFinal),
                new XElement("Serie", pSerie)).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>The envelope of one document: the partner key and the document's MD5 in the header.</summary>
        public static InvoiCy GeraEnvelope(Configuracao pConfiguracao, string pDocumento)
        {
            return new InvoiCy
            {
                Cabecalho = new InvoiCyRecepcaoCabecalho { EmpPK = pConfiguracao.ChaveParceiro_PK, EmpCK = pConfiguracao.GeraHashMD5(pDocumento), EmpCO = "" },
                Informacoes = new InvoiCyRecepcaoInformacoes { Texto = "" },
                Dados = new[] { new InvoiCyRecepcaoDadosItem { Documento = pDocumento, Parametros = "" } },
            };
        }

        /// <summary>Sends the envelope to InvoiCy's service of the environment (production, else homologation).</summary>
        public static Invoicyretorno Transmitir(Configuracao pConfiguracao, Types.Enums.Ambiente pAmbiente, InvoiCy pEnvelope)
        {
            recepcao recepcaoNFSe = new recepcao();
            recepcaoNFSe.Url = pAmbiente == Types.Enums.Ambiente.Producao ? pConfiguracao.UrlProducaoMigrate : pConfiguracao.UrlHomologacaoMigrate;
            return recepcaoNFSe.Execute(pEnvelope);
        }

        /// <summary>
        /// The documents of a reply's messages of code 100; <paramref name="pErro"/> gives the others
        /// ("code - description", one a line), null when there is none.
        /// </summary>
        public static List<DocumentoEnvio> Documentos(Invoicyretorno pRetorno, out string pErro)
        {
            List<DocumentoEnvio> documentos = new List<DocumentoEnvio>();
            List<string> erros = new List<string>();
            foreach (InvoiCyRetornoMensagemItem mensagem in pRetorno.Mensagem ?? new InvoiCyRetornoMensagemItem[0])
            {
                if (mensagem.Codigo != 100)
                    erros.Add(mensagem.Codigo + " - " + mensagem.Descricao);
                else
                    foreach (InvoiCyRetornoMensagemItemDocumentosItem documento in mensagem.Documentos ?? new InvoiCyRetornoMensagemItemDocumentosItem[0])
                        documentos.AddRange(LerDocumentos(documento.Documento));
            }
            pErro = erros.Count == 0 ? null : string.Join("\r\n", erros);
            return documentos;
        }

        /// <summary>The Documento elements of a reply's text (one or more, without a root; an XML declaration is skipped).</summary>
        public static List<DocumentoEnvio> LerDocumentos(string pTexto)
        {
            string texto = Regex.Replace(pTexto ?? "", @"^\s*<\?xml[^>]*\?>", "");
            return Configuracao.DeSerialize<RetornoMigrateEnvio>("<RetornoMigrate>" + texto + "</RetornoMigrate>").Documento;
        }

        /// <summary>
        /// The key of an RPS in file names: unit (2), number differentiator (2), series (3) and
        /// number (10), zero-padded, as the request files are named.
        /// </summary>
        public static string ChaveRPS(int pUnidade, int pDiferenciadorNumero, int pSerie, int pNumero)
        {
            return pUnidade.ToString().LPad(2, '0') + pDiferenciadorNumero.ToString().LPad(2, '0') + pSerie.ToString().LPad(3, '0') + pNumero.ToString().LPad(10, '0');
        }

        private static string Digitos(string pTexto)
        {
            return Regex.Replace(pTexto ?? "", @"\D", "");
        }

        private static string Texto(decimal pValor)
        {
            return pValor.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
