using System;
using System.Collections.Generic;

namespace DrateVio.Virtual.Util.Structs.WebRPT
{
    // The messages of the WebRPT report service (ImpRPT.asmx, operation SolicitarRPT): a request
    // lists reports, each with the items to print and their parameters; the answer lists the
    // files generated.

    /// <summary>A print request.</summary>
    [Serializable]
    public class SolicImp
    {
        public string Versao { get; set; }

        public List<Rpt> RptList { get; set; }
    }

    /// <summary>One report: its name, its file (bytes or path) and the database it reads.</summary>
    [Serializable]
    public class Rpt
    {
        public string Nome { get; set; }

        public byte[] arquivoRPT { get; set; }

        public string caminhoRPT { get; set; }

        public ConexaoBD conexaoBD { get; set; }

        public List<ImpItem> ImpList { get; set; }
    }

    /// <summary>One file to generate from a report, with the report's parameter values.</summary>
    [Serializable]
    public class ImpItem
    {
        public string NomePDF { get; set; }

        public List<Param> ParamList { get; set; }
    }

    [Serializable]
    public class Param
    {
        public string Nome { get; set; }

        public string Value { get; set; }
    }

    /// <summary>Where the report service reaches the database.</summary>
    [Serializable]
    public class ConexaoBD
    {
        public string Servidor { get; set; }

        public string Porta { get; set; }

        public string Banco { get; set; }

        public string Usuario { get; set; }

        public string Senha { get; set; }
    }

    /// <summary>The answer to a request.</summary>
    [Serializable]
    public class RetSolicImp
    {
        public Situacaoprocessamento SituacaoProcessamento { get; set; }

        public string MensagemResposta { get; set; }

        public List<RetImpList> retimplist { get; set; }
    }

    /// <summary>One generated file.</summary>
    [Serializable]
    public class RetImpList
    {
        public string NomeArquivoGerado { get; set; }

        public byte[] ArquivoGerado { get; set; }
    }
}
