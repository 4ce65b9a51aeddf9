/*
 * Sets up the main drawing form and repaints it. The load handler resets parameters and, when a
 * saved .dat file exists, replaces them with the saved ones. It then builds 17 layer pens, derives
 * the DPI scale and zoom, builds the origin cross lines, loads data and may start timer4. The
 * paint handler reads the state that load and other handlers fill (chkBox, numSet, DrawPara, APen
 * and the figure lists) and draws the layers, overlays and status text. It therefore needs the
 * load handler to have run first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        private void Form1_Load(object sender, EventArgs e)
        {
            // initialSetPRM must run before LoadPRM so that defaults exist and saved values
            // overwrite them; every chkBox and numSet read below depends on this order.
            Form1Instance = this;
            initialSetPRM();
            if (File.Exists(PRMSaveFilePath + ".dat"))
            {
                LoadPRM();
            }
            // groupMem records the state applied here, so Form1_Paint toggles groupBox1 only when
            // chkBox[13] later differs from it.
            groupMem = chkBox[13]; //groupbox表示/非表示
            if (chkBox[13])
            {
                groupBox1.Visible = true; showLayerBoxAll();
            }
            else
            {
                // With the group box hidden the layer flags are forced: layers 1 and 5 on, layers
                // 2–4 and 6–8 off, before showLayerBoxAll reflects them.
                groupBox1.Visible = false;
                layer[1] = true;
                layer[2] = false;
                layer[3] = false;
                layer[4] = false;
                layer[5] = true;
                layer[6] = false;
                layer[7] = false;
                layer[8] = false;
            }
            showLayerBoxAll();

            // Pen作成  レイヤペンを作成  色 線幅
            for (var n = 0; n < 17; n++)
            {
                // Entry n pairs colors[n] with PenSize[n], so both arrays need at least 17
                // elements; every pen starts inactive and not drawn, and PenSet and setAPenLayer
                // below need APen already filled.
                var pen = new Pen(this.colors[n], this.PenSize[n]);
                var layerpen = new LayerPen
                {
                    LPen = pen,
                    active = false,
                    draw = false
                };
                APen[n] = layerpen;
            }
            PenSet();
            setAPenLayer();

            // colors[0] serves as the background colour; colors[13] is passed to PaintMenu below.
            this.BackColor = this.colors[0];
            fFigCreate = true;

            fMaterialDisp = true;
            fMaterialDesignDisp = false;

            SetUpPointShow();
            // Starts in select mode, with DrawmodeMem holding the same mode.
            this.Drawmode = dSelect;
            this.DrawmodeMem = Drawmode;
            setMenuColor();
            PaintMenu(this.Drawmode, colors[13]);

            // 点線指定
            this.PenBlackDot.DashPattern = new float[] { 4, 16, 4, 16 };

            // ちらつき防止
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // 表示比のセット
            dScale = (float)CreateGraphics().DpiX / 96.0f;
            // dScale is DpiX over 96, so these 96-dpi pixel sizes grow with the display; at 144
            // dpi dScale is 1.5, giving 2.857×1.5 → 4 and 31.43×1.5 → 47 after truncation.
            destPara1[0] = new Point((int)(2.857142857142857 * dScale), (int)(2.857142857142857 * dScale));
            destPara1[1] = new Point((int)(31.428571428571427 * dScale), (int)(2.857142857142857 * dScale));
            destPara1[2] = new Point((int)(2.857142857142857 * dScale), (int)(31.428571428571427 * dScale));

            // コンテキストメニューの画像サイズ
            contextMenuStrip1.ImageScalingSize = new Size((int)(16.0 * dScale), (int)(16.0 * dScale));

            // パラメータの初期化
            DrawPara.CenterX = 0;
            DrawPara.CenterY = 0;
            // The horizontal centre is taken on the width minus a 91.43×dScale pixel strip, while
            // the vertical centre below is simply half the height.
            DrawPara.FormCenterX = (this.Width - (int)(91.42857142857143 * dScale)) / 2;

            // 画面中央
            DrawPara.FormCenterY = this.Height / 2;
            // DpiX/25.4 is pixels per millimetre, about 3.78 at 96 dpi; Magnitude is
            // MagBase×1.2^MagIndex, so index 0 gives factor 1 and each index step multiplies by
            // 1.2.
            DrawPara.MagBase = (float)CreateGraphics().DpiX / 25.4;
            DrawPara.MagIndex = 0;
            DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);

            // minD turns numSet[1] into drawing units by dividing by Magnitude; numSet[1]=7,
            // dScale=1 and Magnitude 3.78 give 7/1.75=4, then 4/3.78 ≈ 1.06.
            minD = numSet[1] / 1.75 * dScale / DrawPara.Magnitude;

            DrawStatus = 0;

            // 原点十字線固定
            var CL = new Figure { X = -9999, Y = 0 };
            var CL1 = new Figure { X = 9999, Y = 0 };
            // Each cross line is built from endpoints at ±9999 via GetLiPP; the first runs along
            // Y=0 and the second along X=0, and clearing first keeps exactly these two in
            // CrossLine.
            Figure CL2 = GetLiPP(CL, CL1);
            CrossLine.Clear();
            CrossLine.Add(CL2);

            CL = new Figure { X = 0, Y = 9999 };
            CL1 = new Figure { X = 0, Y = -9999 };
            CL2 = GetLiPP(CL, CL1);
            CrossLine.Add(CL2);

            // Pure white becomes transparent wherever imageAttr is used to draw an image.
            imageAttr.SetColorKey(Color.White, Color.White);

            // Loading runs after DrawPara is set, and getScaleBar runs after the data is in place.
            LoadDataFromFile(false);
            ScaleBarS = getScaleBar();

            if (numSet[6] > 0)
            {
                // numSet[6] is in minutes: 2.5 gives 2.5×1000×60 = 150000 ms; zero or negative
                // leaves timer4 untouched.
                timer4.Interval = (int)(numSet[6] * 1000 * 60);
                timer4.Enabled = true;
            }
        }

        private void Form1_Paint(object sender, PaintEventArgs e)
        {
            // Applies a chkBox[13] change made after load without touching groupBox1 on every
            // repaint.
            if (groupMem != chkBox[13])
            {
                groupMem = chkBox[13];
                groupBox1.Visible = groupMem;
            }

            // Recomputed on each paint because Magnitude can change between paints.
            minD = numSet[1] / 1.75 * dScale / DrawPara.Magnitude;

            var myFont = new Font("MSゴシック", 12);
            var myFont1 = new Font("MSゴシック", 10);

            g = e.Graphics;

            if (chkBox[9])
            {
                // Cursor coordinates are shown only when chkBox[9] is set, at dScale-scaled
                // positions.
                g.DrawString(" X " + pMouse.X.ToString("0.000"), myFont, Brushes.DimGray, (int)(4.571428571428571 * dScale), (int)(4.571428571428571 * dScale));
                g.DrawString(" Y " + pMouse.Y.ToString("0.000"), myFont, Brushes.DimGray, (int)(85.71428571428571 * dScale), (int)(4.571428571428571 * dScale));
            }

            // dX, dY and R are measured from PointOnMouse[0] to the cursor; dx=3 and dy=4 show R
            // 5.0000.
            if (PointOnMouse.Count > 0 && chkBox[4])
            {
                var dx = pMouse.X - PointOnMouse[0].X;
                var dy = pMouse.Y - PointOnMouse[0].Y;
                g.DrawString("dX " + dx.ToString("0.0000"), myFont, Brushes.DimGray, (int)(228.57142857142858 * dScale), (int)(4.571428571428571 * dScale));
                g.DrawString("dY " + dy.ToString("0.0000"), myFont, Brushes.DimGray, (int)(325.7142857142857 * dScale), (int)(4.571428571428571 * dScale));
                g.DrawString(" R" + Math.Sqrt(dx * dx + dy * dy).ToString("0.0000"), myFont, Brushes.DimGray, (int)(422.85714285714283 * dScale), (int)(4.571428571428571 * dScale));
            }

            // Draw order sets stacking, so later lists appear over the origin cross, the dotted
            // auxiliary lines and the cutter trace.
            DrawFigList(CrossLine, APen[11].LPen, e); // 原点十字線
            DrawFigList(AuxLine, PenBlackDot, e);

            if (Drawmode == dNcPGM || Drawmode == dMeasure)
            {
                DrawFigList(CutterTrace, APen[8].LPen, e); // 工具軌跡
            }

            // While figures are hidden, the selection, candidate and intersection-candidate lists
            // are skipped too; the preview list below is drawn in both cases.
            if (noShowSelectFigs)
            {
                // 非表示指定の図形を除いて表示
                DrawFigListLayer(ExtractFig(FigureList, noShowFigureList), APen, e);
            }
            else
            {
                DrawFigListLayer(FigureList, APen, e);
                DrawFigList(FigSelectList, APen[9].LPen, e); // 選択図形
                DrawFigList(FigCandList, APen[10].LPen, e);  // 候補図形
                if (PointCandItem.Count > 0)
                {
                    DrawFigList(PointCandItem, APen[12].LPen, e); // 交点候補列
                }
            }
            DrawFigList(FigPreviewList, APen[12].LPen, e); // exPreView

            //ScaleBar 表示
            if (chkBox[12])
            {
                DrawFigList(ScaleBar, APen[1].LPen, e);
                g.DrawString(ScaleBarS, myFont1, Brushes.DimGray, (int)(this.Width - 211.42857142857142 * dScale), (int)(this.Height - 85.71428571428571 * dScale));
            }

            selectWhole = DrawRectInt(selRectangle, e);

            // In NC program mode KoutenII keeps its last text, so the title stays as it was.
            if (Drawmode != dNcPGM)
            {
                if (chkBox[10])
                {
                    KoutenII = "   交点計算 II          Xp = " + this.PoMouse.X + "  Yp = " + this.PoMouse.Y;
                }

                else
                {
                    KoutenII = "   交点計算 II";
                }
            }

            if (Drawmode == dNcPGM)
            {
                NCTextPaint(NcText1 , PrintLine, e);
            }
            else
            {
                NCTextPaint("", PrintLine, e);
            }

            // The save and print buttons appear only while NcText1 holds text.
            if (NcText1 == "")
            {
                buNcSave.Visible = false;
                buPrint.Visible = false;
            }
            else
            {
                buNcSave.Visible = true;
                buPrint.Visible = true;
            }

            if (selectPoint.Count > 0)
            {
                // 選択点表示
                PointF PF;
                // The marker is a circle of radius ss around the first selected point with a red
                // square inset 2 px inside it; ss is about 2.86 px at dScale 1, and drawing errors
                // are swallowed so the rest of the paint continues.
                float ss = (float)(2.857142857142857 * dScale);
                PF = ConvRealToFormf(selectPoint[0]);
                try
                {
                    g.DrawArc(APen[1].LPen, PF.X - ss, PF.Y - ss, 2 * ss, 2 * ss, 0, (float)360.0);
                    g.FillRectangle(Brushes.Red, PF.X - ss + 2, PF.Y - ss + 2, (2 * ss) - 3, (2 * ss) - 3);
                }
                catch
                {
                }

                // 座標表示
                if (chkBox[8])
                {
                    Figure ss1 = selectPoint[0];
                    string po = "点  ( " + ss1.X.ToString("0.0000") + ",  " + ss1.Y.ToString("0.0000") + " )";
                    g.DrawString(po, myFont1, Brushes.DimGray, (int)(182.85714285714286 * dScale), (int)(6.857142857142857 * dScale));
                }
            }
            //選択された図形のメッセージを表示させる。
            else if (FigCandList.Count > 0 | FigPreviewList.Count > 0)
            {
                // This branch runs only when no point is selected, and a preview figure takes
                // priority over a candidate.
                if (chkBox[8])
                {
                    Figure fm = new Figure();
                    if (FigPreviewList.Count > 0)
                    {
                        fm = FigPreviewList[0];
                    }
                    else
                    {
                        fm = FigCandList[0];
                    }
                    Figure fm1 = GetPoLEn(fm);
                    string ss = "";
                    // For a line, the text shows fm's point, the point that GetPoLEn returns, fm.R
                    // labelled L and fm.A labelled A; an arc with B equal to 360 is labelled as a
                    // full circle, and any other type gives empty text.
                    if (fm.T == 2) //直線
                    {
                        ss = "線 ( " + NCStringDegit4(fm.X) + ", " + NCStringDegit4(fm.Y) + " ), ( " + NCStringDegit4(fm1.X) + ",  " + NCStringDegit4(fm1.Y) + " ) L " + NCStringDegit4(fm.R) + "  A " + NCStringDegit4(fm.A);
                    }

                    else if (fm.T == 3) //円弧
                    {
                        if (fm.B == 360)
                        {
                            ss = "円 ( " + NCStringDegit4(fm.X) + ",  " + NCStringDegit4(fm.Y) + " )  R " + NCStringDegit4(fm.R);
                        }

                        else
                        {
                            ss = "円弧 ( " + NCStringDegit4(fm.X) + ",  " + NCStringDegit4(fm.Y) + " ) R " + NCStringDegit4(fm.R) + "  A " + NCStringDegit4(fm.A) + "  B " + NCStringDegit4(fm.B);
                        }
                    }
                    else
                    {
                        ss = "";
                    }
                    g.DrawString(ss, myFont1, Brushes.DimGray, (int)(182.85714285714286 * dScale), (int)(6.857142857142857 * dScale));
                }
            }


            // The title bar is rewritten with KoutenII on every paint.
            this.Text = KoutenII;

        }

    }
}
