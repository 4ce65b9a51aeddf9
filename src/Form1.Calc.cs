/*
 * Prints the program text in NcText1 with an optional figure plot, saves that text, evaluates
 * arithmetic strings and keeps the layer buttons in step with the pen flags. Printing starts in
 * buPrint_Click, which resets the shared PrintPage counter and hands a PrintDocument to a preview
 * dialog. pd_PrintPage then runs once per page, advancing PrintPage and signalling more pages
 * until the last one. Expression evaluation flows from pStr to CalcFormula to Calc: commas split
 * values, parentheses are resolved recursively, and Calc applies * and / before + and -. Layer
 * clicks change the layer array first, then setAPenLayer copies it into APen, then showLayerBox
 * repaints the boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Renders one page per call: up to 86 non-empty lines of NcText1 in two columns of 43,
        /// plus a header with the print time and the page number. PrintPage is read as the 1-based
        /// page to draw and is advanced at the end, so the method depends on buPrint_Click having
        /// set it to 1.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            char[] c = new char[] { '\r','\n' };
            // RemoveEmptyEntries drops blank lines and keeps CR LF pairs from producing empty
            // strings, so the printed line count covers only non-empty lines.
            string[] LineStr =  NcText1.Split(c, StringSplitOptions.RemoveEmptyEntries);
            int LineCount = LineStr.Length;
            // Each page holds 86 lines. Integer division plus one gives, for example, 2 pages for
            // 100 lines and 1 page for 40 lines. The figure plot goes on whichever page equals
            // TotalPage.
            int TotalPage  = LineCount / (43 * 2) + 1;

            DateTime d2 = DateTime.Now;

            // g is not declared here, so the shared field receives this page's Graphics for the
            // column drawing below.
            g = e.Graphics;

            if(TotalPage == 0)
            e.Graphics.DrawString("Ko.print 　" + d2.ToString("yyyy.MM.dd HH:mm"),
                       new Font("ＭＳ　Ｐ明朝", 12), Brushes.Black, 500,40);
            else
            e.Graphics.DrawString("Ko.print 　" + d2.ToString("yyyy.MM.dd HH:mm") + "     " + PrintPage.ToString() + " / " + TotalPage.ToString(),
                       new Font("ＭＳ　Ｐ明朝", 12), Brushes.Black, 500, 40);

            // Print each line of the program in two columns.
            if (PrintPage != TotalPage)
            {
                // i runs over the 86 line indexes of this page, and k = i − (PrintPage−1)·86 is
                // the slot on the page. Slots 0–42 go to the left column at x 80 and slots 43–85
                // to the right column at x 450, both stepping down by 23 from y 90. Example: on
                // page 2, i = 130 gives k = 44, which is the right column at y = 90 + 1·23 = 113.
                for (int i = (PrintPage-1) * (43 * 2); i < (PrintPage - 1) * (43 * 2)+ (43*2); i++)
                {
                    if( i- (PrintPage - 1) *(43 * 2) < 43)
                    {
                        // The i < LineCount check leaves the rest of a partly filled page blank
                        // instead of indexing past the array.
                        if( i < LineCount )
                            g.DrawString(LineStr[i], new Font("ＭＳ　明朝", 11), Brushes.Black, 80, 90 + (i - (PrintPage - 1) * (43 * 2)) * 23);
                    }
                    else 
                    {
                        if( i < LineCount )
                            g.DrawString(LineStr[i], new Font("ＭＳ　明朝", 11), Brushes.Black, 450, 90 + (i - (PrintPage - 1) * (43 * 2) - 43) * 23);
                    }
                }
            }
            else
            {
                // On the final page, when chkBox[16] is set, the cutter trace, the figures on
                // layers 1 and 2 and the current selection are plotted with the shared offset
                // (-45, 540). The text is drawn afterwards on the same page.
                if (chkBox[16])
                {
                    float OffsetX = -45;
                    float OffsetY = 540;
                    PrintFigList(CutterTrace, colors[8], 0.1F, OffsetX, OffsetY, e);
                    // FigPreviewList is borrowed as a scratch list to collect the layer 1 and 2
                    // figures. It is cleared before and after, so any preview it held is gone once
                    // a page with the plot has been rendered.
                    FigPreviewList.Clear();
                    foreach (Figure f in FigureList)
                    {
                        if (f.Layer == 2 || f.Layer == 1)
                        {
                            FigPreviewList.Add(f);
                        }
                    }
                    PrintFigList(FigPreviewList, colors[1], 0.1F, OffsetX, OffsetY, e);
                    FigPreviewList.Clear();

                    PrintFigList(FigSelectList, colors[9], 1.5F, OffsetX, OffsetY, e);
                }
                // Same two-column layout as above, run after the figures so the text is painted
                // over them.
                for (int i = (PrintPage - 1) * (43 * 2); i < (PrintPage - 1) * (43 * 2) + (43 * 2); i++)
                {
                    if (i - (PrintPage - 1) * (43 * 2) < 43)
                    {
                        if (i < LineCount)
                            g.DrawString(LineStr[i], new Font("ＭＳ　明朝", 11), Brushes.Black, 80, 90 + (i - (PrintPage - 1) * (43 * 2)) * 23);
                    }
                    else
                    {
                        if (i < LineCount)
                            g.DrawString(LineStr[i], new Font("ＭＳ　明朝", 11), Brushes.Black, 450, 90 + (i - (PrintPage - 1) * (43 * 2) - 43) * 23);
                    }
                }
            }

            // On the last page PrintPage is set to 0 so that the increment below leaves it at 1.
            // This lets the same document render again from page 1, as happens when the preview
            // dialog's print button runs it a second time.
            if (PrintPage != TotalPage)
                e.HasMorePages = true;
            else if (PrintPage == TotalPage)
            {
                e.HasMorePages = false;
                PrintPage = 0;
            }
            PrintPage++;
        }

        /// <summary>
        /// Prints through a preview dialog at a fixed screen position and size. The preview itself
        /// calls pd_PrintPage for every page.
        /// </summary>
        private void buPrint_Click(object sender, EventArgs e)
        {
            // This must be reset before the document runs, because pd_PrintPage reads it as the
            // current page and only resets it on reaching the last page.
            PrintPage = 1;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

            PrintPreviewDialog ppd = new PrintPreviewDialog()
            {
                StartPosition = FormStartPosition.Manual,
                Left = 30,
                Top = 30,
                Width = 650,
                Height = 900,
                Document = pd


            };

            ppd.ShowDialog();

        }


        /// <summary>
        /// Writes NcText1 unchanged to a file the user picks. The first filter entry is built from
        /// NcProgramEXT: for a value "nc" it reads "nc files (*.nc)|*.nc", followed by an all-files
        /// entry.
        /// </summary>
        private void buNcSave_Click(object sender, EventArgs e)
        {
            string str = NcProgramEXT + " files (*." + NcProgramEXT + ")|*." + NcProgramEXT + "|All files (*.*)|*.*";
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "プログラム保存ファイルを設定してください";
            saveFileDialog1.Filter = str;
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
 
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    System.IO.File.WriteAllText( saveFileDialog1.FileName,NcText1);
                }
                catch{}
            }
        }

        private void timer4_Tick(object sender, EventArgs e)
        {
            SaveDataToFile(false);

        }


        private void buNcAuto_Click(object sender, EventArgs e)
        {
            cutOperation = 0;
        }


        private void buNcSingle_Click(object sender, EventArgs e)
        {
            cutOperation = 1;
        }


        /// <summary>
        /// Evaluates a flat expression with no parentheses. It returns the result as text, or ""
        /// with Errstr set when an operand fails to parse or a division by zero occurs. Operators
        /// are coded by their position in operators: + is 1, - is 2, * is 3 and / is 4; IndexOf
        /// &gt; 0 keeps the leading 'p' from counting. Example "2+3*4": the scan records f = {2, 3,
        /// 4} and c = {1, 3}, the * pass folds f to {2, 12}, and the +/- pass gives 14.
        /// </summary>
        private string Calc(string s, out string Errstr)
        {
            Errstr = "";
            bool err = false;
            string ret;
            // c holds the operator codes, e the character position of each operator, and f the
            // operands. f has one extra slot because n operators separate n + 1 operands.
            int[] c = new int[20];
            int[] e = new int[20];
            double[] f = new double[21];
            const string operators = "p+-*/";
            int p = 0;

            for (int r = 0; r < s.Length; r++)
            {
                // A '-' directly after another operator belongs to the following number, so "2*-3"
                // parses as 2 times -3. A '-' in first position is an operator with an empty left
                // side, which the p == 0 branch treats as 0, so "-5" evaluates as 0 - 5.
                if (operators.IndexOf(s[r]) > 0 && !(s[r] == '-' && r > 0 && operators.IndexOf(s[r - 1]) > 0))
                {
                    c[p] = operators.IndexOf(s[r]);
                    e[p] = r;
                    if (p == 0)
                    {
                        // The first operand is the text before the first operator. Each later
                        // operand is the text between the previous operator and this one.
                        if (s.Substring(0, e[0]).Length == 0)
                            f[0] = 0;
                        else if (!Double.TryParse(s.Substring(0, e[0]), out f[0]))
                        {
                            err = true;
                            Errstr = Errstr + "*not numeric expression ";
                        }
                    }
                    else if (!Double.TryParse(s.Substring(e[p - 1] + 1, r - e[p - 1] - 1), out f[p]))
                    {
                        err = true;
                        Errstr = Errstr + "*not numeric expression ";
                    }
                    p++;
                    if (p > 20)
                    {
                        err = true;
                        Errstr = Errstr + "*not numeric expression ";
                    }
                }
            }
            // The text after the last operator supplies the final operand, or the whole string
            // when there was no operator.
            if (p > 0)
            {
                if (!Double.TryParse(s.Substring(e[p - 1] + 1), out f[p]))
                {
                    err = true;
                    Errstr = Errstr + "*not numeric expression ";
                }
            }
            else if (!Double.TryParse(s, out f[0]))
            {
                err = true;
                Errstr = Errstr + "not numeric expression ";
            }

            // Multiplication and division come first. Each sweep folds the leftmost * or / into
            // f[m], shifts the remaining operators and operands one place left, lowers p and
            // starts again, until a sweep finds none.
            bool exed = true;
            while (exed)
            {
                exed = false;
                for (int m = 0; m < p; m++)
                {
                    if ((c[m] == 3) || (c[m] == 4))
                    {
                        exed = true;
                        if (c[m] == 3)
                            f[m] = f[m] * f[m + 1];
                        else if (f[m + 1] == 0)
                        {
                            err = true;
                            Errstr = Errstr + "devided by zero ";
                        }
                        else
                            f[m] = f[m] / f[m + 1];
                        for (int n = m; n < p + 1; n++)
                        {
                            c[n] = c[n + 1];
                            f[n + 1] = f[n + 2];
                        }
                        p--;
                        break;
                    }
                }
            }

            // The remaining + and - are applied strictly left to right by folding f[1] into f[0]
            // and shifting, so "8-3+1" gives 6.
            for (; p > 0; p--)
            {
                if (c[0] == 1) f[0] = f[0] + f[1];
                else f[0] = f[0] - f[1];
                for (int m = 0; m < p; m++)
                {
                    c[m] = c[m + 1];
                    f[m + 1] = f[m + 2];
                }
            }
            ret = f[0].ToString();
            // Any error discards the computed value, so callers see an empty string rather than a
            // partial result.
            if (err == true) ret = "";
            return ret;
        }


        /// <summary>
        /// Removes spaces and a trailing '=', resolves parentheses and hands the flat remainder to
        /// Calc. Example "2 * (3 + 4) =": the spaces and '=' are removed, the group "(3+4)" is
        /// evaluated recursively to "7" and spliced in, and Calc turns the resulting "2*7" into
        /// "14".
        /// </summary>
        private string CalcFormula(String f, out string Errstr)
        {
            Errstr = "";
            string[] strarr = f.Split(' ');
            string s = "";
            int strp, endp, bcn;
            foreach (string item in strarr)
            {
                s += item;
            }
            strp = 0; endp = 0; bcn = 0;
            if (s.Length > 0)
                if ((s[s.Length - 1]) == '=')
                    s = s.Substring(0, s.Length - 1);

            // Syntax check before evaluation: a ')' must be followed by an operator or ')', and a
            // '(' must be preceded by an operator or '('. Either message stops the evaluation
            // below.
            for (int k = 0; k < s.Length; k++)
            {
                if (k < s.Length - 1)
                    if (s[k] == ')')
                        if ("+-*/)".IndexOf(s[k + 1]) < 0)
                            Errstr = Errstr + "*operator or ) must forrow ) ";
                if (k > 0)
                    if (s[k] == '(')
                        if ("+-*/(".IndexOf(s[k - 1]) < 0)
                            Errstr = Errstr + "*operator or ( must before ) ";
            }
            // Each pass finds the first outermost group by counting depth in bcn. It evaluates the
            // inside recursively and replaces the whole group, brackets included, with the result.
            // Unbalanced counts stop the loop with a message.
            while (s.IndexOf('(') >= 0 && Errstr == "")
            {
                for (int j = 0; j < s.Length; j++)
                {
                    if (s[j] == '(')
                    {
                        if (bcn == 0) strp = j;
                        bcn++;
                    }
                    else if (s[j] == ')')
                    {
                        bcn--;
                        if (bcn == 0)
                        {
                            endp = j; break;
                        }
                    }
                }
                if (bcn > 0)
                {
                    Errstr = Errstr + "*'(' too much";
                    break;
                }
                else if (bcn < 0)
                {
                    Errstr = Errstr + "*')' too much";
                    break;
                }
                else
                    s = s.Substring(0, strp) + CalcFormula(s.Substring(strp + 1, endp - strp - 1), out Errstr) + s.Substring(endp + 1);
            }
            // Errstr here also carries any message from the last recursive call, since that call
            // writes to the same out variable.
            if (Errstr == "")
                s = Calc(s, out Errstr);
            else s = "";

            return s;
        }


        /// <summary>
        /// Evaluates a comma-separated list of formulas and joins the results with ", ", so "1+1,
        /// 2*3" gives "2, 6". The error text is dropped, so a part that fails appears as an empty
        /// entry.
        /// </summary>
        private string pStr(string str)
        {
            StringBuilder strBuilder = new StringBuilder();
            string Errstr;
            string[] strArray = str.Split(',');
            if (strArray.Length == 1)
                strBuilder.Append(CalcFormula(strArray[0], out Errstr));
            else
            {
                foreach (string pstr in strArray)
                {
                    strBuilder.Append(CalcFormula(pstr, out Errstr) + ", ");
                }
                // Removes the separator added after the last item.
                strBuilder.Remove(strBuilder.Length - 2, 2);
            }

            return strBuilder.ToString();
        }


        /// <summary>
        /// Copies the layer flags into the pens: layers 1–4 set active and layers 5–8 set draw. The
        /// pairs are layer 1/5 for pen 1, 2/6 for pen 3, 3/7 for pen 4 and 4/8 for pen 2.
        /// ActivePenNum becomes the first active pen in the order 1, 3, 4, 2, and it keeps its old
        /// value when no pen is active.
        /// </summary>
        public void setAPenLayer()
        {
            APen[1].draw = layer[5];
            APen[1].active = layer[1];
            APen[3].draw = layer[6];
            APen[3].active = layer[2];
            APen[4].draw = layer[7];
            APen[4].active = layer[3];
            APen[2].draw = layer[8];
            APen[2].active = layer[4];
            if (APen[1].active) ActivePenNum = 1;
            else if (APen[3].active) ActivePenNum = 3;
            else if (APen[4].active) ActivePenNum = 4;
            else if (APen[2].active) ActivePenNum = 2;
        }

        /// <summary>
        /// Makes layer 1 the only active layer and turns on its display layer 5, then resyncs the
        /// pens, the boxes and the drawing.
        /// </summary>
        private void p1_MouseClick(object sender, MouseEventArgs e)
        {
            layer[1] = true;
            layer[2] = false;
            layer[3] = false;
            layer[4] = false;
            layer[5] = true;
            setAPenLayer();
            showLayerBoxAll() ;
            Invalidate();
        }

        /// <summary>
        /// Makes layer 2 the only active layer and turns on its display layer 6 before the resync.
        /// </summary>
        private void p2_MouseClick(object sender, MouseEventArgs e)
        {
            layer[1] = false;
            layer[2] = true;
            layer[3] = false;
            layer[4] = false;
            layer[6] = true;
            APen[1].draw = true;
            APen[1].active = true;
            setAPenLayer();
            showLayerBoxAll();
            Invalidate();

        }

        private void p3_MouseClick(object sender, MouseEventArgs e)
        {
            layer[1] = false;
            layer[2] = false;
            layer[3] = true;
            layer[4] = false;
            layer[7] = true;
            setAPenLayer();
            showLayerBoxAll();
            Invalidate();
        }

        private void p4_MouseClick(object sender, MouseEventArgs e)
        {
            layer[1] = false;
            layer[2] = false;
            layer[3] = false;
            layer[4] = true;
            layer[8] = true;
            setAPenLayer();
            showLayerBoxAll();
            Invalidate();
        }

        /// <summary>
        /// Toggles only the display of layer 5; the active layer stays as it is.
        /// </summary>
        private void p11_MouseClick(object sender, MouseEventArgs e)
        {
            layer[5] = !layer[5];
            setAPenLayer();
            showLayerBox(5);
            Invalidate();
        }


        private void p12_MouseClick(object sender, MouseEventArgs e)
        {
            layer[6] = !layer[6];
            setAPenLayer();
            showLayerBox(6);
            Invalidate();
        }

        private void p13_MouseClick(object sender, MouseEventArgs e)
        {
            layer[7] = !layer[7];
            showLayerBox(7);
            setAPenLayer();
            Invalidate();
        }

        private void p14_MouseClick(object sender, MouseEventArgs e)
        {
            layer[8] = !layer[8];
            setAPenLayer();
            showLayerBox(8);
            Invalidate();
        }



        /// <summary>
        /// Repaints all eight layer boxes from the layer flags and gives boxes p21–p24 the colours
        /// that go with pens 1, 3, 4 and 2.
        /// </summary>
        public void showLayerBoxAll()
        {
            for (int i = 1; i < 9; i++)
                showLayerBox(i );

            p21.BackColor = colors[1];
            p22.BackColor = colors[3];
            p23.BackColor = colors[4];
            p24.BackColor = colors[2];
        }


        /// <summary>
        /// Colours one layer box by its flag. Each box pair (p1/p11, p2/p12, p3/p13, p4/p14) uses
        /// the same on colour and the same off colour. Numbers outside 1–8 change nothing.
        /// </summary>
        private void showLayerBox(int LayNum)
        {
            switch (LayNum)
            {
                case 1:
                    if (layer[LayNum] == true) p1.BackColor = colors[1]; else p1.BackColor = colors[5];
                    break;
                case 2:
                    if (layer[LayNum] == true) p2.BackColor = colors[3]; else p2.BackColor = colors[7];
                    break;
                case 3:
                    if (layer[LayNum] == true) p3.BackColor = colors[4]; else p3.BackColor = colors[16];
                    break;
                case 4:
                    if (layer[LayNum] == true) p4.BackColor = colors[2]; else p4.BackColor = colors[6];
                    break;
                case 5:
                    if (layer[LayNum] == true) p11.BackColor = colors[1]; else p11.BackColor = colors[5];
                    break;
                case 6:
                    if (layer[LayNum] == true) p12.BackColor = colors[3]; else p12.BackColor = colors[7];
                    break;
                case 7:
                    if (layer[LayNum] == true) p13.BackColor = colors[4]; else p13.BackColor = colors[16];
                    break;
                case 8:
                    if (layer[LayNum] == true) p14.BackColor = colors[2]; else p14.BackColor = colors[6];
                    break;
            }
        }


        #region WinFormDesign

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
