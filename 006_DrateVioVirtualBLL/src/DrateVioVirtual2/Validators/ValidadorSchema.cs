using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Schema;

namespace DrateVio.Virtual.BLL.DrateVioVirtual2.Validators
{
    /// <summary>
    /// Checks an XML message against the XSD file of its root element in a schema folder, named
    /// {root}_v{root's versao}.xsd (e.g. enviNFe_v4.00.xsd); the schemas read are kept.
    /// </summary>
    public static class ValidadorSchema
    {
        private static readonly ConcurrentDictionary<string, XmlSchemaSet> schemas = new ConcurrentDictionary<string, XmlSchemaSet>();

        /// <summary>The schema errors of the XML, one per line ("" when it is valid).</summary>
        public static string Validar(XmlDocument pXml, string pDiretorioSchema)
        {
            XmlElement raiz = pXml.DocumentElement;
            string arquivo = Path.Combine(pDiretorioSchema, raiz.LocalName + "_v" + raiz.GetAttribute("versao") + ".xsd");
            if (!File.Exists(arquivo))
                return string.Format("Schema XML {0} não encontrado para validar a mensagem {1}.", arquivo, raiz.LocalName);

            XmlSchemaSet schema = schemas.GetOrAdd(arquivo, Carregar);
            StringBuilder erros = new StringBuilder();
            XmlReaderSettings leitura = new XmlReaderSettings { ValidationType = ValidationType.Schema, Schemas = schema };
            leitura.ValidationEventHandler += (s, e) => erros.AppendLine(e.Message);
            using (XmlReader leitor = XmlReader.Create(new StringReader(pXml.OuterXml), leitura))
            {
                while (leitor.Read())
                {
                }
            }
            return erros.ToString();
        }

        private static XmlSchemaSet Carregar(string pArquivo)
        {
            XmlSchemaSet schema = new XmlSchemaSet();
            using (XmlReader leitor = XmlReader.Create(pArquivo))
                schema.Add(null, leitor);
            schema.Compile();
            return schema;
        }
    }
}
