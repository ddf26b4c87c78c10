using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Infra.Xml
{
    /// <summary>
    /// Tworzy dokument XML (UTF-8) z obiektu klasy schematu przez XmlSerializer. Przedrostki
    /// przestrzeni nazw podaje sama klasa (pole z atrybutem XmlNamespaceDeclarations).
    /// </summary>
    public class XmlCreator<T>
    {
        private readonly bool bezDeklaracji;

        /// <param name="pBezDeklaracji">true pomija deklarację XML</param>
        public XmlCreator(bool pBezDeklaracji)
        {
            bezDeklaracji = pBezDeklaracji;
        }

        public XmlDocument Create(T pObiekt)
        {
            XmlDocument doc = new XmlDocument();
            using (MemoryStream ms = new MemoryStream())
            {
                using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = bezDeklaracji, Indent = true }))
                {
                    new XmlSerializer(typeof(T)).Serialize(w, pObiekt);
                }
                ms.Position = 0;
                doc.Load(ms);
            }
            return doc;
        }
    }
}
