/*
 * Drives the main window through the App harness to check the NC program text each cut operation
 * produces, and also its saving, its printing, the grid pitch setting and the stored NC
 * parameters. Most tests draw a figure, enter the NC panel through NcApp, click canvas points with
 * Clicks and compare the NcText1 lines with Program, which wraps an expected body between the
 * fixed Start and End blocks. Tests that write settings files delete them in finally blocks, so
 * every later App instance starts from the same files.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    public class NcTests
    {
        /// <summary>
        /// Lines every generated program must open with. They are compared exactly, including the
        /// trailing space after the program number, and there are five of them, so index 5 of a
        /// result is the first body line, as the hole test's p[5] relies on.
        /// </summary>
        static readonly string[] Start =
        {
            "O0001 ", "G54 G90 G00 X-20.0 Y-20.0", "G43 G00 Z100.0 H01", "G01 Z10.0 F1000 S100 M03", "Z-10.0 F100 M08"
        };
        static readonly string[] End = { "Z10.0 F1000 M09", "G91 G28 G49 Z0.0 M05", "M30" };

        /// <summary>
        /// Copies Start, the body and End into one new array in that order. For example, a
        /// three-line body gives 5 + 3 + 3 = 11 lines.
        /// </summary>
        static string[] Program(params string[] body)
        {
            string[] p = new string[Start.Length + body.Length + End.Length];
            Start.CopyTo(p, 0);
            body.CopyTo(p, Start.Length);
            End.CopyTo(p, Start.Length + body.Length);
            return p;
        }

        // Rectangle (0,0)-(40,30), the option 'NCプログラムを作成する' set as Form3 does, mode 23, a cut operation.
        static App NcApp(string button)
        {
            var app = new App();
            app.Mode("panelRectangle");
            app.ClickAt(0, 0);
            app.ClickAt(40, 30);
            ((bool[])app.Get("chkBox"))[11] = true;
            app.Call("PenSet");
            app.Mode("panelNcPGM");
            object f = app.Get("fNC");
            // Runs the chosen button handler on the NC form, with the form as sender, so the cut
            // operation is fixed before any canvas click.
            App.CallOn(f, button, f, EventArgs.Empty);
            return app;
        }

        /// <summary>
        /// Clicks the coordinates as x,y pairs in order, so xy must hold an even count. It then
        /// splits the NC text on both '\r' and '\n' with RemoveEmptyEntries, so a CRLF break yields
        /// no blank entry and the result has one element per program line.
        /// </summary>
        static string[] Clicks(App app, params double[] xy)
        {
            for (int i = 0; i < xy.Length; i += 2)
            {
                app.ClickAt(xy[i], xy[i + 1]);
            }
            return ((string)app.Get("NcText1")).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The expected body for the 40 by 30 rectangle: compensation starts with G41 at the first
        /// corner, the four edges run back to (0,0), and G40 returns to the (-20,-20) point where
        /// the clicks begin and end.
        /// </summary>
        static readonly string[] Contour =
        {
            "G41 G01 X0.0 Y0.0 D01 F100", "X40.0 Y0.0", "X40.0 Y30.0", "X0.0 Y30.0", "X0.0 Y0.0", "G40 X-20.0 Y-20.0"
        };

        [Fact]
        public void SideContinuous_PickedEdgeGivesWholeContour()
        {
            using (var app = NcApp("bConti_Click"))
            {
                Assert.Equal(23, app.Get("Drawmode"));
                // (-20,-20) is clicked before and after a single pick of the bottom edge at its
                // midpoint (20,0), and that one pick yields the whole closed contour.
                Assert.Equal(Program(Contour), Clicks(app, -20, -20, 20, 0, -20, -20));
            }
            using (var app = NcApp("bConti_Click"))
            {
                // Replaces the rectangle with one full circle, centre (20,10), radius 10, from 0
                // to 360 degrees. It starts at its 0-degree point (30,10), and I-10 J0 is the
                // centre offset from there: 20-30 = -10 and 10-10 = 0.
                object c = App.NewFig(3, 20, 10, 10, 0, 360);
                App.SetOn(c, "Layer", 1);
                app.Figs().Clear();
                app.Figs().Add(c);
                string[] circle = { "G41 G01 X30.0 Y10.0 D01 F100", "G03 X30.0 Y10.0 I-10.0 J0.0", "G40 G01 X-20.0 Y-20.0" };
                Assert.Equal(Program(circle), Clicks(app, -20, -20, 20, 20, -20, -20));
            }
        }

        [Fact]
        public void SideOneByOne_EachPickedEdgeIsCut()
        {
            using (var app = NcApp("bSingle_Click"))
            {
                Assert.Equal(1, app.Get("cutOperation"));
                // In one-by-one mode the four edges are picked counterclockwise from the approach
                // point, and the sequence ends with (-20,-20) twice. The result must equal the
                // continuous contour.
                Assert.Equal(Program(Contour), Clicks(app, -20, -20, 10, 0, 40, 10, 30, 30, 0, 20, -20, -20, -20, -20));
            }
            // A corner rounded by an arc, the arc and the lines picked close to their ends.
            using (var app = NcApp("bSingle_Click"))
            {
                app.Figs().Clear();
                // Bottom line (0,0) to (40,0); right line from (40,0) up 20 to (40,20); quarter
                // arc centred (30,20), radius 10, from 0 to 90 degrees, joining (40,20) to
                // (30,30); top line from (30,30) left 30 to (0,30); left line from (0,30) down 30
                // to (0,0).
                foreach (object f in new[] { App.NewFig(2, 0, 0, 40, 0), App.NewFig(2, 40, 0, 20, 90), App.NewFig(3, 30, 20, 10, 0, 90), App.NewFig(2, 30, 30, 30, 180), App.NewFig(2, 0, 30, 30, 270) })
                {
                    App.SetOn(f, "Layer", 1);
                    app.Figs().Add(f);
                }
                string[] rounded = { "G41 G01 X40.0 Y0.0 D01 F100", "X0.0 Y0.0", "X0.0 Y30.0", "X30.0 Y30.0", "G02 X40.0 Y20.0 R10.0", "G01 X40.0 Y0.0", "G40 X-20.0 Y-20.0" };
                // Picking the bottom line at (39.7,0.1), near its right end, starts the cut at
                // (40,0) and runs it toward (0,0), so the path goes clockwise. The arc, picked
                // near its 90-degree end, is therefore cut from (30,30) to (40,20) as G02 with
                // R10.
                Assert.Equal(Program(rounded), Clicks(app, -20, -20, 39.7, 0.1, 0, 20, 20, 30, 30.4, 30.1, 40, 10, -20, -20, -20, -20));
            }
        }

        [Fact]
        public void FlatCut_ClickedPointsWithoutCompensation()
        {
            using (var app = NcApp("bCutFlat_Click"))
            {
                string[] p = Clicks(app, -20, -20, 50, -5, 50, 5, -10, 5, -10, 5);
                // A flat cut emits plain G01 moves with no G41/G40 lines. Its last point, (-10,5),
                // is clicked twice but appears once.
                Assert.Equal(Program("G01 X50.0 Y-5.0 F100", "X50.0 Y5.0", "X-10.0 Y5.0"), p);
            }
        }

        [Fact]
        public void HoleOperation_CannedCycleForClickedPoints()
        {
            using (var app = NcApp("bHoleOpe_Click"))
            {
                ((ComboBox)App.Get(app.Get("fNC"), "comG80")).SelectedItem = " G 81";
                // Only the first hole line carries the full G81 word with depth, R, Q, P and feed.
                // The second gives X and Y alone, and G80 closes the cycle.
                string[] p = Clicks(app, -20, -20, 10, 10, 30, 10);
                string[] expected = Program("G81 X10.0 Y10.0 Z-10.0 R10.0 Q20.0 P200 F100", "X30.0 Y10.0", "G80");
                expected[4] = "M08";    // the canned cycle goes down, not the program start
                Assert.Equal(expected, p);
                // The click at (39.3,29.4) becomes the rectangle corner (40,30). It is added as a
                // third hole before G80, so that G80 moves to index 8.
                p = Clicks(app, 39.3, 29.4);
                Assert.Equal(new[] { "X30.0 Y10.0", "X40.0 Y30.0", "G80" }, new[] { p[6], p[7], p[8] });
                ((ComboBox)App.Get(app.Get("fNC"), "comR10")).SelectedItem = " R 2.0";
                ((ComboBox)App.Get(app.Get("fNC"), "comQ20")).SelectedItem = " Q 1.0";
                ((ComboBox)App.Get(app.Get("fNC"), "comP200")).SelectedItem = " P 100";
                // The next click rebuilds the program, and the cycle line then takes the new R, Q
                // and P choices, for example " R 2.0" becomes R2.0.
                p = Clicks(app, 0, 30);
                Assert.Equal("G81 X10.0 Y10.0 Z-10.0 R2.0 Q1.0 P100 F100", p[5]);
                // R and Q typed with two decimals are kept as typed.
                object f = app.Get("fNC");
                ((ComboBox)App.Get(f, "comR10")).Text = "1.45";
                // The Enter key press commits the typed text. Setting Text alone is not followed
                // by a check until this handler runs.
                App.CallOn(f, "comR10_KeyPress", f, new KeyPressEventArgs('\r'));
                ((ComboBox)App.Get(f, "comQ20")).Text = "1.45";
                App.CallOn(f, "comQ20_KeyPress", f, new KeyPressEventArgs('\r'));
                p = Clicks(app, 20, 30);
                Assert.Equal("G81 X10.0 Y10.0 Z-10.0 R1.45 Q1.45 P100 F100", p[5]);
            }
        }

        // Types the file name into the save dialog and accepts it.
        static void AnswerSave(string file)
        {
            // Polls the open forms every 100 ms for the titled save dialog. It is started before
            // buNcSave_Click is called so that it can answer the dialog that handler shows.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Text == "プログラム保存ファイルを設定してください")
                    {
                        // The timer is stopped before the dialog is answered, so a later tick
                        // cannot press the button a second time.
                        t.Stop();
                        foreach (Control c in f.Controls)
                        {
                            // Only the editable drop-down combo box receives the file name; combo
                            // boxes of other styles are left alone.
                            if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
                        }
                        ((Button)f.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            t.Start();
        }

        [Fact]
        public void NcSave_WritesTheProgramToTheChosenFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".NCD");
            string recent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".recently-used");
            // Records whether the file already existed, so the finally block deletes it only when
            // the test created it.
            bool hadRecent = File.Exists(recent);
            try
            {
                using (var app = NcApp("bConti_Click"))
                {
                    Clicks(app, -20, -20, 20, 0, -20, -20);
                    AnswerSave(file);
                    app.Call("buNcSave_Click", app.F, EventArgs.Empty);
                    // The saved file must match the NC text exactly, line breaks included.
                    Assert.Equal((string)app.Get("NcText1"), File.ReadAllText(file));
                }
            }
            finally
            {
                File.Delete(file);
                if (!hadRecent) File.Delete(recent);
            }
        }

        // The preview dialog needs a printer under Mono, so the page handler draws into a bitmap.
        [Fact]
        public void PrintPage_LaysOutTheProgramLinesOnOnePage()
        {
            using (var app = NcApp("bConti_Click"))
            using (var bmp = new Bitmap(850, 1100))
            using (var g = Graphics.FromImage(bmp))
            {
                int n = Clicks(app, -20, -20, 20, 0, -20, -20).Length;
                g.Clear(Color.White);
                // Margins at (50,50), 750 by 1000 wide, on an 850 by 1100 page, which is the size
                // of the bitmap.
                var e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                app.Set("PrintPage", 1);
                app.Call("pd_PrintPage", null, e);
                Assert.False(e.HasMorePages);
                // Row i is the band y = 90+23i to 90+23i+17 across x 80 to 439; a pixel with red
                // below 128 counts as ink. For example, row 0 covers y 90 to 107 and row 1 covers
                // y 113 to 130.
                Func<int, bool> ink = row =>
                {
                    for (int y = 90 + row * 23; y < 90 + row * 23 + 18; y++)
                        for (int x = 80; x < 440; x++)
                            if (bmp.GetPixel(x, y).R < 128) return true;
                    return false;
                };
                for (int i = 0; i < n; i++) Assert.True(ink(i), "line " + i);
                // The band after the last program line must be blank, so nothing extra is printed.
                Assert.False(ink(n));
            }
        }

        // The grid pitch (settings number 4) may be fractional; a click near a grid point takes that point.
        [Fact]
        public void Grid_FractionalPitchSnapsToItsPoints()
        {
            using (var app = new App())
            {
                app.Figs().Clear();
                ((double[])app.Get("numSet"))[4] = 2.5;
                app.Mode("panelLine");
                // With pitch 2.5, (5.3,7.2) becomes (5,7.5) and (25.3,7.2) becomes (25,7.5),
                // giving a line at (5,7.5) of length 20 at angle 0.
                app.ClickAt(5.3, 7.2);
                app.ClickAt(25.3, 7.2);
                Assert.Equal(new[] { "2 5 7.5 20 0 0" }, app.Descs());
                app.Figs().Clear();
                ((double[])app.Get("numSet"))[4] = 3;
                // With pitch 3, (0.2,3.2) becomes (0,3) and (8.8,3.2) becomes (9,3), giving length
                // 9.
                app.ClickAt(0.2, 3.2);
                app.ClickAt(8.8, 3.2);
                Assert.Equal(new[] { "2 0 3 9 0 0" }, app.Descs());
            }
            // The pitch is kept in the settings file as it was typed.
            try
            {
                using (var app = new App())
                {
                    ((double[])app.Get("numSet"))[4] = 0.25;
                    // Closing the window writes the settings that the next App reads back.
                    app.F.Close();
                }
                using (var app = new App())
                {
                    Assert.Equal(0.25, ((double[])app.Get("numSet"))[4]);
                }
            }
            finally
            {
                File.Delete(App.Home("NcPRM.dat"));
                File.Delete(App.Home("PrmSave.dat"));
                File.Delete(App.Home("Autosave.txt"));
            }
        }

        [Fact]
        public void NcParameters_KeptInNcPrmFile()
        {
            try
            {
                using (var app = NcApp("bHoleOpe_Click"))
                {
                    object f = app.Get("fNC");
                    ((ComboBox)App.Get(f, "comG80")).SelectedItem = " G 83";
                    ((ComboBox)App.Get(f, "comR16")).Text = "8";
                    App.CallOn(f, "comR16_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((ComboBox)App.Get(f, "comZpos2")).Text = "-5";
                    App.CallOn(f, "comZpos2_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((ComboBox)App.Get(f, "comZpos1")).Text = "1.25";
                    App.CallOn(f, "comZpos1_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((ComboBox)App.Get(f, "comComment")).Text = "SUS304, t10";
                    App.CallOn(f, "comComment_KeyPress", f, new KeyPressEventArgs('\r'));
                    // Writes the NC parameters so that the later loadNcPRM call can read them.
                    App.CallOn(f, "SaveNCPRM");
                }
                using (var app = new App())
                {
                    app.F.Close();
                }
                using (var app = NcApp("buInitializePPRM_Click"))
                {
                    object f = app.Get("fNC");
                    // The values reloaded here come back under other names: comR16 goes to cToolD,
                    // comZpos1 to cZaproach and comZpos2 to cZaproach2.
                    App.CallOn(f, "loadNcPRM");
                    Assert.Equal(83, App.Get(f, "cG80"));
                    Assert.Equal(8.0, App.Get(f, "cToolD"));
                    Assert.Equal(-5.0, App.Get(f, "cZaproach2"));
                    Assert.Equal(1.25, App.Get(f, "cZaproach"));
                    // Cut operations read from these assertions are 0 for continuous, 1 for
                    // one-by-one and 3 for holes, and the saved 3 survives the reload.
                    Assert.Equal(3, app.Get("cutOperation"));
                    Assert.Equal("SUS304, t10", App.Get(f, "cComment"));
                }
                // The initial values button shows the coolant code it sets.
                using (var app = NcApp("bConti_Click"))
                {
                    object f = app.Get("fNC");
                    ((ComboBox)App.Get(f, "comM08")).SelectedItem = " M 09";
                    App.CallOn(f, "bHoleOpe_Click", f, EventArgs.Empty);
                    // The hole operation and M 09 are chosen first, so initializing must reset
                    // both the stored coolant value and the combo text.
                    App.CallOn(f, "buInitializePPRM_Click", f, EventArgs.Empty);
                    Assert.Equal(8, App.Get(f, "cM08"));
                    Assert.Equal(" M 08", ((ComboBox)App.Get(f, "comM08")).Text);
                    // and the cut operation it sets: side continuous, not the hole operation picked before
                    Assert.Equal(0, app.Get("cutOperation"));
                    Color[] colors = (Color[])app.Get("colors");
                    // bConti, now the active operation, carries colors[13], and bHoleOpe carries
                    // colors[15].
                    Assert.Equal(colors[13], ((Button)App.Get(f, "bConti")).BackColor);
                    Assert.Equal(colors[15], ((Button)App.Get(f, "bHoleOpe")).BackColor);
                }
            }
            finally
            {
                File.Delete(App.Home("NcPRM.dat"));
                File.Delete(App.Home("PrmSave.dat"));
                File.Delete(App.Home("Autosave.txt"));
            }
        }
    }
}
