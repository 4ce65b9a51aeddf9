/*
 * Checks the form's undo history, file save and open, autosave, the settings dialog, layers, exit
 * and two calculator cases. Menu commands are run by calling their click handlers by name. Modal
 * dialogs are answered by a timer that When starts before the call that opens them, because that
 * call does not return until the dialog closes. The settings and autosave files live under
 * App.Home, so an App started later in the same test loads what an earlier one wrote on close.
 * Dispose removes those files after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace koutenII_V1.Tests
{
    // Undo, files, settings, layers and exit; each test leaves no settings/autosave/NC files behind.
    public class FileTests : IDisposable
    {
        static readonly string[] Saved = { "Autosave.txt", "PrmSave.dat", "NcPRM.dat" };

        public void Dispose()
        {
            // File.Delete does nothing for a missing file, so tests that never wrote one still
            // clean up without error.
            foreach (string n in Saved) File.Delete(App.Home(n));
        }

        static void Menu(App app, string item)
        {
            // Menu handler names are the item name followed by ToolStripMenuItem_Click, and the
            // form is passed as the sender.
            app.Call(item + "ToolStripMenuItem_Click", app.F, EventArgs.Empty);
        }

        static void Line(App app, double x1, double y1, double x2, double y2)
        {
            app.Mode("panelLine");
            app.ClickAt(x1, y1);
            app.ClickAt(x2, y2);
        }

        // Runs act on the next modal form of the given type as soon as it is shown.
        static void When(string type, Action<Form> act)
        {
            // This is a Windows Forms timer, so Tick runs on the UI thread inside the modal
            // dialog's message loop. It stops before acting, so act runs only once.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.GetType().Name == type);
                if (f == null) return;
                t.Stop();
                act(f);
            };
            t.Start();
        }

        // Answers a file dialog: types the file name and presses Save or Open.
        static void FileDialog(string path)
        {
            When("DialogForm", f =>
            {
                var c = f.Controls.Cast<Control>().ToList();
                // Picks the ComboBox of exactly that type that is still empty and takes it as the
                // file name box.
                c.OfType<ComboBox>().First(b => b.GetType() == typeof(ComboBox) && b.Text == "").Text = path;
                ((Button)c.First(b => b.Text == "Save" || b.Text == "Open")).PerformClick();
            });
        }

        [Fact]
        public void UndoRedoDeselectNew()
        {
            // The autosave is removed first, so the new App starts with an empty drawing.
            File.Delete(App.Home("Autosave.txt"));
            using (var app = new App())
            {
                Line(app, 0, 0, 40, 0);
                // Undoing the only line leaves nothing, and redo brings it back before the second
                // line is added.
                Menu(app, "編集戻る");
                Assert.Empty(app.Figs());
                Menu(app, "編集進む");
                Line(app, 0, 10, 40, 10);
                Menu(app, "編集戻る");
                Assert.Single(app.Figs());
                Menu(app, "編集進む");
                Assert.Equal(2, app.Figs().Count);

                app.Mode("panelSelect");
                app.ClickAt(20, 0);
                Assert.Single(app.Figs("FigSelectList"));
                Menu(app, "選択取消");
                Assert.Empty(app.Figs("FigSelectList"));
                app.ClickAt(20, 0);
                app.Set("DataSaveOK", true);
                // Deleting through the menu removes only the selected line and marks the drawing
                // unsaved.
                Menu(app, "選択削除");
                Assert.Single(app.Figs());
                Assert.False((bool)app.Get("DataSaveOK"));

                Menu(app, "新規作成");
                Assert.Empty(app.Figs());
            }
        }

        [Fact]
        public void Redo_WithNothingUndone_KeepsTheDrawing()
        {
            using (var app = new App())
            {
                for (int i = 0; i < 13; i++) Line(app, 0, i * 5, 40, i * 5);
                Menu(app, "編集進む");
                Assert.Equal(13, app.Figs().Count);
            }
        }

        [Fact]
        public void Undo_KeepsAtMost12Steps()
        {
            using (var app = new App())
            {
                for (int i = 0; i < 14; i++) Line(app, 0, i * 5, 40, i * 5);
                for (int i = 0; i < 14; i++) Menu(app, "編集戻る");
                // Fourteen lines and fourteen undos leave 3 lines: undo stops at the oldest state
                // the history still holds.
                Assert.Equal(3, app.Figs().Count);
            }
        }

        [Fact]
        public void SaveAndOpen_ThroughTheFileDialogs()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                using (var app = new App())
                {
                    Line(app, 0, 0, 40, 20);
                    app.Mode("panelCircle");
                    app.ClickAt(60, 0);
                    app.ClickAt(70, 0);
                    string[] figs = app.Descs();
                    // The answer is registered before the menu call, which blocks until the dialog
                    // closes.
                    FileDialog(path);
                    Menu(app, "ファイル保存");
                    string[] lines = File.ReadAllLines(path);
                    Assert.Contains("Kouten Keisan II", lines[0]);
                    Assert.StartsWith("D,", lines[1]);
                    // The saved file has a title line, then a line starting with D, then one F
                    // line per figure, two here.
                    Assert.Equal(2, lines.Count(l => l.StartsWith("F, T")));

                    Menu(app, "新規作成");
                    Assert.Empty(app.Figs());
                    FileDialog(path);
                    Menu(app, "ファイル呼出");
                    Assert.Equal(figs, app.Descs());
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Open_LeavesNoFigureOfTheDrawingBeforeSelected()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // Loading appends .txt to the path it is given. This file has a title and one circle
            // but no D line.
            File.WriteAllText(dir + ".txt", "  Kouten Keisan II v1.0.0\r\nF, T3, X100, Y100, R3, A0, B360, G0, D0, L1\r\n");
            try
            {
                using (var app = new App())
                {
                    app.Figs().Clear();
                    Line(app, 0, 0, 40, 0);
                    app.Mode("panelSelect");
                    app.ClickAt(20, 0);
                    app.Set("AutoSaveFilePath", dir);
                    app.Call("LoadDataFromFile", false);
                    app.Mode("panelMove");
                    app.ClickAt(0, 0);
                    app.ClickAt(0, 10);
                    // The line selected before loading is gone, and the move that follows leaves
                    // the loaded circle where it was, at (100,100).
                    Assert.Equal(new[] { "3 100 100 3 0 360" }, app.Descs());
                }
            }
            finally
            {
                File.Delete(dir + ".txt");
            }
        }

        [Fact]
        public void Save_ThatFails_LeavesTheDrawingUnsaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // A folder with the file's name blocks the write, so the autosave fails and the
            // drawing must stay marked unsaved.
            Directory.CreateDirectory(dir + ".txt");
            try
            {
                using (var app = new App())
                {
                    Line(app, 0, 0, 40, 20);
                    app.Set("AutoSaveFilePath", dir);
                    app.Call("timer4_Tick", app.F, EventArgs.Empty);
                    Assert.False((bool)app.Get("DataSaveOK"));
                }
            }
            finally
            {
                Directory.Delete(dir + ".txt");
            }
        }

        [Fact]
        public void Autosave_BeforeTheSettingsFolderExists()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                using (var app = new App())
                {
                    Line(app, 0, 0, 40, 20);
                    app.Set("PRMSaveDirectory", dir);
                    app.Set("AutoSaveFilePath", Path.Combine(dir, "Autosave"));
                    // The settings folder does not exist yet, and the autosave tick must create it
                    // before writing Autosave.txt there.
                    app.Call("timer4_Tick", app.F, EventArgs.Empty);
                    Assert.Contains("F, T2", File.ReadAllText(Path.Combine(dir, "Autosave.txt")));
                    Assert.True((bool)app.Get("DataSaveOK"));
                }
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void Autosave_SaveOnClose_LoadOnStart()
        {
            string[] figs;
            using (var app = new App())
            {
                Line(app, 0, 0, 40, 20);
                app.Call("timer4_Tick", app.F, EventArgs.Empty);
                Assert.Contains("F, T2", File.ReadAllText(App.Home("Autosave.txt")));
                Line(app, 0, 10, 40, 10);
                figs = app.Descs();
                // Closing the form writes the autosave and both settings files. The next App loads
                // the same two lines.
                app.F.Close();
            }
            foreach (string n in Saved) Assert.True(File.Exists(App.Home(n)), n);
            using (var app = new App())
            {
                Assert.Equal(figs, app.Descs());
            }
        }

        [Fact]
        public void Settings_ReachForm1AndAreKept()
        {
            using (var app = new App())
            {
                // The handler sets each value, confirms it with Enter through its KeyPress
                // handler, and presses button1 to close the dialog.
                When("Form3", f =>
                {
                    ((CheckBox)App.Get(f, "check9")).Checked = false;
                    ((TextBox)App.Get(f, "text6")).Text = "2";
                    App.CallOn(f, "text6_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((TextBox)App.Get(f, "tFigure")).Text = "3";
                    App.CallOn(f, "tFigure_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((Button)App.Get(f, "button1")).PerformClick();
                });
                app.Mode("panelSetting");
                // The main form is enabled again once the settings dialog returns.
                Assert.True(app.F.Enabled);
                Assert.False(((bool[])app.Get("chkBox"))[9]);
                Assert.Equal(2.0, ((double[])app.Get("numSet"))[6]);
                Assert.Equal(3f, ((float[])app.Get("PenSize"))[1]);
                app.F.Close();
            }
            string prm = File.ReadAllText(App.Home("PrmSave.dat"));
            // The seventh allowance value holds numSet[6] = 2.0, and the next App turns it into a
            // timer4 interval of 120000 ms.
            Assert.Contains("allowance, 0.0, 10.0, 15.0, 10.0, 10.0, 10.0, 2.0", prm);
            Assert.Contains("PenSize, 0.0, 3.0", prm);
            using (var app = new App())
            {
                Assert.False(((bool[])app.Get("chkBox"))[9]);
                Assert.Equal(2.0, ((double[])app.Get("numSet"))[6]);
                Assert.Equal(3f, ((float[])app.Get("PenSize"))[1]);
                Assert.Equal(120000, ((Timer)app.Get("timer4")).Interval);
            }
            using (var app = new App())
            {
                ((double[])app.Get("numSet"))[6] = 0;
                app.F.Close();
            }
            Exception thrown = null;
            // Any exception routed to ThreadException while a form starts with numSet[6] = 0 is
            // recorded. That start must throw nothing and leave timer4 off.
            System.Threading.ThreadExceptionEventHandler h = (s, e) => thrown = e.Exception;
            Application.ThreadException += h;
            using (var app = new App())
            {
                Application.ThreadException -= h;
                Assert.Null(thrown);
                Assert.False(((Timer)app.Get("timer4")).Enabled);
            }
        }

        [Fact]
        public void Settings_PenWidthTakesSeveralTypedCharacters()
        {
            using (var app = new App())
            {
                string typed = null;
                When("Form3", f =>
                {
                    var box = (TextBox)App.Get(f, "tFigure");
                    box.Focus();
                    box.SelectAll();
                    var wndProc = typeof(TextBox).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    foreach (char c in "1.5")
                    {
                        // 0x0102 is the Win32 WM_CHAR message. Sending it straight to WndProc
                        // types each character as the keyboard would, after SelectAll so the text
                        // replaces the old width.
                        var m = Message.Create(box.Handle, 0x0102, (IntPtr)c, IntPtr.Zero);
                        wndProc.Invoke(box, new object[] { m });
                    }
                    typed = box.Text;
                    App.CallOn(f, "tFigure_KeyPress", f, new KeyPressEventArgs('\r'));
                    ((Button)App.Get(f, "button1")).PerformClick();
                });
                app.Mode("panelSetting");
                Assert.Equal("1.5", typed);
                Assert.Equal(1.5f, ((float[])app.Get("PenSize"))[1]);
            }
        }

        [Fact]
        public void Calculator_ParenthesesAfterAnErrorOrGivingANegative()
        {
            using (var app = new App())
            {
                // Brackets whose result is negative must still combine: 2*(-2) = -4 and 6/(-6) =
                // -1.
                Assert.Equal("-4", app.Call("pStr", "2*(1-3)"));
                Assert.Equal("-1", app.Call("pStr", "6/(2-8)"));
                // A bracket touching a number without an operator, and an empty operand inside
                // brackets, must both give an empty result and a message.
                foreach (string bad in new[] { "2(3+4)", "(3+4)5", "(1+)+(2)" })
                {
                    var args = new object[] { bad, null };
                    Assert.Equal("", app.Call("CalcFormula", args));
                    Assert.NotEqual("", (string)args[1]);
                }
            }
        }

        [Fact]
        public void Circle_TypedCentreOnly_TakesTheDefaultRadius()
        {
            using (var app = new App())
            {
                app.Figs().Clear();
                app.Type("tCR", "10,20");
                // Typing only a centre pair into the radius box draws the circle right away, with
                // radius 50.
                Assert.Equal(new[] { "3 10 20 50 0 360" }, app.Descs());
            }
        }

        [Fact]
        public void Line_LengthAndAngleTypedRightAfterTheStartClick()
        {
            using (var app = new App())
            {
                app.Figs().Clear();
                app.Mode("panelLine");
                app.ClickAt(0, 0);
                app.Type("tLL", "25");
                app.Type("tLA", "30");
                // The start clicked before typing is kept. The later click at (10,10) does not
                // replace it, unlike the typed-first case in DrawTests.
                app.ClickAt(10, 10);
                Assert.Equal(new[] { "2 0 0 25 30 0" }, app.Descs());
            }
        }

        [Fact]
        public void LoadPRM_NeedsHeader_LoadData_ReadsFAndDAfterHeader()
        {
            // A settings file without the title line is rejected, so numSet[1] keeps 10.0.
            File.WriteAllText(App.Home("PrmSave.dat"), "allowance, 0.0, 99.0\r\n");
            // The F line before the title is skipped. After the title, the D line sets the view
            // centre to (5,6) and the F line gives the one circle.
            File.WriteAllText(App.Home("Autosave.txt"),
                "F, T2, X9, Y9, R9, A0, B0, G0, D0, L1\r\n  Kouten Keisan II v1.0.0\r\n" +
                "D, X5, Y6, C4, F1\r\nF, T3, X1, Y2, R3, A0, B360, G0, D0, L1\r\n");
            using (var app = new App())
            {
                Assert.False((bool)app.Call("LoadPRM"));
                Assert.Equal(10.0, ((double[])app.Get("numSet"))[1]);
                Assert.Equal(new[] { "3 1 2 3 0 360" }, app.Descs());
                object d = app.Get("DrawPara");
                Assert.Equal(5.0, App.Get(d, "CenterX"));
                Assert.Equal(6.0, App.Get(d, "CenterY"));
            }
        }

        // Black (layer 1) pixels painted around drawing point x,y.
        static int Layer1Pixels(App app, double x, double y)
        {
            // Paints the whole form into a bitmap through its Paint handler. It then counts exact
            // black pixels in the 11 by 11 square around the point's pixel, which must lie at
            // least 5 pixels inside the form.
            using (var bmp = new Bitmap(app.F.Width, app.F.Height))
            using (var g = Graphics.FromImage(bmp))
            {
                app.Call("Form1_Paint", app.F, new PaintEventArgs(g, new Rectangle(0, 0, bmp.Width, bmp.Height)));
                Point p = app.Pixel(x, y);
                int n = 0;
                for (int i = -5; i <= 5; i++)
                    for (int j = -5; j <= 5; j++)
                        if (bmp.GetPixel(p.X + i, p.Y + j).ToArgb() == Color.Black.ToArgb()) n++;
                return n;
            }
        }

        [Fact]
        public void Layers_ActiveAndHidden()
        {
            using (var app = new App())
            {
                Line(app, 0, 0, 40, 0);
                app.Call("p2_MouseClick", app.F, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Line(app, 0, 20, 40, 20);
                // The second line, drawn after the p2 handler runs, is expected on layer 3 while
                // the first line stays painted black.
                Assert.Equal(3, App.Get(app.Figs()[1], "Layer"));
                Assert.True(Layer1Pixels(app, 20, 0) > 0);

                app.Call("p11_MouseClick", app.F, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // After the p11 handler runs, the first line shows no black pixels and can no
                // longer be picked, while the line at y = 20 still can.
                Assert.Equal(0, Layer1Pixels(app, 20, 0));
                app.Mode("panelSelect");
                app.ClickAt(20, 0);
                Assert.Empty(app.Figs("FigSelectList"));
                app.ClickAt(20, 20);
                Assert.Single(app.Figs("FigSelectList"));
            }
        }

        [Fact]
        public void Layers_StayAsChosenAfterTheSettingsDialog()
        {
            using (var app = new App())
            {
                ((bool[])app.Get("chkBox"))[13] = true;
                var click = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                app.Call("p4_MouseClick", app.F, click);
                When("Form3", f => ((Button)App.Get(f, "button1")).PerformClick());
                app.Mode("panelSetting");
                app.Call("p13_MouseClick", app.F, click);
                app.Figs().Clear();
                Line(app, 0, 0, 40, 0);
                // Closing the settings dialog with button1 must not undo the layer choice made
                // before it, so the new line is on layer 2.
                Assert.Equal(2, App.Get(app.Figs()[0], "Layer"));

                app.Call("p2_MouseClick", app.F, click);
                When("Form3", f =>
                {
                    ((Button)App.Get(f, "button2")).PerformClick();
                    ((Button)App.Get(f, "button1")).PerformClick();
                });
                app.Mode("panelSetting");
                app.Figs().Clear();
                Line(app, 0, 0, 40, 0);
                // Pressing button2 before button1 in the dialog leads to layer 1 for the next
                // line.
                Assert.Equal(1, App.Get(app.Figs()[0], "Layer"));
            }
        }

        [Fact]
        public void Exit_AsksWhenUnsaved()
        {
            using (var app = new App())
            {
                Line(app, 0, 0, 40, 0);
                App.Answer(DialogResult.Cancel);
                Menu(app, "終了");
                // Cancel at the unsaved prompt keeps the form open and visible.
                Assert.False(app.F.IsDisposed);
                Assert.True(app.F.Visible);

                App.Answer(DialogResult.OK);
                Menu(app, "終了");
                // OK closes and disposes the form, and the drawing is written to the autosave on
                // the way out.
                Assert.True(app.F.IsDisposed);
                Assert.Contains("F, T2", File.ReadAllText(App.Home("Autosave.txt")));
            }
        }
    }
}
