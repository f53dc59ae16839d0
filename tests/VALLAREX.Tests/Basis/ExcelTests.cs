/*
 * Builds a 2 × 2 matrix holding a bold, fully bordered text, an integer, a fraction and a
 * hyperlink. It writes the matrix as a one-sheet XML spreadsheet to a temporary file. It then
 * reloads the file with LINQ to XML to check each cell's data type and value, the link target, and
 * the styles the cells point to. The file is deleted in finally even when an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using VALLAREX.BasisApplicationLayer.Excel;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    [Collection("basis")]
    public class ExcelTests
    {
        public ExcelTests()
        {
            BasisMachine.Prepare();
        }

        [Fact]
        public void WorkbookIsWrittenWithSheetsCellsStylesAndLinks()
        {
            // A new array holds only nulls, so each slot gets its own cell before Value or Style
            // is used on it.
            var cells = new ExcelCell[2, 2];
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 2; c++)
                    cells[r, c] = new ExcelCell();
            cells[0, 0].Value("Gear");
            cells[0, 0].Style.fontStyle = FontStyle.Bold;
            cells[0, 0].Style.borders = DrawBorders.all;
            cells[0, 1].Value(12);
            // The double is expected back as Number 0.25 whose style has a Percent number format,
            // while 12 is checked only by its value.
            cells[1, 0].Value(0.25);
            cells[1, 1].Value(new Link { Reference = "http://example.org/manual", Title = "Manual" });

            string file = BasisMachine.TempFile(".xml");
            var book = new ExcelWorkbook { Filename = file };
            book.WorkSheets.Add(new ExcelWorkSheet { Name = "Overview", CellMatrix = cells });
            try
            {
                Assert.True(book.Create());

                XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
                XDocument doc = XDocument.Load(file);
                XElement sheet = doc.Root.Elements(ss + "Worksheet").Single();
                Assert.Equal("Overview", (string)sheet.Attribute(ss + "Name"));
                // The matrix has two rows, so the first and last Row elements stand for matrix
                // rows 0 and 1.
                XElement[] row0 = sheet.Descendants(ss + "Row").First().Elements(ss + "Cell").ToArray();
                XElement[] row1 = sheet.Descendants(ss + "Row").Last().Elements(ss + "Cell").ToArray();

                Assert.Equal(new[] { "String:Gear", "Number:12", "Number:0.25", "String:Manual" },
                             row0.Concat(row1).Select(c => (string)c.Element(ss + "Data").Attribute(ss + "Type") + ":" + c.Element(ss + "Data").Value));
                // The link's Title becomes the cell's String data and its Reference becomes the
                // cell's HRef attribute.
                Assert.Equal("http://example.org/manual", (string)row1[1].Attribute(ss + "HRef"));

                // Cells refer to styles only by ID, so the test looks up the one Style element
                // whose ID equals the cell's StyleID; Single fails on none or on duplicates.
                XElement header = doc.Descendants(ss + "Style").Single(s => (string)s.Attribute(ss + "ID") == (string)row0[0].Attribute(ss + "StyleID"));
                Assert.Equal("1", (string)header.Element(ss + "Font").Attribute(ss + "Bold"));
                Assert.Equal(4, header.Element(ss + "Borders").Elements(ss + "Border").Count());
                XElement percent = doc.Descendants(ss + "Style").Single(s => (string)s.Attribute(ss + "ID") == (string)row1[0].Attribute(ss + "StyleID"));
                Assert.Equal("Percent", (string)percent.Element(ss + "NumberFormat").Attribute(ss + "Format"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
