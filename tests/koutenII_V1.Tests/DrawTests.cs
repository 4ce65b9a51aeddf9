/*
 * Drives the main form's drawing tools end to end and checks the figures they produce. Each test
 * builds an App, picks a tool with Mode, and feeds it clicks in drawing coordinates or text typed
 * into input boxes. It then compares the figure list through Descs strings, in which a type code
 * is followed by position and size numbers. Some figures are stored directly with ChkAndStoreFig
 * so the tools have something to snap to, intersect or trim. The last tests call the calculator
 * and the intersection routines by name and check what they return.
 */
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class DrawTests
    {
        /// <summary>
        /// Clears the figure list because a new App reloads the autosaved drawing on start, as
        /// Autosave_SaveOnClose_LoadOnStart shows, and those figures would otherwise enter every
        /// expectation.
        /// </summary>
        static App New()
        {
            var app = new App();
            app.Figs().Clear();
            return app;
        }

        /// <summary>
        /// Coordinates come in x,y pairs, so the count must be even. The tool is chosen once and
        /// then every pair becomes one click.
        /// </summary>
        static void Clicks(App app, string panel, params double[] xy)
        {
            app.Mode(panel);
            for (int i = 0; i < xy.Length; i += 2) app.ClickAt(xy[i], xy[i + 1]);
        }

        /// <summary>
        /// Stores a type 2 figure from a start point and a length without going through any tool.
        /// </summary>
        static void Add(App app, double x, double y, double r)
        {
            app.Call("ChkAndStoreFig", App.NewFig(2, x, y, r));
        }

        [Fact]
        public void Line_TwoClicksOrTypedLengthAndAngle()
        {
            using (var app = New())
            {
                // Two clicks give length sqrt(40²+20²) = 44.7214 and angle atan(20/40) = 26.5651
                // degrees.
                Clicks(app, "panelLine", 0, 0, 40, 20);
                Assert.Equal(new[] { "2 0 0 44.7214 26.5651 0" }, app.Descs());
                app.Figs().Clear();
                // The length box takes a formula, and 10*2+5 evaluates to 25. With the angle
                // typed, a single click at (10,10) only places the start point.
                app.Type("tLL", "10*2+5");
                app.Type("tLA", "30");
                app.ClickAt(10, 10);
                Assert.Equal(new[] { "2 10 10 25 30 0" }, app.Descs());
                app.Type("tLL", "25");
                app.Type("tLA", "30");
                // Switching tools reformats the typed angle to three decimals.
                app.Mode("panelMeasure");
                Assert.Equal("30.000", app.Ctl<TextBox>("tLA").Text);
                app.Figs().Clear();
                // The array comes back by reference, so setting index 1 changes the form's own
                // option, and it is reset before the assertion.
                var options = (bool[])app.Get("chkBox");
                options[1] = true;
                Add(app, 40, 0, 20);
                Clicks(app, "panelLine", 20, 0, 40, 0, 40, 20);
                options[1] = false;
                Assert.Equal(new[] { "2 20 0 40 0 0", "2 40 0 20 90 0" }, app.Descs());
            }
            using (var app = New())
            {
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 10, 0, 360));
                app.Call("ChkAndStoreFig", App.NewFig(3, 40, 0, 10, 0, 360));
                // The first click lies on the left circle at -80 degrees, and the second lies at
                // the bottom of the right one. The expected line runs along y = -10 from (0,-10)
                // to (40,-10), touching both circles at their lowest points.
                Clicks(app, "panelLine", 1.7365, -9.8481, 40, -10);
                Assert.Equal("2 0 -10 40 0 0", App.Desc(app.Figs()[2]));
            }
        }

        [Fact]
        public void Rectangle()
        {
            // These are the four sides of the 30 by 20 box with corners (0,0) and (30,20). The
            // typed height and width below must rebuild exactly the same list.
            var rect = new[] { "2 0 0 30 0 0", "2 30 0 20 90 0", "2 0 20 30 0 0", "2 0 0 20 90 0" };
            using (var app = New())
            {
                Clicks(app, "panelRectangle", 0, 0, 30, 20);
                Assert.Equal(rect, app.Descs());
                app.Figs().Clear();
                app.Type("tRH", "20");
                app.Type("tRW", "10*3");
                app.ClickAt(0, 0);
                Assert.Equal(rect, app.Descs());
            }
        }

        [Fact]
        public void Circle()
        {
            using (var app = New())
            {
                // The centre click comes first, and the second click at distance 15 sets the
                // radius.
                Clicks(app, "panelCircle", 0, 0, 15, 0);
                Assert.Equal(new[] { "3 0 0 15 0 360" }, app.Descs());
                app.Figs().Clear();
                app.Type("tCR", "3*5");
                app.ClickAt(0, 0);
                Assert.Equal(new[] { "3 0 0 15 0 360" }, app.Descs());
                app.Figs().Clear();
                Add(app, 0, 0, 40);
                // These are the x axis and the y axis. Clicking near (5.3,5.1) with radius 5 gives
                // the circle centred at (5,5), which touches both lines.
                app.Call("ChkAndStoreFig", App.NewFig(2, 0, 0, 40, 90));
                app.Type("tCR", "5");
                app.ClickAt(5.3, 5.1);
                Assert.Equal("3 5 5 5 0 360", App.Desc(app.Figs()[2]));
                app.Figs().Clear();
                app.Call("ChkAndStoreFig", App.NewFig(3, 24, 10, 10, 0, 360));
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 10, 0, 360));
                app.Type("tCR", "5");
                // Radius 5 next to circles of radius 10 at (0,0) and (24,10): the expected centre
                // (14.8782,-1.9077) lies 15 from each centre, so the new circle touches both from
                // outside.
                app.ClickAt(14.6, -1.6);
                Assert.Equal("3 14.8782 -1.9077 5 0 360", App.Desc(app.Figs()[2]));
                app.Figs().Clear();
                // The centre clicked before the radius is typed is kept. The later click at (0,0)
                // does not move it, and only one figure results.
                app.ClickAt(-10, 10);
                app.Type("tCR", "15");
                app.ClickAt(0, 0);
                Assert.Equal(new[] { "3 -10 10 15 0 360" }, app.Descs());
            }
        }

        [Fact]
        public void ArcAndCircle3P()
        {
            using (var app = New())
            {
                // The arc through (0,0), (40,0) and (20,10) has centre (20,-15) and radius 25. It
                // starts at atan2(15,20) = 36.8699 degrees and ends at 143.1301 degrees, which
                // gives a sweep of 106.2602.
                Clicks(app, "panelArc", 0, 0, 40, 0, 20, 10);
                Assert.Equal(new[] { "3 20 -15 25 36.8699 106.2602" }, app.Descs());
                app.Figs().Clear();
                Clicks(app, "panelCircle3P", 0, 0, 40, 0, 20, 20);
                // Three points on a circle centred at (20,0) with radius 20.
                Assert.Equal(new[] { "3 20 0 20 0 360" }, app.Descs());
                // A single arc click is left unfinished. The following move drags the circle by
                // +20 in x, and the half-made arc adds no figure.
                Clicks(app, "panelArc", 50, 50);
                Clicks(app, "panelMove", 40, 0, 40, 0, 60, 0);
                Assert.Equal(new[] { "3 40 0 20 0 360" }, app.Descs());
            }
        }

        /// <summary>
        /// Builds two lines meeting at (40,0), one horizontal from 0 to 40 and one vertical up to
        /// 30. It then picks each line with size 5 in the given tool.
        /// </summary>
        static App Corner(string panel, string box)
        {
            var app = New();
            Clicks(app, "panelLine", 0, 0, 40, 0);
            Clicks(app, "panelLine", 40, 0, 40, 30);
            app.Mode(panel);
            app.Type(box, "5");
            app.ClickAt(20, 0);
            app.ClickAt(40, 15);
            return app;
        }

        [Fact]
        public void ChamferFilletEdge()
        {
            using (var app = Corner("panelChamfer", "tCC"))
                Assert.Equal(new[] { "2 0 0 35 0 0", "2 40 5 25 90 0", "2 35 0 7.0711 45 0" }, app.Descs());
            using (var app = Corner("panelFillet", "tRF"))
                Assert.Equal(new[] { "2 0 0 35 0 0", "2 40 5 25 90 0", "3 35 5 5 270 90" }, app.Descs());
            using (var app = New())
            {
                Clicks(app, "panelLine", 0, 0, 30, 0);
                Clicks(app, "panelLine", 40, 10, 40, 30);
                app.Mode("panelEdge");
                // The edge tool extends both lines to their crossing at (40,0), which gives
                // lengths 40 and 30.
                app.ClickAt(20, 0);
                app.ClickAt(40, 20);
                Assert.Equal(new[] { "2 0 0 40 0 0", "2 40 0 30 90 0" }, app.Descs());
                app.Figs().Clear();
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 10, 0, 90));
                app.Call("ChkAndStoreFig", App.NewFig(3, 14, 0, 10, 100, 100));
                // The picks fall on the first arc at 20 degrees and on the second arc at 180
                // degrees. Between arcs the edge tool adds no figure.
                app.ClickAt(9.3969, 3.4202);
                app.MoveTo(9, 8.6603);
                app.ClickAt(4, 0);
                Assert.Equal(2, app.Figs().Count);
            }
            using (var app = New())
            {
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 10, 0, 90));
                app.Call("ChkAndStoreFig", App.NewFig(3, 14, 0, 10, 100, 100));
                app.Mode("panelChamfer");
                app.Type("tCC", "8");
                app.ClickAt(9.3969, 3.4202);
                app.ClickAt(4, 0);
                // Chamfering two arcs leaves both exactly as they were.
                Assert.Equal(new[] { "3 0 0 10 0 90", "3 14 0 10 100 100" }, app.Descs());
            }
            using (var app = New())
            {
                Clicks(app, "panelLine", 0, 0, 40, 0);
                Clicks(app, "panelLine", 40, 0, 40, 30);
                Clicks(app, "panelLine", 40, 0, 60, 20);
                app.Mode("panelChamfer");
                app.Type("tCC", "5");
                app.ClickAt(20, 0);
                // A third line also ends at the corner. Moving the mouse over it between the picks
                // must not change the chosen pair. The untouched diagonal is listed first,
                // followed by the two cut lines and the chamfer.
                app.MoveTo(50, 10);
                app.ClickAt(40, 15);
                Assert.Equal(new[] { "2 40 0 28.2843 45 0", "2 0 0 35 0 0", "2 40 5 25 90 0", "2 35 0 7.0711 45 0" }, app.Descs());
            }
            using (var app = New())
            {
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 20, 0, 360));
                app.Call("ChkAndStoreFig", App.NewFig(3, 25, 0, 20, 150, 150));
                app.Mode("panelFillet");
                app.Type("tRF", "3");
                app.ClickAt(0, -20);
                app.ClickAt(25, -20);
                // Filleting a full circle with an overlapping arc changes neither figure.
                Assert.Equal(new[] { "3 0 0 20 0 360", "3 25 0 20 150 150" }, app.Descs());
            }
            using (var app = New())
            {
                Add(app, -30, 10, 60);
                app.Call("ChkAndStoreFig", App.NewFig(3, 0, 0, 20, 0, 180));
                app.Mode("panelFillet");
                app.Type("tRF", "3");
                app.ClickAt(10, 10);
                app.ClickAt(19.3185, 5.1764);
                // The fillet sits inside the half circle: its centre (15.4919,7) lies 3 below the
                // line y = 10 and 17 = 20-3 from the origin. The arc is cut at atan2(7,15.4919) =
                // 24.3157 degrees, and the line is shortened to end at x = 15.4919.
                Assert.Equal(new[] { "2 -30 10 45.4919 0 0", "3 0 0 20 0 24.3157", "3 15.4919 7 3 24.3157 65.6843" }, app.Descs());
            }
        }

        [Fact]
        public void Trim()
        {
            using (var app = New())
            {
                Clicks(app, "panelLine", 0, 0, 60, 0);
                Clicks(app, "panelLine", 30, -20, 30, 20);
                // Clicking right of the crossing at x = 30 removes that part. The horizontal line
                // keeps 30, and the untouched vertical line is listed first.
                Clicks(app, "panelTrim", 45, 0);
                Assert.Equal(new[] { "2 30 -20 40 90 0", "2 0 0 30 0 0" }, app.Descs());
                app.Call("ChkAndStoreFig", App.NewFig(3, 100, 0, 10, 0, 360));
                app.Set("DataSaveOK", true);
                // Trimming a circle that crosses nothing removes it and marks the drawing unsaved.
                app.ClickAt(110, 0);
                Assert.Equal(new[] { "2 30 -20 40 90 0", "2 0 0 30 0 0" }, app.Descs());
                Assert.False((bool)app.Get("DataSaveOK"));
            }
        }

        [Fact]
        public void Offset()
        {
            using (var app = New())
            {
                Clicks(app, "panelLine", 0, 0, 40, 0);
                app.Mode("panelOffset");
                app.Type("tOff", "5");
                app.ClickAt(20, 0);
                app.ClickAt(20, 10);
                // The second pick at y = 10 picks the side, and the copy lands 5 away at y = 5.
                Assert.Equal(new[] { "2 0 0 40 0 0", "2 0 5 40 0 0" }, app.Descs());
                app.Figs().Clear();
                Clicks(app, "panelCircle", 0, 0, 10, 0);
                app.Mode("panelOffset");
                app.Type("tOff", "5");
                app.ClickAt(0, -10);
                app.ClickAt(0, -20);
                // Picking outside the circle enlarges it by the offset, so radius 10 becomes 15.
                Assert.Equal(new[] { "3 0 0 10 0 360", "3 0 0 15 0 360" }, app.Descs());
            }
        }

        [Fact]
        public void SelectJoinGroupDelete()
        {
            using (var app = New())
            {
                Add(app, 0, 0, 20);
                Add(app, 20, 0, 30);
                var sel = app.Figs("FigSelectList");
                app.Mode("panelSelect");
                // A window from (-10,-10) to (60,10) encloses both collinear lines, from 0 to 20
                // and from 20 to 50.
                app.ClickAt(-10, -10);
                app.ClickAt(60, 10);
                Assert.Equal(2, sel.Count);
                app.Call("選択取消ToolStripMenuItem_Click", app.F, System.EventArgs.Empty);
                // With Cancel as the prepared answer, picking the two lines keeps them apart. With
                // OK, as below, they merge into one line from 0 to 50.
                App.Answer(DialogResult.Cancel);
                app.ClickAt(10, 0);
                app.ClickAt(40, 0);
                Assert.Equal(2, sel.Count);
                Assert.Equal(2, app.Figs().Count);
                app.Call("選択取消ToolStripMenuItem_Click", app.F, System.EventArgs.Empty);
                App.Answer(DialogResult.OK);
                app.ClickAt(10, 0);
                app.ClickAt(40, 0);
                Assert.Equal(new[] { "2 0 0 50 0 0" }, app.Descs());

                Add(app, 0, 20, 50);
                app.ClickAt(10, 0);
                app.ClickAt(10, 20);
                App.Answer(DialogResult.OK);
                app.Set("DataSaveOK", true);
                app.Mode("panelGroup");
                // Grouping gives both selected figures the same non-zero G and marks the drawing
                // unsaved. Picking one member of the group then selects both.
                Assert.False((bool)app.Get("DataSaveOK"));
                var figs = app.Figs();
                int g = (int)App.Get(figs[0], "G");
                Assert.NotEqual(0, g);
                Assert.Equal(g, App.Get(figs[1], "G"));
                app.ClickAt(10, 0);
                Assert.Equal(2, sel.Count);
                App.Answer(DialogResult.OK);
                app.Set("DataSaveOK", true);
                app.Mode("panelGroup");
                Assert.False((bool)app.Get("DataSaveOK"));
                // Running the group tool again on the grouped selection resets G to 0 on both.
                Assert.Equal(0, App.Get(figs[0], "G"));
                Assert.Equal(0, App.Get(figs[1], "G"));

                app.Mode("panelLine");
                app.Mode("panelSelect");
                app.ClickAt(10, 20);
                app.Set("DataSaveOK", true);
                app.Call("Form1_KeyDown", app.F, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "2 0 0 50 0 0" }, app.Descs());
                Assert.False((bool)app.Get("DataSaveOK"));
                app.ClickAt(10, 0);
                app.Mode("panelRotate");
                // The Delete key removes the selection in select mode but not in rotate mode.
                app.Call("Form1_KeyDown", app.F, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { "2 0 0 50 0 0" }, app.Descs());
                Assert.Equal(1, sel.Count);
                app.Mode("panelSelect");

                // This diagonal runs from (0,50) to (50,0). The first window starts at x = 20 and
                // encloses neither line whole, so nothing is selected. The second window, from
                // (-10,60), holds both.
                app.Call("ChkAndStoreFig", App.NewFig(2, 0, 50, 70.7107, 315));
                app.ClickAt(20, 60);
                app.MoveTo(60, -10);
                app.F.Refresh();
                app.ClickAt(60, -10);
                Assert.Equal(0, sel.Count);
                app.ClickAt(-10, 60);
                app.MoveTo(60, -10);
                app.F.Refresh();
                app.ClickAt(60, -10);
                Assert.Equal(2, sel.Count);
            }
        }

        [Fact]
        public void Measure()
        {
            using (var app = New())
            {
                Clicks(app, "panelLine", 0, 0, 40, 0);
                Clicks(app, "panelMeasure", 13, 0);
                app.MoveTo(13, 15);
                // The distance from the picked point (13,0) to the mouse at (13,15) is shown with
                // four decimals, and its angle with three.
                Assert.Equal("15.0000", app.Ctl<TextBox>("tLL").Text);
                Assert.Equal("90.000", app.Ctl<TextBox>("tLA").Text);
            }
        }

        [Fact]
        public void Calculator_PrecedenceParenthesesPairsAndErrors()
        {
            using (var app = new App())
            {
                Assert.Equal("14", app.Call("pStr", "2+3*4"));
                // Inner brackets first: 3+(4-1) = 6, and 2*6/3 = 4.
                Assert.Equal("4", app.Call("pStr", "2*(3+(4-1))/3"));
                // Subtraction runs left to right, giving 5 and not 7.
                Assert.Equal("5", app.Call("pStr", "8-2-1"));
                // A comma splits the input into values evaluated one by one and joined with ", ".
                Assert.Equal("10, 40", app.Call("pStr", "10,20*2"));
                foreach (var bad in new[] { "1/0|devided by zero", "(1+2|'(' too much", "1+x|not numeric", "abc|not numeric" })
                {
                    // The second slot receives the out error message after the call. The expected
                    // text after '|' is matched against it as it stands.
                    var args = new object[] { bad.Split('|')[0], null };
                    Assert.Equal("", app.Call("CalcFormula", args));
                    Assert.Contains(bad.Split('|')[1], (string)args[1]);
                }
            }
        }

        /// <summary>
        /// Calls a routine by name and reduces each returned figure to the x and y fields of its
        /// Descs string.
        /// </summary>
        static string[] Pts(App app, string method, params object[] args)
        {
            var list = (System.Collections.IList)app.Call(method, args);
            var r = new string[list.Count];
            for (int i = 0; i < r.Length; i++)
            {
                string[] d = App.Desc(list[i]).Split(' ');
                r[i] = d[1] + " " + d[2];
            }
            return r;
        }

        [Fact]
        public void Intersections_CrossTouchMissAndArcRange()
        {
            using (var app = new App())
            {
                object x = App.NewFig(2, 0, 0, 40, 0), v = App.NewFig(2, 20, -10, 20, 90), shortX = App.NewFig(2, 0, 0, 10, 0);
                // The third argument keeps only crossings within both segments. The 10 long line
                // stops short of x = 20, so it yields nothing; without the limit the extended
                // lines meet at (20,0).
                Assert.Equal(new[] { "20 0" }, Pts(app, "GetPoLL", x, v, true));
                Assert.Empty(Pts(app, "GetPoLL", shortX, v, true));
                Assert.Equal(new[] { "20 0" }, Pts(app, "GetPoLL", shortX, v, false));
                // Parallel lines give no point even unlimited.
                Assert.Empty(Pts(app, "GetPoLL", x, App.NewFig(2, 0, 5, 40, 0), false));

                object c = App.NewFig(3, 0, 0, 10, 0, 360), line = App.NewFig(2, 0, -20, 40, 90);
                Assert.Equal(new[] { "0 -10", "0 10" }, Pts(app, "GetPoLC", line, c, true));
                // The line y = 10 only touches the circle, so a single point is returned.
                Assert.Equal(new[] { "0 10" }, Pts(app, "GetPoLC", App.NewFig(2, -20, 10, 40, 0), c, true));
                Assert.Empty(Pts(app, "GetPoLC", App.NewFig(2, -20, 20, 40, 0), c, true));
                // An arc from 180 degrees sweeping 180 is the lower half, so only (0,-10) remains.
                Assert.Equal(new[] { "0 -10" }, Pts(app, "GetPoLC", line, App.NewFig(3, 0, 0, 10, 180, 180), true));

                // Centres 15 apart with radius 10 meet at x = 7.5 and y = ±sqrt(100-56.25) =
                // ±6.6144. At 20 apart the circles touch at one point, and at 30 apart they do not
                // meet.
                Assert.Equal(new[] { "7.5 -6.6144", "7.5 6.6144" }, Pts(app, "GetPoCC", c, App.NewFig(3, 15, 0, 10, 0, 360)));
                Assert.Equal(new[] { "10 0" }, Pts(app, "GetPoCC", c, App.NewFig(3, 20, 0, 10, 0, 360)));
                Assert.Empty(Pts(app, "GetPoCC", c, App.NewFig(3, 30, 0, 10, 0, 360)));

                // Tangent points from (20,0) to the circle of radius 10 lie at x = 100/20 = 5 and
                // y = ±sqrt(100-25) = ±8.6603. A point inside the circle has none.
                Assert.Equal(new[] { "5 8.6603", "5 -8.6603" }, Pts(app, "GetPoTantoC", App.NewFig(1, 20, 0), c));
                Assert.Empty(Pts(app, "GetPoTantoC", App.NewFig(1, 5, 0), c));
                // An arc from 300 sweeping 90 wraps past 360 to 30 degrees, so 20 is inside it and
                // 200 is not.
                Assert.True((bool)app.Call("IsAngInCi", 20.0, App.NewFig(3, 0, 0, 10, 300, 90)));
                Assert.False((bool)app.Call("IsAngInCi", 200.0, App.NewFig(3, 0, 0, 10, 300, 90)));
            }
        }
    }
}
