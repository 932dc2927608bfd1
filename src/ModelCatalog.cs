using System;
using System.Collections.Generic;
using IXVEVO.Manageability.Data.Entities;
using IXVEVO.Manageability.Data.Interfaces;

namespace IXVEVO.Manageability.Data
{
    /// <summary>
    /// IXVEVO ModelCatalog instances can be created either from a source type or from a custom ModelCatalog
    /// 
    /// Creating custom ModelCatalog:
    ///  1. Create a instance of class derived from IModelCatalog. MsSqlModelCatalog and XmlModelCatalog
    ///     are derived from this interface. A new class derived from this intrrface can read 
    ///     ModelCatalog from differantsources
    ///  2. Call this ModelCatalog instance constrocutor to initialize ModelCatalog object.
    ///  
    /// Example -
    ///         IModelCatalog localModelCatalog = new XmlModelCatalog(@".\xml\sk7_win10_64_1709.xml");
    ///         ModelCatalog modelCatalog = new ModelCatalog(localModelCatalog);    
    /// </summary>
    public class ModelCatalog
    {
        private IModelCatalog _modelCatalog;
        /// <summary>
        /// Set only by the SourceType constructor; it stays null when an IModelCatalog is passed in
        /// directly.
        /// </summary>
        public string DataSource { get; set; }

        /// <summary>
        /// The given catalog is stored as is, with no null check, so a null argument fails only on
        /// the first lookup.
        /// </summary>
        public ModelCatalog(IModelCatalog modelCatalog)
        {
            _modelCatalog = modelCatalog;
        }

        public ModelCatalog(SourceType sourceType, string dataSource)
        {
            // A failing XmlModelCatalog load propagates out of this constructor, so no half-built
            // ModelCatalog is returned.
            Init(sourceType, dataSource);
        }

        private void Init(SourceType sourceType, string dataSource)
        {
            this.DataSource = dataSource;
            switch (sourceType)
            {
                case SourceType.Xml:
                    _modelCatalog = new XmlModelCatalog(this.DataSource);
                    break;
                case SourceType.Mssql:
                    _modelCatalog = new MsSqlModelCatalog();
                    break;
                // SourceType starts at 1, so default(SourceType) (0) and any cast integer that is
                // not a member end up here.
                default:
                    throw new Exception("Unsupported Reader Type");
            }
        }

        public List<ProductModel> GetProductModels(string osId)
        {
            // dpbCompliant takes the interface's default of true.
            return _modelCatalog.GetProductModels(osId);
        }
    }
}
