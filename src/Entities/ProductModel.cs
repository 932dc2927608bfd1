using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IXVEVO.Manageability.Data.Entities
{
    /// <summary>
    /// These models pertain to the products sold by IXVEVO
    /// </summary>
    [Serializable()]
    public class ProductModel
    {
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("ShortName")]
        public string ShortName { get; set; }
        /// <summary>
        /// Unwrapped list: each repeated SystemID element becomes one entry.
        /// </summary>
        [XmlElement("SystemID")]
        public List<string> SystemIds { get; set; }
        /// <summary>
        /// Must be xsd boolean text ("true", "false", "1" or "0"), or deserialization throws.
        /// </summary>
        [XmlElement("DPBCompliant")]
        public bool DpbCompliant { get; set; }
        /// <summary>
        /// Repeated SupportedOSID elements collect here. GetProductModels runs its contains() test
        /// against each of these elements.
        /// </summary>
        [XmlElement("SupportedOSID")]
        public List<string> SupportedOsIds { get; set; }
        [XmlAttribute("Id")]
        public string Id { get; set; }
    }
}
