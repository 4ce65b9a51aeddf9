/*
 * Handles the drawing modes and the mode toolbar of the main form. Entering a toolbar panel sets
 * DrawmodeCand, gives the panel its hover colour and starts timer3. When timer3 fires, a label for
 * that mode pops up. Clicking a panel makes the candidate the active Drawmode and records the
 * previous one in DrawmodeMem; fit, group and setting run at once and then return to the earlier
 * mode. After a switch, the numeric input panel for the new mode is shown. PushFigureList keeps a
 * twelve-slot history of FigureList and the view parameters, and the Delete key feeds that history
 * after removing the selected figures.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.Remoting.Messaging;
using System.Resources;
using System.IO.Ports;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Saves the current figure list and view into a fixed history of twelve slots, shifting
        /// every older entry one slot back so that slot 1 always holds the newest state and the
        /// entry in slot 12 is overwritten.
        /// </summary>
        private void PushFigureList()
        {
            // FigureListIndex counts the filled history slots and never goes above 12. After
            // fifteen pushes it is still 12.
            if (FigureListIndex < 12)
            {
                FigureListIndex++;
            }

            // Builds a view record from the draw parameters. For example, CenterX 10.5, CenterY
            // -3, Magnitude 2 and MagIndex 4 give "D, X10.5, Y-3, C2, F4".
            string str = "D, X" + DrawPara.CenterX.ToString() + ", Y" + DrawPara.CenterY.ToString() + ", C" + DrawPara.Magnitude.ToString() + ", F" + DrawPara.MagIndex.ToString();
            // Moves entries 11..1 to 12..2, starting at the top so that each entry is copied
            // before it is overwritten. Index 0 is not touched here.
            for (int i = 12; i > 1; i--)
            {
                CoOrdeMem[i] = CoOrdeMem[i - 1];
            }

            CoOrdeMem[1] = str;
            // Keeps FigureListIndexMem equal to the capped count just set above.
            FigureListIndexMem = FigureListIndex;
            // Runs in the same oldest-first order as the string loop. Slot 11 goes to 12, down to
            // the live FigureList going to slot 1, so no slot is read after it has received newer
            // data.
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
            CopyFigList(FigureList, FListMem1);
            // Auxiliary lines and points under the cursor belong to the state before this push, so
            // they are discarded with it.
            AuxLine.Clear();
            PointOnMouse.Clear();
        }

        /// <summary>
        /// Exit menu handler. With no unsaved figures it closes at once; otherwise the user must
        /// confirm in Form2 first.
        /// </summary>
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!DataSaveOK)
            {
                Form2 form2 = new Form2()
                {
                    value1 = "アプリの終了",
                    value2 = "未保存の図形があります",
                    value3 = "終了しますか？",
                    StartPosition = FormStartPosition.CenterParent
                };
                form2.ShowDialog();
                // The result is read from form2.DialogResult after ShowDialog returns. Only Cancel
                // aborts; any other result goes on to close the form.
                if (form2.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                // Reset only on the confirmed path. When DataSaveOK is already true, the form
                // closes without touching this flag.
                contextMenuOpened = false;
            }
            Close();
        }

        /// <summary>
        /// Shows the numeric input panel that matches Drawmode, filled with the last stored values,
        /// and puts keyboard focus on its first box. Modes without inputs end with every input
        /// panel hidden.
        /// </summary>
        private void ShowPromptIput()
        {
            // Every input panel is hidden and the preview is cleared first, so at most one panel
            // is visible after the switch.
            FigPreviewList.Clear();
            panelL.Visible = false;
            panelC.Visible = false;
            panelR.Visible = false;
            panelCMen.Visible = false;
            panelRMen.Visible = false;
            panelOff.Visible = false;
            panelPcopy.Visible = false;
            panelRcopi.Visible = false;
            panelRot.Visible = false;
            panelMag.Visible = false;

            // Two anchors near the right edge, scaled by dScale. With Width 1200 and dScale 1,
            // location.X = (int)(1200 - 308.57) = 891 and point.X = 948. The wider panels (L,
            // Pcopy, Rcopi) use the one further left.
            Point location = new Point()
            {
                X = (int)(Width - 308.57142857142856 * dScale),
                Y = (int)(2.8571428571428572 * dScale)
            };
            Point point = new Point()
            {
                X = (int)(Width - 251.42857142857142 * dScale),
                Y = (int)(2.8571428571428572 * dScale)
            };
            // Mode numbers match the toolbar panels used in ShowModePrompt and PaintMenu, for
            // example 2 for panelLine and 17 for panelCopy.
            switch (Drawmode)
            {
                case 2:
                    panelL.Location = location;
                    panelL.Visible = true;
                    tLL.Text = FtLL.V.ToString("0.000");
                    tLA.Text = FtLA.V.ToString("0.000");
                    tLL.BackColor = colors[0];
                    tLA.BackColor = colors[0];
                    tLL.Focus();
                    tLL.SelectAll();
                    return;
                case 3:
                // Modes 3, 21 and 5 (panelCircle, panelCircle3P and panelArc) all take one
                // radius-style value, so they share panelC.
                case 21:
                case 5:
                    panelC.Location = point;
                    panelC.Visible = true;
                    tCR.Text = FtCR.V.ToString("0.000");
                    tCR.BackColor = colors[0];
                    tCR.Focus();
                    tCR.SelectAll();
                    return;
                case 4:
                    panelR.Location = point;
                    panelR.Visible = true;
                    tRH.Text = FtRH.V.ToString("0.000");
                    tRW.Text = FtRW.V.ToString("0.000");
                    tRH.BackColor = colors[0];
                    tRW.BackColor = colors[0];
                    tRH.Focus();
                    tRH.SelectAll();
                    return;
                case 6:
                    panelCMen.Location = point;
                    panelCMen.Visible = true;
                    tCC.Text = FtCC.V.ToString("0.000");
                    tCC.BackColor = colors[0];
                    tCC.Focus();
                    tCC.SelectAll();
                    return;
                case 7:
                    panelRMen.Location = point;
                    panelRMen.Visible = true;
                    tRF.Text = FtRF.V.ToString("0.000");
                    tRF.BackColor = colors[0];
                    tRF.Focus();
                    tRF.SelectAll();
                    return;
                case 10:
                    panelOff.Location = point;
                    panelOff.Visible = true;
                    tOff.Text = FtOff.V.ToString("0.000");
                    tOff.BackColor = colors[0];
                    tOff.Focus();
                    tOff.SelectAll();
                    return;
                case 17:
                    panelPcopy.Location = location;
                    panelPcopy.Visible = true;
                    // Repeat counts are shown as whole numbers with format "0", while pitches keep
                    // three decimals.
                    tXMulti.Text = FtXMulti.V.ToString("0");
                    tXPitch.Text = FtXPitch.V.ToString("0.000");
                    tYMulti.Text = FtYMulti.V.ToString("0");
                    tYPitch.Text = FtYPitch.V.ToString("0.000");
                    tXMulti.BackColor = colors[0];
                    tXPitch.BackColor = colors[0];
                    tYMulti.BackColor = colors[0];
                    tYPitch.BackColor = colors[0];
                    tXMulti.Focus();
                    tXMulti.SelectAll();
                    return;
                case 18:
                    panelRcopi.Location = location;
                    panelRcopi.Visible = true;
                    tRMulti.Text = FtRMulti.V.ToString("0");
                    tRPitch.Text = FtRPitch.V.ToString("0.000");
                    tRMulti.BackColor = colors[0];
                    tRPitch.BackColor = colors[0];
                    tRMulti.Focus();
                    tRMulti.SelectAll();
                    return;
                case 19:
                    panelMag.Location = point;
                    panelMag.Visible = true;
                    tMag.Text = FtMag.V.ToString("0.000");
                    tMag.BackColor = colors[0];
                    tMag.Focus();
                    tMag.SelectAll();
                    return;
                case 14:
                    panelRot.Location = point;
                    panelRot.Visible = true;
                    tRot.Text = FtRotate.V.ToString("0.000");
                    tRot.BackColor = colors[0];
                    tRot.Focus();
                    tRot.SelectAll();
                    return;
                // Mode 24 (panelMeasure) breaks out instead of returning, so the code after the
                // switch shows panelL. Unlike case 2, it does not move focus to tLL or select its
                // text.
                case 24:
                    break;
                // Every other mode returns here, leaving all input panels hidden.
                default:
                    return;
            }
            panelL.Location = location;
            panelL.Visible = true;
            tLL.Text = FtLL.V.ToString("0.000");
            tLA.Text = FtLA.V.ToString("0.000");
            tLL.BackColor = colors[0];
            tLA.BackColor = colors[0];
        }

        /// <summary>
        /// Resets the stored values and their S flags for the line, circle and rectangle inputs to
        /// zero. The chamfer, fillet, offset, copy, magnify and rotate values keep what they had.
        /// </summary>
        private void ClearPromptIput()
        {
            FtLL.V = 0;
            FtLL.S = false;
            // Focus moves back to the length box only while it is visible, so this can be called
            // when no input panel is open.
            if (tLL.Visible)
            {
                tLL.Focus();
                tLL.SelectAll();
            }
            FtLA.V = 0;
            FtLA.S = false;
            FtCR.V = 0;
            FtCR.S = false;
            FtRH.V = 0;
            FtRH.S = false;
            FtRW.V = 0;
            FtRW.S = false;
        }

        /// <summary>
        /// Groups or ungroups the selection, each after a confirmation dialog. At most one of the
        /// two actions can happen, and a selection that mixes groups changes nothing.
        /// </summary>
        private void GroupTreat()
        {
            bool sameGroup = true;
            bool noGroup = true;
            int count = 0;
            int groupNum = 0;
            // sameGroup stays true only if every figure has the same non-zero G. noGroup stays
            // true only if every G is 0. For example, G values {3,3} give sameGroup, {0,0} give
            // noGroup, and {3,0} or {3,4} give neither.
            foreach (Figure figSelect in FigSelectList)
            {
                count = count + 1;
                if (figSelect.G == 0)
                {
                    sameGroup = false;
                }
                if (count == 1)
                {
                    groupNum = figSelect.G;
                }
                else if (figSelect.G != groupNum)
                {
                    sameGroup = false;
                }
                if (figSelect.G != 0)
                {
                    noGroup = false;
                }
            }
            // Both flags need more than one figure. An empty or single selection leaves both flags
            // true but shows no dialog.
            if (noGroup && FigSelectList.Count > 1)
            {
                Form2 form2 = new Form2()
                {
                    value1 = "図形のグループ化",
                    value2 = FigSelectList.Count.ToString("0") + " 図形をグループ化します",
                    StartPosition = FormStartPosition.CenterParent
                };
                if (form2.ShowDialog() == DialogResult.OK)
                {
                    // All selected figures get one fresh group number, and the document is marked
                    // as unsaved.
                    int newGroupNum = GetNewGroupNum();
                    foreach (Figure figure in FigSelectList)
                    {
                        figure.G = newGroupNum;
                    }
                    DataSaveOK = false;
                }
            }
            // This check uses the flag computed before the grouping above. Because noGroup and
            // sameGroup are never true together for a non-empty selection, a new group is not
            // dissolved straight away.
            if (sameGroup && FigSelectList.Count > 1)
            {
                Form2 form2 = new Form2()
                {
                    value1 = "図形のグループ解除",
                    value2 = FigSelectList.Count.ToString("0") + " 図形のグループを解除",
                    StartPosition = FormStartPosition.CenterParent
                };
                if (form2.ShowDialog() == DialogResult.OK)
                {
                    foreach (Figure figure in FigSelectList)
                    {
                        figure.G = 0;
                    }
                    DataSaveOK = false;
                }
            }
        }

        /// <summary>
        /// Shows a floating label naming the mode under the pointer, placed above its toolbar
        /// panel. Nothing is shown unless chkBox[3] is set.
        /// </summary>
        private void ShowModePrompt(bool visible)
        {
            string str = "";
            Point location;
            // Each case picks a label and its panel's position, with a small scaled horizontal
            // nudge for some panels, probably to fit their label text.
            switch (DrawmodeCand)
            {
                case 2:
                    str = "直線";
                    location = panelLine.Location;
                    break;
                case 3:
                    str = "円";
                    location = panelCircle.Location;
                    location.X = location.X + (int)(5.714285714285714 * dScale);
                    break;
                case 4:
                    str = "四角形";
                    location = panelRectangle.Location;
                    location.X = location.X - (int)(5.714285714285714 * dScale);
                    break;
                case 5:
                    str = "円弧";
                    location = panelArc.Location;
                    break;
                case 6:
                    str = "Ｃ面取";
                    location = panelChamfer.Location;
                    location.X = location.X - (int)(5.714285714285714 * dScale);
                    break;
                case 7:
                    str = "Ｒ面取";
                    location = panelFillet.Location;
                    break;
                case 8:
                    str = "エッジ";
                    location = panelEdge.Location;
                    location.X = location.X - (int)(5.714285714285714 * dScale);
                    break;
                case 9:
                    str = "部分消去";
                    location = panelTrim.Location;
                    break;
                case 10:
                    str = "ｵﾌｾｯﾄ";
                    location = panelOffset.Location;
                    break;
                case 11:
                    str = "図形移動";
                    location = panelMove.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 12:
                    str = "原点設定";
                    location = panelOrigin.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 13:
                    str = "表示ﾌｨｯﾄ";
                    location = panelFit.Location;
                    break;
                case 14:
                    str = "図形回転";
                    location = panelRotate.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 15:
                    str = "ﾐﾗｰｲﾒｰｼ";
                    location = panelMillor.Location;
                    break;
                case 16:
                    str = "ｸﾞﾙｰﾌﾟ化";
                    location = panelGroup.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 17:
                    str = "平行ｺﾋﾟｰ";
                    location = panelCopy.Location;
                    break;
                case 18:
                    str = "回転ｺﾋﾟｰ";
                    location = panelRcopy.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 19:
                    str = "拡大縮小";
                    location = panelMagnify.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 20:
                    str = "図形ｺﾋﾟｰ";
                    location = panelFCopy.Location;
                    location.X = location.X - (int)(11.428571428571429 * dScale);
                    break;
                case 21:
                    str = "円３点";
                    location = panelCircle3P.Location;
                    break;
                case 22:
                    str = "設定";
                    location = panelSetting.Location;
                    break;
                case 23:
                    str = "NCプロ";
                    location = panelNcPGM.Location;
                    break;
                case 24:
                    str = "測定";
                    location = panelMeasure.Location;
                    break;
                case 25:
                    str = "図形選択";
                    location = panelSelect.Location;
                    break;
                // Mode 0, set when the pointer leaves a panel, lands here with an empty label at
                // the origin.
                default:
                    location = new Point();
                    break;
            }
            if (chkBox[3])
            {
                // The label panel is shifted left and up from the panel's position, so it appears
                // above the icon.
                location.X = location.X - (int)(11.428571428571429 * dScale);
                location.Y = location.Y - (int)(22.857142857142858 * dScale);
                panel1.Location = location;
                panel1.Visible = visible;
                g = panel1.CreateGraphics();
                Font font = new Font("MS UI Gothic", 11, FontStyle.Regular);
                // A run of spaces is drawn first, then the label at the same spot. The visible
                // argument is applied only inside this branch.
                g.DrawString("      ", font, Brushes.DimGray, (int)(4.5714285714285712 * dScale), (int)(3.4285714285714288 * dScale));
                g.DrawString(str, font, Brushes.DimGray, (int)(4.5714285714285712 * dScale), (int)(3.4285714285714288 * dScale));
            }
        }

        /// <summary>
        /// Sets the background of the toolbar panel for one mode number. In this file, colors[13]
        /// marks the active mode, colors[14] the hovered one and colors[15] an idle one. Unknown
        /// numbers, including 0, do nothing.
        /// </summary>
        private void PaintMenu(int menuMode, Color color)
        {
            switch (menuMode)
            {
                case 2:
                    panelLine.BackColor = color;
                    return;
                case 3:
                    panelCircle.BackColor = color;
                    return;
                case 4:
                    panelRectangle.BackColor = color;
                    return;
                case 5:
                    panelArc.BackColor = color;
                    return;
                case 6:
                    panelChamfer.BackColor = color;
                    return;
                case 7:
                    panelFillet.BackColor = color;
                    return;
                case 8:
                    panelEdge.BackColor = color;
                    return;
                case 9:
                    panelTrim.BackColor = color;
                    return;
                case 10:
                    panelOffset.BackColor = color;
                    return;
                case 11:
                    panelMove.BackColor = color;
                    return;
                case 12:
                    panelOrigin.BackColor = color;
                    return;
                case 13:
                    panelFit.BackColor = color;
                    return;
                case 14:
                    panelRotate.BackColor = color;
                    return;
                case 15:
                    panelMillor.BackColor = color;
                    return;
                case 16:
                    panelGroup.BackColor = color;
                    return;
                case 17:
                    panelCopy.BackColor = color;
                    return;
                case 18:
                    panelRcopy.BackColor = color;
                    return;
                case 19:
                    panelMagnify.BackColor = color;
                    return;
                case 20:
                    panelFCopy.BackColor = color;
                    return;
                case 21:
                    panelCircle3P.BackColor = color;
                    return;
                case 22:
                    panelSetting.BackColor = color;
                    return;
                case 23:
                    panelNcPGM.BackColor = color;
                    return;
                case 24:
                    panelMeasure.BackColor = color;
                    return;
                case 25:
                    panelSelect.BackColor = color;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Switches to DrawmodeCand, the mode whose panel the pointer last entered, so the result
        /// depends on that field and not on the sender.
        /// </summary>
        private void panelSelect_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the active mode again skips the whole switch and only goes to the else
            // branch below.
            if (Drawmode != DrawmodeCand)
            {
                // Leaving NC mode closes the NC window and drops its text and the selection. Fit,
                // group and setting are one-shot actions that return to NC mode, so they keep all
                // of this.
                if (Drawmode == dNcPGM && DrawmodeCand != dFit && DrawmodeCand != dGroup && DrawmodeCand != dSetting)
                {
                    fNC.Hide(); NcText1 = "";
                    FigSelectList.Clear();
                }
                // Selections made while in arc or three-point-circle mode are not carried into the
                // next mode.
                if (Drawmode == dArc || Drawmode == dCircle3P)
                {
                    FigSelectList.Clear();
                }
                PaintMenu(Drawmode, colors[15]);
                PaintMenu(DrawmodeCand, colors[13]);
                // The history is shifted one step (current to DrawmodeMem, old DrawmodeMem to
                // drawmodeBefore) so that one-shot modes can undo the shift.
                int drawmodeBefore = DrawmodeMem;
                DrawmodeMem = Drawmode;
                Drawmode = DrawmodeCand;
                switch (Drawmode)
                {
                    case 10:
                        break;
                    case 11:
                        break;
                    // One-shot mode: fit the view, then restore both fields. Example: Drawmode 2
                    // and DrawmodeMem 5 become 13 and 2, and after the fit return to 2 and 5.
                    case 13:
                        FitFigArea();
                        Drawmode = DrawmodeMem;
                        DrawmodeMem = drawmodeBefore;
                        PaintMenu(13, colors[15]);
                        PaintMenu(Drawmode, colors[13]);
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                    case 14:
                        break;
                    case 15:
                        break;
                    // One-shot grouping acts on the current selection before the mode is restored,
                    // and only then clears the selection.
                    case 16:
                        GroupTreat();
                        Drawmode = DrawmodeMem;
                        DrawmodeMem = drawmodeBefore;
                        PaintMenu(16, colors[15]);
                        PaintMenu(Drawmode, colors[13]);
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                    // Parallel copy starts its preview at once from the selection kept from the
                    // previous mode.
                    case 17:
                        PcopyPreview();
                        break;
                    case 18:
                        break;
                    case 20:
                        break;
                    // One-shot settings: it does not clear the selection, unlike fit and group.
                    case 22:
                        PRMSettingShow();
                        Drawmode = DrawmodeMem;
                        DrawmodeMem = drawmodeBefore;
                        PaintMenu(dSetting, colors[15]);
                        PaintMenu(Drawmode, colors[13]);
                        break;
                    // Entering NC mode opens the NC window, clears earlier NC data and restarts at
                    // stage 0.
                    case 23:
                        fNC.Show();
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        NcDataClear();
                        NCCuttingStage = 0;
                        break;
                    // Modes not listed start with an empty selection. Offset, move, rotate,
                    // mirror, rotary copy and figure copy keep it so they can act on it.
                    default:
                        FigSelectList.Clear();
                        FigCandList.Clear();
                        break;
                }
                // Runs after any restore, so the input panel matches the mode that stays active.
                ShowPromptIput();
                selRectangle.Clear();
                // NC mode keeps its DrawStatus across the switch; every other mode restarts at 0.
                if (Drawmode != dNcPGM) { DrawStatus = 0; }
                key_inputClear();
                Invalidate();
                return;
            }
            else
            {
                // Clicking the NC panel while already in NC mode hides and re-shows the NC window.
                if(Drawmode == dNcPGM)
                {
                    fNC.Hide(); fNC.Show(); 
                }
            }
        }

        /// <summary>
        /// Restores the panel's colour to active or idle, clears the candidate and hides the
        /// floating label.
        /// </summary>
        private void panelSelect_MouseLeave(object sender, EventArgs e)
        {
            if (Drawmode == DrawmodeCand)
            {
                PaintMenu(DrawmodeCand, colors[13]);
            }
            else
            {
                PaintMenu(DrawmodeCand, colors[15]);
            }
            // Setting 0 makes later PaintMenu and ShowModePrompt calls for the candidate fall to
            // their default cases.
            DrawmodeCand = 0;
            panel1.Visible = false;
        }

        /// <summary>
        /// Every panel's MouseEnter follows this pattern: start timer3, set the candidate mode and
        /// paint the panel with the hover colour. Only the mode number differs.
        /// </summary>
        private void panelSelect_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = dSelect;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelLine_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 2;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelRectangle_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 4;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelCircle_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 3;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelCircle3P_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 21;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelArc_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 5;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelChamfer_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 6;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelFillet_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 7;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelEdge_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 8;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelTrim_MouseEnter(object sender, EventArgs e)
        {
            timer3.Enabled = true;
            DrawmodeCand = 9;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelOffset_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 10;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelFCopy_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 20;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelMove_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 11;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelOrigin_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 12;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelFit_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 13;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelRotate_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 14;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelMillor_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 15;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelGroup_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 16;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelCopy_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 17;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelRcopy_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 18;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelMagnify_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = 19;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        private void panelSetting_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = dSetting;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        /// <summary>
        /// The NC panel reacts only when chkBox[11] is set. Otherwise DrawmodeCand keeps its old
        /// value and the panel is not highlighted.
        /// </summary>
        private void panelNcPGM_MouseEnter(object sender, EventArgs e)
        {
            if (chkBox[11])
            {
                timer3.Enabled = true;
                DrawmodeCand = dNcPGM;
                PaintMenu(DrawmodeCand, colors[14]);
            }
        }

        private void panelMeasure_MouseEnter(object sender, EventArgs e)
        {
            DrawmodeCand = dMeasure;
            timer3.Enabled = true;
            PaintMenu(DrawmodeCand, colors[14]);
        }

        /// <summary>
        /// Every panel's Paint handler draws its icon through the shared g with the same destPara1,
        /// srcRect2, units and imageAttr, so all icons get the same placement, source area and
        /// attributes.
        /// </summary>
        private void panelSelect_Paint(object sender, PaintEventArgs e)
        {
            g = panelSelect.CreateGraphics();
            g.DrawImage(Properties.Resources.Select3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelLine_Paint(object sender, PaintEventArgs e)
        {
            g = panelLine.CreateGraphics();
            g.DrawImage(Properties.Resources.Line3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRectangle_Paint(object sender, PaintEventArgs e)
        {
            g = panelRectangle.CreateGraphics();
            g.DrawImage(Properties.Resources.Rectangle3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelCircle_Paint(object sender, PaintEventArgs e)
        {
            g = panelCircle.CreateGraphics();
            g.DrawImage(Properties.Resources.Circle3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelCircle3P_Paint(object sender, PaintEventArgs e)
        {
            g = panelCircle3P.CreateGraphics();
            g.DrawImage(Properties.Resources.Circle3P3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelArc_Paint(object sender, PaintEventArgs e)
        {
            g = panelArc.CreateGraphics();
            g.DrawImage(Properties.Resources.Arc3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelChamfer_Paint(object sender, PaintEventArgs e)
        {
            g = panelChamfer.CreateGraphics();
            g.DrawImage(Properties.Resources.C_Chamfer3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFillet_Paint(object sender, PaintEventArgs e)
        {
            g = panelFillet.CreateGraphics();
            g.DrawImage(Properties.Resources.R_Chamfer3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelEdge_Paint(object sender, PaintEventArgs e)
        {
            g = panelEdge.CreateGraphics();
            g.DrawImage(Properties.Resources.Edge3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelTrim_Paint(object sender, PaintEventArgs e)
        {
            g = panelTrim.CreateGraphics();
            g.DrawImage(Properties.Resources.Trim3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelOffset_Paint(object sender, PaintEventArgs e)
        {
            g = panelOffset.CreateGraphics();
            g.DrawImage(Properties.Resources.Offset3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFCopy_Paint(object sender, PaintEventArgs e)
        {
            g = panelFCopy.CreateGraphics();
            g.DrawImage(Properties.Resources.Copy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMove_Paint(object sender, PaintEventArgs e)
        {
            g = panelMove.CreateGraphics();
            g.DrawImage(Properties.Resources.Move3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelOrigin_Paint(object sender, PaintEventArgs e)
        {
            g = panelOrigin.CreateGraphics();
            g.DrawImage(Properties.Resources.Origin3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelFit_Paint(object sender, PaintEventArgs e)
        {
            g = panelFit.CreateGraphics();
            g.DrawImage(Properties.Resources.Fit3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRotate_Paint(object sender, PaintEventArgs e)
        {
            g = panelRotate.CreateGraphics();
            g.DrawImage(Properties.Resources.Rotate3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMillor_Paint(object sender, PaintEventArgs e)
        {
            g = panelMillor.CreateGraphics();
            g.DrawImage(Properties.Resources.Millor3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelGroup_Paint(object sender, PaintEventArgs e)
        {
            g = panelGroup.CreateGraphics();
            g.DrawImage(Properties.Resources.Group3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelCopy_Paint(object sender, PaintEventArgs e)
        {
            g = panelCopy.CreateGraphics();
            g.DrawImage(Properties.Resources.Pcopy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelRcopy_Paint(object sender, PaintEventArgs e)
        {
            g = panelRcopy.CreateGraphics();
            g.DrawImage(Properties.Resources.Rcopy3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelMagnify_Paint(object sender, PaintEventArgs e)
        {
            g = panelMagnify.CreateGraphics();
            g.DrawImage(Properties.Resources.Magnify3, destPara1, srcRect2, units, imageAttr);
        }

        private void panelSetting_Paint(object sender, PaintEventArgs e)
        {
            g = panelSetting.CreateGraphics();
            g.DrawImage(Properties.Resources.Setting3, destPara1, srcRect2, units, imageAttr);
        }

        /// <summary>
        /// The NC icon is drawn only when chkBox[11] is set, matching the check in its MouseEnter
        /// handler.
        /// </summary>
        private void panelNcPGM_Paint(object sender, PaintEventArgs e)
        {
            if (chkBox[11])
            {
                g = panelNcPGM.CreateGraphics();
                g.DrawImage(Properties.Resources.NCPGM3, destPara1, srcRect2, units, imageAttr);
            }
        }

        private void panelMeasure_Paint(object sender, PaintEventArgs e)
        {
            g = panelMeasure.CreateGraphics();
            g.DrawImage(Properties.Resources.Measure31, destPara1, srcRect2, units, imageAttr);
        }

        /// <summary>
        /// One-shot hover delay: the timer stops itself before the label is shown, so the label
        /// appears once per enter.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {
            timer3.Enabled = false;
            ShowModePrompt(true);
        }

        /// <summary>
        /// Only stops timer2 after a single tick; nothing else happens here.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
        }

        /// <summary>
        /// Delete removes the selected figures and Escape toggles programStop.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is ignored while a visible TextBox has focus, so the key still edits the
            // number being typed.
            if (e.KeyData == Keys.Delete && !(ActiveControl is TextBox && ActiveControl.Visible))
            {
                // DataSaveOK is cleared only inside the loop, so an empty selection leaves the
                // document marked as saved.
                foreach (Figure figSelect in FigSelectList)
                {
                    FigureList.Remove(figSelect);
                    DataSaveOK = false;
                }
                FigPreviewList.Clear();
                FigSelectList.Clear();
                PointSelectList.Clear();
                // The state after deletion is pushed into the history even when nothing was
                // selected.
                PushFigureList();
                DrawStatus = 0;
                Invalidate();
                return;
            }
            // Each Escape flips programStop and hides tForm1 if it is showing; a second press does
            // not show it again.
            if (e.KeyData == Keys.Escape)
            {
                programStop = !programStop;
                if (tForm1.Visible) 
                {
                    tForm1.Visible = false;
                }
            }
        }

        
    }
}
