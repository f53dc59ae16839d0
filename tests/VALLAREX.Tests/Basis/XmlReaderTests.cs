/*
 * Writes a small language file to a temporary path and reads it back through XMLReader's language,
 * event and generic lookups. It also checks the defaults returned for empty values, missing keys
 * and a missing file.
 */
using System.IO;
using VALLAREX.BasisApplicationLayer.IO.XML;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    public class XmlReaderTests
    {
        [Fact]
        public void LanguageAndEventTextsAreReadByName()
        {
            string file = BasisMachine.TempFile(".xml");
            File.WriteAllText(file,
                "<ZenririxDiagnosticToolsLanguage>" +
                "<Section Name='Main'><Key Name='Start'> Starten </Key><Key Name='Empty'> </Key></Section>" +
                "<EventSection Name='E200'><Key Name='17'>Oil temperature too high</Key></EventSection>" +
                "<Dialog><Title>EOL</Title></Dialog>" +
                "</ZenririxDiagnosticToolsLanguage>");
            try
            {
                var reader = new XMLReader(file);
                // The spaces around ' Starten ' are trimmed from the result.
                Assert.Equal("Starten", reader.GetLanguageNode("Main", "Start"));
                // A value made only of whitespace counts as empty, so the default comes back just
                // as it does for a missing key.
                Assert.Equal("-", reader.GetLanguageNode("Main", "Empty", "-"));
                Assert.Equal("-", reader.GetLanguageNode("Main", "Missing", "-"));
                Assert.Equal("Oil temperature too high", reader.GetEventNode("E200", "17"));
                Assert.Equal("EOL", reader.GetValue("Dialog", "Title"));
                Assert.Equal("n.a.", reader.GetValue("Dialog", "Missing", "n.a."));
                // A missing file does not throw in the constructor; every lookup then returns the
                // given default.
                Assert.Equal("n.a.", new XMLReader(file + ".missing").GetValue("Dialog", "Title", "n.a."));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
