/*
 * Provides an IModelCatalog in which every lookup throws NotImplementedException. ModelCatalog
 * creates it for SourceType.Mssql with no arguments and does not pass its data source string, so
 * construction succeeds and the first query raises the exception.
 */
using System;
using System.Collections.Generic;
using IXVEVO.Manageability.Data.Entities;
using IXVEVO.Manageability.Data.Interfaces;

namespace IXVEVO.Manageability.Data
{
    public class MsSqlModelCatalog : IModelCatalog
    {
        public List<Language> GetAllLanguage()
        {
            throw new NotImplementedException();
        }

        public List<OSInfo> GetAllOS()
        {
            throw new NotImplementedException();
        }

        public Language GetLanguage(int id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Callers naming this argument must write soarId when calling through this class, but osId
        /// when calling through IModelCatalog.
        /// </summary>
        public OSInfo GetOS(string soarId)
        {
            throw new NotImplementedException();
        }

        public OSInfo GetOSInfo(string hpOsCode)
        {
            throw new NotImplementedException();
        }

        public ProductModel GetProductModel(string productModelId)
        {
            throw new NotImplementedException();
        }

        public List<ProductModel> GetProductModelsWithNameContains(string searchString)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Through the interface an omitted dpbCompliant is true, and the default here applies only
        /// to calls typed as MsSqlModelCatalog.
        /// </summary>
        public List<ProductModel> GetProductModels(string osId, bool dpbCompliant = true)
        {
            throw new NotImplementedException();
        }

        public SoftPaq GetSoftPaq(string id)
        {
            throw new NotImplementedException();
        }

        public List<SoftPaq> GetSoftPaqs(string hpOsId)
        {
            throw new NotImplementedException();
        }
    }
}
