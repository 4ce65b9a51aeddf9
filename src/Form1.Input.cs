/*
 * Turns typed numbers and menu commands into drawing changes. KeyPress handlers parse
 * comma-separated text from the input boxes into new T 2 and T 3 figures, or into previews held in
 * FigPreviewList, and keep their results in shared Fprm fields that later handlers read.
 * PrintFigList draws a figure list onto a print page, and getScaleBar rebuilds the ScaleBar
 * figures from dScale and DrawPara.Magnitude. Undo and redo rotate twelve snapshot lists together
 * with the CoOrdeMem strings and restore FigureList and the view from the front slot. Saving and
 * loading use one text format: a header line, a D line of view values, then one F line per figure.
 */
using koutenII_V1.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Draws every figure in fList onto the print page. Each real coordinate goes through
        /// ConvRealToFormf and is then scaled by printScale and offset by shiftX/shiftY. Figures
        /// with T 1 become small filled circles, T 2 become straight segments between GetPoLSt and
        /// GetPoLEn, and T 3 become arcs; any other T draws nothing.
        /// </summary>
        private void PrintFigList(List<Figure> fList, Color color, float Pensize, float shiftX, float shiftY, PrintPageEventArgs e)
        {
            // Shrinks form coordinates for paper. With dScale 1, a point at form x 500 prints at
            // 400 plus shiftX.
            float printScale = 0.8f / dScale;
            Pen pen = new Pen(color, Pensize);
            // Stores the page's Graphics in the shared field g, so other code that draws through g
            // after this call targets the printer page.
            g = e.Graphics;
            foreach (Figure item in fList)
            {
                if (item.T == 1)
                {
                    Figure point = new Figure
                    {
                        X = item.X,
                        Y = item.Y
                    };
                    // Only the centre is scaled by printScale. The marker radius depends on dScale
                    // alone, so its printed size does not follow the print scale.
                    float pointRadius = 20f / 7f * dScale;
                    PointF centerF = ConvRealToFormf(point);
                    centerF.X = centerF.X * printScale + shiftX;
                    centerF.Y = centerF.Y * printScale + shiftY;
                    // Drawing errors are swallowed, so one figure that cannot be drawn does not
                    // stop the rest of the page.
                    try
                    {
                        g.DrawArc(pen, centerF.X - pointRadius, centerF.Y - pointRadius, 2f * pointRadius, 2f * pointRadius, 0f, 360f);
                        // The aqua square is inset by 2 units on each side, so it sits inside the
                        // outline just drawn.
                        g.FillRectangle(Brushes.Aqua, centerF.X - pointRadius + 2f, centerF.Y - pointRadius + 2f, 2f * pointRadius - 3f, 2f * pointRadius - 3f);
                    }
                    catch
                    {
                    }
                }
                if (item.T == 2)
                {
                    Figure pOLSt = GetPoLSt(item);
                    Figure pOLEn = GetPoLEn(item);
                    PointF startF = ConvRealToFormf(pOLSt);
                    startF.X = startF.X * printScale + shiftX;
                    startF.Y = startF.Y * printScale + shiftY;
                    PointF endF = ConvRealToFormf(pOLEn);
                    endF.X = endF.X * printScale + shiftX;
                    endF.Y = endF.Y * printScale + shiftY;
                    // A segment whose ends land on the same printed point would be zero length, so
                    // it is skipped.
                    if (startF == endF)
                    {
                        continue;
                    }
                    try
                    {
                        g.DrawLine(pen, startF.X, startF.Y, endF.X, endF.Y);
                    }
                    catch
                    {
                    }
                }
                // Only T 3 figures get past this point; T 1 and T 2 were handled above.
                if (item.T != 3)
                {
                    continue;
                }
                // Builds the corners of the bounding square from the centre ±R; the Y signs are
                // opposite to the X signs, so after conversion the first corner is the upper-left
                // one for DrawArc.
                Figure topLeft = new Figure
                {
                    X = item.X - item.R,
                    Y = item.Y + item.R
                };
                Figure bottomRight = new Figure
                {
                    X = item.X + item.R,
                    Y = item.Y - item.R
                };
                PointF topLeftF = ConvRealToFormf(topLeft);
                topLeftF.X = topLeftF.X * printScale + shiftX;
                topLeftF.Y = topLeftF.Y * printScale + shiftY;
                PointF bottomRightF = ConvRealToFormf(bottomRight);
                bottomRightF.X = bottomRightF.X * printScale + shiftX;
                bottomRightF.Y = bottomRightF.Y * printScale + shiftY;
                // Equal corners mean an empty rectangle (for example R of 0), so nothing is drawn.
                if (topLeftF != bottomRightF)
                {
                    try
                    {
                        // GDI+ measures DrawArc angles clockwise. Negating A and B makes the arc
                        // run the other way from what GDI+ would draw with the raw values.
                        g.DrawArc(pen, topLeftF.X, topLeftF.Y, bottomRightF.X - topLeftF.X, bottomRightF.Y - topLeftF.Y, -(float)item.A, -(float)item.B);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Returns the direction of f at endpoint p, in degrees. If p is not an endpoint of f, the
        /// result starts from the 9999 sentinel. If AngleToOutside is false, the direction is
        /// turned by 180 degrees so that it points back along the figure.
        /// </summary>
        private double GetAngFP(Figure f, Figure p, bool AngleToOutside)
        {
            // Sentinel value, kept when p matches neither end of f or when f.T is not 2 or 3.
            double angle = 9999.0;
            if (f.T == 2)
            {
                if (isSamePP(p, GetPoLEn(f)))
                {
                    // At the GetPoLEn end the outward direction is A itself; at the start it is
                    // the reverse, A + 180.
                    angle = f.A;
                }
                else if (isSamePP(p, GetPoLSt(f)))
                {
                    angle = f.A + 180.0;
                }
            }
            else if (f.T == 3)
            {
                if (isSamePP(p, GetPoCEn(f)))
                {
                    // At an arc end the direction is tangent to the arc: the centre-to-end angle
                    // turned by +90 at GetPoCEn and by −90 at GetPoCSt.
                    angle = GetAngPP(GetPoCCtr(f), GetPoCEn(f)) + 90.0;
                }
                else if (isSamePP(p, GetPoCSt(f)))
                {
                    angle = GetAngPP(GetPoCCtr(f), GetPoCSt(f)) - 90.0;
                }
                // Brings the arc result back into the 0–360 range after the ±90 shift. For
                // example, a centre-to-start angle of 30 gives −60, which becomes 300.
                if (angle < minValue)
                {
                    angle += 360.0;
                }
                if (angle > 359.99999999)
                {
                    angle -= 360.0;
                }
            }
            // Reversing the direction can push it past 360, so it is wrapped once more. For
            // example, 270 becomes 450 and then 90.
            if (!AngleToOutside)
            {
                angle += 180.0;
                if (angle > 359.99999999)
                {
                    angle -= 360.0;
                }
            }
            return angle;
        }

        /// <summary>
        /// Smallest gap between two angles in degrees. For example, a = 350 and b = 10 give 340,
        /// which is over 180, so 340 − 360 = −20 and the result is 20.
        /// </summary>
        private double GetAngleDifference(double a, double b)
        {
            double difference = Math.Abs(a - b);
            if (difference > 180.0)
            {
                difference -= 360.0;
            }
            return Math.Abs(difference);
        }

        /// <summary>
        /// Picks a rounded scale-bar length and a minimum display unit for the current zoom,
        /// rebuilds the three ScaleBar figures and returns the label text. Callers store the label
        /// in ScaleBarS after any change to the view.
        /// </summary>
        private string getScaleBar()
        {
            // Smallest bar length in real units for the current zoom. For example, with dScale 1
            // and Magnitude 1 this is about 54.86, so the first step above it, 100, is chosen.
            // With Magnitude 2 it is about 27.43, which gives 50.
            double minBarLength = 54.857142857142854 * dScale / DrawPara.Magnitude;
            double[] steps = new double[22]
            {
                0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5, 1.0,
                2.0, 5.0, 10.0, 20.0, 50.0, 100.0, 200.0, 500.0, 1000.0, 2000.0,
                5000.0, 10000.0
            };
            // Fallback length if every step is too small, that is, when minBarLength is 10000 or
            // more.
            double barLength = 1.0;
            for (int i = 0; i < steps.Length; i++)
            {
                if (steps[i] > minBarLength)
                {
                    barLength = steps[i];
                    break;
                }
            }
            // Same step search for minDisoUnit. With dScale 1 and Magnitude 1, minUnit is about
            // 0.571, so 1.0 is chosen. If no step is larger, minDisoUnit keeps its previous value.
            double minUnit = 0.5714285714285714 * dScale / DrawPara.Magnitude;
            for (int i = 0; i < steps.Length; i++)
            {
                if (steps[i] > minUnit)
                {
                    minDisoUnit = steps[i];
                    break;
                }
            }
            // Anchors the bar start at a fixed offset from the form's lower-right corner, scaled
            // by dScale, and converts it to real coordinates.
            Figure barStart = ConvFormToRealf(base.Width - (int)(217.14285714285714 * dScale), base.Height - (int)(68.57142857142857 * dScale), false);
            Figure bar = new Figure
            {
                T = 2,
                X = barStart.X,
                Y = barStart.Y,
                R = barLength,
                A = 0.0
            };
            Figure startTick = new Figure();
            CopyFig(bar, startTick);
            startTick.A = 90.0;
            // Tick length comes from minBarLength, not from the chosen barLength, so ticks keep
            // the same on-screen size for every step.
            startTick.R = minBarLength / 8.0;
            // The end tick starts at the bar's far end. A and R are then overwritten, so it
            // becomes a vertical tick the same length as the start tick.
            Figure endTick = GetLiPP(GetPoLEn(bar), GetPoLSt(bar));
            endTick.A = 90.0;
            endTick.R = minBarLength / 8.0;
            // Replaces the old bar, so repeated calls never pile up figures in ScaleBar.
            ScaleBar.Clear();
            ScaleBar.Add(bar);
            ScaleBar.Add(startTick);
            ScaleBar.Add(endTick);
            // For example, a barLength of 100 gives "100 mm".
            return barLength + " mm";
        }

        /// <summary>
        /// Returns a new Figure with T, X, Y, A, B, R, D, G and Layer copied from f. Changing the
        /// copy does not change f.
        /// </summary>
        private Figure Fcopy(Figure f)
        {
            return new Figure
            {
                T = f.T,
                X = f.X,
                Y = f.Y,
                A = f.A,
                B = f.B,
                R = f.R,
                D = f.D,
                G = f.G,
                Layer = f.Layer
            };
        }

        /// <summary>
        /// Enter in the length box. One value sets the length, two values set length and angle, and
        /// three or more values create a figure directly. Esc clears the stored length.
        /// </summary>
        private void tLL_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // The number of comma-separated parts chooses the branch below.
                string[] array = pStr(tLL.Text).Split(',');
                if (array.Length == 2)
                {
                    // Two values: length into FtLL and angle into FtLA. Each S records whether its
                    // TryParse succeeded, and the box shows 0.000 on failure.
                    bool s = double.TryParse(array[0], out double result);
                    FtLL.V = result;
                    FtLL.S = s;
                    tLL.Text = FtLL.V.ToString("0.000");

                    s = double.TryParse(array[1], out result);
                    FtLA.V = result;
                    FtLA.S = s;
                    tLA.Text = FtLA.V.ToString("0.000");
                    tLL.SelectAll();

                    // Previews are built only when DrawStatus is 0. The preview runs from pMouse
                    // to a point FtLL.V to the right, and its A is replaced by the typed angle if
                    // that angle parsed.
                    if (DrawStatus == 0 & FtLL.S)
                    {
                        Figure figure = new Figure
                        {
                            X = pMouse.X + FtLL.V,
                            Y = pMouse.Y
                        };
                        Figure liPP = GetLiPP(pMouse, figure);
                        if (FtLA.S)
                        {
                            liPP.A = FtLA.V;
                        }
                        FigPreviewList.Clear();
                        FigPreviewList.Add(liPP);
                    }
                }
                else if (array.Length > 2)
                {
                    // Three or more values are read as X, Y, length and an optional angle. For
                    // example, "10,20,30,45" stores a T 2 figure with X 10, Y 20, R 30 and A 45.
                    Fprm ftX = new Fprm();
                    Fprm ftY = new Fprm();
                    Fprm ftLength = new Fprm();
                    Fprm ftAngle = new Fprm();

                    // 値をセット
                    bool s = double.TryParse(array[0], out double result);
                    // 直線始点座標
                    ftX.V = result;
                    ftX.S = s;
                    s = double.TryParse(array[1], out result);
                    ftY.V = result;
                    ftY.S = s;
                    s = double.TryParse(array[2], out result);
                    // 長さ
                    ftLength.V = result;
                    ftLength.S = s;
                    // With only three values the angle defaults to 0 and counts as valid.
                    ftAngle.V = 0.0;
                    ftAngle.S = true;

                    if (array.Length > 3)
                    {
                        s = double.TryParse(array[3], out result);
                        ftAngle.V = result;
                        ftAngle.S = s;
                    }
                    
                    // The figure is stored only if every part parsed. A failed parse discards the
                    // whole entry, but the box is still reset below.
                    if (ftX.S & ftY.S & ftAngle.S & ftLength.S)
                    {
                        Figure figure2 = new Figure();
                        figure2.T = 2;
                        figure2.X = ftX.V;
                        figure2.Y = ftY.V;
                        figure2.R = ftLength.V;
                        figure2.A = ftAngle.V;
                        ChkAndStoreFig(figure2);
                        PushFigureList();
                        timer2.Enabled = true;
                    }
                    tLL.Text = "0.000";
                    tLL.SelectAll();
                }
                else
                {
                    // One value: only the length is updated, and FtLA keeps its earlier value for
                    // the preview.
                    bool s = double.TryParse(array[0], out double result);
                    FtLL.V = result;
                    FtLL.S = s;
                    tLL.Text = FtLL.V.ToString("0.000");

                    if (FtLL.S)
                    {
                        if (DrawStatus == 0)
                        {
                            Figure figure3 = new Figure
                            {
                                X = pMouse.X + FtLL.V,
                                Y = pMouse.Y
                            };
                            Figure liPP2 = GetLiPP(pMouse, figure3);
                            if (FtLA.S)
                            {
                                liPP2.A = FtLA.V;
                            }
                            FigPreviewList.Clear();
                            FigPreviewList.Add(liPP2);
                        }
                        else if (DrawStatus == PLC100 && FigPreviewList.Count > 0)
                        {
                            FigPreviewList[0].R = FtLL.V;
                        }
                    }
                    // Sends focus to the angle box so length and angle can be typed in turn;
                    // tLA_KeyPress sends it back.
                    tLA.Focus();
                    tLA.SelectAll();
                }
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tLL.Text = "0.000";
                FtLL.V = 0.0;
                FtLL.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the angle box stores FtLA and updates the preview the same way the length box
        /// does, then returns focus to tLL.
        /// </summary>
        private void tLA_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tLA.Text), out double result);
                FtLA.V = result;
                FtLA.S = s;
                tLA.Text = FtLA.V.ToString("0.000");

                if (DrawStatus == 0)
                {
                    // With no valid length there is nothing to preview, so only FtLA is updated.
                    if (FtLL.S)
                    {
                        Figure figure = new Figure
                        {
                            X = pMouse.X + FtLL.V,
                            Y = pMouse.Y
                        };
                        Figure liPP = GetLiPP(pMouse, figure);
                        if (FtLA.S)
                        {
                            liPP.A = FtLA.V;
                        }

                        FigPreviewList.Clear();
                        FigPreviewList.Add(liPP);
                    }
                }
                else if (DrawStatus == PLC100 && FigPreviewList.Count > 0)
                {
                    // While DrawStatus equals PLC100, the typed angle rotates the existing preview
                    // figure.
                    FigPreviewList[0].A = FtLA.V;
                }
                tLL.Focus();
                tLL.SelectAll();
                e.Handled = true;
                Invalidate();
            }
            else if (e.KeyChar == '\u001b')
            {
                tLA.Text = "0.000";
                FtLA.V = 0.0;
                FtLA.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the circle box. Two or more values create a T 3 figure; a single value sets
        /// FtCR and, in Drawmode 3, previews a full circle at pMouse.
        /// </summary>
        private void tCR_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                string[] array = pStr(tCR.Text).Split(',');
                Fprm ftX = new Fprm();
                Fprm ftY = new Fprm();
                Fprm ftRadius = new Fprm();
                Fprm ftAngle = new Fprm();
                Fprm ftSweep = new Fprm();

                // Defaults are R 50, A 0 and B 360, so "5,5" stores a full circle of R 50 centred
                // at (5, 5). Each extra value overrides the next default in order.
                if (array.Length > 1)
                {
                    bool s = double.TryParse(array[0], out double result);
                    ftX.V = result;
                    ftX.S = s;
                    s = double.TryParse(array[1], out result);
                    ftY.V = result;
                    ftY.S = s;
                    ftRadius.V = 50.0;
                    ftRadius.S = true;
                    ftAngle.V = 0.0;
                    ftAngle.S = true;
                    ftSweep.V = 360.0;
                    ftSweep.S = true;
                    if (array.Length > 2)
                    {
                        s = double.TryParse(array[2], out result);
                        ftRadius.V = result;
                        ftRadius.S = s;
                        if (array.Length > 3)
                        {
                            s = double.TryParse(array[3], out result);
                            ftAngle.V = result;
                            ftAngle.S = s;
                            if (array.Length > 4)
                            {
                                s = double.TryParse(array[4], out result);
                                ftSweep.V = result;
                                ftSweep.S = s;
                            }
                        }
                    }
                    // A figure is stored only if every part parsed; otherwise the entry is dropped
                    // without a message.
                    if (ftX.S & ftY.S & ftAngle.S & ftSweep.S & ftRadius.S)
                    {
                        Figure figure = new Figure();
                        figure.T = 3;
                        figure.X = ftX.V;
                        figure.Y = ftY.V;
                        figure.R = ftRadius.V;
                        figure.A = ftAngle.V;
                        figure.B = ftSweep.V;
                        ChkAndStoreFig(figure);
                        PushFigureList();
                    }
                    tCR.Text = "0.000";
                    tCR.SelectAll();
                    // timer2 is enabled even when nothing was stored.
                    timer2.Enabled = true;
                }
                else
                {
                    bool s = double.TryParse(array[0], out double result);
                    FtCR.V = result;
                    FtCR.S = s;
                    tCR.Text = FtCR.V.ToString("0.000");
                    // The preview uses A 0 and B 360, a full circle at the mouse point.
                    if (FtCR.S & Drawmode == 3)
                    {
                        Figure figure2 = new Figure
                        {
                            T = 3,
                            X = pMouse.X,
                            Y = pMouse.Y,
                            R = FtCR.V,
                            A = 0.0,
                            B = 360.0
                        };
                        FigPreviewList.Clear();
                        FigPreviewList.Add(figure2);
                    }
                }
                // Focus stays in tCR, so several circles can be entered in a row.
                tCR.Focus();
                tCR.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tCR.Text = "0.000";
                FtCR.V = 0.0;
                FtCR.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter stores FtRH and moves focus to tRW; tRW_KeyPress moves it back, so the two boxes
        /// alternate.
        /// </summary>
        private void tRH_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRH.Text), out double result);
                FtRH.V = result;
                FtRH.S = s;
                tRH.Text = FtRH.V.ToString("0.000");
                tRW.Focus();
                tRW.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRH.Text = "0.000";
                FtRH.V = 0.0;
                FtRH.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Pair of tRH_KeyPress: stores FtRW and returns focus to tRH.
        /// </summary>
        private void tRW_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRW.Text), out double result);
                FtRW.V = result;
                FtRW.S = s;
                tRW.Text = FtRW.V.ToString("0.000");
                tRH.Focus();
                tRH.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRW.Text = "0.000";
                FtRW.V = 0.0;
                FtRW.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores FtCC with two decimals shown. Focus stays in the box.
        /// </summary>
        private void tCC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tCC.Text), out double result);
                FtCC.V = result;
                FtCC.S = s;
                tCC.Text = FtCC.V.ToString("0.00");
                tCC.Focus();
                tCC.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                FtCC.V = 0.0;
                FtCC.S = false;
                tCC.Text = FtCC.V.ToString("0.00");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores FtRF. Enter displays the value without a unit, while Esc writes "0.00 mm".
        /// </summary>
        private void tRF_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRF.Text), out double result);
                FtRF.V = result;
                FtRF.S = s;
                tRF.Text = FtRF.V.ToString("0.00");
                tRF.Focus();
                tRF.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRF.Text = "0.00 mm";
                FtRF.V = 0.0;
                FtRF.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores FtOff and keeps focus in the box for the next entry.
        /// </summary>
        private void tOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tOff.Text), out double result);
                FtOff.V = result;
                FtOff.S = s;
                tOff.Text = FtOff.V.ToString("0.000");
                tOff.Focus();
                tOff.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tOff.Text = "0.000";
                FtOff.V = 0.0;
                FtOff.S = false;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The tXMulti, tXPitch, tYMulti and tYPitch handlers hand focus round in that order and
        /// back to tXMulti. Each calls PcopyPreview after updating its value, so the copy preview
        /// follows every entry.
        /// </summary>
        private void tXMulti_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tXMulti.Text), out double result);
                // Invalid text leaves the stored value unchanged, and the box is then rewritten
                // with that previous value. S is never set to false here.
                if (s)
                {
                    FtXMulti.V = result;
                    FtXMulti.S = s;
                }
                PcopyPreview();
                tXMulti.Text = FtXMulti.V.ToString("0");
                tXPitch.Focus();
                tXPitch.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tXMulti.Text = FtXMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        private void tXPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tXPitch.Text), out double result);
                if (s)
                {
                    FtXPitch.V = result;
                    FtXPitch.S = s;
                }
                PcopyPreview();
                tXPitch.Text = FtXPitch.V.ToString("0.00");
                tYMulti.Focus();
                tYMulti.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tXPitch.Text = FtXPitch.V.ToString("0.00");
                e.Handled = true;
            }
        }

        private void tYMulti_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tYMulti.Text), out double result);
                if (s)
                {
                    FtYMulti.V = result;
                    FtYMulti.S = s;
                }
                PcopyPreview();
                tYMulti.Text = FtYMulti.V.ToString("0");
                tYPitch.Focus();
                tYPitch.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tYMulti.Text = FtYMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        private void tYPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tYPitch.Text), out double result);
                if (s)
                {
                    FtYPitch.V = result;
                    FtYPitch.S = s;
                }
                // Unlike the other three boxes in this group, the text is refreshed before
                // PcopyPreview runs.
                tYPitch.Text = FtYPitch.V.ToString("0.00");
                PcopyPreview();
                tXMulti.Focus();
                tXMulti.SelectAll();
                Invalidate();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tYPitch.Text = FtYPitch.V.ToString("0.00");
                e.Handled = true;
            }
        }

        /// <summary>
        /// tRMulti and tRPitch alternate focus like the X/Y pair but call no preview and do not
        /// repaint.
        /// </summary>
        private void tRMulti_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRMulti.Text), out double result);
                if (s)
                {
                    FtRMulti.V = result;
                    FtRMulti.S = s;
                }
                tRMulti.Text = FtRMulti.V.ToString("0");
                tRPitch.Focus();
                tRPitch.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRMulti.Text = FtRMulti.V.ToString("0");
                e.Handled = true;
            }
        }

        private void tRPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRPitch.Text), out double result);
                if (s)
                {
                    FtRPitch.V = result;
                    FtRPitch.S = s;
                }
                tRPitch.Text = FtRPitch.V.ToString("0.00");
                tRMulti.Focus();
                tRMulti.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRPitch.Text = FtRPitch.V.ToString("0.00");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the last valid FtRotate if the text does not parse. Focus stays in the box.
        /// </summary>
        private void tRot_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tRot.Text), out double result);
                if (s)
                {
                    FtRotate.V = result;
                    FtRotate.S = s;
                }
                tRot.Text = FtRotate.V.ToString("0.000");
                tRot.Focus();
                tRot.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tRot.Text = FtRotate.V.ToString("0.000");
                e.Handled = true;
            }
        }

        /// <summary>
        /// Keeps the last valid FtMag if the text does not parse. Focus stays in the box.
        /// </summary>
        private void tMag_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                bool s = double.TryParse(pStr(tMag.Text), out double result);
                if (s)
                {
                    FtMag.V = result;
                    FtMag.S = s;
                }
                tMag.Text = FtMag.V.ToString("0.000");
                tMag.Focus();
                tMag.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == '\u001b')
            {
                tMag.Text = FtMag.V.ToString("0.000");
                e.Handled = true;
            }
        }

        private void ContextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
        }
        
        /// <summary>
        /// Sets contextMenuOpened whenever the context menu closes; 新規作成ToolStripMenuItem_Click
        /// sets it back to false.
        /// </summary>
        private void contextMenuStrip1_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            contextMenuOpened = true;
        }

        private void 編集戻るToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PopFigure();
        }

        /// <summary>
        /// Steps back one entry in the twelve-slot history. Slot 1 always holds the state shown in
        /// FigureList. Going back rotates every slot forward by one and sends the old front to slot
        /// 12, where PushFigure can bring it back.
        /// </summary>
        private void PopFigure()
        {
            // FigureListIndex counts the states that can be stepped through; at 1 there is no
            // earlier state.
            if (FigureListIndex > 1)
            {
                FigureListIndex--;
                // FListMem1 is parked in FListMemTemp so that the rotation can put it into slot 12
                // without losing it.
                CopyFigList(FListMem1, FListMemTemp);
                CopyFigList(FListMem2, FListMem1);
                CopyFigList(FListMem3, FListMem2);
                CopyFigList(FListMem4, FListMem3);
                CopyFigList(FListMem5, FListMem4);
                CopyFigList(FListMem6, FListMem5);
                CopyFigList(FListMem7, FListMem6);
                CopyFigList(FListMem8, FListMem7);
                CopyFigList(FListMem9, FListMem8);
                CopyFigList(FListMem10, FListMem9);
                CopyFigList(FListMem11, FListMem10);
                CopyFigList(FListMem12, FListMem11);
                CopyFigList(FListMemTemp, FListMem12);
                // The new front slot becomes the working figure list.
                CopyFigList(FListMem1, FigureList);
                FListMemTemp.Clear();
                // CoOrdeMem is rotated the same way as the snapshot lists, so each view string
                // stays paired with its figures.
                string str = CoOrdeMem[1];
                for (int i = 1; i < 12; i++)
                {
                    CoOrdeMem[i] = CoOrdeMem[i + 1];
                }
                CoOrdeMem[12] = str;
                // A front entry beginning with D restores the view centre, Magnitude (tag C) and
                // MagIndex (tag F). These are the same tags SaveDataToFile writes in its D line.
                string[] strArray = CoOrdeMem[1].Split(',');
                if (strArray[0].Trim() == "D")
                {
                    foreach (string pstr in strArray)
                    {
                        string item = pstr.Trim();
                        // The first part is "D" itself, whose key matches no case, so it is
                        // skipped.
                        string key = item.Substring(0, 1);
                        string s = item.Substring(1);
                        switch (key)
                        {
                            case "X":
                                DrawPara.CenterX = double.Parse(s);
                                break;
                            case "Y":
                                DrawPara.CenterY = double.Parse(s);
                                break;
                            case "C":
                                DrawPara.Magnitude = double.Parse(s);
                                break;
                            case "F":
                                DrawPara.MagIndex = int.Parse(s);
                                break;
                        }
                    }
                }
                // The view may have changed, so the scale bar, the helper lines and the mouse
                // point markers are rebuilt or cleared.
                ScaleBarS = getScaleBar();
                AuxLine.Clear();
                PointOnMouse.Clear();
                Invalidate();
            }
        }

        private void 編集進むToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PushFigure();
        }

        /// <summary>
        /// Moves forward one entry by reversing PopFigure's rotation: slot 12 comes back to the
        /// front and becomes FigureList.
        /// </summary>
        private void PushFigure()
        {
            // FigureListIndexMem caps how far forward the history can go.
            if (FigureListIndex < FigureListIndexMem)
            {
                // Slot 12 moves to the front and every other slot shifts back, so the string
                // restored here is the one PopFigure sent to slot 12.
                string str = CoOrdeMem[12];
                for (int i = 12; i > 1; i--)
                {
                    CoOrdeMem[i] = CoOrdeMem[i - 1];
                }
                CoOrdeMem[1] = str;
                string[] strArray = str.Split(',');
                if (strArray[0].Trim() == "D")
                {
                    foreach (string pstr in strArray)
                    {
                        string item = pstr.Trim();
                        string key = item.Substring(0, 1);
                        string s = item.Substring(1);
                        switch (key)
                        {
                            case "X":
                                DrawPara.CenterX = double.Parse(s);
                                break;
                            case "Y":
                                DrawPara.CenterY = double.Parse(s);
                                break;
                            case "C":
                                DrawPara.Magnitude = double.Parse(s);
                                break;
                            case "F":
                                DrawPara.MagIndex = int.Parse(s);
                                break;
                        }
                    }
                }
                FigureList.Sort((Figure a, Figure b) => a.T - b.T);
                // The index never exceeds 12, the number of slots.
                if (FigureListIndex < 12)
                {
                    FigureListIndex++;
                }
                // Mirror of the PopFigure sequence, run from slot 12 down to slot 1.
                CopyFigList(FListMem12, FListMemTemp);
                CopyFigList(FListMem11, FListMem12);
                CopyFigList(FListMem10, FListMem11);
                CopyFigList(FListMem9, FListMem10);
                CopyFigList(FListMem8, FListMem9);
                CopyFigList(FListMem7, FListMem8);
                CopyFigList(FListMem6, FListMem7);
                CopyFigList(FListMem5, FListMem6);
                CopyFigList(FListMem4, FListMem5);
                CopyFigList(FListMem3, FListMem4);
                CopyFigList(FListMem2, FListMem3);
                CopyFigList(FListMem1, FListMem2);
                CopyFigList(FListMemTemp, FListMem1);
                CopyFigList(FListMem1, FigureList);
            }
            ScaleBarS = getScaleBar();
            AuxLine.Clear();
            PointOnMouse.Clear();
            Invalidate();
        }

        private void ファイル保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveDataToFile(OpenDialog: true);
        }

        /// <summary>
        /// Writes the view values and the figures to a text file. The file comes from a dialog, or
        /// from AutoSaveFilePath when OpenDialog is false. Cancelling the dialog writes nothing.
        /// </summary>
        private void SaveDataToFile(bool OpenDialog)
        {
            string fileName = "";
            if (OpenDialog)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "書込むファイルを設定してください";
                saveFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = saveFileDialog.FileName;
                }
            }
            else
            {
                // Makes sure the save directory exists before the automatic save path is written.
                Directory.CreateDirectory(PRMSaveDirectory);
                fileName = AutoSaveFilePath + ".txt";
            }
            if (fileName != "")
            {
                DateTime now = DateTime.Now;
                string str = "";
                // Header line. LoadDataFromFile looks for the text "Kouten Keisan II" at a
                // position after the start, which the two leading spaces provide.
                str = str + "  Kouten Keisan II v1.0.0 " + now.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;
                // View line. Each value carries a one-letter tag; C is Magnitude and F is
                // MagIndex.
                str = str + "D, X" + DrawPara.CenterX + ", Y" + DrawPara.CenterY + ", C" + DrawPara.Magnitude + ", F" + DrawPara.MagIndex + Environment.NewLine;
                // Sorting by ascending T changes the order of FigureList itself, not only the
                // written order.
                FigureList.Sort((Figure a, Figure b) => a.T - b.T);
                foreach (Figure figure in FigureList)
                {
                    // Only figures on layers 1 and 2 are written; figures on any other layer are
                    // left out of the file.
                    if (figure.Layer == 1 || figure.Layer == 2)
                    {
                        str = str + "F"
                            + ", T" + figure.T
                            + ", X" + figure.X
                            + ", Y" + figure.Y
                            + ", R" + figure.R
                            + ", A" + figure.A
                            + ", B" + figure.B
                            + ", G" + figure.G
                            + ", D" + figure.D
                            + ", L" + figure.Layer
                            + Environment.NewLine;
                    }
                }                
                // DataSaveOK becomes true only after a successful write. Write errors are
                // swallowed and leave the flag as it was.
                try
                {
                    File.WriteAllText(fileName, str);
                    DataSaveOK = true;
                }
                catch
                {
                }
            }
        }

        private void ファイル呼出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadDataFromFile(OpenDialog: true);
        }

        /// <summary>
        /// Replaces FigureList with the figures read from a file, restores the view values from its
        /// D line, and pushes the result as a new history entry.
        /// </summary>
        private void LoadDataFromFile(bool OpenDialog)
        {
            string fileName;
            if (OpenDialog)
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = "読込むファイルを選択してください";
                openFileDialog.RestoreDirectory = true;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = openFileDialog.FileName;
                }
                else
                {
                    fileName = "";
                }
            }
            else
            {
                fileName = AutoSaveFilePath + ".txt";
            }
            if (fileName != "")
            {
                // The current figures and selection are cleared before reading. If reading or
                // parsing throws, whatever was added so far stays, and it is still pushed below.
                FigureList.Clear();
                FigSelectList.Clear();
                try
                {
                    string str = File.ReadAllText(fileName);
                    char[] separator = new char[2]
                    {
                        '\r',
                        '\n'
                    };
                    // RemoveEmptyEntries drops the blank pieces left between \r and \n, so CRLF
                    // and LF files split the same way.
                    string[] lines = str.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                    bool headerFound = false;
                    // Every line up to and including the header is ignored, and only lines after
                    // it are parsed.
                    foreach (string line in lines)
                    {
                        if (headerFound)
                        {
                            string[] strArray = line.Split(',');
                            Figure figure;
                            // Lines that start with neither F nor D are ignored.
                            switch (strArray[0].Trim())
                            {
                                case "F":
                                    {
                                        figure = new Figure();
                                        foreach (string pstr in strArray)
                                        {
                                            string item = pstr.Trim();
                                            // Each part is a one-letter key followed by its
                                            // number. The leading "F" or "D" part matches no inner
                                            // case and is skipped.
                                            string key = item.Substring(0, 1);
                                            string s = item.Substring(1);
                                            switch (key)
                                            {
                                                case "T":
                                                    figure.T = int.Parse(s);
                                                    break;
                                                case "X":
                                                    figure.X = double.Parse(s);
                                                    break;
                                                case "Y":
                                                    figure.Y = double.Parse(s);
                                                    break;
                                                case "R":
                                                    figure.R = double.Parse(s);
                                                    break;
                                                case "A":
                                                    figure.A = double.Parse(s);
                                                    break;
                                                case "B":
                                                    figure.B = double.Parse(s);
                                                    break;                                                
                                                case "G":
                                                    figure.G = int.Parse(s);
                                                    break;
                                                case "L":
                                                    figure.Layer = int.Parse(s);
                                                    break;
                                            }
                                        }
                                        // Tags missing from the line leave the new Figure's
                                        // defaults in place.
                                        FigureList.Add(figure);
                                        break;
                                    }
                                case "D":
                                    {
                                        foreach (string pstr in strArray)
                                        {
                                            string item = pstr.Trim();
                                            string key = item.Substring(0, 1);
                                            string s = item.Substring(1);
                                            switch (key)
                                            {
                                                case "X":
                                                    DrawPara.CenterX = double.Parse(s);
                                                    break;
                                                case "Y":
                                                    DrawPara.CenterY = double.Parse(s);
                                                    break;
                                                case "C":
                                                    DrawPara.Magnitude = double.Parse(s);
                                                    break;
                                                case "F":
                                                    DrawPara.MagIndex = int.Parse(s);
                                                    break;
                                            }
                                        }
                                        break;
                                    }
                            }
                        }
                        else if (line.IndexOf("Kouten Keisan II") > 0)
                        {
                            headerFound = true;
                        }
                    }
                    // Sorted by ascending T, as SaveDataToFile and PushFigure do.
                    FigureList.Sort((Figure a, Figure b) => a.T - b.T);
                }
                catch
                {
                }
                PushFigureList();
            }
            // Rebuilt even when the dialog is cancelled, since the view may have changed.
            ScaleBarS = getScaleBar();
        }

        /// <summary>
        /// Drops the current selection and returns DrawStatus to 0 without changing any figures.
        /// </summary>
        private void 選択取消ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FigSelectList.Clear();
            PointSelectList.Clear();
            DrawStatus = 0;
            Invalidate();
        }

        /// <summary>
        /// Removes every selected figure from FigureList, marks the data as unsaved and records the
        /// result as a new history entry.
        /// </summary>
        private void 選択削除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (Figure figure in FigSelectList)
            {
                FigureList.Remove(figure);
                DataSaveOK = false;
            }
            FigSelectList.Clear();
            PointSelectList.Clear();
            DrawStatus = 0;
            PushFigureList();
            Invalidate();
        }

        /// <summary>
        /// Clears the drawing and NcData, records the empty state in history and rebuilds the scale
        /// bar.
        /// </summary>
        private void 新規作成ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            contextMenuOpened = false;
            draw_InitialClear();
            PushFigureList();
            NcData.Clear();
            ScaleBarS = getScaleBar();
        }

    }
}
