/*
 * Checks a freshly opened main window: Drawmode 25, two CrossLine entries, and the select, line
 * and measure panels visible.
 */
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_OpensMainWindowInSelectMode()
        {
            using (var app = new App())
            {
                Assert.Equal(25, app.Get("Drawmode"));
                Assert.Equal(2, ((IList)app.Get("CrossLine")).Count);
                Assert.True(app.Ctl<Panel>("panelSelect").Visible);
                Assert.True(app.Ctl<Panel>("panelLine").Visible);
                Assert.True(app.Ctl<Panel>("panelMeasure").Visible);
            }
        }
    }
}
