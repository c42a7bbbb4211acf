/*
 * Defines the XML reply of a print request. Retorno holds a list of Relatorio entries, a message
 * and an existeProximo flag, and add appends one generated file by name and bytes. Relatorio also
 * carries keys that identify the printed document, such as type, unit keys, issuer code, series,
 * numbers, print-queue id and access key.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Xml.Serialization;

namespace DrateVio.Virtual.Services.PelvivioPrint
{
    public class Retorno
    {
        public Retorno()
        {
            // Creating the list here lets add run without a null check, and a reply with no files
            // serializes an empty documentos element.
            documentos = new List<Relatorio>();
        }

        [XmlArray("documentos")]
        public List<Relatorio> documentos { get; set; }

        [XmlElement("mensagem")]
        public String mensagem { get; set; }

        [XmlElement("existeProximo")]
        public bool existeProximo { get; set; }

        /// <summary>
        /// Sets only the file name and bytes. The identifying fields of the new Relatorio stay at
        /// 0, null or DateTime.MinValue.
        /// </summary>
        public void add(String pNomeArquivoGerado, Byte[] pArquivoGerado)
        {
            documentos.Add(new Relatorio(pNomeArquivoGerado, pArquivoGerado));
        }
    }

    public class Relatorio
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild a Relatorio from XML.
        /// </summary>
        public Relatorio()
        {
        }

        public Relatorio(String pNomeArquivoGerado, Byte[] pArquivoGerado)
        {
            this.nomeArquivoGerado = pNomeArquivoGerado;
            this.arquivoGerado = pArquivoGerado;
        }

        [XmlElement("nomeArquivoGerado")]
        public String nomeArquivoGerado { get; set; }

        /// <summary>
        /// XmlSerializer writes a Byte[] as base64 text inside this element.
        /// </summary>
        [XmlElement("arquivoGerado")]
        public Byte[] arquivoGerado { get; set; }

        #region Retorno Impressão 3.0

        [XmlElement("tipoDocumento")]
        public int tipoDocumento { get; set; }

        [XmlElement("grupo")]
        public int grupo { get; set; }

        [XmlElement("empresa")]
        public int empresa { get; set; }

        [XmlElement("filial")]
        public int filial { get; set; }

        [XmlElement("unidade")]
        public int unidade { get; set; }

        [XmlElement("cnpjCpfCodigo")]
        public String cnpjCpfCodigo { get; set; }

        [XmlElement("dtEmissao")]
        public DateTime dtEmissao { get; set; }

        [XmlElement("diferenciadorNumero")]
        public Int32? diferenciadorNumero { get; set; }

        [XmlElement("serie")]
        public Int32? serie { get; set; }

        [XmlElement("numeroSequencia")]
        public Int32 numeroSequencia { get; set; }

        [XmlElement("numeroSeparacao")]
        public Int32 numeroSeparacao { get; set; }

        [XmlElement("usuario")]
        public Int32 usuario { get; set; }

        [XmlElement("idFilaImpressao")]
        public Int64 idFilaImpressao { get; set; }


        [XmlElement("chaveAcesso")]
        public String chaveAcesso{ get; set; }
    

        #endregion
    }
}
