// Stand-in for AT&M's Averba web service (ATMWebSvr: cargo insurance endorsement of transport documents), which cannot be
// had here. Written from the project's proxies (004_DrateVioVirtualServices/src/WS/Averbacao/ATMWebSvr/ATMWebSvr.cs and
// ATMWebSvr20/ATMWebSvr.cs) and their caller (src/Averbacao/ATM/Documento.cs, with the types of
// 005_DrateVioVirtualTypes/src/Averbacao/ATM/MSGS.cs): SOAP 1.1 RPC/encoded, namespace urn:ATMWebSvr, actions
// urn:ATMWebSvr#{operation}. Both versions the caller uses are served at the same address (the company's
// administradorapef_configuracao.urlwebservice; versao '2.0' picks averbaCTe) and share the records (ATMRegistros.cs):
//   averbaCTe20   (version 1) the answer is the text <MSGS>: Erro with one ErroDetalhe (Codigo, Descricao) per code and,
//                 when the call was served, the entry 001 with its Protocolo (ProtocoloNumero, DataHora) and Averbado
//                 (Observacao, Protocolo);
//   averbaCTe     (version 2.0) the answer is Retorno: Averbado (dhAverbacao, Protocolo, DadosSeguro with the
//                 NumeroAverbacao) when the call was served, Erros (ErroProcesso: Codigo, Descricao) with the entry 001
//                 then, or with the codes of the refusal.
// Each takes usuario, senha, codatm (the client: its first call records the user and password, later calls must give
// the same) and xmlCTe, the document (ATMDocumento.cs: the authorised CT-e, cteProc, or the generated file Averbacao of
// layout 274-279 to endorse, 280 to cancel). An endorsement gives a protocol and an endorsement number, refused for a
// document whose endorsement is in force; a cancellation (280, naming the endorsement's Protocolo or NumeroAverbacao)
// cancels an endorsement the client was given, of the same document, with a protocol of its own. The codes are listed
// in ATMRegistros.cs (Codigo); a refused call records nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DrateVio.Stubs.ATM
{
    [WebService(Namespace = Ns.Atm, Name = "ATMWebSvr", Description = "AT&M Averba (stand-in)")]
    [WebServiceBinding(Name = "ATMWebSvrBinding", Namespace = Ns.Atm)]
    [SoapRpcService]
    public class ATMWebSvr : WebService
    {
        /// <summary>What a served call did: the endorsement it gave or cancelled, the protocol of the call and its remark.</summary>
        class Resultado
        {
            public AverbacaoRegistrada Averbacao;
            public string Protocolo, Observacao;
            public DateTime DataHora;
        }

        [WebMethod]
        [SoapRpcMethod(Ns.Atm + "#averbaCTe20", RequestNamespace = Ns.Atm, ResponseNamespace = Ns.Atm)]
        [return: SoapElement("return")]
        public string averbaCTe20(string usuario, string senha, string codatm, string xmlCTe)
        {
            var erros = new List<KeyValuePair<string, string>>();
            Resultado r = Atender(usuario, senha, codatm, xmlCTe, "1", erros);
            var msgs = new XElement("MSGS");
            if (r == null)
                msgs.Add(new XElement("Erro", erros.Select(e => new XElement("ErroDetalhe", new XElement("Codigo", e.Key), new XElement("Descricao", e.Value)))));
            else
            {
                Func<XElement> protocolo = () => new XElement("Protocolo", new XElement("ProtocoloNumero", r.Protocolo),
                                                              new XElement("DataHora", XmlConvert.ToString(r.DataHora, XmlDateTimeSerializationMode.Local)));
                msgs.Add(new XElement("Erro", new XElement("ErroDetalhe", new XElement("Codigo", Codigo.Averbado), new XElement("Descricao", r.Observacao), protocolo())),
                         new XElement("Averbado", new XElement("Observacao", r.Observacao), protocolo()));
            }
            return msgs.ToString(SaveOptions.DisableFormatting);
        }

        [WebMethod]
        [SoapRpcMethod(Ns.Atm + "#averbaCTe", RequestNamespace = Ns.Atm, ResponseNamespace = Ns.Atm)]
        [return: SoapElement("return")]
        public Retorno averbaCTe(string usuario, string senha, string codatm, string xmlCTe)
        {
            var erros = new List<KeyValuePair<string, string>>();
            Resultado r = Atender(usuario, senha, codatm, xmlCTe, "2.0", erros);
            if (r == null)
                return new Retorno { Erros = erros.Select(e => new ErroProcesso { Codigo = e.Key, Descricao = e.Value }).ToArray() };
            return new Retorno
            {
                Averbado = new Averbado
                {
                    dhAverbacao = r.DataHora,
                    Protocolo = r.Protocolo,
                    DadosSeguro = new[] { new DadosSeguro { NumeroAverbacao = r.Averbacao.NumeroAverbacao } }
                },
                Erros = new[] { new ErroProcesso { Codigo = Codigo.Averbado, Descricao = r.Observacao } }
            };
        }

        /// <summary>Serves a call of either version; null with the codes of the refusal in <paramref name="erros"/> when it is refused.</summary>
        static Resultado Atender(string usuario, string senha, string codatm, string xmlCTe, string versao, List<KeyValuePair<string, string>> erros)
        {
            try
            {
                return Registros.Executar(true, reg =>
                {
                    Cliente cliente = reg.Autenticar(usuario, senha, codatm);
                    DocumentoAverbacao d = DocumentoAverbacao.Ler(xmlCTe);
                    DateTime agora = DateTime.Now;
                    agora = agora.AddTicks(-(agora.Ticks % TimeSpan.TicksPerSecond));
                    return d.Cancelamento ? Cancelar(reg, cliente, d, agora) : Averbar(reg, cliente, d, versao, agora);
                });
            }
            catch (ATMErro e)
            {
                erros.AddRange(e.Erros);
            }
            catch (Exception e)
            {
                erros.Add(new KeyValuePair<string, string>(Codigo.Interno, "Erro interno: " + e.Message));
            }
            return null;
        }

        static Resultado Averbar(Registros reg, Cliente cliente, DocumentoAverbacao d, string versao, DateTime agora)
        {
            AverbacaoRegistrada vigente = reg.Vigente(cliente.CodAtm, d.Identificacao);
            if (vigente != null)
                throw new ATMErro(Codigo.JaAverbado, d.Descricao + " já averbado: protocolo " + vigente.Protocolo + ", averbação " + vigente.NumeroAverbacao +
                                                     ", em " + vigente.DataAverbacao.ToString("dd/MM/yyyy HH:mm:ss") + ".");
            var a = new AverbacaoRegistrada
            {
                CodAtm = cliente.CodAtm, Versao = versao, Origem = d.Origem, Identificacao = d.Identificacao, Descricao = d.Descricao,
                TipoDocumento = d.TipoDocumento, ChaveAcesso = d.ChaveAcesso, CnpjEmitente = d.CnpjEmitente, UfEmitente = d.UfEmitente,
                Serie = d.Serie, Numero = d.Numero, DataEmissao = d.DataEmissao, UfOrigem = d.UfOrigem, UfDestino = d.UfDestino,
                ValorMercadoria = d.ValorMercadoria, ProtocoloAutorizacao = d.ProtocoloAutorizacao,
                Protocolo = reg.NovoProtocolo(agora), NumeroAverbacao = reg.NovaAverbacao(agora), DataAverbacao = agora
            };
            reg.Averbacoes.Add(a);
            return new Resultado
            {
                Averbacao = a, Protocolo = a.Protocolo, DataHora = agora,
                Observacao = "Documento averbado: " + d.Descricao + (d.UfOrigem != null && d.UfDestino != null ? ", de " + d.UfOrigem + " a " + d.UfDestino : "") +
                             (d.ValorMercadoria.HasValue ? ", mercadoria " + Verificar.Texto(d.ValorMercadoria.Value) : "") +
                             "; protocolo " + a.Protocolo + ", averbação " + a.NumeroAverbacao + "."
            };
        }

        static Resultado Cancelar(Registros reg, Cliente cliente, DocumentoAverbacao d, DateTime agora)
        {
            string qual = (d.Protocolo != null ? "protocolo " + d.Protocolo : "") + (d.Protocolo != null && d.NumeroAverbacao != null ? ", " : "") +
                          (d.NumeroAverbacao != null ? "averbação " + d.NumeroAverbacao : "");
            AverbacaoRegistrada a = reg.PorProtocolo(cliente.CodAtm, d.Protocolo, d.NumeroAverbacao);
            if (a == null)
                throw new ATMErro(Codigo.AverbacaoNaoEncontrada, "Averbação a cancelar não encontrada (" + qual + ") para o código ATM " + cliente.CodAtm + ".");
            if (a.Identificacao != d.Identificacao)
                throw new ATMErro(Codigo.OutroDocumento, "A averbação " + a.NumeroAverbacao + " (protocolo " + a.Protocolo + ") é do documento " + a.Descricao +
                                                         ", não de " + d.Descricao + ".");
            if (a.Cancelada)
                throw new ATMErro(Codigo.JaCancelada, "Averbação " + a.NumeroAverbacao + " (protocolo " + a.Protocolo + ") já cancelada em " +
                                                      a.DataCancelamento.Value.ToString("dd/MM/yyyy HH:mm:ss") + ", protocolo " + a.ProtocoloCancelamento + ".");
            a.ProtocoloCancelamento = reg.NovoProtocolo(agora);
            a.DataCancelamento = agora;
            return new Resultado
            {
                Averbacao = a, Protocolo = a.ProtocoloCancelamento, DataHora = agora,
                Observacao = "Averbação cancelada: " + a.Descricao + ", averbação " + a.NumeroAverbacao + " (protocolo " + a.Protocolo + "); protocolo do cancelamento " +
                             a.ProtocoloCancelamento + "."
            };
        }
    }

    public static class Ns
    {
        public const string Atm = "urn:ATMWebSvr";
    }

    /// <summary>The answer of averbaCTe (version 2.0): the endorsement, when the call was served, and the codes of the answer.</summary>
    [SoapType(Namespace = Ns.Atm)]
    public class Retorno
    {
        public Averbado Averbado;
        public ErroProcesso[] Erros;
    }

    [SoapType(Namespace = Ns.Atm)]
    public class Averbado
    {
        public DateTime dhAverbacao;
        public string Protocolo;
        public DadosSeguro[] DadosSeguro;
    }

    [SoapType(Namespace = Ns.Atm)]
    public class DadosSeguro
    {
        public string NumeroAverbacao;
    }

    [SoapType(Namespace = Ns.Atm)]
    public class ErroProcesso
    {
        public string Codigo;
        public string Descricao;
    }
}
