using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using IXVEVO.Common.Utilities;
using IXVEVO.Manageability.Data.Entities;
using IXVEVO.Manageability.Data.Interfaces;

namespace IXVEVO.Manageability.Data
{
    public class XmlModelCatalog : IModelCatalog
    {
        /// <summary>
        /// Load ModelCatalog XMLfile
        /// </summary>
        /// <exception cref="System.Xml.XmlException"></exception>
        /// <exception cref="System.IO.FileNotFoundException"></exception>
        /// <exception cref="System.IO.DirectoryNotFoundException"></exception>
        /// <exception cref="System.UriFormatException"></exception>
        /// <exception cref="System.Security.SecurityException"></exception>
        public XmlModelCatalog(string modelCatalogFilePath)
        {
            _modelCatalogXml = new XmlDocument();
            // Must be set before Load so that external DTDs and entities referenced by the file
            // are not fetched or resolved.
            _modelCatalogXml.XmlResolver = null;
            // Load the xml file which will be searched through
            _modelCatalogXml.Load(modelCatalogFilePath);
        }

        private XmlDocument _modelCatalogXml = null;

        ~XmlModelCatalog()
        {
            _modelCatalogXml = null;
        }

        public List<Language> GetAllLanguage()
        {
            // Returns null, not an empty list, when the file has no Language elements.
            return ConvertNodes<Language>("descendant::Language");
        }

        public List<OSInfo> GetAllOS()
        {
            return ConvertNodes<OSInfo>("descendant::OperatingSystem");
        }

        public Language GetLanguage(int id)
        {
            // id is an int, so it is inserted unquoted and compared numerically against the Id
            // attribute.
            return ConvertNode<Language>($"descendant::Language[@Id={id}]");
        }

        public OSInfo GetOS(string osId)
        {
            return ConvertNode<OSInfo>("descendant::OperatingSystem[@Id=" + ToXPathLiteral(osId) + "]");
        }

        /// <summary>
        /// Converts "win" to a valid OsInfo object
        /// </summary>
        /// <returns>OSInfo</returns>
        public OSInfo GetOSInfo(string hpOsCode)
        {
            // This matches the SSMName child element, not the Id attribute as GetOS does.
            return ConvertNode<OSInfo>("descendant::OperatingSystem[SSMName=" + ToXPathLiteral(hpOsCode) + "]");
        }

        /// <summary>
        /// Finds a ProductModel with the id passed in
        /// </summary>
        public ProductModel GetProductModel(string productModelId)
        {
            return ConvertNode<ProductModel>("descendant::ProductModel[@Id=" + ToXPathLiteral(productModelId) + "]");
        }

        /// <summary>
        /// Finds a SoftPaq with the id passed in
        /// </summary>
        public SoftPaq GetSoftPaq(string id)
        {
            return ConvertNode<SoftPaq>("descendant::Softpaq[@Id=" + ToXPathLiteral(id) + "]");
        }

        /// <summary>
        /// Returns a list of Softpaqs supported by the passed in OS
        /// </summary>
        public List<SoftPaq> GetSoftPaqs(string hpOsId)
        {
            // contains() is a substring test on each SupportedOS element, so an id that is part of a
            // longer id also matches. A null id becomes '', which matches every Softpaq that lists an OS.
            return ConvertNodes<SoftPaq>("descendant::Softpaq[SupportedOS[contains(.," + ToXPathLiteral(hpOsId) + ")]]");
        }

        /// <summary>
        /// Handles converting xNode to the specified type
        /// </summary>
        private T ConvertNode<T>(string xpath) where T : class
        {
            // Returns null both when nothing matches and when the document has no root element.
            // Only the first match in document order is used.
            var foundNode = _modelCatalogXml.DocumentElement?.SelectSingleNode(xpath);
            return foundNode != null ? XML.Deserialize<T>(foundNode.OuterXml) : default(T);
        }

        /// <summary>
        /// Handles converting xNodeList to a List of the specified type
        /// </summary>
        private List<T> ConvertNodes<T>(string xpath) where T : class
        {
            var foundXmlNodeList = _modelCatalogXml.DocumentElement?.SelectNodes(xpath);
            // Callers get null instead of an empty list when nothing matches, so they must check
            // for null before iterating.
            if (foundXmlNodeList == null || foundXmlNodeList.Count == 0)
            {
                return null;
            }

            return foundXmlNodeList.Cast<XmlNode>().Select(node => XML.Deserialize<T>(node.OuterXml)).ToList();
        }

        /// <summary>
        /// Builds a quoted XPath string literal for the given value
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            // XPath 1.0 has no escape character, so the quote type is chosen from the value. For
            // O'Brien the result is "O'Brien". For a'b"c the result is concat('a',"'",'b"c').
            if (value == null)
            {
                return "''";
            }
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }

        public List<ProductModel> GetProductModelsWithNameContains(string searchString)
        {
            // A null or empty search string becomes '', and contains(Name,'') is true, so every
            // model is returned.
            return ConvertNodes<ProductModel>("descendant::ProductModel[contains(Name," + ToXPathLiteral(searchString) + ")]");
        }

        public List<ProductModel> GetProductModels(string osId, bool dpbCompliant = true)
        {
            // bool.ToString() gives "True"/"False", so ToLower is needed to match the lowercase
            // text in the XML.
            return ConvertNodes<ProductModel>("descendant::ProductModel[./DPBCompliant='" + dpbCompliant.ToString().ToLower() + "' and ./SupportedOSID[contains(., " + ToXPathLiteral(osId) + ")]]");
        }
    }
}
