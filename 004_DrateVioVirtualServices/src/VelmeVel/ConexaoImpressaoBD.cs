/*
 * Holds the server, port, database, user and password of a print database connection, each
 * serialized as its own XML element.
 */
using DrateVio.Virtual.OpenAccess;
using DrateVio.Virtual.Services.PelvivioPrint;
using DrateVio.Virtual.Services.Maintenance;
using DrateVio.Virtual.Types;
using System;
using System.Web;

namespace DrateVio.Virtual.Services.VelmeVel
{
    public class ConexaoImpressaoBD
    {
        [System.Xml.Serialization.XmlElement("servidor")]
        public String Servidor { get; set; }
 
        /// <summary>
        /// The port is kept as text, so deserializing it does no numeric or range check.
        /// </summary>
        [System.Xml.Serialization.XmlElement("porta")]
        public String Porta { get; set; }
        
        [System.Xml.Serialization.XmlElement("banco")]
        public String Banco { get; set; }
 
        [System.Xml.Serialization.XmlElement("usuario")]
        public String Usuario { get; set; }
 
        [System.Xml.Serialization.XmlElement("senha")]
        public String Senha { get; set; }
    }
}
