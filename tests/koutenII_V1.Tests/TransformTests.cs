/*
 * Exercises the editing transforms: move, copy, rotate, mirror, magnify, array and rotation
 * copies, origin shift, fit and wheel zoom, plus three helper methods. Figures are placed with
 * Drawing and picked by clicking in select mode. The results are compared as App.Descs strings,
 * which give the figure kind and then its numbers, zero-padded. Kind 2 is a line with start,
 * length and angle; kind 3 is an arc with centre, radius and start and end angles. NcContour
 * rebuilds the NC tests' rectangle with a continuous cut already clicked, so transforms can also
 * be checked while NC mode is active.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class TransformTests
    {
        // A drawing holding the given figures on the active layer.
        static App Drawing(params object[] figs)
        {
            var app = new App();
            // Removes whatever the new window starts with, so Descs lists only the figures passed
            // in.
            app.Figs().Clear();
            foreach (var f in figs)
            {
                App.SetOn(f, "Layer", 1);
                app.Figs().Add(f);
            }
            return app;
        }

        // The rectangle (0,0)-(40,30) cut as one contour in the NC mode.
        static App NcContour()
        {
            // Four lines, one from each corner going counterclockwise; the first passes no angle
            // and reads back as angle 0.
            var app = Drawing(App.NewFig(2, 0, 0, 40), App.NewFig(2, 40, 0, 30, 90), App.NewFig(2, 40, 30, 40, 180), App.NewFig(2, 0, 30, 30, 270));
            ((bool[])app.Get("chkBox"))[11] = true;
            app.Call("PenSet");
            app.Mode("panelNcPGM");
            object nc = app.Get("fNC");
            App.CallOn(nc, "bConti_Click", nc, EventArgs.Empty);
            app.ClickAt(-20, -20);
            app.ClickAt(20, 0);
            app.ClickAt(-20, -20);
            return app;
        }

        static object Line() { return App.NewFig(2, 0, 0, 20); }
        static object Circle() { return App.NewFig(3, 40, 20, 10, 0, 360); }

        // A click on the figure in select mode.
        static void Select(App app, double x, double y)
        {
            app.Mode("panelSelect");
            app.ClickAt(x, y);
        }

        [Fact]
        public void Move_PutsTheSelectedLineAtTheSecondPoint()
        {
            using (var app = Drawing(Line()))
            {
                Select(app, 10, 0);
                app.Mode("panelMove");
                app.ClickAt(0, 0);
                app.ClickAt(30, 30);
                // The line moves by the vector from (0,0) to (30,30), so its start goes to
                // (30,30).
                Assert.Equal(new[] { "2 30 30 20 0 0" }, app.Descs());
            }
            using (var app = NcContour())
            {
                app.Mode("panelMove");
                // In NC mode, (20,0) picks the bottom edge, and (0,0) to (0,-10) moves only that
                // edge down 10; the other three stay put.
                app.ClickAt(20, 0);
                app.ClickAt(0, 0);
                app.ClickAt(0, -10);
                // The descriptions are sorted ordinally so the order of the figure list does not
                // matter.
                Assert.Equal(new[] { "2 0 -10 40 0 0", "2 0 30 30 270 0", "2 40 0 30 90 0", "2 40 30 40 180 0" }, app.Descs().OrderBy(d => d, StringComparer.Ordinal).ToArray());
            }
        }

        [Fact]
        public void Copy_KeepsTheOriginalAndCopiesToEachPoint()
        {
            using (var app = Drawing(Circle()))
            {
                Select(app, 50, 20);
                app.Mode("panelFCopy");
                app.ClickAt(40, 20);
                app.ClickAt(40, -20);
                app.ClickAt(70, -20);
                // The original stays in place, and each later click places a copy offset from the
                // base point (40,20).
                Assert.Equal(new[] { "3 40 20 10 0 360", "3 40 -20 10 0 360", "3 70 -20 10 0 360" }, app.Descs());
            }
        }

        [Fact]
        public void Rotate_TurnsTheLineByTheTypedAngle()
        {
            using (var app = Drawing(Line()))
            {
                Select(app, 10, 0);
                app.Mode("panelRotate");
                app.Type("tRot", "90");
                app.ClickAt(0, 0);
                // A turn of 90 degrees about (0,0) changes the line's angle from 0 to 90 and keeps
                // its start.
                Assert.Equal(new[] { "2 0 0 20 90 0" }, app.Descs());
            }
            object a = App.NewFig(2, 0, 0, 20), b = App.NewFig(2, 0, 10, 20), c = App.NewFig(2, 0, 20, 20);
            // a is in group 1; b and c share group 2.
            App.SetOn(a, "G", 1); App.SetOn(b, "G", 2); App.SetOn(c, "G", 2);
            using (var app = Drawing(a, b, c))
            {
                Select(app, 10, 10);
                // (10,10) picks b and (10,0) then picks a.
                app.ClickAt(10, 0);
                app.Mode("panelRotate");
                app.Type("tRot", "90");
                app.ClickAt(0, 0);
                // Groups descriptions by G. Exactly two groups must result, one of them holding
                // only a turned to 90 degrees.
                var groups = app.Figs().Cast<object>().ToLookup(f => (int)App.Get(f, "G"), f => App.Desc(f));
                Assert.Equal(2, groups.Count);
                Assert.Contains(groups, g => g.SequenceEqual(new[] { "2 0 0 20 90 0" }));
            }
        }

        [Fact]
        public void Mirror_AddsTheMirroredCircle()
        {
            using (var app = Drawing(Circle(), App.NewFig(2, 0, 0, 100)))
            {
                Select(app, 50, 20);
                app.Mode("panelMillor");
                // (80,0) picks the horizontal line as the mirror axis, so the circle at (40,20)
                // gains an image at (40,-20) and is itself kept.
                app.ClickAt(80, 0);
                Assert.Equal(new[] { "2 0 0 100 0 0", "3 40 -20 10 0 360", "3 40 20 10 0 360" }, app.Descs().OrderBy(s => s, StringComparer.Ordinal).ToArray());
            }
        }

        [Fact]
        public void Magnify_ScalesAboutThePickedPointAndReturnsToTheLastMode()
        {
            using (var app = Drawing(Circle()))
            {
                app.Mode("panelMagnify");
                app.ClickAt(25, 35);
                app.ClickAt(55, 5);
                app.Type("tMag", "2");
                // Scaling by 2 about the circle's own centre keeps (40,20) and doubles the radius
                // from 10 to 20. Drawmode then returns to 25, the mode it started in.
                app.ClickAt(40, 20);
                Assert.Equal(new[] { "3 40 20 20 0 360" }, app.Descs());
                Assert.Equal(25, app.Get("Drawmode"));
            }
        }

        [Fact]
        public void ArrayCopy_CopiesInRowsAndColumns()
        {
            using (var app = Drawing(Line()))
            {
                Select(app, 10, 0);
                app.Mode("panelCopy");
                app.Type("tXMulti", "3");
                app.Type("tXPitch", "30");
                app.Type("tYMulti", "2");
                app.Type("tYPitch", "40");
                // 3 columns at pitch 30 and 2 rows at pitch 40 give six lines at x 0, 30, 60 and y
                // 0, 40, all within this pitch grid.
                app.ClickAt(100, 100);
                var expected = from x in new[] { 0, 30, 60 } from y in new[] { 0, 40 } select "2 " + x + " " + y + " 20 0 0";
                Assert.Equal(expected.OrderBy(s => s, StringComparer.Ordinal), app.Descs().OrderBy(s => s, StringComparer.Ordinal));
            }
            using (var app = Drawing())
            {
                app.Call("p2_MouseClick", app.F, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                app.Call("ChkAndStoreFig", Line());
                // DataSaveOK is set true so that the later assertion shows the copy clears it.
                app.Set("DataSaveOK", true);
                Select(app, 10, 0);
                app.Mode("panelCopy");
                app.Type("tXMulti", "2");
                app.Type("tXPitch", "30");
                app.Type("tYMulti", "1");
                app.Type("tYPitch", "40");
                app.ClickAt(100, 100);
                Assert.Equal(new[] { "2 0 0 20 0 0", "2 30 0 20 0 0" }, app.Descs());
                // Both the stored line and its copy carry Layer 3, not the 1 that Drawing assigns.
                Assert.Equal(new object[] { 3, 3 }, app.Figs().Cast<object>().Select(f => App.Get(f, "Layer")));
                Assert.False((bool)app.Get("DataSaveOK"));
            }
        }

        [Fact]
        public void RotationCopy_CopiesRoundThePickedPoint()
        {
            using (var app = Drawing(Line()))
            {
                Select(app, 10, 0);
                app.Mode("panelRcopy");
                app.Type("tRMulti", "4");
                // The pitch is typed as an expression, and 45*2 gives 90, so four lines sit at 0,
                // 90, 180 and 270 degrees about (0,0). The 180 case reads back as a line from
                // (-20,0) at angle 0, and the 270 case as one from (0,-20) at 90.
                app.Type("tRPitch", "45*2");
                app.ClickAt(0, 0);
                Assert.Equal(new[] { "2 -20 0 20 0 0", "2 0 -20 20 90 0", "2 0 0 20 0 0", "2 0 0 20 90 0" }, app.Descs().OrderBy(s => s, StringComparer.Ordinal).ToArray());
            }
        }

        [Fact]
        public void Origin_ShiftsEveryFigureToThePickedPoint()
        {
            using (var app = Drawing(Line(), Circle()))
            {
                app.Mode("panelOrigin");
                app.ClickAt(20, 0);
                // Every figure shifts by (-20,0). The mode returns to 25 and DataSaveOK is
                // cleared.
                Assert.Equal(new[] { "2 -20 0 20 0 0", "3 20 20 10 0 360" }, app.Descs());
                Assert.Equal(25, app.Get("Drawmode"));
                Assert.False((bool)app.Get("DataSaveOK"));
                app.Mode("panelOrigin");
                app.Mode("panelFit");
                // Passing through Fit does not end origin mode: the click at (-20,0) shifts
                // everything back.
                app.ClickAt(-20, 0);
                Assert.Equal(new[] { "2 0 0 20 0 0", "3 40 20 10 0 360" }, app.Descs());
                Assert.Equal(25, app.Get("Drawmode"));
            }
        }

        [Fact]
        public void FitAndWheel_FitTheFiguresAndZoomAboutTheCursor()
        {
            using (var app = Drawing(Line(), Circle()))
            {
                app.Mode("panelFit");
                object p = app.Get("DrawPara");
                Assert.Equal(25.0, (double)App.Get(p, "CenterX"), 6);
                // The bounding box of the line (x 0 to 20 on y 0) and the circle (x 30 to 50, y 10
                // to 30) is x 0 to 50 by y 0 to 30, so the centre is (25,15).
                Assert.Equal(15.0, (double)App.Get(p, "CenterY"), 6);
                var low = app.Pixel(0, 0);
                var high = app.Pixel(50, 30);
                Assert.True(low.X > 0 && high.X < app.F.ClientSize.Width && high.Y > 0 && low.Y < app.F.ClientSize.Height);
                int index = (int)App.Get(p, "MagIndex");
                var at = app.Pixel(40, 20);
                // A delta of 120 at the pixel of (40,20) lowers MagIndex by one and keeps (40,20)
                // at that same pixel.
                app.Call("Form1_MouseWheel", app.F, new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 120));
                p = app.Get("DrawPara");
                Assert.Equal(index - 1, App.Get(p, "MagIndex"));
                Assert.Equal(at, app.Pixel(40, 20));
                // A delta of only 30 still steps MagIndex down by one.
                app.Call("Form1_MouseWheel", app.F, new MouseEventArgs(MouseButtons.None, 0, at.X, at.Y, 30));
                Assert.Equal(index - 2, App.Get(app.Get("DrawPara"), "MagIndex"));
                app.Set("Drawmode", 23);
                app.Call("Form1_MouseWheel", app.F, new MouseEventArgs(MouseButtons.None, 0, 100, 100, 30));
                app.Set("Drawmode", 25);
                // With Drawmode 23 the wheel turn still runs, and PrintLine reads -1 afterwards.
                Assert.Equal(-1, app.Get("PrintLine"));
            }
            using (var app = NcContour())
            {
                string text = (string)app.Get("NcText1");
                Assert.Contains("X40.0 Y30.0", text);
                app.Mode("panelFit");
                // Fit in NC mode keeps mode 23, the NC text and the NC window.
                Assert.Equal(23, app.Get("Drawmode"));
                Assert.Equal(text, app.Get("NcText1"));
                Assert.True(((Form)app.Get("fNC")).Visible);
            }
        }

        [Fact]
        public void Helpers_NewGroupRotateAndMirrorPoint()
        {
            using (var app = Drawing(App.NewFig(2, 0, 0, 5), App.NewFig(2, 0, 0, 6), App.NewFig(2, 0, 0, 7)))
            {
                App.SetOn(app.Figs()[0], "G", 3);
                var list = (IList)Activator.CreateInstance(app.Figs().GetType());
                object a = App.NewFig(2, 0, 0, 1), b = App.NewFig(2, 0, 0, 2), c = App.NewFig(2, 0, 0, 3), d = App.NewFig(2, 0, 0, 4);
                App.SetOn(a, "G", 3); App.SetOn(b, "G", 1); App.SetOn(d, "G", 3);
                list.Add(a); list.Add(b); list.Add(c); list.Add(d);
                var groups = ((IList)app.Call("SetNewGroup", list)).Cast<object>().Select(f => App.Get(f, "R") + ":" + App.Get(f, "G"));
                // a and d (group 3) get group 4, b (group 1) gets group 5, and c (group 0) keeps
                // 0; group 3 is already in the drawing. The result orders them a, d, b, c, as
                // their R values 1, 4, 2, 3 show.
                Assert.Equal(new[] { "1:4", "4:4", "2:5", "3:0" }, groups);

                // (20,10) turned 90 degrees about (10,10) gives (10,20).
                object r = app.Call("RotatePoint", App.NewFig(1, 20, 10), App.NewFig(1, 10, 10), 90.0);
                Assert.Equal("1 10 20 0 0 0", App.Desc(r));
                object m = app.Call("GetPoMillorLi", App.NewFig(1, 10, 0), App.NewFig(2, 0, 0, 100, 45));
                // (10,0) mirrored across the 45-degree line through the origin gives (0,10).
                // Rounding to four places absorbs floating error.
                Assert.Equal("0 10", Math.Round((double)App.Get(m, "X"), 4) + " " + Math.Round((double)App.Get(m, "Y"), 4));
            }
        }
    }
}
