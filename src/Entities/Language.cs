/*
 * Maps a Language element: Name and LCID child elements, an integer Id attribute, and a root name
 * taken from the class.
 */
using System;
using System.Xml.Serialization;

namespace IXVEVO.Manageability.Data.Entities
{
    [Serializable()]
    public class Language
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("LCID")]
        public string LCId { get; set; }
        [XmlAttribute("Id")]
        public int Id { get; set; }
    }
}
