/*
 * Bundles three XmlSerializer settings objects into one holder; any of them can be left null.
 */
using System.Xml;
using System.Xml.Serialization;

namespace Bradadex.Common.Models
{
    public class XmlSerializerOptions
    {
        public XmlSerializerNamespaces xmlSerializerNamespaces { get; set; }
        public XmlWriterSettings xmlWriterSettings { get; set; }
        public XmlAttributeOverrides xmlAttributeOverrides { get; set; }
    }
}
