/*
 * Builds the custom controls without showing them, paints each one into an off-screen bitmap, and
 * checks how the checker symbol parses state names. It also calls the zoom control's private menu
 * handler to check its fallback when no browser is present. The painting test passes as long as no
 * exception is thrown.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRAROLIA.TalraNor;
using BRAROLIA.TalraNor.BRAROLIACheckerSymbol;
using BRAROLIA.TalraNor.CustomProgressBall;
using BRAROLIA.TalraNor.CustomRunningbar;
using Xunit;

namespace VALLAREX.Tests.Controls
{
    public class ControlsTests
    {
        /// <summary>
        /// Sizes the control to 60 × 30 and draws it into a bitmap of the same size, which runs its
        /// paint code without a visible window.
        /// </summary>
        private static void Paint(Control control)
        {
            control.Size = new Size(60, 30);
            using (Bitmap bitmap = new Bitmap(60, 30))
            {
                control.DrawToBitmap(bitmap, new Rectangle(0, 0, 60, 30));
            }
        }

        [Fact]
        public void FormsLoadTheirImagesAndPaintOnAForm()
        {
            using (BRAROLIADynForm form = new BRAROLIADynForm())
            {
                BRAROLIACheckerSymbol symbol = new BRAROLIACheckerSymbol();
                BRAROLIAProgressBall ball = new BRAROLIAProgressBall();
                BRAROLIARunningBar bar = new BRAROLIARunningBar();
                form.Controls.Add(symbol);
                form.Controls.Add(ball);
                form.Controls.Add(bar);
                // Each of the four states is set and painted in turn, so every state's image is
                // drawn at least once.
                foreach (string state in new[] { "Idle", "OK", "NotOk", "OKreservation" })
                {
                    symbol.State = state;
                    Paint(symbol);
                }
                Paint(ball);
                Paint(bar);
            }
        }

        [Theory]
        [InlineData(" NotOK ", "NotOk")]
        [InlineData("okreservation", "OKreservation")]
        [InlineData("unknown", "Idle")]
        [InlineData(null, "Idle")]
        public void CheckerSymbolParsesItsStateName(string name, string expected)
        {
            BRAROLIACheckerSymbol symbol = new BRAROLIACheckerSymbol();
            // Starting from OK means that an Idle result shows the name was parsed to Idle rather
            // than left unchanged. The cases cover trimming, case-insensitive matching, and Idle
            // for an unknown or null name.
            symbol.State = "OK";
            symbol.State = name;
            Assert.Equal(expected, symbol.State);
        }

        [Fact]
        public void ZoomWithoutANativeBrowserFallsBackTo100PercentAndDisablesTheMenu()
        {
            BRAROLIABrowserZoom zoom = new BRAROLIABrowserZoom();
            // The private 200 % handler is called directly, with a null sender and empty event
            // arguments.
            typeof(BRAROLIABrowserZoom).GetMethod("toolStripMenuItemZ200_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(zoom, new object[] { null, System.EventArgs.Empty });
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;
            ToolStripStatusLabel label = (ToolStripStatusLabel)typeof(BRAROLIABrowserZoom).GetField("toolStripStatusLabel1", field).GetValue(zoom);
            ToolStripDropDownButton menu = (ToolStripDropDownButton)typeof(BRAROLIABrowserZoom).GetField("toolStripDropDownButton1", field).GetValue(zoom);
            // The status label and drop-down are private fields, so they are read through
            // reflection to see the 100 % fallback and the disabled menu.
            Assert.Equal("100 %", label.Text);
            Assert.False(menu.Enabled);
        }
    }
}
