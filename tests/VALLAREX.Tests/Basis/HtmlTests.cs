/*
 * Checks the HTML writer's markup for a small table and for a tab strip. It also checks that
 * HTMLResources puts its style sheets and script on disk. The table test compares the whole output
 * after removing line breaks and turning '</TD >' into '</TD>', so only tags and attributes count.
 */
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasisApplicationLayer.IO.HTML;
using VALLAREX.BasisApplicationLayer.Resources.HTML;
using Xunit;

namespace VALLAREX.Tests.Basis
{
    [Collection("basis")]
    public class HtmlTests
    {
        public HtmlTests()
        {
            BasisMachine.Prepare();
        }

        /// <summary>
        /// Every test cell shares the same TabBody1, middle, left format, and only the text and
        /// width vary. As the expected markup shows, a width of -1 leaves out the style attribute
        /// and 40 gives 'width: 40%'.
        /// </summary>
        private static HtmlTabField Cell(string value, int width)
        {
            return new HtmlTabField(value, new HtmlTabFieldFormat(UseID.False, null, DisplayStyle.block, HtmlStyle.TabBody1,
                                                                  Valignment.middle, Alignment.left, width, true, null, 0));
        }

        [Fact]
        public void TableWritesOneCellPerFieldAndLeavesOutNullCells()
        {
            var table = new HtmlTabField[2, 2]
            {
                { Cell("Name", -1), Cell("Value", 40) },
                { Cell("<b>spans</b>", -1), Cell(Constants.HTML_Table_Null, -1) }
            };

            string html = HTMLWriter.Table(table, 0, 2, 100, true).ToString();

            // The second row yields a single TD: the cell holding the null marker is left out, and
            // the bold tags in the other cell are copied as they are.
            Assert.Equal("<table width=100% border=\"0\" cellpadding=\"2\" cellspacing=\"0\">" +
                         "<TR><TD align=left valign=middle class=TabBody1>Name</TD>" +
                         "<TD align=left valign=middle class=TabBody1 style=\" width: 40%\">Value</TD></TR>" +
                         "<TR><TD align=left valign=middle class=TabBody1><b>spans</b></TD></TR></table>",
                         html.Replace("\r", "").Replace("\n", "").Replace("</TD >", "</TD>"));
        }

        [Fact]
        public void TabPagesWithoutIdGetNoIdAttribute()
        {
            var pages = new List<HTMLTabPage>
            {
                new HTMLTabPage { Name = "Ident", Current = true },
                new HTMLTabPage { Name = "Events", Link = "events.html", ID = "tab2" }
            };

            string html = HTMLWriter.TabControl(pages).ToString();

            // A page without an ID gets no ID attribute. Current gives class 'current', and a page
            // without a Link gets href '#'.
            Assert.Contains("<li class='current'><a href='#'>Ident</a></li>", html);
            Assert.Contains("<li ID='tab2' class='empty'><a href='events.html'>Events</a></li>", html);
        }

        [Fact]
        public void ResourceFilesAreWrittenFromTheEmbeddedStylesAndScript()
        {
            // The files are read straight after construction, so building HTMLResources must have
            // written them to the paths its properties return.
            var resources = new HTMLResources();

            string css = File.ReadAllText(resources.FilenameCSSResourcesNormal);
            Assert.Contains("!", css.Split('\n')[0]);
            Assert.StartsWith("/* Company:", css);    // a CSS comment, not HTML's
            Assert.Contains(".TabBody1", css);
            Assert.Contains(".TabBody1", File.ReadAllText(resources.FilenameCSSResourcesHugh));
            Assert.Contains("function Toggle_DivBlock", File.ReadAllText(resources.FilenameScripting));
        }
    }
}
