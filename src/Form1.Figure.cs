/*
 * Holds the small data classes nested in the form: layer pens, a progress marker, the parsed
 * geometry record, the view parameters, and tool-path and NC settings. Figure is the record the
 * geometry routines pass around; T selects point, line or circle, and the other numbers are read
 * according to that type. DrawParameter carries the mapping between drawing coordinates and form
 * pixels. LayerPen arrays are indexed by a figure's Layer value.
 */
using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;


namespace koutenII_V1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Layer,描画周りの情報
        /// </summary>
        internal class LayerPen
        {
            /// <summary>
            /// Pen that DrawFigListLayer strokes this layer's figures with.
            /// </summary>
            public Pen LPen { get; set; }
            /// <summary>
            /// When false, DrawFigListLayer skips every figure on this layer.
            /// </summary>
            public bool draw { get; set; }
            /// <summary>
            /// Figures on layers whose active is false are ignored by GetNearFig hit testing.
            /// ChkAndStoreFigG gives a new figure the first active layer, checked in the order 1,
            /// 3, 4, 2.
            /// </summary>
            public bool active { get; set; }
        }

        /// <summary>
        /// オフセット計算をどこまで進めたか
        /// </summary>
        class Fprm
        {
            public Double V { get; set; }
            public bool S { get; set; }

            /// <summary>
            /// Debug text built from V and S.
            /// </summary>
            public override string ToString()
            {
                return string.Format("V {0}, S {1}", this.V, this.S);
            }
        }

        /// <summary>
        /// DXFパース関連
        /// </summary>
        internal class Figure
        {
            /// <summary>
            /// Type code: the drawing and geometry code treats 1 as a point, 2 as a line and 3 as a
            /// circle or arc. The drawing loops skip any other value.
            /// </summary>
            public int T { get; set; }
            /// <summary>
            /// X and Y hold a point position, a line's start point, or a circle's centre.
            /// </summary>
            public Double X { get; set; }
            public Double Y { get; set; }
            /// <summary>
            /// For a line, R is its length and A its direction in degrees. For a circle, R is the
            /// radius, A the start angle and B the counter-clockwise sweep, which is 360 for a full
            /// circle.
            /// </summary>
            public Double R { get; set; }
            public Double A { get; set; }
            public Double B { get; set; }
            /// <summary>
            /// G and D are integer tags that each routine fills differently, for example with
            /// scaled coordinates in GetFigPo and with snap kinds and sort keys in GetLiPPA.
            /// </summary>
            public int G { get; set; }
            public int D { get; set; }
            /// <summary>
            /// Index into the LayerPen arrays, so it must stay within their bounds.
            /// </summary>
            public int Layer { get; set; }
            
            public override string ToString()
            {
                // Y is printed with three decimals, the other reals with four.
                return string.Format(
                    "T {0},  X {1:0.0000},  Y {2:0.000},  R {3:0.0000},  A {4:0.0000},  B {5:0.0000},  G {6},  D {7},  L {8}", 
                    this.T, this.X, this.Y, this.R, this.A, this.B, this.G, this.D, this.Layer
                    );
            }
        }

        /// <summary>
        /// 描画系パラメータ
        /// </summary>
        internal class DrawParameter
        {
            /// <summary>
            /// Drawing coordinate that ConvRealToFormf maps to the pixel (FormCenterX,
            /// FormCenterY).
            /// </summary>
            public double CenterX { get; set; }
            public double CenterY { get; set; }
            public int FormCenterX { get; set; }
            public int FormCenterY { get; set; }
            /// <summary>
            /// Pixels per drawing unit. FitFigArea keeps it equal to MagBase times 1.2 to the power
            /// MagIndex.
            /// </summary>
            public double Magnitude { get; set; }
            public double MagBase { get; set; }
            public int MagIndex { get; set; }

            public override string ToString()
            {
                return
                    this.CenterX + ", "
                    + this.CenterY + ", "
                    + this.FormCenterX + ", "
                    + this.FormCenterY + ", "
                    + this.Magnitude + ", "
                    + this.MagBase + ","
                    + this.MagIndex
                    ;
            }
        }

        /// <summary>
        /// ツールパスパラメータ
        /// 図形の一部はFigureを流用。この場合Layer情報は使わない
        /// </summary>
        class ToolPath
        {
            public Figure SelFig { get; set; }
            public Figure StartPo { get; set; }
            public Figure LastPo { get; set; }
            public bool CutPath { get; set; }
            public string sG01 { get; set; }
            public string sG41 { get; set; }
            public Double toolDia { get; set; }
        }

        /// <summary>
        /// NC制御パラメータ
        /// </summary>
        class ncPRM
        {
            public string sG54 { get; set; }
            public string sG41 { get; set; }
            public string sG43 { get; set; }
            public string sG80 { get; set; }
            public string sT01 { get; set; }
            public string sD01 { get; set; }
            public string sH01 { get; set; }
            public string sM03 { get; set; }
            public string sM05 { get; set; }
            public string sM08 { get; set; }
            public string sM09 { get; set; }
            public string sR10 { get; set; }
            public string sQ20 { get; set; }
            public string sP200 { get; set; }
            public string sFCode { get; set; }
            public string sSCode { get; set; }
            public Double sZSafe { get; set; }
            public Double sZAproach1 { get; set; }
            public Double sZAproach2 { get; set; }
            public string sZApFeed1 { get; set; }
            public string sZApFeed2 { get; set; }

        }

    }
}
