/*
 * Checks that XmlCreator writes child elements in the order given, escapes &, < and > in their
 * text, and puts the whole result in MyXml after Xmlclose.
 */
using Xunit;

namespace Vallerix.Tests
{
    public class XmlCreatorTests
    {
        [Fact]
        public void NodesKeepTheirOrderAndValuesAreEscaped()
        {
            XmlCreator xml = new XmlCreator("Vallerix");
            xml.CreateNodes("info", new string[] { "patientid|A&B<1>" });
            // Only the first '|' separates name from text: "mam|1|x" becomes the element mam
            // holding "1|x".
            xml.CreateNodes("data", new string[] { "date|10/12/2026 08:15:00", "systole|132", "mam|1|x" });
            xml.Xmlclose();
            Assert.Equal("<Vallerix><info><patientid>A&amp;B&lt;1&gt;</patientid></info>"
                + "<data><date>10/12/2026 08:15:00</date><systole>132</systole><mam>1|x</mam></data></Vallerix>", xml.MyXml);
        }
    }
}
