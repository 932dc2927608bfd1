using System;
using System.Xml.Serialization;

namespace IXVEVO.Manageability.Data.Entities
{
    /// <summary>
    /// XmlRoot is required because the element is named OperatingSystem, not OSInfo. Without it,
    /// deserializing a found node throws.
    /// </summary>
    [Serializable()]
    [XmlRoot("OperatingSystem")]
    public class OSInfo
    {
        /// <summary>
        /// MS standard OS name. Examples: 64-bit Windows 10, 32-bit Windows 7
        /// </summary>
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("MSName")]
        public string MicrosoftName { get; set; }
        /// <summary>
        /// IXVEVO Code for the OS
        /// </summary>
        [XmlElement("SSMName")]
        public string HpOsCode { get; set; }
        [XmlElement("OSBase")]
        public string OSBase { get; set; }
        [XmlAttribute("Id")]
        public string Id { get; set; }
    }
}
