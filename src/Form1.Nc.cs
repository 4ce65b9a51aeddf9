/*
 * Handles the main form's resize and close events, mouse snapping aids, the settings file, and
 * conversion of the tool-path list NcData into NC program text. The snapping aids are grid
 * snapping, alignment with the last two picked points, and an icon panel for the snap kind.
 * NCConvert reads its options from fNC through getNcParameter, walks NcData to build the program
 * text, stores it in NcText1 and on the clipboard, and then calls NcTrace. NcTrace turns the same
 * NcData into offset figures for CutterTrace. SavePRM and LoadPRM share one line-based text
 * format, so a change to one needs the matching change in the other. Small helpers compare points
 * and figures within minValue, format numbers for NC words and cut out the piece of a figure under
 * the mouse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        private void Form1_Resize(object sender, EventArgs e)
        {
            // Integer halves of the client-ish size. For example, a Width of 1065 or 1066 both
            // give FormCenterX 500, because (Width - 65) / 2 is int division. The scale bar is
            // rebuilt and the form repainted so drawings recenter at once.
            DrawPara.FormCenterX = (Width - 65) / 2;
            DrawPara.FormCenterY = (Height - 40) / 2;
            ScaleBarS = getScaleBar();
            Invalidate();
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drawing data is saved first, then the PRM text file. The NC parameters are saved
            // only when the fNC form was ever shown, or when no NcPRM.dat exists yet, so a first
            // run always leaves one.
            SaveDataToFile(false);
            SavePRM();
            if (fNC.IsHandleCreated || !File.Exists(PRMSaveDirectory + "\\NcPRM.dat")) { fNC.SaveNCPRM(); }
        }
        private void ClearMouseExtention()
        {
            // Hides the snap-icon panel that ShowMouseExtention draws into.
            panelMEx.Visible = false;
        }
        private void ShowMouseExtention(Figure fi, Point PMouse)
        {
            // This compares the stored pMouseEx with the field pMouse, not with the PMouse
            // argument. While pMouse is unchanged the panel is left as is and nothing is redrawn.
            if (pMouseEx == pMouse) { return; }
            pMouseEx = pMouse;
            // While timer2 runs, the stored position is still updated but the panel is not moved
            // or drawn.
            if (timer2.Enabled == false)
            {
                // The argument is a copy of the Point, so moving it right by the scaled offset
                // only shifts where the panel sits, not the caller's point.
                PMouse.X = PMouse.X + (int)(14.285714285714286 * dScale);
                panelMEx.Location = PMouse;
                panelMEx.Visible = true;
                // The three points map the source image's top-left, top-right and bottom-left
                // corners. This scales the 19x19 icon to a square whose side is the scaled size.
                System.Drawing.Point[] destPara = new System.Drawing.Point[3] { new System.Drawing.Point(0, 0), new System.Drawing.Point((int)(17.142857142857142 * dScale), 0), new System.Drawing.Point(0, (int)(17.142857142857142 * dScale)) };
                // White pixels in the icon are keyed out, so the panel's back color shows through
                // them.
                imageAttr.SetColorKey(System.Drawing.Color.White, System.Drawing.Color.White);
                Rectangle srcRect = new Rectangle(0, 0, 19, 19);
                GraphicsUnit unit = GraphicsUnit.Pixel;
                g = panelMEx.CreateGraphics();
                // The panel is cleared to the form's BackColor on every call. A G value outside 1
                // to 12 therefore leaves an empty panel showing.
                g.Clear(BackColor);
                // Each value of fi.G from 1 to 12 picks one icon resource; the existing notes
                // beside each case are kept as they are.
                switch (fi.G)
                {
                    case (1): //’[“_
                        g.DrawImage(Properties.Resources.EndPoint, destPara, srcRect, unit, imageAttr); break;
                    case (2): //’†“_
                        g.DrawImage(Properties.Resources.MiddlePoint, destPara, srcRect, unit, imageAttr); break;
                    case (3): //Œð“_
                        g.DrawImage(Properties.Resources.CrossPoint, destPara, srcRect, unit, imageAttr); break;
                    case (4): //’†S“_
                        g.DrawImage(Properties.Resources.CenterPoint, destPara, srcRect, unit, imageAttr); break;
                    case (5): //90“xü‘Î‰ž“_
                        g.DrawImage(Properties.Resources.Circle90, destPara, srcRect, unit, imageAttr); break;
                    case (6): //90“x–Ê‘Î‰ž“_
                        g.DrawImage(Properties.Resources.RightAngle, destPara, srcRect, unit, imageAttr); break;
                    case (7): //•½sü
                        g.DrawImage(Properties.Resources.Parallel1, destPara, srcRect, unit, imageAttr); break;
                    case (8): //ü‚Æü‚Ì“_
                        g.DrawImage(Properties.Resources.TanTo, destPara, srcRect, unit, imageAttr); break;
                    case (9): //“Á’è‹——£
                        g.DrawImage(Properties.Resources.dev2, destPara, srcRect, unit, imageAttr); break;
                    case (10): //…•½—ÞŽ—
                        g.DrawImage(Properties.Resources.Horizon1, destPara, srcRect, unit, imageAttr); break;
                    case (11): //‚’¼—ÞŽ—
                        g.DrawImage(Properties.Resources.Vertical1, destPara, srcRect, unit, imageAttr); break;
                    case (12): //•p‚ÆŽ—
                        g.DrawImage(Properties.Resources.Angle1, destPara, srcRect, unit, imageAttr); break;
                }
            }
        }
        /// <summary>
        /// Builds a new Figure with T set to 1 at f's coordinates, snapping each axis on its own to
        /// the nearest grid line when close enough. f itself is not changed.
        /// </summary>
        private Figure MouseGridTreatment(Figure f)
        {
            Figure F = new Figure();            //•Ô‚·’l
            F.T = 1;
            F.X = f.X;
            F.Y = f.Y;
            // The shared Grid field is overwritten from numSet[4] on every call. Later code
            // reading Grid sees this value.
            Grid = numSet[4];
            // A grid of zero or less turns snapping off, and the coordinates come back unchanged.
            if (numSet[4] > 0)              //ƒO[ƒŠƒbƒhÝ’è
            {
                // The local minD (it hides the field of the same name) is the snap tolerance in
                // drawing units. For example, numSet[5] = 7, dScale = 1 and Magnitude = 1 give 7 /
                // 1.75 = 4, so it shrinks as Magnitude grows.
                double minD = numSet[5] / 1.75 * dScale / DrawPara.Magnitude;
                double x = f.X;
                double y = f.Y;
                // Rounds to the nearest multiple, with halves going up. With Grid 10, x = 23.4
                // gives floor(2.84) = 2, so gx = 20, and with tolerance 4 the X snaps to 20. x =
                // -25 gives floor(-2) = -2, so gx = -20.
                double gx = Math.Floor(x / Grid + 0.5) * Grid; //ƒOƒŠƒbƒhŒð“_‚ðŒvŽZ
                double gy = Math.Floor(y / Grid + 0.5) * Grid; //ƒOƒŠƒbƒhŒð“_‚ðŒvŽZ
                if (Math.Abs(x - gx) < minD)
                {
                    F.X = gx;
                }
                if (Math.Abs(y - gy) < minD)
                {
                    F.Y = gy;
                }
            }
            return F;
        }
        private void MouseLastPointTreatment()
        {
            // Runs only with at least two remembered points and when PointShow for the current
            // Drawmode is 2. Only PointOnMouse[0] and [1] are compared against pMouse.
            if (PointOnMouse.Count > 1 && PointShow[Drawmode] == 2)
            {
                List<Figure> LastLines = new List<Figure>();
                double xp, yp; xp = pMouse.X; yp = pMouse.Y;
                double XL = Math.Abs(xp - PointOnMouse[0].X);
                double YL = Math.Abs(yp - PointOnMouse[0].Y);
                double XM = Math.Abs(xp - PointOnMouse[1].X);
                double YM = Math.Abs(yp - PointOnMouse[1].Y);
                // BX is true when either point is within minD in X. LX is the point nearer in X,
                // which is then always the one inside the tolerance.
                bool BX = (XL < minD || XM < minD);
                Figure LX;
                if (XL < XM) { LX = PointOnMouse[0]; } else { LX = PointOnMouse[1]; };
                bool BY = (YL < minD || YM < minD);
                Figure LY;
                if (YL < YM) { LY = PointOnMouse[0]; } else { LY = PointOnMouse[1]; };
                // pMouse itself is moved, so later code sees the aligned position. With both axes
                // aligned, X comes from LX and Y from LY, and one guide line is made from each
                // point.
                if (BX && BY)
                {
                    pMouse.X = LX.X; pMouse.Y = LY.Y;
                    LastLines.Clear();
                    LastLines.Add(GetLiPP(LX, pMouse));
                    LastLines.Add(GetLiPP(LY, pMouse)); Invalidate();
                }
                else if (BX)
                {
                    pMouse.X = LX.X;
                    LastLines.Clear();
                    LastLines.Add(GetLiPP(LX, pMouse)); Invalidate();
                }
                else if (BY)
                {
                    pMouse.Y = LY.Y;
                    LastLines.Clear();
                    LastLines.Add(GetLiPP(LY, pMouse)); Invalidate();
                }
                else
                {
                    LastLines.Clear();
                }
                // AuxLine is replaced only inside this branch. Lines whose R is not above minValue
                // are dropped, which removes the guide when the reference point and the snapped
                // mouse coincide.
                AuxLine.Clear();
                foreach (Figure L in LastLines)
                {
                    if (L.R > minValue) { AuxLine.Add(L); } //’PàÓðŠO‚·
                }
            }
            // These reset steps run on every call, whether or not alignment was tried.
            noShowSelectFigs = false;
            noShowFigureList.Clear();
            FigCandList.Clear();
        }
        #region NC•ÏŠ·
        /// <summary>
        /// Writes one header line, then one line per group as a name followed by ", value" items.
        /// LoadPRM splits on commas and keys on the first field, so names, counts and orders here
        /// must match what LoadPRM expects.
        /// </summary>
        private void SavePRM()
        {
            if (!Directory.Exists(PRMSaveDirectory)) { Directory.CreateDirectory(PRMSaveDirectory); }  //ƒfƒBƒŒƒNƒgƒŠ‚ª–³‚¯‚ê‚ÎŒø³Û‚·‚é
            DateTime d = DateTime.Now;
            string S = "";

            // LoadPRM recognizes the file by this phrase at an index above zero. The two leading
            // spaces make its index 2.
            S += "  Kouten Keisan II Paramrter File  " + d.ToString("yyyy/MM/dd HH:mm:ss") + Environment.NewLine;

            string s = "chkBox";
            // Exactly 22 check flags, 10 numeric settings with up to three decimals, 17 ARGB
            // colors in hex, layers 1 to 8, and 16 pen sizes and custom colors follow. The arrays
            // must be at least that long.
            for (int i = 0; i < 22; i++) { s = s + ", " + chkBox[i].ToString(); }
            S = S + s + Environment.NewLine;

            s = "allowance";
            for (int i = 0; i < 10; i++) { s = s + ", " + numSet[i].ToString("0.0##"); }
            S = S + s + Environment.NewLine;

            s = "colors";
            for (int i = 0; i < 17; i++) { s = s + ", " + colors[i].ToArgb().ToString("X"); }
            S = S + s + Environment.NewLine;

            s = "Bool";
            for (int i = 1; i < 9; i++) { s = s + ", " + layer[i].ToString(); }
            S = S + s + Environment.NewLine;

            s = "PenSize";
            for (int i = 0; i < 16; i++) { s = s + ", " + PenSize[i].ToString("0.0"); }
            S = S + s + Environment.NewLine;

            s = "Customcols";
            for (int i = 0; i < 16; i++) { s = s + ", " + CustomC[i].ToString("X"); }
            S = S + s + Environment.NewLine;

            s = "Extention";
            s = s + ", " + NcProgramEXT;
            S = S + s + Environment.NewLine;

            s = "FormPos";
            // When minimized, RestoreBounds is saved so the normal size and place come back, not
            // the minimized ones. Four values for fNC follow the four for this form.
            Rectangle b = this.WindowState == FormWindowState.Minimized ? this.RestoreBounds : this.Bounds;
            s = s + ", " + b.Top.ToString();
            s = s + ", " + b.Left.ToString();
            s = s + ", " + b.Height.ToString();
            s = s + ", " + b.Width.ToString();
            s = s + ", " + fNC.Top.ToString();
            s = s + ", " + fNC.Left.ToString();
            s = s + ", " + fNC.Height.ToString();
            s = s + ", " + fNC.Width.ToString();
            S = S + s + Environment.NewLine;

            // Any write failure is swallowed, so closing the form never stops on a bad path.
            try { System.IO.File.WriteAllText(PRMSaveFilePath + ".dat", S); }
            catch {; };
        }
        /// <summary>
        /// Returns true once the header line has been seen, even if a later line fails to parse.
        /// The catch then stops reading the remaining lines, leaving the values loaded so far in
        /// place.
        /// </summary>
        private bool LoadPRM()
        {
            bool X = false;
            try
            {

                string S = File.ReadAllText(PRMSaveFilePath + ".dat");
                char[] sep = { '\r', '\n' };
                // Splitting on both CR and LF with empty entries removed yields one entry per text
                // line for either line-ending style.
                string[] SLines = S.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                foreach (string tLine in SLines)
                {
                    if (X == false)
                    {
                        // Lines before the header are ignored. A line that starts with the phrase
                        // itself has IndexOf 0 and does not count as the header.
                        if (tLine.IndexOf("Kouten Keisan II Paramrter File") > 0)
                        {
                            X = true;
                        }
                    }
                    else
                    {
                        ShowPromptIput();
                        // Values keep the space written after each comma. Boolean.Parse,
                        // double.Parse and int.Parse with the HexNumber style all accept
                        // surrounding white space.
                        string[] cos = tLine.Split(',');
                        string S1 = cos[0];
                        switch (S1)
                        {
                            case ("chkBox"):
                                // Values fill the array from index 0 in file order. More values
                                // than the array holds throw, and the catch below then ends
                                // loading.
                                for (int i = 1; i < cos.Length; i++) { chkBox[i - 1] = Boolean.Parse(cos[i]); }
                                break;
                            case ("allowance"):
                                for (int i = 1; i < cos.Length; i++) { numSet[i - 1] = double.Parse(cos[i]); }
                                break;
                            case ("colors"):
                                for (int i = 1; i < cos.Length; i++)
                                {
                                    // The hex text is the signed ARGB int written by SavePRM, so
                                    // FromArgb restores the same color including alpha.
                                    int w = int.Parse(cos[i], System.Globalization.NumberStyles.HexNumber);
                                    colors[i - 1] = System.Drawing.Color.FromArgb(w);
                                }
                                break;
                            case ("PenSize"):
                                for (int i = 1; i < cos.Length; i++) { PenSize[i - 1] = Single.Parse(cos[i]); }
                                break;
                            case ("Customcols"):
                                for (int i = 1; i < cos.Length; i++) {; }
                                break;
                            case ("Extention"):
                                // Only the first field after the name is used, trimmed of the
                                // space SavePRM writes.
                                NcProgramEXT = cos[1].Trim();
                                break;
                            case ("FormPos"):
                                // Only the first four values, this form's top, left, height and
                                // width, are applied. The fNC values that follow are not read
                                // here.
                                Top = Int32.Parse(cos[1]);
                                Left = Int32.Parse(cos[2]);
                                Height = Int32.Parse(cos[3]);
                                Width = Int32.Parse(cos[4]);
                                break;
                            case ("Bool"):
                                // Always reads exactly eight values into layer[1] to layer[8]. A
                                // shorter line throws and ends loading.
                                for (int i = 1; i < 9; i++) { layer[i] = Boolean.Parse(cos[i]); }
                                break;
                        }
                    }
                }
            }
            catch { ; }
            return X;
        }
        private void PRMSettingShow()
        {
            // The dialog receives CustomC before it opens and hands its excolors back after it
            // closes. The new colors and pens are then applied to this form.
            formSetupPRM.excolors = CustomC;
            formSetupPRM.StartPosition = FormStartPosition.CenterParent;
            formSetupPRM.ShowDialog();
            CustomC = formSetupPRM.excolors;
            this.BackColor = colors[0];
            PenSet();
            setMenuColor();
        }
        /// <summary>
        /// Formats with three decimals, then drops up to two trailing zeros, always keeping one
        /// decimal. For example, 1 gives "1.000" then "1.0", 1.25 gives "1.25", and 1.234 stays as
        /// it is. Once a non-zero digit is met, the two-character Substring can no longer equal
        /// "0", so stripping stops.
        /// </summary>
        private string NCString(double v)
        {
            string S = "";
            S = v.ToString("0.000");
            int i = S.Length;
            for (int j = i; j > i - 2; j--)
            {
                if (S.Substring(j - 1) == "0") { S = S.Substring(0, j - 1); }
            }
            return S;
        }
        /// <summary>
        /// Same scheme with four decimals and up to three zeros dropped. For example, 2 gives "2.0"
        /// and 0.5 gives "0.5".
        /// </summary>
        private string NCStringDegit4(double v)
        {
            string S = "";
            S = v.ToString("0.0000");
            int i = S.Length;
            for (int j = i; j > i - 3; j--)
            {
                if (S.Substring(j - 1) == "0") { S = S.Substring(0, j - 1); }
            }
            return S;
        }
        /// <summary>
        /// Turns the fNC settings into ready-made word strings, each with a leading space. A string
        /// stays empty when its setting holds the value meaning no word: 0, 9999, or the listed
        /// default code. For example, cG43 = 43 gives " G43", while 49 gives "".
        /// </summary>
        private ncPRM getNcParameter()
        {
            ncPRM P = new ncPRM();
            P.sSCode = "";  //‰ñ“]ƒXƒsƒ“ƒhƒ‹‰ñ“]
            int i = fNC.cS100;
            if (fNC.cS100 != 0) { P.sSCode = " S" + i.ToString(); }
            P.sM03 = "";    //ˆÈ‰ºŒê——
            i = fNC.cM03;
            if (i != 0) { P.sM03 = " M" + i.ToString("00"); }
            // The stop word follows the start word: M15 for 13 or 14, otherwise M05 whenever a
            // start word exists.
            if (fNC.cM03 == 13 || fNC.cM03 == 14) { P.sM05 = " M15"; }
            else if (P.sM03 != "") { P.sM05 = " M05"; }

            P.sG43 = "";    //rÝ’èƒLƒƒƒ“ƒZƒ‹
            i = fNC.cG43;
            if (i != 49) { P.sG43 = " G" + i.ToString("00"); }

            P.sG41 = "";
            i = fNC.cG41;
            if (i != 40) { P.sG41 = " G" + i.ToString("00"); }
            P.sG80 = "";
            i = fNC.cG80;
            if (i != 80) { P.sG80 = " G" + i.ToString("00"); }

            P.sR10 = "";
            double d = fNC.cR10;
            if (d != 9999) { P.sR10 = " R" + NCString(d); }
            P.sQ20 = "";
            d = fNC.cQ20;
            if (d != 9999) { P.sQ20 = " Q" + NCString(d); }
            P.sP200 = "";
            i = fNC.cP200;
            if (i != 9999) { P.sP200 = " P" + i.ToString("0"); }

            P.sG54 = ""; i = fNC.cG54;
            if (i != 53) { P.sG54 = " G" + i.ToString("00"); }
            P.sFCode = "";  //ƒtƒB[ƒhƒXƒsƒ“ƒhƒ‹ƒtƒB[ƒhƒ[ƒg
            i = fNC.cF100;
            if (i != 0) { P.sFCode = " F" + i.ToString("0"); }
            P.sM08 = "";    //ƒNƒ‰ƒ“ƒvƒIƒ“ƒIƒtƒ–ƒNƒ‰ƒ“ƒvƒI³’è
            i = fNC.cM08;
            if (i != 9) { P.sM08 = " M" + i.ToString("00"); }
            // With cM03 equal to 13 the coolant word is suppressed, and then the off word M09
            // below is also left empty.
            if (fNC.cM03 == 13) { P.sM08 = ""; }
            P.sM09 = "";
            if (P.sM08 != "") { P.sM09 = " M09"; }
            P.sH01 = "";
            i = fNC.cH01;
            if (i != 0) { P.sH01 = " H" + i.ToString("00"); }
            P.sD01 = "";
            i = fNC.cD01;
            if (i != 0) { P.sD01 = " D" + i.ToString("00"); }
            P.sZSafe = fNC.cSafeZ;
            P.sZAproach1 = fNC.cZaproach;
            P.sZApFeed1 = ""; i = fNC.cZfeed1;
            if (i != 0) { P.sZApFeed1 = " F" + i.ToString("0"); }
            P.sZAproach2 = fNC.cZaproach2;
            // Unlike the first approach feed, this feed is always emitted, so a zero setting gives
            // " F0".
            i = fNC.cZfeed2; P.sZApFeed2 = " F" + i.ToString("0");
            return P;
        }
        /// <summary>
        /// Walks NcData once, emitting one NC block per entry into S and collecting display figures
        /// into FigSelectList. Ls counts blocks within the current program and is reset to 0 when a
        /// program ends. The next entry then starts a new program header.
        /// </summary>
        private void NCConvert()
        {
            NcDataMem.Clear();
            // NcDataMem gets the current entries before conversion.
            foreach (ToolPath tp in NcData) { NcDataMem.Add(tp); }//”½“]‚ðŒ³‚É–ß‚·
            ncPRM P = getNcParameter(); //ƒJƒLðŠONCƒvƒƒOƒ‰ƒ€V…^i ‚ÌV…^i      
            int Ls = 0;                 //ƒJƒEƒ“ƒgg—p
            string S = "";                          //¦‰Áˆ—ƒvƒƒOƒ‰ƒ€ˆ—‚ÅS‚É‚·‚é‚±‚Æ
            FigSelectList.Clear();
            // b_G40 holds the previous entry's CutPath. It is set at the end of each loop pass and
            // used to emit G40 when leaving a cut.
            bool b_G40 = false;                     //OƒOƒ‹[ƒvƒXƒCƒbƒ`
            string sG1 = "";         //‰ñ“]•ûŒü
            bool b_F = false;       //ƒtƒB[ƒhƒŒ[ƒg
            bool b_D = false;
            bool b_G41 = false;
            foreach (ToolPath item in NcData)
            {
                string sG11 = "";
                // The motion word (for example G01) is written only when it differs from the last
                // one emitted, trimmed. sG1 carries the last word across entries and across
                // program restarts.
                if (item.sG01.Trim() != sG1) { sG11 = " " + item.sG01.Trim(); }           //ˆÙ‚È‚éƒO‰ñ“],ˆÙ‚È‚é‚µ
                sG1 = item.sG01.Trim();
                string sG41 = "";
                // The compensation word goes out until a block has used it (b_G41), and D only
                // with it. Once b_F is set, the feed word is not repeated, including in later
                // programs.
                if (b_G41 == false) { sG41 = P.sG41; }                                     //•â³£G42
                string sD01 = "";
                if (b_D == false) { sD01 = P.sD01; }    //•â³”Ô†D01H01
                if (sG41 == "") { sD01 = ""; }                     //•â³ŽQÆî•ñ
                string sF = "";                                            //‘¬“xF
                if (b_F == false) { sF = P.sFCode; }
                Ls++;
                // First block of a program: the tool circle at D_1P is added for display, then the
                // O number with optional comment and the work-coordinate start move.
                if (Ls == 1)
                {
                    //ƒ[ƒNÀ•W‚Æƒcƒ[]—¬‚Ì’è‹`
                    Figure LL = new Figure();
                    LL.T = 1;
                    LL.X = D_1P.X;
                    LL.Y = D_1P.Y;
                    FigSelectList.Add(LL); //•`ƒ[ƒNÀ•W
                    Figure C1 = new Figure();
                    C1.T = 3;
                    C1.X = D_1P.X;
                    C1.Y = D_1P.Y;
                    C1.R = fNC.cToolD / 2;
                    C1.A = 0;
                    C1.B = 360;
                    FigSelectList.Add(C1);  //•`ƒcƒ[ƒ‹

                    S = "";
                    string S1 = ""; //ƒRƒƒ“ƒgˆ—
                    if (fNC.cComment != "") { S1 = "(" + fNC.cComment + ")"; }
                    int i = fNC.cO0001;  //ƒvƒƒOƒ‰ƒ€”Ô†
                    if (i != 0) { S = S + "O" + i.ToString("0000 ") + S1 + Environment.NewLine; }
                    S = S + (P.sG54 + " G90" + sG11 + " X" + NCString(item.StartPo.X) + " Y" + NCString(item.StartPo.Y)).Trim() + Environment.NewLine;
                    // Three approach layouts. With a safe Z and a first approach Z, there is a
                    // rapid to the safe Z, then a feed to approach 1, then approach 2. With a safe
                    // Z only, there is a rapid to the safe Z and then a feed to approach 2.
                    // Without a safe Z, the program feeds straight to approach 1 and then approach
                    // 2. When cutOperation is 3, the approach-2 move is left out and only the
                    // coolant word is written.
                    if (P.sZSafe != 9999)
                    {
                        if (P.sZAproach1 != 9999)
                        {
                            S = S + P.sG43.Trim() + sG11 + " Z" + NCString(P.sZSafe) + P.sH01 + Environment.NewLine;    //“_ŠÔŒ^–ˆ‚ÉŽå’Ç‰Á‚·‚é
                            S = S + ("G01 Z" + NCString(P.sZAproach1) + P.sZApFeed1 + P.sSCode + P.sM03).Trim() + Environment.NewLine;
                            if (cutOperation != 3) { S = S + ("Z" + NCString(P.sZAproach2) + P.sZApFeed2 + P.sM08).Trim() + Environment.NewLine; } else if (P.sM08 != "") { S = S + P.sM08.Trim() + Environment.NewLine; }
                        }
                        else
                        {
                            S = S + P.sG43.Trim() + sG11 + " Z" + NCString(P.sZSafe) + P.sH01 + P.sSCode + P.sM03 + Environment.NewLine; //“_ŠÔŒ^–ˆ‚ÉŽå’Ç‰Á‚·‚é
                            if (cutOperation != 3) { S = S + ("G01 Z" + NCString(P.sZAproach2) + P.sZApFeed2 + P.sM08).Trim() + Environment.NewLine; } else if (P.sM08 != "") { S = S + P.sM08.Trim() + Environment.NewLine; }
                        }
                    }
                    else
                    {
                        S = S + P.sG43.Trim() + " G01 Z" + NCString(P.sZAproach1) + P.sH01 + P.sZApFeed1 + P.sSCode + P.sM03 + Environment.NewLine; //“_ŠÔŒ^–ˆ‚ÉŽå’Ç‰Á‚·‚é
                        if (cutOperation != 3) { S = S + ("Z" + NCString(P.sZAproach2) + P.sZApFeed2 + P.sM08).Trim() + Environment.NewLine; } else if (P.sM08 != "") { S = S + P.sM08.Trim() + Environment.NewLine; }
                    }
                }
                else
                {
                    double mD = minD * 3;
                    // For cutOperation 3 each later entry is one hole. The second block carries
                    // the cycle code with Z, R, Q, P and feed, later ones only X Y, and the last
                    // entry of NcData is followed by the G80 line.
                    if (cutOperation == 3)
                    {
                        if (Ls == 2) { S = S + (P.sG80 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + " Z" + NCString(P.sZAproach2) + P.sR10 + P.sQ20 + P.sP200 + P.sZApFeed2).Trim() + Environment.NewLine; }
                        else { S = S + "X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + Environment.NewLine; }
                        if (Ls == NcData.Count) { S = S + "G80" + Environment.NewLine; }
                    }
                    // A program ends when this entry returns within 3 * minD of its start and the
                    // NcData entry at Ls - 1 is not a cut path. For cutOperation 3 it must also be
                    // the last entry.
                    if (GetDistPP(item.LastPo, item.StartPo) < mD && NcData[Ls - 1].CutPath == false && (cutOperation != 3 || Ls == NcData.Count))
                    {
                        if (P.sZSafe != 9999)
                        {
                            // Both branches write the retract and stop blocks, and M30 only when a
                            // program number is set. Three blank lines separate programs. A tool
                            // circle is added at the entry's SelFig position, and Ls and the
                            // compensation flags are reset so the next entry opens a new header.
                            NCCuttingStage = 4;
                            if (P.sZAproach1 != 9999)
                            {
                                S = S + (sG11 + " Z" + NCString(P.sZAproach1) + P.sZApFeed1 + P.sM09).Trim() + Environment.NewLine;
                                S = S + ("G91 G28 G49 Z0.0" + P.sM05).Trim() + Environment.NewLine;
                            }
                            else
                            {
                                if (P.sM09 != "") { S = S + (P.sM09).Trim() + Environment.NewLine; }
                                S = S + ("G91 G28 G49 Z0.0" + P.sM05).Trim() + Environment.NewLine;
                            }
                            if (fNC.cO0001 != 0) { S = S + ("M30" + Environment.NewLine + Environment.NewLine + Environment.NewLine); }
                            else { S = S + (Environment.NewLine + Environment.NewLine + Environment.NewLine); }
                            Figure C1 = new Figure();
                            C1.T = 3;
                            C1.X = item.SelFig.X;
                            C1.Y = item.SelFig.Y;
                            C1.R = fNC.cToolD / 2;
                            C1.A = 0;
                            C1.B = 360;
                            FigSelectList.Add(C1);
                            Ls = 0;
                            b_G41 = false;
                            b_D = false;
                        }
                        else
                        {
                            NCCuttingStage = 4;
                            S = S + (sG11 + " Z" + NCString(P.sZAproach1) + P.sZApFeed1 + P.sM09).Trim() + Environment.NewLine;
                            S = S + (P.sM05).Trim() + Environment.NewLine;
                            if (fNC.cO0001 != 0) { S = S + ("M30" + Environment.NewLine + Environment.NewLine + Environment.NewLine); }
                            else { S = S + (Environment.NewLine + Environment.NewLine + Environment.NewLine); }
                            Figure C1 = new Figure();
                            C1.T = 3;
                            C1.X = item.SelFig.X;
                            C1.Y = item.SelFig.Y;
                            C1.R = fNC.cToolD / 2;
                            C1.A = 0;
                            C1.B = 360;
                            FigSelectList.Add(C1);
                            Ls = 0;
                            b_G41 = false;
                            b_D = false;
                        }

                    }
                    else if (cutOperation != 3)
                    {
                        if (item.CutPath)
                        {
                            string sR_ = "";
                            if (item.SelFig.T == 3)
                            {
                                if (item.SelFig.B > 359.99999999) { sR_ = " I" + NCString(item.SelFig.X - item.StartPo.X) + " J" + NCString(item.SelFig.Y - item.StartPo.Y); }
                                else if (item.SelFig.B > 179.99999999) { sR_ = " R" + NCString(-item.SelFig.R); }
                                else { sR_ = " R" + NCString(item.SelFig.R); }
                            }
                            S = S + (sG41 + sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sR_ + sD01 + sF).Trim() + Environment.NewLine;
                            b_F = true;
                            b_G41 = true;
                        }
                        else
                        {
                            // A move that leads into a cut path carries the compensation word, so
                            // compensation is active before cutting starts.
                            if (Ls < NcData.Count)
                            {
                                if (NcData[Ls].CutPath)
                                {
                                    S = S + (sG41 + sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sD01 + sF).Trim() + Environment.NewLine;
                                    b_F = true;
                                    b_G41 = true;
                                }
                                else
                                {
                                    // A move right after a cut path carries G40. Other moves are
                                    // plain X Y blocks.
                                    if (b_G40)
                                    {
                                        S = S + ("G40" + sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sF).Trim() + Environment.NewLine;
                                        b_F = true;
                                        b_G41 = false;
                                    }
                                    else
                                    {
                                        S = S + (sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sF).Trim() + Environment.NewLine;
                                        b_F = true;
                                    }
                                }
                            }
                            else if (b_G40)
                            {
                                S = S + ("G40" + sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sF).Trim() + Environment.NewLine;
                                b_F = true;
                            }
                            else
                            {
                                S = S + (sG11 + " X" + NCString(item.LastPo.X) + " Y" + NCString(item.LastPo.Y) + sF).Trim() + Environment.NewLine;
                                b_F = true;
                            }
                        }
                    }
                }
                // Every entry's SelFig is added for display, including those that end a program.
                FigSelectList.Add(item.SelFig);
                b_G40 = item.CutPath;
            }
            NcText1 = S;
            // The finished program text goes both to NcText1 and to the clipboard before the trace
            // is built.
            Clipboard.SetDataObject(NcText1);
            NcTrace(); //NC ƒgƒŒ[ƒX
            //ŽŸ‰ñ‚Ì“®ì‚Ì‚½‚ß‚ÉíŠONDˆ—‚ÌII‚Ì‚Q‚ðÁ‚·
            Invalidate();
        }
        #endregion
        //NC ƒgƒŒ[ƒX
        private void NcTrace()
        {
            // Rebuilds ShowInfo as the tool-center trace of NcData. TPMem carries where the tool
            // ended after the previous entry, so each non-cut move starts from there. The figures
            // are appended to CutterTrace, which is not cleared here.
            ShowInfo.Clear(); int Ln = 0;
            Figure LD = new Figure(); LD.T = 1;
            //NC Šeƒf[ƒ^‚ðƒgƒŒ[ƒX—p‚É‰Á‹H‚ÉƒIƒtƒZƒbƒg‚³‚¹‚é
            foreach (ToolPath tp in NcData)
            {
                Ln++;
                if (Ln == 1)
                {
                    // The first entry only seeds TPMem, with CutPath false. TPMem is not updated
                    // from its offset figure, because the Ln != 1 step below skips it.
                    TPMem.LastPo = tp.LastPo;
                    TPMem.SelFig = tp.SelFig;
                    TPMem.StartPo = tp.StartPo;
                    TPMem.sG01 = tp.sG01;
                    TPMem.sG41 = tp.sG41;
                    TPMem.CutPath = false;
                }
                Figure SF = new Figure();
                if (tp.CutPath)
                {
                    // Cut entries are offset by the tool diameter. A tool-size circle is placed at
                    // the point GetPoFigSt returns for the first offset figure, followed by all
                    // offset figures.
                    List<Figure> cPath = GetOffsetPath(tp.SelFig, tp.StartPo, tp.sG01, tp.sG41, fNC.cToolD); //ƒIƒtƒZƒbƒgŒãg—p‚·‚é‹…”¼径
                    if (cPath.Count > 0) { SF = cPath[0]; }     //ƒIƒtƒZƒbƒg‚µ‚½‚à‚Æ‚Ì}Œ`‚Ìæ“ªŒÂŠ•Ï‚í‚é‚©‚à
                    Figure PoFig = GetPoFigSt(SF, tp.sG01, false); //ƒIƒtƒZƒbƒg‚µ‚½‚à‚Æ‚ÌŽn“_ˆÊ’u
                    Figure F3 = new Figure { T = 3, X = PoFig.X, Y = PoFig.Y, R = fNC.cToolD / 2, A = 0, B = 360 };
                    ShowInfo.Add(F3);                           //ˆÚ“®‘O‚ÌƒJƒbƒ^[Ý’u
                    foreach (Figure f in cPath) { ShowInfo.Add(f); }       //ˆÚ“®Œã‚ÌƒIƒtƒZƒbƒg‚µ‚½}Œ`
                }
                else
                {
                    Figure FStart = TPMem.LastPo;
                    Figure FLast = new Figure();
                    // A non-cut move ends at the start of the next entry's offset path when that
                    // entry is a cut path. Otherwise, including for the last entry, it ends at
                    // this entry's LastPo.
                    if (NcData.Count > Ln)  //“Á”ÉŠ|‚©‚­‚È‚è•s—v‚ÈG00ˆÚ“®–hŽ~
                    {
                        if (NcData[Ln].CutPath == true)
                        {
                            List<Figure> NList = GetOffsetPath(NcData[Ln].SelFig, NcData[Ln].StartPo, NcData[Ln].sG01, NcData[Ln].sG41, fNC.cToolD);
                            if (NList.Count > 0) { FLast = GetPoFigSt(NList[0], NcData[Ln].sG01, true); }
                        }
                        else { FLast = tp.LastPo; }
                    }
                    else { FLast = tp.LastPo; }
                    // The connecting line is drawn only when its two ends differ, and with offset
                    // 0 so it stays on the tool center.
                    if (isSamePP(FStart, FLast) == false)
                    {
                        List<Figure> cPath = GetOffsetPath(GetLiPP(FStart, FLast), FStart, tp.sG01, tp.sG41, 0); //ƒIƒtƒZƒbƒgŒãg—p‚·‚é‹…”¼径
                        if (cPath.Count > 0) { SF = cPath[0]; }     //ƒIƒtƒZƒbƒg‚µ‚½‚à‚Æ‚Ì}Œ`‚Ìæ“ªŒÂŠ•Ï‚í‚é‚©‚à
                        Figure PoFig = GetPoFigSt(SF, tp.sG01, false); //ƒIƒtƒZƒbƒg‚µ‚½‚à‚Æ‚ÌŽn“_ˆÊ’u
                        Figure F3 = new Figure { T = 3, X = PoFig.X, Y = PoFig.Y, R = fNC.cToolD / 2, A = 0, B = 360 };
                        ShowInfo.Add(F3);                              //ˆÚ“®‘O‚ÌƒJƒbƒ^[Ý’u
                        foreach (Figure f in cPath) { ShowInfo.Add(f); }       //ˆÚ“®Œã‚ÌƒIƒtƒZƒbƒg‚µ‚½}Œ`
                    }  //FLast,ƒNƒŠ[ƒNŽž‚É@FStart‚ÆFLast‚Í“¯‚¶ƒf[ƒ^Añ”ð‚·‚é
                }
                if (Ln != 1)
                {
                    // From the second entry on, TPMem takes the first offset figure and the two
                    // end points GetPoFigSt gives for it. If no figure was added, SF is a fresh
                    // Figure.
                    TPMem.SelFig = SF;
                    TPMem.LastPo = GetPoFigSt(SF, tp.sG01, false);
                    TPMem.StartPo = GetPoFigSt(SF, tp.sG01, true);
                    TPMem.CutPath = tp.CutPath;
                }
            }
            foreach (Figure F in ShowInfo) { CutterTrace.Add(F); }
        }
        /// <summary>
        /// Returns intersection points of two figures chosen by their T values: line with line,
        /// line with circle, or circle with circle. Circles are set to B = 360 so whole circles are
        /// intersected. Other T pairs return an empty list.
        /// </summary>
        private List<Figure> GetFigModCross(Figure Fnow, Figure Fnext, Figure Pnear)   //–¢gp
        {
            List<Figure> list = new List<Figure> { };
            Figure F1 = new Figure(); CopyFig(Fnow, F1);
            Figure f2 = new Figure(); CopyFig(Fnext, f2);
            if (Fnow.T == 2)
            {
                if (f2.T == 2)
                {
                    list = GetPoLL(F1, f2, false);
                }
                else if (f2.T == 3)
                {
                    f2.B = 360; list = GetPoLC(F1, f2, false);
                }
            }
            if (Fnow.T == 3)
            {
                F1.B = 360;
                if (f2.T == 2)
                {
                    F1.B = 360; list = GetPoLC(f2, F1, false);
                }
                else if (f2.T == 3)
                {
                    f2.B = 360; list = GetPoCC(f2, F1);
                }
            }
            return list;
        }
        //**********************************’x‚­‚È‚é‚Ì‚Åo—Í•ûj‚ð–‚¦‚é
        private void NCTextPaint(string Text, int ShowL, PaintEventArgs e) //NC ƒgƒŒ[ƒXðPictureBox3‚Ĉæ‚É•¶¿“]‘—
        {
            // LNct is how many text rows fit below the reserved top area at the scaled row height.
            int NCTH = (int)(171.42857142857142 * dScale);  //NCƒgƒŒ[ƒXw‚ÌŠm•ÛŒ…”
            int LNct = (Height - (int)(57.142857142857146 * dScale) - NCTH) / (int)(22.857142857142858 * dScale);
            g = e.Graphics;
            Font F = new Font("ＭＳ ゴシック", 14);
            char[] sep = { '\r', '\n' };   //±”›†•ÏŠ·
            string[] SLines = Text.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            int sLL = SLines.Length;
            int Stl = 0;   //ƒpƒCƒRƒ“ˆê“M‚ð’e‚­’¼‚·
            if (ShowL == 0)
            {
                if (sLL > LNct) { Stl = sLL - LNct; } else { Stl = 0; }
            }
            else { Stl = sLL - LNct - ShowL; }
            for (int i = 0; i < LNct; i++)
            {
                // Rows whose index falls outside the text are skipped, so a negative Stl leaves
                // blank rows at the top. Each row is drawn (200 + 40 * i) / 1.75 scaled units
                // down.
                if (i + Stl < sLL && i + Stl >= 0) { g.DrawString(SLines[i + Stl], F, Brushes.DimGray, (float)(int)(17.142857142857142 * dScale), (float)(int)((200 + 40 * i) / 1.75 * dScale)); }
            }
        }
        //í”Ê”¤é‚è‚à‚ ‚éê‡‚ÍÁ‚·
        public void aa() { Invalidate(); }
        /// <summary>
        /// Returns the piece of figureOnMouse between the two break points on either side of the
        /// mouse. Break points come from GetPoNearest into PoOnSelectedFig, and their D values are
        /// compared in units of 1/100000. If the mouse angle lies outside a circle's arc, or T is
        /// neither 2 nor 3, a new empty Figure is returned.
        /// </summary>
        private Figure GetPartFigOnMouse()    //}Œ`ðSelectŽž‚ÉŽå‚É•ÏXŠm“_ˆÊ’u‚ðŽw’è‚·‚é
        {
            Figure F1 = figureOnMouse;
            Figure PO = new Figure();
            if (F1.T == 2)
            {
                Figure PL = GetPoOnLi(pMouse, F1);
                // The mouse's distance along the line is scaled and clamped to 2 through R *
                // 100000 - 2. For example, R = 10 and a distance of 3.2 give 320000.
                int Ls = Math.Min(Math.Max((int)(GetDistPP(GetPoLSt(F1), PL) * 100000), 2), (int)(F1.R * 100000) - 2);
                GetPoNearest(pMouse, F1, PoOnSelectedFig, false);
                int Ln = 0;
                // Ln stops at the first point whose D passes the mouse position. The segment is
                // then taken from the point before it to that point. If none passes, the last two
                // points are used.
                foreach (Figure p in PoOnSelectedFig)
                {
                    Ln++;
                    if (p.D > Ls)
                    {
                        break;
                    }
                }
                PO = GetLiPP(PoOnSelectedFig[Ln - 2], PoOnSelectedFig[Ln - 1]);
            }
            if (F1.T == 3)
            {
                Figure PCi = GetLiPP(GetPoCCtr(F1), pMouse);
                // A1 is the mouse angle measured from the arc start F1.A, wrapped into 0 to 360.
                // It is scaled and clamped against the span B the same way as the line case.
                double A1 = PCi.A - F1.A;
                if (A1 < 0) { A1 = A1 + 360; }
                if (IsAngInCi(PCi.A, F1))
                {
                    int ALi = Math.Min(Math.Max((int)(A1 * 100000), 2), (int)(F1.B * 100000) - 2);
                    GetPoNearest(pMouse, F1, PoOnSelectedFig, false);
                    int LPo = 0;
                    foreach (Figure p in PoOnSelectedFig)
                    {
                        LPo++;
                        if (p.D > ALi)
                        {
                            break;
                        }
                    }
                    double AP1 = GetAngPP(GetPoCCtr(F1), PoOnSelectedFig[LPo - 2]);
                    // On a full circle, when the lower point sits at the very start and its G is
                    // not 3, the start angle is taken from the last point in the list whose G is
                    // 3.
                    if (PoOnSelectedFig[LPo - 2].D < 1 && F1.B > 359.99999999 && PoOnSelectedFig[LPo - 2].G != 3)
                    {
                        int b = PoOnSelectedFig.Count - 1;
                        for (; b > 0; b--)
                        {
                            if (PoOnSelectedFig[b].G == 3)
                            {
                                break;
                            }
                        }
                        AP1 = GetAngPP(GetPoCCtr(F1), PoOnSelectedFig[b]);
                    }
                    double AP2 = GetAngPP(GetPoCCtr(F1), PoOnSelectedFig[LPo - 1]) - AP1;
                    // When the upper point's D is above 35999640, the end angle comes from the
                    // next point with G 3 after it. If there is none, the search wraps to the
                    // first such point in the list.
                    if (PoOnSelectedFig[LPo - 1].D > 35999640)
                    {
                        int b = LPo - 1;
                        for (; b < PoOnSelectedFig.Count; b++)
                        {
                            if (PoOnSelectedFig[b].G == 3)
                            {
                                AP2 = GetAngPP(GetPoCCtr(F1), PoOnSelectedFig[b]) - AP1;
                                break; //Šú‘ÒŽw’èd—v
                            }
                        }
                        if (b == PoOnSelectedFig.Count)
                        {
                            b = 0;

                            for (; b < PoOnSelectedFig.Count; b++)
                            {
                                if (PoOnSelectedFig[b].G == 3)
                                {
                                    break; //Šú‘ÒŽw’èd—v
                                }
                            }
                            if (PoOnSelectedFig.Count > b)
                            {
                                AP2 = GetAngPP(GetPoCCtr(F1), PoOnSelectedFig[b]) - AP1;
                            }
                        }
                    }

                    // AP2 is a span from AP1, wrapped to be positive. The result keeps F1's center
                    // and radius with start angle AP1 and span AP2.
                    if (AP2 < minValue) { AP2 = AP2 + 360; }
                    PO.T = 3; PO.X = F1.X; PO.Y = F1.Y; PO.R = F1.R; PO.A = AP1; PO.B = AP2;
                }
            }
            return PO;
        }
        // ƒ}ƒEƒX ‘¤‚Ì‚­‚Á‚Â‚¢‚½ü•ª—^‚¦‚é
        private List<Figure> GetMargedLineLL(Figure line)
        {
            List<Figure> LL = new List<Figure>();
            Figure LN = GetLiNormal(line);
            foreach (Figure L in FigureList)
            {
                if (L.T == 2 & Math.Abs(L.A - LN.A) < minValue)  //‚·‚§Ÿ‚ðŒŸõ
                {
                    Figure LLSt = GetPoLSt(L);
                    Figure LLEn = GetPoLEn(L);
                    Figure LN1 = GetPoLSt(LN);
                    Figure LN2 = GetPoLEn(LN);
                    if (isSamePP(LLSt, LN2))        //”½“]•Ï‚í‚Á‚½ü‚ÌnLN‚Ænü‚ÌI“_‚ð’´‚¦‚é
                    {
                        Figure LF = GetLiPP(LN1, LLEn); //ŽQ‚Ë‚äüétü‚Ì9±5
                        LL.Add(LF);
                    }
                    else if (isSamePP(LLEn, LN1))   //”½“]•Ï‚í‚Á‚½ü‚ÌnLN‚Ænü‚ÌI“_‚ð’´‚¦‚é
                    {
                        Figure LF = GetLiPP(LLSt, LN2); //ŽQ‚Ë‚äüétü‚Ì9±5
                        LL.Add(LF);
                    }
                    // Figures with the same A that do not touch are passed over, and the search
                    // goes on.
                    if (LL.Count > 0)
                    {
                        LL.Add(L);
                        LL.Add(LN);
                        break;
                    }
                }
            }
            return LL;
        }
        private bool isSamePP(Figure p1, Figure p2)
        {
            bool B = false;
            // Both coordinates must differ by less than minValue; a difference equal to minValue
            // counts as different.
            if (Math.Abs(p1.X - p2.X) < minValue & Math.Abs(p1.Y - p2.Y) < minValue)
            { B = true; }
            return B;
        }
        //®”,Šp“x“™‚Íò•ª—^‚¦‚é æ“ªŒÂ
        private bool isSameFig(Figure f1, Figure f2)
        {
            // True only when T is equal and X, Y, A, B and R each differ by less than minValue.
            // Angles near 0 and 360 therefore do not match.
            bool B = false;
            if (
                Math.Abs(f1.X - f2.X) < minValue &
                Math.Abs(f1.Y - f2.Y) < minValue &
                Math.Abs(f1.A - f2.A) < minValue &
                Math.Abs(f1.B - f2.B) < minValue &
                Math.Abs(f1.R - f2.R) < minValue &
                f1.T == f2.T
                ) { B = true; }
            return B;
        }
        //ü‚Ì—v‘fƒŠƒXƒg‚ðƒRƒs[
        private void CopyFigList(List<Figure> LFS, List<Figure> LFD)
        {
            // LFD is emptied and then receives LFS's elements in order. Passing the same list as
            // both arguments leaves it empty.
            LFD.Clear();
            foreach (Figure L in LFS)
            {
                LFD.Add(L);
            }
        }
    }
}
