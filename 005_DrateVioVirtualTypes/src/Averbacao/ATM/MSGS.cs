using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Types.Averbacao.ATM
{
    /// <summary>
    /// The answer of AT&amp;M's Averba service before version 2.0 (the text averbaCTe20 returns):
    /// <c>&lt;MSGS&gt;</c> with the codes it lists (Erro: code 001 carries the endorsement's
    /// protocol, any other is a refusal) and, when the document was endorsed, Averbado with the
    /// protocol and a remark.
    /// </summary>
    [Serializable]
    [XmlRoot("MSGS")]
    public class MSGS
    {
        public Erro Erro { get; set; }
        public Averbado Averbado { get; set; }
    }

    /// <summary>The codes of an answer, one ErroDetalhe each.</summary>
    [Serializable]
    public class Erro
    {
        public Erro()
        {
            ErroDetalhes = new List<ErroDetalhe>();
        }

        [XmlElement("ErroDetalhe")]
        public List<ErroDetalhe> ErroDetalhes { get; set; }
    }

    /// <summary>A code with its text; code 001 (the document endorsed) carries the protocol.</summary>
    [Serializable]
    public class ErroDetalhe
    {
        public string Codigo { get; set; }
        public string Descricao { get; set; }
        public Protocolo Protocolo { get; set; }
    }

    /// <summary>The endorsement: the insurer's remark and the protocol.</summary>
    [Serializable]
    public class Averbado
    {
        public string Observacao { get; set; }
        public Protocolo Protocolo { get; set; }
    }

    /// <summary>An endorsement protocol: its number and when it was given.</summary>
    [Serializable]
    public class Protocolo
    {
        public string ProtocoloNumero { get; set; }
        public DateTime? DataHora { get; set; }
    }
}
