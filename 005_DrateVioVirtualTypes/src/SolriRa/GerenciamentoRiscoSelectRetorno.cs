namespace DrateVio.Virtual.Types.SolriRa {
    using System;
    using System.Data;
    
    
    /// <summary>
    /// Result row of fnc_gerenciamentorisco_select(sequencia): the data of one risk record as it
    /// is sent to the risk manager (AngelLira's trip): the record, the load's control number and
    /// shipping procedure it was given, origin and destination parties, carrier, vehicles,
    /// driver, dates and the value of the load. Columns map to properties by name.
    /// </summary>
    [global::System.Serializable()]
    public class GerenciamentoRiscoSelectRetorno : BaseTypes {

        public long Sequencia { get; set; }

        /// <summary>The load's number at the risk manager (the trip's "carga").</summary>
        public string NumeroControleInterno { get; set; }

        /// <summary>The risk manager's shipping procedure for the load.</summary>
        public string CodigoProcedimentoEmbarque { get; set; }

        /// <summary>CNPJ/CPF (cadastro.codigo) of the party the trip starts at.</summary>
        public string OrigemViagem { get; set; }

        /// <summary>CNPJ/CPF (cadastro.codigo) of the party the trip ends at.</summary>
        public string DestinoViagem { get; set; }

        public string CnpjTransportadora { get; set; }

        public string PlacaVeiculo { get; set; }

        public string PlacaCarreta1 { get; set; }

        public string PlacaCarreta2 { get; set; }

        public string CpfMotorista { get; set; }

        public string NomeMotorista { get; set; }

        public DateTime? DtPrevisaoSaida { get; set; }

        public DateTime? DtPrevisaoChegada { get; set; }

        public decimal ValorCarga { get; set; }

        /// <summary>The number of the trip document (the manifest) the record is about.</summary>
        public int NumeroDocumento { get; set; }
    }
}
