using System;
using System.Collections.Generic;
using DrateVio.Virtual.Types.PEF.Enums;

namespace DrateVio.Virtual.Types.PEF
{
    /// <summary>
    /// An electronic freight payment (PEF) as sent to its administrator: its key and the
    /// documents, instalments and freight items the DAL loads for it.
    /// </summary>
    public partial class PEF
    {
        public PEF()
        {
            Documentos = new List<Documento>();
            Parcelas = new List<Parcela>();
            FreteItem = new List<FreteItem>();
            Manifestos = new List<DUV>();
            EnderecoOrigem = new EnderecoViagem();
            EnderecoDestino = new EnderecoViagem();
        }

        public int Grupo { get; set; }

        public int Empresa { get; set; }

        /// <summary>pagamentoeletronicofrete.sequencia of the payment.</summary>
        public long SequenciaPEF { get; set; }

        /// <summary>The documents composed in the payment, in the order the database returns them.</summary>
        public List<Documento> Documentos { get; set; }

        /// <summary>The instalments, without those the administrator reports as cancelled.</summary>
        public List<Parcela> Parcelas { get; set; }

        /// <summary>The freight items (credits and debits) of the payment.</summary>
        public List<FreteItem> FreteItem { get; set; }

        /// <summary>The trip manifests the payment pays for.</summary>
        public List<DUV> Manifestos { get; set; }

        /// <summary>The administrator that handles the payment.</summary>
        public Adiministradora Administradora { get; set; }

        /// <summary>Whether the payment is paid as a trip (1) rather than as a freight contract.</summary>
        public int Viagem { get; set; }

        /// <summary>Whether the hired carrier is an aggregate (TAC agregado): only parties and vehicles are declared.</summary>
        public bool Agregado { get; set; }

        /// <summary>1 when the administrator is asked to issue the operation free of charge.</summary>
        public int EfreteEmissaoGratuita { get; set; }

        public string CnpjFilialMatriz { get; set; }
        public string CnpjFilialContratante { get; set; }

        /// <summary>The hiring branch, the hired carrier, the driver and the cargo's recipient.</summary>
        public Cadastro Contratante { get; set; }
        public Cadastro Contratado { get; set; }
        public Cadastro Motorista { get; set; }
        public Cadastro Destinatario { get; set; }

        /// <summary>The owners of the truck and of its trailers (blank when none).</summary>
        public Cadastro ProprietarioVeiculo { get; set; }
        public Cadastro ProprietarioCarreta1 { get; set; }
        public Cadastro ProprietarioCarreta2 { get; set; }
        public Cadastro ProprietarioCarreta3 { get; set; }

        public string PlacaVeiculo { get; set; }
        public string PlacaCarreta1 { get; set; }
        public string PlacaCarreta2 { get; set; }
        public string PlacaCarreta3 { get; set; }

        public DateTime? DtPrevisaoSaida { get; set; }
        public DateTime? DtPrevisaoChegada { get; set; }
        public EnderecoViagem EnderecoOrigem { get; set; }
        public EnderecoViagem EnderecoDestino { get; set; }

        public decimal PesoTotalCarga { get; set; }
        public decimal ValorTotalFrete { get; set; }
        public decimal ValorTotalINSS { get; set; }
        public decimal ValorTotalIRRF { get; set; }
        public decimal ValorTotalSestSenat { get; set; }
        public decimal ValorTotalPedagio { get; set; }
        public decimal ValorTotalTarifaSaque { get; set; }
        public decimal ValorTotalTarifaTransferencia { get; set; }
        public int QtdTransacaoTarifaSaque { get; set; }
        public int QtdTransacaoTarifaTransferencia { get; set; }

        /// <summary>The CIOT the administrator gave the operation.</summary>
        public string NumeroCIOTAdministradoraPef { get; set; }
    }
}
