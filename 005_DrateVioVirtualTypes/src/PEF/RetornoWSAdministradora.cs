using System.Collections.Generic;
using System.Linq;

namespace DrateVio.Virtual.Types.PEF
{
    using DrateVio.Virtual.Types.PEF.Enums;

    /// <summary>
    /// An administrator's answer to one service call about a PEF, as the adapters read it: the XML
    /// sent and received, its messages, and the numbers and situations it gave.
    /// </summary>
    public partial class RetornoWSAdministradora
    {
        public RetornoWSAdministradora()
        {
            Mensagens = new List<MensagemRetorno>();
            ChildLog = new List<LoteExportacaoEdi_Log>();
        }

        public RetornoWSAdministradora(Adiministradora pAdministradora) : this()
        {
            AdministradoraPEF = pAdministradora;
        }

        public Adiministradora AdministradoraPEF { get; set; }

        /// <summary>The request as sent and the answer as received.</summary>
        public System.Xml.XmlDocument ArquivoEnvio { get; set; }
        public System.Xml.XmlDocument ArquivoRetorno { get; set; }

        public List<MensagemRetorno> Mensagens { get; set; }

        /// <summary>The export log of the file the request was made from (its errors stop the sending).</summary>
        public List<LoteExportacaoEdi_Log> ChildLog { get; set; }

        /// <summary>The answer's message: as set, else its messages (each with its code, if any) in one line.</summary>
        public string MensagemCompleta
        {
            get
            {
                if (mensagemCompleta != null || Mensagens.Count == 0)
                    return mensagemCompleta;
                return string.Join(" ", Mensagens.Select(m => string.IsNullOrEmpty(System.Convert.ToString(m.CodigoErroAdministradora))
                                                              ? m.Descricao : m.CodigoErroAdministradora + " - " + m.Descricao));
            }
            set { mensagemCompleta = value; }
        }
        private string mensagemCompleta;
        public string NumeroCIOT { get; set; }
        public string NumeroCIOTAdministradoraPef { get; set; }
        public string IdViagemAdministradora { get; set; }
        public string IdParcela { get; set; }
        public string NumeroProtocolo { get; set; }
        public string NumeroProtocoloCancelamento { get; set; }
        public string NumeroProtocoloEncerramento { get; set; }
        public string StatusViagemConsultada { get; set; }
        public string StatusParcelaConsultada { get; set; }
        public string StatusPedagioConsultado { get; set; }
        public string DataPagamentoParcela { get; set; }
        public string FavorecidoNome { get; set; }
        public string FavorecidoDocumentoNumero { get; set; }
        public string AvisoTransportador { get; set; }
        public List<Tag> TagRetorno { get; set; }
        public string RotaID { get; set; }
        public string PedagioValor { get; set; }
        public string PedagioKm { get; set; }
        public string AnttNome { get; set; }
        public string AnttRntrcTipo { get; set; }
        public string AnttRntrcSituacao { get; set; }
        public string AnttRntrcValidade { get; set; }
        public string AnttRntrcEquiparadoTac { get; set; }
        public string EFreteToken { get; set; }
        public byte[] EFretePdf { get; set; }
    }
}
