// Stand-in for the customer BelreRen's (TSKP) SAP PI interface MI_OB_VendorSystems_VendorTruck (a carrier's freight
// bills into the customer's ERP), which cannot be had here. Written from the project's proxy
// (004_DrateVioVirtualServices/src/WS/BelreRen/Ctrc/MI_OB_VendorSystems_VendorTruckService.cs, the payload in
// DT_ErpSD_VendorTruck*.cs) and its caller (BelreRen/Conhecimento.cs, with the payload of
// BLL.Conhecimento.GerarBelreRenEDI): SOAP 1.1 document/literal bare, the message MT_ErpSD_VendorTruck in the namespace
// http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven, action http://sap.com/xi/WebService/soap1.1, HTTP
// basic credentials on every call (AutenticacaoBasica in BelreRenRegistros.cs: 401 without them or with a wrong
// password). The environment is the address's query ambiente (producao, homologacao, desenvolvimento: the settings
// Url*TSKP); each keeps its own bills. It serves one freight bill per call:
//   MI_OB_VendorSystems_VendorTruck  checks the bill of RECORDSET/SEGMENTO01 (the carrier's CNPJ STCD1, number NCTRC and
//                                    series PREFNOCT, issue DTCTRC/HRCTRC, sender REMET and recipient DESTI, freight
//                                    VLCTRC; for a CT-e, NFECT X, its key CHECODCT: model 57, check digit, the carrier's
//                                    CNPJ, series and number) and its invoices (SEGMENTO02: at least one, each of this
//                                    bill, its number, an NF-e's key; NTTNF their count) and records it, or the new
//                                    sending of one it has (the same key); a bill it has under another key is refused.
//                                    The answer is empty (the interface is asynchronous); a refusal is a SOAP fault
//                                    (soap:Client) saying which bill and why.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DrateVio.Stubs.BelreRen
{
    public static class Ns
    {
        public const string VendorTruck = "http://steelmill.example/3.4.8-01/INT_fromVendorSystems_toErpSD_Ven";
    }

    [XmlType(Namespace = Ns.VendorTruck)]
    public class DT_ErpSD_VendorTruck
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSET RECORDSET;
    }

    [XmlType(AnonymousType = true, Namespace = Ns.VendorTruck)]
    public class DT_ErpSD_VendorTruckRECORDSET
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public DT_ErpSD_VendorTruckRECORDSETSEGMENTO01 SEGMENTO01;
    }

    /// <summary>The bill's fields the stand-in reads.</summary>
    [XmlType(AnonymousType = true, Namespace = Ns.VendorTruck)]
    public class DT_ErpSD_VendorTruckRECORDSETSEGMENTO01
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string PLCAR;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string STCD1;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NCTRC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DTCTRC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string HRCTRC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string REMET;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string DESTI;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string PREFNOCT;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CHECODCT;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NFECT;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string VLCTRC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NTTNF;
        [XmlElement("SEGMENTO02", Form = XmlSchemaForm.Unqualified)] public DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02[] SEGMENTO02;
    }

    /// <summary>The invoice's fields the stand-in reads.</summary>
    [XmlType(AnonymousType = true, Namespace = Ns.VendorTruck)]
    public class DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02
    {
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NCTRC;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NFNUM;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string PREFNO;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string CHECOD;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NFE;
        [XmlElement(Form = XmlSchemaForm.Unqualified)] public string NFTOT;
    }

    [WebService(Namespace = Ns.VendorTruck, Name = "MI_OB_VendorSystems_VendorTruck", Description = "BelreRen MI_OB_VendorSystems_VendorTruck (stand-in)")]
    [WebServiceBinding(Name = "MI_OB_VendorSystems_VendorTruckBinding", Namespace = Ns.VendorTruck)]
    public class VendorTruckService : WebService
    {
        static readonly string[] Ambientes = { "producao", "homologacao", "desenvolvimento" };

        [WebMethod]
        [SoapDocumentMethod("http://sap.com/xi/WebService/soap1.1", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        public void MI_OB_VendorSystems_VendorTruck([XmlElement(Namespace = Ns.VendorTruck)] DT_ErpSD_VendorTruck MT_ErpSD_VendorTruck)
        {
            string ambiente = (Context.Request.QueryString["ambiente"] ?? "").ToLowerInvariant();
            if (!Ambientes.Contains(ambiente))
                throw Recusa("Ambiente desconhecido no endereço: \"" + ambiente + "\" (ambiente=producao, homologacao ou desenvolvimento).");
            var c = MT_ErpSD_VendorTruck == null || MT_ErpSD_VendorTruck.RECORDSET == null ? null : MT_ErpSD_VendorTruck.RECORDSET.SEGMENTO01;
            if (c == null)
                throw Recusa("Mensagem sem RECORDSET/SEGMENTO01.");

            var erros = new List<string>();
            bool eletronico = c.NFECT == "X";
            if (!Verificar.Cnpj(c.STCD1))
                erros.Add("CNPJ do transportador (STCD1) inválido: \"" + c.STCD1 + "\".");
            if (!Verificar.Numero(c.NCTRC))
                erros.Add("Número do conhecimento (NCTRC) inválido: \"" + c.NCTRC + "\".");
            if (!Verificar.Numero(c.PREFNOCT))
                erros.Add("Série do conhecimento (PREFNOCT) inválida: \"" + c.PREFNOCT + "\".");
            if (!Verificar.Data(c.DTCTRC, "yyyyMMdd"))
                erros.Add("Data de emissão (DTCTRC) inválida: \"" + c.DTCTRC + "\" (AAAAMMDD).");
            if (c.HRCTRC != null && !Verificar.Data(c.HRCTRC, "HHmmss"))
                erros.Add("Hora de emissão (HRCTRC) inválida: \"" + c.HRCTRC + "\" (HHMMSS).");
            if (!Verificar.Cnpj(c.REMET) && !Verificar.Cpf(c.REMET))
                erros.Add("CNPJ/CPF do remetente (REMET) inválido: \"" + c.REMET + "\".");
            if (!Verificar.Cnpj(c.DESTI) && !Verificar.Cpf(c.DESTI))
                erros.Add("CNPJ/CPF do destinatário (DESTI) inválido: \"" + c.DESTI + "\".");
            if (!Verificar.Valor(c.VLCTRC))
                erros.Add("Valor do frete (VLCTRC) inválido: \"" + c.VLCTRC + "\" (maior que zero, ponto decimal).");
            if (eletronico && !Verificar.Chave(c.CHECODCT, "57"))
                erros.Add("Chave do CT-e (CHECODCT) inválida: \"" + c.CHECODCT + "\".");
            else if (eletronico && Verificar.Numero(c.NCTRC) && Verificar.Numero(c.PREFNOCT)
                     && (c.CHECODCT.Substring(6, 14) != c.STCD1 || int.Parse(c.CHECODCT.Substring(22, 3)) != int.Parse(c.PREFNOCT)
                         || int.Parse(c.CHECODCT.Substring(25, 9)) != int.Parse(c.NCTRC)))
                erros.Add("Chave do CT-e (CHECODCT) " + c.CHECODCT + " não é a do conhecimento " + c.NCTRC + " série " + c.PREFNOCT + " do transportador " + c.STCD1 + ".");
            var notas = c.SEGMENTO02 ?? new DT_ErpSD_VendorTruckRECORDSETSEGMENTO01SEGMENTO02[0];
            if (notas.Length == 0)
                erros.Add("Nenhuma nota fiscal (SEGMENTO02).");
            if (c.NTTNF != null && c.NTTNF != notas.Length.ToString())
                erros.Add("Quantidade de notas fiscais (NTTNF) " + c.NTTNF + " difere das enviadas (" + notas.Length + ").");
            for (int i = 0; i < notas.Length; i++)
            {
                var nf = notas[i];
                string qual = "Nota fiscal " + (i + 1) + " (SEGMENTO02)";
                if (nf.NCTRC != c.NCTRC)
                    erros.Add(qual + " de outro conhecimento: NCTRC " + nf.NCTRC + ".");
                if (!Verificar.Numero(nf.NFNUM))
                    erros.Add(qual + ": número (NFNUM) inválido: \"" + nf.NFNUM + "\".");
                if (nf.NFE == "X" && !Verificar.Chave(nf.CHECOD, "55"))
                    erros.Add(qual + ": chave da NF-e (CHECOD) inválida: \"" + nf.CHECOD + "\".");
            }
            if (erros.Count > 0)
                throw Recusa("Conhecimento " + c.NCTRC + " série " + c.PREFNOCT + " recusado: " + string.Join(" ", erros));

            string usuario = (string)Context.Items["usuario"];
            Registros.Executar(reg =>
            {
                ConhecimentoRecebido recebido = reg.Conhecimentos.FirstOrDefault(r => r.Ambiente == ambiente && r.Transportador == c.STCD1
                                                                                   && r.Serie == c.PREFNOCT && r.Numero == c.NCTRC);
                if (recebido != null && (recebido.Chave ?? "") != (eletronico ? c.CHECODCT : ""))
                    throw Recusa("Conhecimento " + c.NCTRC + " série " + c.PREFNOCT + " do transportador " + c.STCD1 + " já recebido em " +
                                 recebido.Recebimento.ToString("dd/MM/yyyy HH:mm:ss") + " com a chave " + (recebido.Chave ?? "(nenhuma)") + ".");
                if (recebido == null)
                {
                    recebido = new ConhecimentoRecebido { Ambiente = ambiente, Transportador = c.STCD1, Serie = c.PREFNOCT, Numero = c.NCTRC, Recebimento = DateTime.Now };
                    reg.Conhecimentos.Add(recebido);
                }
                recebido.Chave = eletronico ? c.CHECODCT : null;
                recebido.Eletronico = eletronico;
                recebido.Emissao = c.DTCTRC + c.HRCTRC;
                recebido.Remetente = c.REMET;
                recebido.Destinatario = c.DESTI;
                recebido.Valor = c.VLCTRC;
                recebido.Placa = c.PLCAR;
                recebido.Usuario = usuario;
                recebido.Envios++;
                recebido.UltimoEnvio = DateTime.Now;
                recebido.Notas = notas.Select(nf => new NotaRecebida { Numero = nf.NFNUM, Serie = nf.PREFNO, Chave = nf.CHECOD, Valor = nf.NFTOT }).ToList();
                reg.Alterado = true;
                return recebido;
            });
        }

        static SoapException Recusa(string motivo)
        {
            return new SoapException(motivo, SoapException.ClientFaultCode);
        }
    }
}
