/*
 * Picks the catalog ModelCatalog builds, and unlisted values, including 0, throw.
 */
namespace IXVEVO.Manageability.Data
{
    public enum SourceType
    {
        Xml=1,
        Mssql=2,
    }
}
