/*
 * Implements a settings dialog over the shared state held by Form1.Form1Instance: on load,
 * refrectDataChange copies the colors, PenSize, numSet, NcProgramEXT and chkBox values into
 * panels, text boxes and check boxes. Edits go back by different routes. A color is written as
 * soon as cd.ShowDialog returns OK in setColorPalet. A pen width, number or extension is written
 * when Enter is pressed in its box, and Esc restores the stored value. The check boxes are copied
 * back by updateChkBox, which button1_Click calls before closing. Closing the form after check13
 * was switched on during the session rewrites layer flags 1 to 8.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form3 : Form
    {
        public Form3()
        {
            InitializeComponent();
        }

        //色選択
        private const int cFormBack = 0;
        private const int cFigure = 1;
        private const int cMaterial = 2;
        private const int cFigure2 = 3;
        private const int cFigure3 = 4;

        private const int cFigure11 = 5;
        private const int cMaterial21 = 6;
        private const int cFigure21 = 7;
        private const int cCutterPath = 8;
        private const int cSelect = 9;
        private const int cCandCol = 10;
        private const int cCrossL = 11;
        private const int cPreview = 12;
        private const int cMenuSel = 13;
        private const int cMenuCand = 14;
        private const int cMenuFloor = 15;

        private const int cFigure31 = 16;

        /// <summary>
        /// Set in Form3_Load to (DpiX / 96) / 1.75, e.g. 96 DPI gives 1 / 1.75 ≈ 0.571 and 144 DPI
        /// gives 1.5 / 1.75 ≈ 0.857.
        /// </summary>
        private float dScale;

        /// <summary>
        /// Index of the color entry being edited; each panel click handler sets it and passes it
        /// straight to setColorPalet.
        /// </summary>
        private int ColorNum = 0;

        private const int bMouseBand = 1;       //マウスによる　|　カーソルの帯を描いている最中の時はｔｒｕｅ、最終確定したらフォルス。あるいは最初からフォルス
        private const int bAngleClick = 2;      //マウスが角度のあるカーソルの内側にある時はｔｒｕｅ、外ならフォルス
        private const int bAngBand = 3;         //マウスにより、角度受け入れの帯を表示している時 真偽
        private const int bXYClick = 4;         //マウスがＸ軸あるいはＹ軸のカーソルの内側にある時 真偽
        private const int bXYBand = 5;          //マウスによりＸ軸あるいはＹ軸の受け入れ帯を表示している時 真偽
        private const int bPeriodicBackup = 6;  //定期的にデータの保管を行う真偽
        private const int bX2 = 7;               //予備
        private const int bX3 = 8;               //予備

        /// <summary>
        /// Indices into Form1.Form1Instance.chkBox, numbered so that checkN always maps to index N
        /// (check1 ↔ 1 through check21 ↔ 21); index 0 is not mapped to any check box.
        /// </summary>
        private const int cLineConOpe = 1;
        private const int cCopyConOpe = 2;
        private const int cShowMenu = 3;
        private const int cShowDiInfo = 4;
        private const int cConectLine = 5;
        private const int cAutoConect = 6;
        private const int cAllowDupFigure = 7;
        private const int cShowFigureInfo = 8;
        private const int cShowMousePos = 9;
        private const int cShowMousePixel = 10;
        private const int cNcPGM = 11;
        private const int cScaleDisp = 12;
        private const int cUseMaterial = 13;
        private const int cMouseWheelReverse = 14;
        private const int cNcDataAllClear = 15;
        private const int cNoFigureonPrint = 16;
        private const int cX8 = 17;
        private const int cX9 = 18;
        private const int cX10 = 19;
        private const int cX11 = 20;
        private const int cX12 = 21;




        /// <summary>
        /// Value of check13 just after load, i.e. the stored chkBox[cUseMaterial] setting, kept so
        /// Form3_FormClosing can tell whether the box went from off to on during this session.
        /// </summary>
        private bool usemateMem;


        private void button1_Click(object sender, EventArgs e)   //全レイヤ表示
        {
            // Layer display is changed first, then the check box states are committed, then Close
            // raises Form3_FormClosing, which may still overwrite layer flags 1 to 8 if check13
            // was switched on.
            Form1.Form1Instance.showLayerBoxAll();
            updateChkBox();

            this.Close();
        }

        private void Form3_Load(object sender, EventArgs e)
        {
            // Horizontal DPI of the form's display surface; 96 is the baseline where the ratio is
            // 1.
            float t1 = this.CreateGraphics().DpiX;
            dScale = (t1 /96) / 1.75f;

            // Controls must be filled before usemateMem is captured, otherwise it would record
            // check13's initial state instead of the stored chkBox[cUseMaterial] value.
            refrectDataChange();

            usemateMem = check13.Checked;
        }

        /// <summary>
        /// One-way refresh from Form1's arrays into this form's controls; it is run on load and
        /// again after button2 resets the parameters, and it writes nothing back.
        /// </summary>
        private void refrectDataChange()
        {


            // Each panel's background is its color swatch, and setColorPalet and the click
            // handlers rely on it holding the current color.
            panelBCol.BackColor = Form1.Form1Instance.colors[cFormBack];
            panelFigCol.BackColor = Form1.Form1Instance.colors[cFigure];
            panelFigCol2.BackColor = Form1.Form1Instance.colors[cFigure2];
            panelFigCor3.BackColor = Form1.Form1Instance.colors[cFigure3];
            panelMaterial.BackColor = Form1.Form1Instance.colors[cMaterial];

            

            panelSeleCol.BackColor = Form1.Form1Instance.colors[cSelect];
            panelCCand.BackColor = Form1.Form1Instance.colors[cCandCol];
            panelCrossCol.BackColor = Form1.Form1Instance.colors[cCrossL];
            panelPreviewCol.BackColor = Form1.Form1Instance.colors[cPreview];
            panelCMenuSel.BackColor = Form1.Form1Instance.colors[cMenuSel];
            panelCMenuCand.BackColor = Form1.Form1Instance.colors[cMenuCand];
            panelCMenuFloor.BackColor = Form1.Form1Instance.colors[cMenuFloor];

            // Pen widths are shown with default float formatting under the current culture, which
            // matches the float.TryParse calls that read them back, so a value shown here parses
            // again on Enter.
            tFigure.Text = Form1.Form1Instance.PenSize[cFigure].ToString();
            tFigure2.Text = Form1.Form1Instance.PenSize[cFigure2].ToString();
            tFigure3.Text = Form1.Form1Instance.PenSize[cFigure3].ToString();
            tMaterial.Text = Form1.Form1Instance.PenSize[cMaterial].ToString();
            tSelect.Text = Form1.Form1Instance.PenSize[cSelect].ToString();
            tCand.Text = Form1.Form1Instance.PenSize[cCandCol].ToString();
            tCross.Text = Form1.Form1Instance.PenSize[cCrossL].ToString();
            tPreview.Text = Form1.Form1Instance.PenSize[cPreview].ToString();

            // numSet slots 1 to 7 are shown in text1 to text7; slot 0 is not shown.
            text1.Text = Form1.Form1Instance.numSet[1].ToString();
            text2.Text = Form1.Form1Instance.numSet[2].ToString();
            text3.Text = Form1.Form1Instance.numSet[3].ToString();
            text4.Text = Form1.Form1Instance.numSet[4].ToString();
            text5.Text = Form1.Form1Instance.numSet[5].ToString();
            text6.Text = Form1.Form1Instance.numSet[6].ToString();
            text7.Text = Form1.Form1Instance.numSet[7].ToString();

            textEXT.Text = Form1.Form1Instance.NcProgramEXT;


            // Setting Checked here only changes the controls; chkBox keeps its values until
            // updateChkBox copies the controls back.
            check1.Checked = Form1.Form1Instance.chkBox[cLineConOpe];
            check2.Checked = Form1.Form1Instance.chkBox[cCopyConOpe];
            check3.Checked = Form1.Form1Instance.chkBox[cShowMenu];
            check4.Checked = Form1.Form1Instance.chkBox[cShowDiInfo];
            check5.Checked = Form1.Form1Instance.chkBox[cConectLine];
            check6.Checked = Form1.Form1Instance.chkBox[cAutoConect];
            check7.Checked = Form1.Form1Instance.chkBox[cAllowDupFigure];
            check8.Checked = Form1.Form1Instance.chkBox[cShowFigureInfo];
            check9.Checked = Form1.Form1Instance.chkBox[cShowMousePos];
            check10.Checked = Form1.Form1Instance.chkBox[cShowMousePixel];
            check11.Checked = Form1.Form1Instance.chkBox[cNcPGM];
            check12.Checked = Form1.Form1Instance.chkBox[cScaleDisp];
            check13.Checked = Form1.Form1Instance.chkBox[cUseMaterial];
            check14.Checked = Form1.Form1Instance.chkBox[cMouseWheelReverse];
            check15.Checked = Form1.Form1Instance.chkBox[cNcDataAllClear];
            check16.Checked = Form1.Form1Instance.chkBox[cNoFigureonPrint];
            check17.Checked = Form1.Form1Instance.chkBox[cX8];
            check18.Checked = Form1.Form1Instance.chkBox[cX9];
            check19.Checked = Form1.Form1Instance.chkBox[cX10];
            check20.Checked = Form1.Form1Instance.chkBox[cX11];
            check21.Checked = Form1.Form1Instance.chkBox[cX12];



        }

        /// <summary>
        /// Reverse of the chkBox part of refrectDataChange: every check1 to check21 state is
        /// written to the chkBox index of the same number, overwriting whatever Form1 held.
        /// </summary>
        private void updateChkBox()
        {
            Form1.Form1Instance.chkBox[cLineConOpe] = check1.Checked;
            Form1.Form1Instance.chkBox[cCopyConOpe] = check2.Checked;
            Form1.Form1Instance.chkBox[cShowMenu] = check3.Checked;
            Form1.Form1Instance.chkBox[cShowDiInfo] = check4.Checked;
            Form1.Form1Instance.chkBox[cConectLine] = check5.Checked;
            Form1.Form1Instance.chkBox[cAutoConect] = check6.Checked;
            Form1.Form1Instance.chkBox[cAllowDupFigure] = check7.Checked;
            Form1.Form1Instance.chkBox[cShowFigureInfo] = check8.Checked;
            Form1.Form1Instance.chkBox[cShowMousePos] = check9.Checked;
            Form1.Form1Instance.chkBox[cShowMousePixel] = check10.Checked;
            Form1.Form1Instance.chkBox[cNcPGM] = check11.Checked;
            Form1.Form1Instance.chkBox[cScaleDisp] = check12.Checked;
            Form1.Form1Instance.chkBox[cUseMaterial] = check13.Checked;
            Form1.Form1Instance.chkBox[cMouseWheelReverse] = check14.Checked;
            Form1.Form1Instance.chkBox[cNcDataAllClear] = check15.Checked;
            Form1.Form1Instance.chkBox[cNoFigureonPrint] = check16.Checked;
            Form1.Form1Instance.chkBox[cX8] = check17.Checked;
            Form1.Form1Instance.chkBox[cX9] = check18.Checked;
            Form1.Form1Instance.chkBox[cX10] = check19.Checked;
            Form1.Form1Instance.chkBox[cX11] = check20.Checked;
            Form1.Form1Instance.chkBox[cX12] = check21.Checked;
        }

        //色選択
        private void panelBCol_MouseClick(object sender, MouseEventArgs e)
        {
            // Seeding cd.Color with the panel's current swatch makes the dialog open on the color
            // in use, so cancelling or accepting without change keeps it.
            cd.Color = panelBCol.BackColor;
            ColorNum = cFormBack;
            setColorPalet(ColorNum);
        }

        private void panelFigCol_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cFigure entry.
            cd.Color = panelFigCol.BackColor;
            ColorNum = cFigure;
            setColorPalet(ColorNum);
        }

        private void panelFigCol2_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cFigure2 entry.
            cd.Color = panelFigCol2.BackColor;
            ColorNum = cFigure2;
            setColorPalet(ColorNum);
        }

        private void panelFigCor3_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cFigure3 entry.
            cd.Color = panelFigCor3.BackColor;
            ColorNum = cFigure3;
            setColorPalet(ColorNum);
        }

        private void panelMaterial_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cMaterial entry.
            cd.Color = panelMaterial.BackColor;
            ColorNum = cMaterial;
            setColorPalet(ColorNum);
        }


        private void panelSeleCol_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cSelect entry.
            cd.Color = panelSeleCol.BackColor;
            ColorNum = cSelect;
            setColorPalet(ColorNum);
        }

        private void panelCCand_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cCandCol entry.
            cd.Color = panelCCand.BackColor;
            ColorNum = cCandCol;
            setColorPalet(ColorNum);
        }

        private void panelCrossCol_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cCrossL entry.
            cd.Color = panelCrossCol.BackColor;
            ColorNum = cCrossL;
            setColorPalet(ColorNum);
        }

        private void panelPreviewCol_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cPreview entry.
            cd.Color = panelPreviewCol.BackColor;
            ColorNum = cPreview;
            setColorPalet(ColorNum);
        }

        private void panelCMenuSel_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cMenuSel entry.
            cd.Color = panelCMenuSel.BackColor;
            ColorNum = cMenuSel;
            setColorPalet(ColorNum);
        }

        private void panelCMenuCand_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cMenuCand entry.
            cd.Color = panelCMenuCand.BackColor;
            ColorNum = cMenuCand;
            setColorPalet(ColorNum);
        }

        private void panelCMenuFloor_MouseClick(object sender, MouseEventArgs e)
        {
            // Same steps as panelBCol_MouseClick, for the cMenuFloor entry.
            cd.Color = panelCMenuFloor.BackColor;
            ColorNum = cMenuFloor;
            setColorPalet(ColorNum);
        }

        private void GetColor(int co)
        {
            // Only an OK result stores anything. The chosen color goes to colors[co] and
            // cd.CustomColors is kept in excolors, but no panel swatch is updated here.
            if (cd.ShowDialog() == DialogResult.OK)
            {
                Form1.Form1Instance.colors[co] = cd.Color;

                excolors = cd.CustomColors;
            }
        }

        private void setColorPalet(int pal)
        {
            // Restoring excolors before showing carries custom colors over from one opening of cd
            // to the next.
            cd.CustomColors = excolors;

            // On cancel nothing changes: neither the swatch nor Form1's color array is touched.
            if (cd.ShowDialog() == DialogResult.OK)
            {
                // Picks the swatch matching pal, e.g. pal = 10 (cCandCol) updates panelCCand; the
                // chain covers every index that has a click handler in this form.
                if (pal == cFormBack)
                {
                    panelBCol.BackColor = cd.Color;
                } else if (pal == cFigure)
                {
                    panelFigCol.BackColor = cd.Color;
                    
                } else if (pal == cFigure2)
                {
                    panelFigCol2.BackColor = cd.Color;
                } else if (pal == cFigure3)
                {
                    panelFigCor3.BackColor = cd.Color;
                }
                else if (pal == cSelect)
                {
                    panelSeleCol.BackColor = cd.Color;
                } else if (pal == cCandCol)
                {
                    panelCCand.BackColor = cd.Color;
                } else if (pal == cCrossL)
                {
                    panelCrossCol.BackColor = cd.Color;
                } else if (pal == cPreview)
                {
                    panelPreviewCol.BackColor = cd.Color;
                } else if (pal == cMenuSel)
                {
                    panelCMenuSel.BackColor = cd.Color;
                } else if (pal == cMenuCand)
                {
                    panelCMenuCand.BackColor = cd.Color;
                } else if (pal == cMenuFloor)
                {
                    panelCMenuFloor.BackColor = cd.Color;
                } else if (pal == cMaterial)
                {
                    panelMaterial.BackColor = cd.Color;
                }

                // Written to Form1 at once, outside the if chain, so the color is stored even when
                // pal matches no panel; closing the form later does not undo it.
                Form1.Form1Instance.colors[pal] = cd.Color;
            }
        }



        private void tFigure_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter commits. A text such as "2.5" parses and stores 2.5, while "abc" fails to
            // parse, stores nothing and puts the current stored width back in the box.
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tFigure.Text, out n))
                {
                    // Stored exactly as parsed; nothing here limits the range, so "0" or "-1" is
                    // kept as given.
                    Form1.Form1Instance.PenSize[cFigure]= n;
                }
                else
                {
                    tFigure.Text = Form1.Form1Instance.PenSize[cFigure].ToString();
                }
                
                // Selecting all text after Enter lets the next keystrokes replace the value
                // instead of appending to it.
                tFigure.SelectAll();
                // Marking Enter as handled stops the control from processing the key further.
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tFigure.Text = Form1.Form1Instance.PenSize[cFigure].ToString();
                e.Handled = true;
            }
        }


        private void tFigure2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cFigure2].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tFigure2.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cFigure2] = n;
                }
                else
                {
                    tFigure2.Text = Form1.Form1Instance.PenSize[cFigure2].ToString();
                }

                tFigure2.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tFigure2.Text = Form1.Form1Instance.PenSize[cFigure2].ToString();
                e.Handled = true;
            }
        }

        private void tFigure3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cFigure3].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tFigure3.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cFigure3] = n;
                }
                else
                {
                    tFigure3.Text = Form1.Form1Instance.PenSize[cFigure3].ToString();
                }

                tFigure3.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tFigure3.Text = Form1.Form1Instance.PenSize[cFigure3].ToString();
                e.Handled = true;
            }
        }


        private void tMaterial_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cMaterial].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tMaterial.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cMaterial] = n;
                }
                else
                {
                    tMaterial.Text = Form1.Form1Instance.PenSize[cMaterial].ToString();
                }

                tMaterial.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tMaterial.Text = Form1.Form1Instance.PenSize[cMaterial].ToString();
                e.Handled = true;
            }
        }


        private void tSelect_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cSelect].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tSelect.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cSelect] = n;
                }
                else
                {
                    tSelect.Text = Form1.Form1Instance.PenSize[cSelect].ToString();
                }

                tSelect.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tSelect.Text = Form1.Form1Instance.PenSize[cSelect].ToString();
                e.Handled = true;
            }
        }


        private void tCand_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cCandCol].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tCand.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cCandCol] = n;
                }
                else
                {
                    tCand.Text = Form1.Form1Instance.PenSize[cCandCol].ToString();
                }

                tCand.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tCand.Text = Form1.Form1Instance.PenSize[cCandCol].ToString();
                e.Handled = true;
            }
        }

        private void tCross_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cCrossL].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tCross.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cCrossL] = n;
                }
                else
                {
                    tCross.Text = Form1.Form1Instance.PenSize[cCrossL].ToString();
                }

                tCross.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tCross.Text = Form1.Form1Instance.PenSize[cCrossL].ToString();
                e.Handled = true;
            }
        }

        private void tPreview_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as tFigure_KeyPress, bound to PenSize[cPreview].
            if (e.KeyChar == '\r')
            {
                float n = 0;
                if (float.TryParse(tPreview.Text, out n))
                {
                    Form1.Form1Instance.PenSize[cPreview] = n;
                }
                else
                {
                    tPreview.Text = Form1.Form1Instance.PenSize[cPreview].ToString();
                }

                tPreview.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                tPreview.Text = Form1.Form1Instance.PenSize[cPreview].ToString();
                e.Handled = true;
            }
        }


        private void tFigure_MouseDown(object sender, MouseEventArgs e)
        {
            // Selecting the whole value on mouse down means a fresh entry replaces the old width
            // rather than being inserted into it.
            tFigure.SelectAll();
        }

        private void tMaterial_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown.
            tMaterial.SelectAll();
        }

        private void tSelect_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown.
            tSelect.SelectAll();
        }

        private void tCand_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown.
            tCand.SelectAll();
        }

        private void tCross_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown.
            tCross.SelectAll();
        }

        private void tPreview_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown.
            tPreview.SelectAll();
        }

        private void text1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc pattern as the pen width boxes, but parsed as double into numSet[1].
            // For example, "12.75" stores 12.75, and an empty or non-numeric text reloads the
            // stored value.
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text1.Text, out n))
                {
                    Form1.Form1Instance.numSet[1] = n;
                }
                else
                {
                    text1.Text = Form1.Form1Instance.numSet[1].ToString();
                }

                text1.SelectAll();
                e.Handled = true;

            }
            else if (e.KeyChar == 27)
            {
                text1.Text = Form1.Form1Instance.numSet[1].ToString();
                e.Handled = true;
            }



 
        }

        private void text2_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as text1_KeyPress, bound to numSet[2].
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text2.Text, out n))
                {
                    Form1.Form1Instance.numSet[2] = n;
                }
                else
                {
                    text2.Text = Form1.Form1Instance.numSet[2].ToString();
                }

                text2.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                text2.Text = Form1.Form1Instance.numSet[2].ToString();
                e.Handled = true;
            }
        }

        private void text3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as text1_KeyPress, bound to numSet[3].
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text3.Text, out n))
                {
                    Form1.Form1Instance.numSet[3] = n;
                }
                else
                {
                    text3.Text = Form1.Form1Instance.numSet[3].ToString();
                }

                text3.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                text3.Text = Form1.Form1Instance.numSet[3].ToString();
                e.Handled = true;
            }
        }

        private void text4_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as text1_KeyPress, bound to numSet[4].
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text4.Text, out n))
                {
                    Form1.Form1Instance.numSet[4] = n;
                }
                else
                {
                    text4.Text = Form1.Form1Instance.numSet[4].ToString();
                }

                text4.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                text4.Text = Form1.Form1Instance.numSet[4].ToString();
                e.Handled = true;
            }
        }

        private void text5_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as text1_KeyPress, bound to numSet[5].
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text5.Text, out n))
                {
                    Form1.Form1Instance.numSet[5] = n;
                }
                else
                {
                    text5.Text = Form1.Form1Instance.numSet[5].ToString();
                }

                text5.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                text5.Text = Form1.Form1Instance.numSet[5].ToString();
                e.Handled = true;
            }
        }

        private void text6_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same Enter/Esc handling as text1_KeyPress, bound to numSet[6].
            if (e.KeyChar == '\r')
            {
                double n = 0;
                if (double.TryParse(text6.Text, out n))
                {
                    Form1.Form1Instance.numSet[6] = n;
                }
                else
                {
                    text6.Text = Form1.Form1Instance.numSet[6].ToString();
                }

                text6.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                text6.Text = Form1.Form1Instance.numSet[6].ToString();
                e.Handled = true;
            }
        }

        private void textEXT_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Unlike the numeric boxes, there is no parse step, so Enter always stores something.
            if (e.KeyChar == '\r')
            {
                // Surrounding spaces are removed before storing, so " nc " becomes "nc" and a box
                // holding only spaces stores an empty string; the box itself keeps the untrimmed
                // text.
                Form1.Form1Instance.NcProgramEXT =  textEXT.Text.Trim();

                textEXT.SelectAll();
                e.Handled = true;
            }
            else if (e.KeyChar == 27)
            {
                // Esc reloads the stored extension and drops the typed text.
                textEXT.Text = Form1.Form1Instance.NcProgramEXT;
                e.Handled = true;
            }
        }


        private void text1_MouseDown(object sender, MouseEventArgs e)
        {
            // Same select-on-click behaviour as tFigure_MouseDown, for the numeric boxes and
            // textEXT below.
            text1.SelectAll();
        }

        private void text2_MouseDown(object sender, MouseEventArgs e)
        {
            text2.SelectAll();
        }

        private void text3_MouseDown(object sender, MouseEventArgs e)
        {
            text3.SelectAll();
        }

        private void text4_MouseDown(object sender, MouseEventArgs e)
        {
            text4.SelectAll();
        }

        private void text5_MouseDown(object sender, MouseEventArgs e)
        {
            text5.SelectAll();
        }

        private void text6_MouseDown(object sender, MouseEventArgs e)
        {
            text6.SelectAll();
        }

        private void textEXT_MouseDown(object sender, MouseEventArgs e)
        {
            textEXT.SelectAll();
        }




        private void button2_Click(object sender, EventArgs e)
        {
            // The order matters. Form1 first resets its parameters, then setAPenLayer runs on the
            // reset values, then refrectDataChange shows them here, replacing anything typed but
            // not committed.
            Form1.Form1Instance.initialSetPRM();
            Form1.Form1Instance.setAPenLayer();
            // usemateMem is not re-captured. If the reset leaves chkBox[cUseMaterial] true where
            // it was false at load, check13 turns on and closing will rewrite the layer flags even
            // though the user never clicked it.
            refrectDataChange();
        }


        private void Form3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fires only on an off-to-on change of check13 since load. Staying on, staying off or
            // being switched off leaves the layers alone. It reads the control, not chkBox, so it
            // applies even when the form is closed without button1 and updateChkBox never ran.
            if (check13.Checked && !usemateMem)
            {
                // Fixed layer pattern: flags 1 and 5 on, flags 2 to 4 and 6 to 8 off; index 0 and
                // any index above 8 keep their values.
                Form1.Form1Instance.layer[1] = true;
                Form1.Form1Instance.layer[2] = false;
                Form1.Form1Instance.layer[3] = false;
                Form1.Form1Instance.layer[4] = false;
                Form1.Form1Instance.layer[5] = true;
                Form1.Form1Instance.layer[6] = false;
                Form1.Form1Instance.layer[7] = false;
                Form1.Form1Instance.layer[8] = false;
            }

        }
    }
}
