/*
 * Declares the lookups ModelCatalog forwards to, whether the catalog was built from a SourceType
 * or passed in.
 */
using System.Collections.Generic;
using IXVEVO.Manageability.Data.Entities;

namespace IXVEVO.Manageability.Data.Interfaces
{
    public interface IModelCatalog
    {
        List<ProductModel> GetProductModelsWithNameContains(string searchString);
        /// <summary>
        /// Calls through this interface get true for an omitted dpbCompliant, whatever an
        /// implementer declares.
        /// </summary>
        List<ProductModel> GetProductModels(string osId, bool dpbCompliant = true);
        ProductModel GetProductModel(string productModelId);
        List<OSInfo> GetAllOS();
        OSInfo GetOS(string osId);
        OSInfo GetOSInfo(string hpOsCode);
        List<Language> GetAllLanguage();
        Language GetLanguage(int id);
        SoftPaq GetSoftPaq(string id);
        List<SoftPaq> GetSoftPaqs(string hpOsId);
    }
}
