/*
 * Sends an NF-e batch to the authorization web service and saves the reply. Transmit chooses the
 * client by project version. Under 4.00, and under 3.10 outside Paraná SVC, the inherited
 * compactararquivolotenfe setting can switch the call to the zip operation, which receives the
 * output of Compacta. ProcessarRetorno stores the reply through the business layer in one
 * transaction and marks failures as communication errors. Compacta and Descompacta share one text
 * format: Base64 of a 4-byte uncompressed-length prefix followed by gzip data.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;

using DrateVio.Virtual.OpenAccess;

using DrateVio.Virtual.BLL;
using DrateVio.Virtual.BLL.DrateVioVirtual2.NFe;

using DrateVio.Virtual.Util.Helpers;
using Util = DrateVio.Virtual.Util;

using DrateVio.Virtual.Types.DrateVioVirtual2;

using Enums = DrateVio.Virtual.Types.Enums;

using Container = DrateVio.Virtual.Types.DrateVioVirtual2;

using NotaFiscalEletronicaGO = DrateVio.Virtual.Services.WS.NFe.Autorizacao;
using NotaFiscalEletronicaMT = DrateVio.Virtual.Services.WS.NFe.Autorizacao.PR;
using NotaFiscalEletronica400 = DrateVio.Virtual.Services.WS.NFe.Autorizacao4;
using NotaFiscalEletronica310 = DrateVio.Virtual.Services.WS.NFe.RecepcaoLote;


namespace DrateVio.Virtual.Services.DrateVioVirtual2.NFe
{
    public class Recepcao : RecepcaoBase
    {
        #region Membros

        #endregion

        #region Construtor

        public Recepcao(PelvivioConnection pConexao)
            : base(pConexao)
        {
            /* Configurações iniciais para o componente de Recepção da NF-e */
            TipoDocumento = Enums.TipoDocumento.NotaFiscalEletronica;
            ServicoEnvio = Enums.ServicoDocumentoEletronico.NFeRecepcaoLoteEnvio;
            ServicoRetorno = Enums.ServicoDocumentoEletronico.NFeRecepcaoLoteRetorno;
            TagAssinar = "NFe";

            Transmitir += Recepcao_Transmitir;
            ProcessarRetorno += Recepcao_ProcessarRetorno;

            // The base receives Lote as the processing type, so this service works on batches
            // rather than single documents.
            TipoProcessamento = Enums.TipoProcessamentoSEFAZ.Lote;
        }

        #endregion

        #region Metodos

        private void Recepcao_Transmitir(TransmitirLoteSefazEventArgs e)
        {
            if (e.Configuracoes.VersaoProjeto == "4.00")
            {
                using (var ws = new NotaFiscalEletronica400.NFeAutorizacao4())
                {
                    ws.ClientCertificates.Add(e.Certificado);
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                    var Doc = new XmlDocument();
                    // Only the Nao value sends the XML node as is; any other value of the setting
                    // sends the compressed Base64 string to the zip operation.
                    if (Configuracao.compactararquivolotenfe == (int)Enums.ComputadorSimNao.Nao)
                    {
                        Doc.LoadXml(ws.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                    }
                    else
                    {
                        Doc.LoadXml(ws.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                    }
                    e.XmlResposta = Doc;
                }
            }
            else if (e.Configuracoes.VersaoProjeto == "3.10")
            {
                // Within 3.10, Paraná under SVC contingency gets its own client; every other state
                // uses the general authorization client.
                if (e.Configuracoes.CodigoIBGEEstado == (int)Enums.CaquUFCodigoIBGE.Parana && e.Configuracoes.Contingencia == (int)Enums.ConfiguracaoContingencia.SVC)
                {
                    using (var ws = new NotaFiscalEletronicaMT.NfeAutorizacao3())
                    {
                        var cabecalho = new NotaFiscalEletronicaMT.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        ws.ClientCertificates.Add(e.Certificado);
                        ws.nfeCabecMsgValue = cabecalho;
                        ws.Url = e.Configuracoes.UrlWebService;
                        ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                        var Doc = new XmlDocument();
                        // In this client both outcomes of the compression setting call
                        // nfeAutorizacaoLote with the uncompressed XML.
                        if (Configuracao.compactararquivolotenfe == (int)Enums.ComputadorSimNao.Nao)
                        {
                            Doc.LoadXml(ws.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            Doc.LoadXml(ws.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        e.XmlResposta = Doc;
                    }
                }
                else
                {
                    using (var ws = new NotaFiscalEletronicaGO.NfeAutorizacao())
                    {
                        var cabecalho = new NotaFiscalEletronicaGO.nfeCabecMsg
                        {
                            cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                            versaoDados = e.Configuracoes.Versao
                        };

                        ws.ClientCertificates.Add(e.Certificado);
                        ws.nfeCabecMsgValue = cabecalho;
                        ws.Url = e.Configuracoes.UrlWebService;
                        ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                        var Doc = new XmlDocument();
                        if (Configuracao.compactararquivolotenfe == (int)Enums.ComputadorSimNao.Nao)
                        {
                            Doc.LoadXml(ws.nfeAutorizacaoLote(e.XmlEnvio).OuterXml);
                        }
                        else
                        {
                            // The zip operation takes a string, so the XML is serialized through
                            // OuterXml and packed by Compacta first.
                            Doc.LoadXml(ws.nfeAutorizacaoLoteZip(Compacta(e.XmlEnvio.OuterXml)).OuterXml);
                        }

                        e.XmlResposta = Doc;
                    }
                }
            }
            else
            {
                // Versions other than 4.00 and 3.10 use the batch reception client and
                // nfeRecepcaoLote2, with no compression option.
                using (var ws = new NotaFiscalEletronica310.NfeRecepcao2())
                {
                    var cabecalho = new NotaFiscalEletronica310.nfeCabecMsg
                    {
                        cUF = e.Configuracoes.CodigoIBGEEstado.ToString(),
                        versaoDados = e.Configuracoes.Versao
                    };

                    ws.ClientCertificates.Add(e.Certificado);
                    ws.nfeCabecMsgValue = cabecalho;
                    ws.Url = e.Configuracoes.UrlWebService;
                    ws.Proxy = Network.CreateWebProxy(e.Configuracoes.Proxy);
                    var Doc = new XmlDocument();
                    Doc.LoadXml(ws.nfeRecepcaoLote2(e.XmlEnvio).OuterXml);
                    e.XmlResposta = Doc;
                }
            }
        }

        /// <summary>
        /// The reply is matched to its batch through the group, company, state and batch number on
        /// the args, and everything the business layer writes commits or rolls back as one unit.
        /// </summary>
        private void Recepcao_ProcessarRetorno(ProcessarRetornoLoteSefazEventArgs e)
        {
            try
            {
                Conexao.BeginTransaction();

                using (var BLLRetorno = new Retorno(Conexao, e.Configuracoes))
                {
                    e.RetornoProcessamento = BLLRetorno.Recepcao(e.Grupo,
                                                                 e.Empresa,
                                                                 e.Uf,
                                                                 e.NumeroLote,
                                                                 e.XmlResposta);
                }

                Conexao.CommitTransaction();
            }
            catch (Exception ex)
            {
                // After rollback the result is marked FALHA_COMUNICACAO with the exception
                // attached, and the args are rejected.
                Conexao.RollbackTransaction();

                e.RetornoProcessamento.SituacaoProcessamento = Container.Enums.SituacaoProcessamento.FALHA_COMUNICACAO;
                e.RetornoProcessamento.SetMensagem("Ocorreu um erro ao tentar processar o retorno do NF-e", ex);
                e.Rejeitar = true;
            }
        }

        #region Compactar

        /// <summary>
        /// The result is Base64 of [4-byte length][gzip bytes]. For example, "abc" encodes to 3
        /// UTF-8 bytes, so on a little-endian machine the prefix is 03 00 00 00; BitConverter uses
        /// the machine's byte order.
        /// </summary>
        public static string Compacta(string texto)
        {
            string resultado = "";

            byte[] bytes = Encoding.UTF8.GetBytes(texto);

            MemoryStream msStreamCompactado = new MemoryStream();

            // leaveOpen is true, so disposing the gzip stream flushes its final block without
            // closing the memory stream read below.
            using (GZipStream gzArquivo = new GZipStream(msStreamCompactado, CompressionMode.Compress, true))
            {
                gzArquivo.Write(bytes, 0, bytes.Length);
            }

            // Rewinds to the start, since writing left the position at the end of the compressed
            // data.
            msStreamCompactado.Position = 0;

            var compressedData = new byte[msStreamCompactado.Length];
            // A MemoryStream returns all requested bytes in one Read, so the array fills
            // completely.
            msStreamCompactado.Read(compressedData, 0, compressedData.Length);

            // Four extra leading bytes hold the original length; the compressed data is copied in
            // after them, at offset 4.
            var gZipBuffer = new byte[compressedData.Length + 4];
            System.Buffer.BlockCopy(compressedData, 0, gZipBuffer, 4, compressedData.Length);
            System.Buffer.BlockCopy(BitConverter.GetBytes(bytes.Length), 0, gZipBuffer, 0, 4);

            resultado = Convert.ToBase64String(gZipBuffer);

            return resultado;
        }

        /// <summary>
        /// Reverses Compacta. The input must decode to at least 4 bytes, because the first four are
        /// read as the uncompressed length and used to size the output buffer.
        /// </summary>
        public static string Descompacta(string descompactatexto)
        {
            byte[] gZipBuffer = Convert.FromBase64String(descompactatexto);

            using (var ms = new MemoryStream())
            {
                int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
                // Copies only the gzip part, skipping the 4-byte prefix.
                ms.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

                var buffer = new byte[dataLength];

                // Rewinds so the gzip reader starts at the first compressed byte.
                ms.Position = 0;
                using (var zip = new GZipStream(ms, CompressionMode.Decompress))
                {
                    int lidos = 0;
                    // Read may return fewer bytes than asked, so the loop repeats until the buffer
                    // is full or a read returns 0 at end of stream.
                    while (lidos < buffer.Length)
                    {
                        int quantidade = zip.Read(buffer, lidos, buffer.Length - lidos);
                        if (quantidade == 0)
                        {
                            break;
                        }
                        lidos += quantidade;
                    }
                }

                // If the stream ends early, the unfilled tail of the buffer stays as zero bytes
                // and is decoded with the rest.
                return Encoding.UTF8.GetString(buffer);
            }
        }

        #endregion

        #endregion
    }
}
