/*
 * Maps one Softpaq XML element onto an object: the Id attribute plus child elements, with repeated
 * SupportedLanguages and SupportedOS elements gathered into lists. XmlRoot must match the element
 * name, lowercase p included, so that GetSoftPaq and GetSoftPaqs can deserialize each node they
 * match.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IXVEVO.Manageability.Data.Entities
{
    [Serializable()]
    [XmlRoot("Softpaq")]
    public class SoftPaq
    {
        [XmlAttribute("Id")]
        public string Id { get; set; }
        [XmlElement("Name")]
        public string Name { get; set; }
        [XmlElement("Version")]
        public string Version { get; set; }
        [XmlElement("Category")]
        public string Category { get; set; }
        /// <summary>
        /// XmlSerializer reads this as xsd:dateTime text, and any other format makes
        /// deserialization throw.
        /// </summary>
        [XmlElement("DateReleased")]
        public DateTime DateReleased { get; set; }
        [XmlElement("Purpose")]
        public string Purpose { get; set; }
        [XmlElement("Url")]
        public string FtpDownloadUrl { get; set; }
        [XmlElement("Size")]
        public string Size { get; set; }
        [XmlElement("SupportedLanguages")]
        public List<string> SupportedLanguages { get; set; }
        /// <summary>
        /// GetSoftPaqs matches its OS id as a substring of each entry here.
        /// </summary>
        [XmlElement("SupportedOS")]
        public List<string> SupportedOS { get; set; }
        [XmlElement("CvaFileUrl")]
        public string CvaFileDownloadUrl { get; set; }
        [XmlElement("ReleaseNotesUrl")]
        public string ReleaseNotesDownloadUrl { get; set; }
        [XmlElement("SilentInstall")]
        public string SilentInstallCommand { get; set; }
        /// <summary>
        /// Accepts true, false, 1 or 0, and any other text makes deserialization throw.
        /// </summary>
        [XmlElement("SSMCompliant")]
        public bool SsmCompliant { get; set; }
        [XmlElement("DPBCompliant")]
        public bool DpbCompliant { get; set; }
        [XmlElement("MD5")]
        public string MD5Hash { get; set; }
        [XmlElement("VendorName")]
        public string VendorName { get; set; }
        [XmlElement("VendorVersion")]
        public string VendorVersion { get; set; }
        [XmlElement("SHA256")]
        public string Sha256Hash { get; set; }
    }
}
