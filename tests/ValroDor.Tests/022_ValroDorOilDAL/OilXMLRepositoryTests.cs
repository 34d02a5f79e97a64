/*
 * Loads a two-oil XML file into the shared OilXMLRepository, then checks counting, lookup by id,
 * and the MOHID oil block written for an oil. The block is formatted under a culture that uses a
 * decimal comma.
 */
using System.Globalization;
using System.IO;
using System.Threading;
using ValroDor.Oil.DAL;
using Xunit;

namespace ValroDor.Tests.Oil
{
    /// <summary>The shared repository: in DataManager's collection, whose new-project test loads the shipped oils.</summary>
    [Collection("DataManager")]
    public class OilXMLRepositoryTests
    {
        [Fact]
        public void LoadsOilsAndWritesTheMohidOilBlock()
        {
            string xml = Path.GetTempFileName();
            // Element names are spelled as the repository reads them (OilColletion, OildName).
            // Naphtha carries no API or Pourpoint values.
            File.WriteAllText(xml, "<OilColletion><Oils>" +
                "<OilDescription><OilID>1</OilID><OildName>Naphtha</OildName></OilDescription>" +
                "<OilDescription><OilID>2</OilID><OildName>Diesel</OildName><API>5.5</API><Pourpoint>-12.345</Pourpoint></OilDescription>" +
                "</Oils></OilColletion>");
            OilXMLRepository.Current.LoadOilCollection(xml);
            // The file can be deleted straight after loading, because later calls use the loaded
            // collection and not the file.
            File.Delete(xml);

            Assert.Equal(2, OilXMLRepository.Current.GetOilDescriptions().Count);
            // An unknown id gives null rather than an exception.
            Assert.Null(OilXMLRepository.Current.GetOilDescriptionByID(3));
            var diesel = OilXMLRepository.Current.GetOilDescriptionByID(2);
            Assert.Equal("Diesel", diesel.OildName);

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // pt-PT writes decimals with a comma, but the expected block uses points, so the block
            // must be written without the thread culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-PT");
            try
            {
                // Only the fields Diesel has become lines. API 5.5 is written "05.50", two integer
                // digits and two decimals, and Pourpoint -12.345 becomes "-12.35".
                Assert.Equal("<<BeginOil>>\r\nAPI                  : 05.50\r\nPOURPOINT   : -12.35\r\n<<EndOil>>\r\n", diesel.GetMohiddescription());
            }
            finally
            {
                // Restoring the culture in finally keeps a failed assertion from leaving pt-PT on
                // the test thread.
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
