/*
 * Exercises the XML-backed model catalog and the ModelCatalog wrapper against a catalog.xml beside
 * the test binaries. Edge cases use small catalogs written to temporary files. xUnit builds a new
 * class instance for each test, so each test reloads the shared file into its own XmlModelCatalog.
 * The tests cover lookups by id, name fragment, OS and language, the choice of source type, null
 * results when nothing matches, and exceptions on missing, malformed or mistyped input.
 */
using System;
using System.IO;
using System.Linq;
using IXVEVO.Manageability.Data.Entities;
using Xunit;

namespace IXVEVO.Manageability.Data.Tests
{
    /// <summary>
    /// The jobs of the library, then the rules they rest on, on the example's catalog.
    /// </summary>
    public class ModelCatalogTests
    {
        /// <summary>
        /// Resolving against AppContext.BaseDirectory keeps the path independent of the working
        /// directory, so catalog.xml must be copied to the output folder.
        /// </summary>
        private static readonly string CatalogPath = Path.Combine(AppContext.BaseDirectory, "catalog.xml");
        private readonly XmlModelCatalog _catalog = new XmlModelCatalog(CatalogPath);

        /// <summary>
        /// Lets a test keep its catalog text inline by writing it to a fresh temporary file and
        /// returning that file's path.
        /// </summary>
        private static string WriteCatalog(string xml)
        {
            var path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void LoadsByXmlSourceTypeWithoutFetchingAnExternalDtd()
        {
            Assert.Equal(CatalogPath, new ModelCatalog(SourceType.Xml, CatalogPath).DataSource);
            // The DOCTYPE names a DTD that does not exist, so the load succeeds only if it is not
            // fetched.
            var path = WriteCatalog("<!DOCTYPE C SYSTEM \"none.dtd\"><C><Language Id=\"3\"><Name>French</Name></Language></C>");
            Assert.Equal("French", new XmlModelCatalog(path).GetLanguage(3).Name);
        }

        [Fact]
        public void WrappedCatalogGivesDpbCompliantModelsForTheOsId()
        {
            var modelCatalog = new ModelCatalog(_catalog);
            // The wrapper returns only PM-1 and PM-2, in that order. For W11-64 it gives null
            // rather than an empty list, even though the lookup with false finds PM-3 for that OS.
            Assert.Equal(new[] { "PM-1", "PM-2" }, modelCatalog.GetProductModels("W10-64").Select(m => m.Id));
            Assert.Null(modelCatalog.GetProductModels("W11-64"));
        }

        [Fact]
        public void SourceTypePicksTheSource()
        {
            var mssql = new ModelCatalog(SourceType.Mssql, "unused");
            Assert.Throws<NotImplementedException>(() => mssql.GetProductModels("W10-64"));
            // 0 stands for a SourceType the constructor rejects outright with a plain Exception.
            Assert.Equal("Unsupported Reader Type", Assert.Throws<Exception>(() => new ModelCatalog(0, CatalogPath)).Message);
        }

        [Fact]
        public void FindsProductModels()
        {
            var model = _catalog.GetProductModel("PM-1");
            Assert.Equal("K14", model.ShortName);
            Assert.Equal(new[] { "8A1F", "8A20" }, model.SystemIds);
            Assert.True(model.DpbCompliant);
            Assert.Equal(new[] { "W10-64" }, model.SupportedOsIds);
            Assert.Equal(new[] { "PM-2", "PM-3" }, _catalog.GetProductModelsWithNameContains("Orvin").Select(m => m.Id));
            Assert.Equal("PM-3", _catalog.GetProductModels("W11-64", false).Single().Id);
        }

        [Fact]
        public void FindsOperatingSystems()
        {
            Assert.Equal(2, _catalog.GetAllOS().Count);
            var os = _catalog.GetOS("W11-64");
            // MicrosoftName and OSBase hold the same text here, so only the array order tells the
            // fields apart.
            Assert.Equal(new[] { "64-bit Windows 11", "Windows 11", "WT64_W11", "Windows 11" }, new[] { os.Name, os.MicrosoftName, os.HpOsCode, os.OSBase });
            // WT64_W11 also begins with WT64, so this pins down which OS the lookup returns.
            Assert.Equal("W10-64", _catalog.GetOSInfo("WT64").Id);
        }

        [Fact]
        public void FindsLanguages()
        {
            Assert.Equal(new[] { 1, 2 }, _catalog.GetAllLanguage().Select(l => l.Id));
            Assert.Equal("1031", _catalog.GetLanguage(2).LCId);
        }

        [Fact]
        public void FindsSoftPaqs()
        {
            var softPaq = _catalog.GetSoftPaq("SP1002");
            Assert.Equal(new DateTime(2026, 5, 20), softPaq.DateReleased);
            Assert.Equal("https://downloads.example.com/sp1002.exe", softPaq.FtpDownloadUrl);
            Assert.Equal(new[] { "en", "de" }, softPaq.SupportedLanguages);
            Assert.False(softPaq.SsmCompliant);
            Assert.Equal("SP1001", _catalog.GetSoftPaqs("W10-64").Single().Id);
            Assert.Equal(new[] { "SP1001", "SP1002" }, _catalog.GetSoftPaqs("W11-64").Select(s => s.Id));
        }

        [Fact]
        public void MissingOrMalformedFileThrowsFromTheConstructor()
        {
            Assert.Throws<FileNotFoundException>(() => new ModelCatalog(SourceType.Xml, Path.Combine(AppContext.BaseDirectory, "none.xml")));
            // The unclosed ProductModel tag makes the text ill-formed, and the constructor already
            // throws because it parses the file when it loads.
            Assert.Throws<System.Xml.XmlException>(() => new ModelCatalog(SourceType.Xml, WriteCatalog("<C><ProductModel></C>")));
        }

        [Fact]
        public void LookupsMatchingNothingReturnNull()
        {
            Assert.Null(_catalog.GetProductModel("PM-9"));
            // An OS id that no SoftPaq lists gives null, not an empty list.
            Assert.Null(_catalog.GetSoftPaqs("W7-32"));
        }

        [Fact]
        public void ValuesHoldingQuotesStillMatch()
        {
            Assert.Equal("PM-1", _catalog.GetProductModelsWithNameContains("Kestrel's").Single().Id);
            // This fragment spans both an apostrophe and a double quote, so the name search must
            // cope with both kinds of quote.
            Assert.Equal("PM-1", _catalog.GetProductModelsWithNameContains("l's 14\" N").Single().Id);
        }

        [Fact]
        public void TextThatDoesNotFitItsFieldThrows()
        {
            var catalog = new XmlModelCatalog(WriteCatalog("<C><Language Id=\"one\"><Name>English</Name></Language></C>"));
            // Construction succeeds, and the error comes only when the languages are read: "one"
            // cannot become the integer Id, so deserializing throws.
            Assert.Throws<InvalidOperationException>(() => catalog.GetAllLanguage());
        }
    }
}
