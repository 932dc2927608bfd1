using System.IO;
using System.Xml.Serialization;

namespace IXVEVO.Common.Utilities
{
    public static class XML
    {
        /// <summary>
        /// Deserializes xml text into T as T's XmlRoot, XmlElement and XmlAttribute attributes map it.
        /// Text that does not fit T throws InvalidOperationException.
        /// </summary>
        public static T Deserialize<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
