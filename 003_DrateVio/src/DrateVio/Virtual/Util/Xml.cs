namespace DrateVio.Virtual.Util
{
    /// <summary>XML text read into objects.</summary>
    public static class Xml
    {
        /// <summary>The object of type <typeparamref name="T"/> the XML text holds (XmlSerializer).</summary>
        public static T Deserialize<T>(string pXml)
        {
            return Helpers.Serializacao.DeSerialize<T>(pXml);
        }
    }
}
