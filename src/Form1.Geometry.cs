/*
 * Converts between form pixels and drawing coordinates, paints figure lists, and supplies the
 * plane geometry behind picking, snapping, trimming and offsetting. Lines are kept as start point,
 * length and direction in degrees. Arcs are kept as centre, radius, start angle and
 * counter-clockwise sweep, and helpers such as GetLiPP and GetCiPP build fresh Figure objects from
 * these fields. The view state in DrawPara links the two coordinate systems, so it must be set, as
 * FitFigArea does, before the paint routines and ConvFormToRealf give meaningful positions. New
 * shapes enter FigureList through ChkAndStoreFigG, which normalizes them, rejects degenerate ones
 * and marks the data as unsaved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Copies every field, including Layer, G and D, into an existing object, so the target
        /// keeps its identity while taking on the source's values.
        /// </summary>
        private void CopyFig(Figure fFrom, Figure fTo)
        {
            fTo.T = fFrom.T;
            fTo.X = fFrom.X;
            fTo.Y = fFrom.Y;
            fTo.A = fFrom.A;
            fTo.B = fFrom.B;
            fTo.R = fFrom.R;
            fTo.G = fFrom.G;
            fTo.D = fFrom.D;
            fTo.Layer = fFrom.Layer;
        }
        /// <summary>
        /// Maps a pixel position to drawing coordinates and returns it as a point figure (T = 1).
        /// With formed false, the raw unrounded position comes back. With formed true, each
        /// coordinate is rounded to the nearest multiple of minDisoUnit and then passed through
        /// MouseGridTreatment.
        /// </summary>
        private Figure ConvFormToRealf(int x, int y, bool formed)
        {
            double sx = 1, sy = 1;

            Figure pp = new Figure();
            pp.T = 1;
            // The pixel offset from the form centre, divided by Magnitude, gives the drawing
            // offset. Y is subtracted the other way because screen Y grows downward. Example:
            // FormCenter (400, 300), Magnitude 10, Center (0, 0) and pixel (450, 250) give (5, 5).
            pp.X = (x - DrawPara.FormCenterX) / DrawPara.Magnitude + DrawPara.CenterX;
            pp.Y = (DrawPara.FormCenterY - y) / DrawPara.Magnitude + DrawPara.CenterY;
            // Rounding is done on the absolute value and the sign is restored afterwards, because
            // (int) truncates toward zero. Example: with minDisoUnit 0.01, -1.2372 gives
            // (int)(123.72 + 0.5) = 124, which becomes -1.24.
            double ax = pp.X;
            if (ax < 0)
            {
                ax = -ax; sx = -1;
            }
            double ay = pp.Y;
            if (ay < 0)
            {
                ay = -ay; sy = -1;
            }
            ax = (int)(ax / minDisoUnit + 0.5) * minDisoUnit * sx;
            ay = (int)(ay / minDisoUnit + 0.5) * minDisoUnit * sy;

            if (formed)
            {
                pp.X = ax;
                pp.Y = ay;
                pp = MouseGridTreatment(pp);
            }

            return pp;
        }
        /// <summary>
        /// Inverse of the scaling in ConvFormToRealf, with no rounding. Returns float pixels, with
        /// Y flipped about FormCenterY.
        /// </summary>
        private PointF ConvRealToFormf(Figure Preal)
        {
            return new PointF
            {
                X = (float)(DrawPara.FormCenterX + (Preal.X - DrawPara.CenterX) * DrawPara.Magnitude),
                Y = (float)(DrawPara.FormCenterY - (Preal.Y - DrawPara.CenterY) * DrawPara.Magnitude)
            };
        }
        /// <summary>
        /// Paints each figure whose layer has draw set, using that layer's pen. Apens must hold an
        /// entry for every Layer value present. GDI+ errors are swallowed per shape, so one failing
        /// figure does not stop the rest of the list. The Graphics is also stored in the g field.
        /// </summary>
        private void DrawFigListLayer(List<Figure> fList, LayerPen[] Apens, PaintEventArgs e)
        {
            g = e.Graphics;
            PointF PoF1, PoF2;
            foreach (Figure f in fList)
            {
                if (Apens[f.Layer].draw)
                {
                    if (f.T == 1)//Point
                    {
                        Figure pr = new Figure { X = f.X, Y = f.Y };
                        // The marker radius scales with dScale only, not with Magnitude, so points
                        // keep the same screen size at every zoom.
                        float pDia = 5 / 1.75f * dScale;
                        PoF1 = ConvRealToFormf(pr);
                        try
                        {
                            g.DrawArc(Apens[f.Layer].LPen, PoF1.X - pDia, PoF1.Y - pDia, 2 * pDia, 2 * pDia, 0, 360);
                            g.FillRectangle(Brushes.Aqua, PoF1.X - pDia + 2, PoF1.Y - pDia + 2, 2 * (pDia) - 3, 2 * (pDia) - 3);
                        }
                        catch { }
                    }
                    if (f.T == 2)//Line
                    {
                        Figure PiStf = GetPoLSt(f);
                        Figure PiEnf = GetPoLEn(f);

                        PoF1 = ConvRealToFormf(PiStf);
                        PoF2 = ConvRealToFormf(PiEnf);
                        // Lines whose two ends land on exactly the same pixel position are
                        // skipped.
                        if (PoF1 != PoF2)
                        {
                            try
                            {
                                g.DrawLine(Apens[f.Layer].LPen, PoF1.X, PoF1.Y, PoF2.X, PoF2.Y);
                            }
                            catch { }
                        }
                    }
                    if (f.T == 3)//Circle
                    {
                        // Circles are drawn through their bounding square. Centre minus R in X and
                        // plus R in Y becomes the upper-left pixel after the Y flip.
                        Figure pr1 = new Figure { X = f.X - f.R, Y = f.Y + f.R };
                        Figure pr2 = new Figure { X = f.X + f.R, Y = f.Y - f.R };
                        PoF1 = ConvRealToFormf(pr1);
                        PoF2 = ConvRealToFormf(pr2);

                        if (PoF1 != PoF2)
                        {
                            try
                            {
                                // Angles are negated because GDI+ measures clockwise on screen,
                                // while A and B run counter-clockwise in drawing space. Example: A
                                // 0 and B 90 draw from the rightmost point up to the top.
                                g.DrawArc(Apens[f.Layer].LPen, PoF1.X, PoF1.Y, PoF2.X - PoF1.X, PoF2.Y - PoF1.Y, (float)-f.A, (float)-f.B);
                            }
                            catch { }
                        }
                        pr1.X = f.X; pr1.Y = f.Y;
                        PoF1 = ConvRealToFormf(pr1);
                        // Reference comparison: only the exact object held in LastCircleOnMouse
                        // gets a centre cross. The cross is four 5-pixel strokes that leave a
                        // 2-pixel gap around the centre.
                        if (f == LastCircleOnMouse)
                        {
                            try
                            {
                                g.DrawLine(Apens[f.Layer].LPen, PoF1.X - 7, PoF1.Y, PoF1.X - 2, PoF1.Y);
                                g.DrawLine(Apens[f.Layer].LPen, PoF1.X + 2, PoF1.Y, PoF1.X + 7, PoF1.Y);
                                g.DrawLine(Apens[f.Layer].LPen, PoF1.X, PoF1.Y - 7, PoF1.X, PoF1.Y - 2);
                                g.DrawLine(Apens[f.Layer].LPen, PoF1.X, PoF1.Y + 2, PoF1.X, PoF1.Y + 7);
                            }
                            catch { }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same painting as DrawFigListLayer, but with one pen and no layer filter. Here circles
        /// whose R is not above zero are skipped before the bounding square is built.
        /// </summary>
        private void DrawFigList(List<Figure> fList, Pen pen, PaintEventArgs e)
        {
            g = e.Graphics;
            PointF PoF1, PoF2;

            foreach (Figure f in fList)
            {
                {
                    if (f.T == 1)//Point
                    {
                        Figure pr = new Figure { X = f.X, Y = f.Y };
                        float pDia = 5 / 1.75f * dScale;
                        PoF1 = ConvRealToFormf(pr);
                        try
                        {
                            g.DrawArc(pen, PoF1.X - pDia, PoF1.Y - pDia, 2 * pDia, 2 * pDia, 0, 360);
                            g.FillRectangle(Brushes.Aqua, PoF1.X - pDia + 2, PoF1.Y - pDia + 2, 2 * (pDia) - 3, 2 * (pDia) - 3);
                        }
                        catch { }
                    }
                    if (f.T == 2)//Line
                    {
                        Figure PiStf = GetPoLSt(f);
                        Figure PiEnf = GetPoLEn(f);

                        PoF1 = ConvRealToFormf(PiStf);
                        PoF2 = ConvRealToFormf(PiEnf);
                        if (PoF1 != PoF2)
                        {
                            try
                            {
                                g.DrawLine(pen, PoF1.X, PoF1.Y, PoF2.X, PoF2.Y);
                            }
                            catch { }
                        }
                    }
                    if (f.T == 3 && f.R > 0)//Circle
                    {
                        Figure pr1 = new Figure { X = f.X - f.R, Y = f.Y + f.R };
                        Figure pr2 = new Figure { X = f.X + f.R, Y = f.Y - f.R };
                        PoF1 = ConvRealToFormf(pr1);
                        PoF2 = ConvRealToFormf(pr2);

                        if (PoF1 != PoF2)
                        {
                            try
                            {
                                g.DrawArc(pen, PoF1.X, PoF1.Y, PoF2.X - PoF1.X, PoF2.Y - PoF1.Y, (float)-f.A, (float)-f.B);
                            }
                            catch { }
                        }
                        pr1.X = f.X; pr1.Y = f.Y;
                        PoF1 = ConvRealToFormf(pr1);
                        if (f == LastCircleOnMouse)
                        {
                            try
                            {
                                g.DrawLine(pen, PoF1.X - 7, PoF1.Y, PoF1.X - 2, PoF1.Y);
                                g.DrawLine(pen, PoF1.X + 2, PoF1.Y, PoF1.X + 7, PoF1.Y);
                                g.DrawLine(pen, PoF1.X, PoF1.Y - 7, PoF1.X, PoF1.Y - 2);
                                g.DrawLine(pen, PoF1.X, PoF1.Y + 2, PoF1.X, PoF1.Y + 7);
                            }
                            catch { }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws the two-point rubber-band rectangle, normalized to a positive width and height,
        /// and reports the drag direction. Only a drag where the second point is neither left of
        /// nor above the first gives a green fill and true. Every other direction gives red and
        /// false. With other than two points nothing is drawn and false is returned.
        /// </summary>
        private bool DrawRectInt(List<Point> plist, PaintEventArgs e)
        {
            bool compositive = false;
            Pen gridPen = new Pen(Color.Black, 1f);
            if (plist.Count == 2)
            {
                SolidBrush gridPenFill = new SolidBrush(Color.FromArgb(10, 0, 255, 0));
                int rx = plist[0].X, ry = plist[0].Y, rw = plist[1].X - plist[0].X, rh = plist[1].Y - plist[0].Y;
                compositive = true;
                // Example: (10, 50) to (60, 20) takes this branch and draws x 10, y 20, width 50,
                // height 30 in red, returning false.
                if (plist[0].X <= plist[1].X && plist[1].Y < plist[0].Y)
                {
                    rx = plist[0].X; ry = plist[1].Y; rw = plist[1].X - plist[0].X; rh = plist[0].Y - plist[1].Y;
                    gridPenFill = new SolidBrush(Color.FromArgb(10, 255, 0, 0));
                    compositive = false;
                }
                else if (plist[0].X > plist[1].X && plist[1].Y >= plist[0].Y)
                {
                    rx = plist[1].X; ry = plist[0].Y; rw = plist[0].X - plist[1].X; rh = plist[1].Y - plist[0].Y;
                    gridPenFill = new SolidBrush(Color.FromArgb(10, 255, 0, 0));
                    compositive = false;
                }
                else if (plist[0].X > plist[1].X && plist[1].Y < plist[0].Y)
                {
                    rx = plist[1].X; ry = plist[1].Y; rw = plist[0].X - plist[1].X; rh = plist[0].Y - plist[1].Y;
                    gridPenFill = new SolidBrush(Color.FromArgb(10, 255, 0, 0));
                    compositive = false;
                }
                // A fill alpha of 10 out of 255 keeps the figures under the box visible.
                e.Graphics.DrawRectangle(gridPen, rx, ry, rw, rh);
                e.Graphics.FillRectangle(gridPenFill, rx, ry, rw, rh);
            }
            return compositive;
        }
        /// <summary>
        /// Has two modes. In extract mode (Drawmode 9 with NearFig above zero) it returns a copy of
        /// FigureList in which figureOnMouse is replaced by its parts outside the single candidate
        /// in FigCandList. With any other number of candidates, the copy is returned unchanged.
        /// Otherwise it returns the figures of listFrom that IsSameFigure matches with none of
        /// listExtract, keeping their order.
        /// </summary>
        private List<Figure> ExtractFig(List<Figure> listFrom, List<Figure> listExtract)
        {
            List<Figure> ret = new List<Figure>();
            if (Drawmode == 9 && NearFig > 0)//Extract Mode
            {
                CopyFigList(FigureList, ret);
                if (FigCandList.Count == 1)
                {


                    Figure Extractor = figureOnMouse;
                    Figure ExtractedFig = FigCandList[0];
                    ret.Remove(Extractor);
                    // Line case: keeps the piece from the extractor's start to the candidate's
                    // start and the piece from the candidate's end to the extractor's end. Either
                    // piece is dropped when its length is not above minValue.
                    if (Extractor.T == 2)
                    {
                        if (GetPoLSt(Extractor) != GetPoLSt(ExtractedFig))
                        {
                            Figure fp = GetLiPP(GetPoLSt(Extractor), GetPoLSt(ExtractedFig));
                            if (fp.R > minValue) { ret.Add(fp); }
                        }
                        if (GetPoLEn(Extractor) != GetPoLEn(ExtractedFig))
                        {
                            Figure fp = GetLiPP(GetPoLEn(ExtractedFig), GetPoLEn(Extractor));
                            if (fp.R > minValue) { ret.Add(fp); }
                        }
                    }
                    else if (Extractor.T == 3)
                    {

                        Figure fp3 = new Figure { T = Extractor.T, X = Extractor.X, Y = Extractor.Y, R = Extractor.R, A = Extractor.A, B = Extractor.B };
                        // Full circle: the remainder is one arc from the candidate's end round to
                        // its start. Example: a candidate with A 30 and B 60 gives A 90 and B 300.
                        if (Extractor.B > 359.99999999)
                        {
                            fp3.A = (ExtractedFig.A + ExtractedFig.B) % 360;
                            fp3.B = 360 - ExtractedFig.B;
                            if (fp3.B > minValue) { ret.Add(fp3); }
                        }
                        else
                        {
                            // Unwraps the candidate's start so it lies at or after the extractor's
                            // start. This changes A on the candidate object itself.
                            if (Extractor.A > ExtractedFig.A + minValue) { ExtractedFig.A += 360; }
                            if (ExtractedFig.A > Extractor.A + minValue)
                            {
                                // Leading piece, from the extractor's start to the candidate's
                                // start. Example: extractor A 10, B 100 and candidate A 40, B 30
                                // give A 10, B 30.
                                fp3.B = ExtractedFig.A - Extractor.A; ret.Add(fp3);
                            }
                            // Trailing piece, kept when the extractor ends after the candidate.
                            // With the same example it starts at 70 and sweeps 100 - 40 + 10 - 30
                            // = 40, ending at 110.
                            if (Extractor.A + Extractor.B > ExtractedFig.A + ExtractedFig.B + minValue)
                            {
                                Figure fp4 = new Figure { T = 3, X = Extractor.X, Y = Extractor.Y, R = Extractor.R, A = Extractor.A, B = Extractor.B };
                                fp4.A = (ExtractedFig.A + ExtractedFig.B) % 360;
                                fp4.B = Extractor.B - ExtractedFig.A + Extractor.A - ExtractedFig.B;
                                ret.Add(fp4);
                            }
                        }
                    }
                }
            }
            else
            {
                // Set difference by IsSameFigure, with cost proportional to the product of the two
                // list sizes.
                foreach (Figure f in listFrom)
                {
                    bool ifNew = false;

                    foreach (Figure a in listExtract)
                    {
                        if (IsSameFigure(f, a))
                        {
                            ifNew = true;
                            break;
                        }
                    }
                    if (!ifNew)
                    {
                        ret.Add(f);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Direction from p0 to p1 in degrees, within [0, 360) apart from negative noise down to
        /// -1e-08. Atan is applied to the smaller-over-larger component ratio, so its argument
        /// stays in [-1, 1] and never divides by zero. An offset of 0, 90, 180 or 270 then picks
        /// the quadrant. Coincident points return 0.
        /// </summary>
        private double GetAngPP(Figure p0, Figure p1)
        {
            double ret = 0;
            double dx = p1.X - p0.X;
            double dy = p1.Y - p0.Y;
            if (Math.Abs(dx) > Math.Abs(dy))
            {
                if (dx > 0)
                {
                    // Example: dx 2 and dy -1 give atan(-0.5) = -26.57, which is shifted to
                    // 333.43.
                    ret = Math.Atan(dy / dx) / PiDev180; if (ret < -1E-08) { ret = ret + 360; }
                }
                else if (dx < 0)
                {
                    ret = Math.Atan(dy / dx) / PiDev180 + 180;
                }
            }
            else
            {
                if (dy > 0)
                {
                    // Example: dx 1 and dy 1 land here because |dx| is not larger, and give
                    // atan(-1) + 90 = 45.
                    ret = Math.Atan(-dx / dy) / PiDev180 + 90;
                }
                else if (dy < 0)
                {
                    ret = Math.Atan(-dx / dy) / PiDev180 + 270;
                }
            }
            return ret;
        }
        /// <summary>
        /// Centre of a circle figure. Any other type yields the origin.
        /// </summary>
        private Figure GetPoCCtr(Figure c)
        {
            Figure ret = new Figure { X = 0, Y = 0 };
            if (c.T == 3)
            {
                ret.X = c.X;
                ret.Y = c.Y;
            }
            return ret;
        }
        /// <summary>
        /// Fits the view to all figures. It takes the bounding box of the GetFigPo points of every
        /// figure in FigureList and centres the view on that box. It then sets Magnitude to a
        /// whole-step power of 1.2 times MagBase, refreshes the scale bar and requests a repaint.
        /// </summary>
        private void FitFigArea()
        {
            // With an empty FigureList the box stays inverted and its span overflows to infinity.
            // The else branch then resets the view to MagIndex 0, centred on the origin.
            double max_x = double.MinValue, min_x = double.MaxValue, max_y = double.MinValue, min_y = double.MaxValue;
            foreach (Figure fi in FigureList)
            {
                List<Figure> li = GetFigPo(fi);
                foreach (Figure p in li)
                {
                    if (p.X > max_x) { max_x = p.X; }
                    if (p.Y > max_y) { max_y = p.Y; }
                    if (p.X < min_x) { min_x = p.X; }
                    if (p.Y < min_y) { min_y = p.Y; }
                }
            }
            Figure fs = new Figure { T = 1, X = max_x, Y = max_y };
            Figure fe = new Figure { T = 1, X = min_x, Y = min_y };
            double area_x = Math.Abs(fs.X - fe.X);
            double area_y = Math.Abs(fs.Y - fe.Y);
            if (area_x < 999999 && area_y < 999999)
            {
                double center_x = (fs.X + fe.X) / 2;
                double center_y = (fs.Y + fe.Y) / 2;
                // These are the magnifications at which the box spans 1/1.8 of the form in each
                // direction; the smaller one governs. Example: FormCenter (400, 300) and a 100 by
                // 50 box give f1 = 800 / 100 / 1.8 = 4.44 and f2 = 6.67, so 4.44 is used.
                double f1 = DrawPara.FormCenterX * 2 / area_x / 1.8;
                double f2 = DrawPara.FormCenterY * 2 / area_y / 1.8;
                double f3 = 0;
                if (f1 > f2) { f3 = f2 / DrawPara.MagBase; }
                else { f3 = f1 / DrawPara.MagBase; }
                // Converts to a count of 1.2 steps and truncates toward zero. Example: with
                // MagBase 1, log(4.44) / log(1.2) = 8.18 gives MagIndex 8 and Magnitude 1.2^8 =
                // 4.30.
                double f4 = Math.Log(f3) / Math.Log(1.2);
                DrawPara.MagIndex = (int)f4;
                DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
                DrawPara.CenterX = center_x;
                DrawPara.CenterY = center_y;
            }
            else
            {
                DrawPara.MagIndex = 0;
                DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
                DrawPara.CenterX = 0;
                DrawPara.CenterY = 0;
            }
            ScaleBarS = getScaleBar();
            this.Invalidate();
        }
        /// <summary>
        /// Midpoint between the line's start (X, Y) and its end from GetPoLEn.
        /// </summary>
        private Figure GetPoLCtr(Figure L)
        {
            return
            new Figure { X = (L.X + GetPoLEn(L).X) / 2, Y = (L.Y + GetPoLEn(L).Y) / 2 };
        }
        /// <summary>
        /// Full circle centred at p0 passing through p1. A records the direction toward p1.
        /// </summary>
        private Figure GetCiPP(Figure p0, Figure p1)
        {
            return new Figure { T = 3, X = p0.X, Y = p0.Y, R = GetDistPP(p0, p1), A = GetAngPP(p0, p1), B = 360 };
        }
        /// <summary>
        /// Circle through three points, centred where the perpendicular bisectors of P1P2 and P1P3
        /// meet. A blank Figure (T = 0) comes back when P3 lies within minValue of the line through
        /// P1 and P2, or when GetPoLL does not return exactly one intersection. With FullCircle
        /// false, the result is the arc between P1 and P2 that passes through P3.
        /// </summary>
        private Figure GetCi3P(Figure P1, Figure P2, Figure P3, bool FullCircle)
        {
            Figure fig = new Figure();
            Figure LA = GetLiPP(P1, P2);
            // With real false the perpendicular is measured to the whole infinite line, not only
            // to the segment.
            Figure Perp = GetDistPL(P3, LA, false);
            if (Perp.Y > minValue)
            {
                Figure LB = GetLiPP(P1, P3);
                // Each bisector is a line figure that starts at its chord's midpoint, points 90
                // degrees from the chord and has a nominal length of 100.
                Figure LAm = new Figure { T = 2, X = LA.X + LA.R / 2 * Math.Cos(LA.A * PiDev180), Y = LA.Y + LA.R / 2 * Math.Sin(LA.A * PiDev180), A = LA.A + 90, R = 100 };
                Figure LBm = new Figure { T = 2, X = LB.X + LB.R / 2 * Math.Cos(LB.A * PiDev180), Y = LB.Y + LB.R / 2 * Math.Sin(LB.A * PiDev180), A = LB.A + 90, R = 100 };
                List<Figure> xl = GetPoLL(LAm, LBm, false);
                if (xl.Count == 1)
                {
                    fig = GetCiPP(xl[0], P1);
                    if (!FullCircle)
                    {
                        Figure P0 = xl[0];
                        double A13 = GetAngPP(P0, P1);
                        double A23 = GetAngPP(P0, P2);
                        double A03 = GetAngPP(P0, P3);
                        // AAA and BBB are the counter-clockwise angles from P3 to P1 and from P3
                        // to P2. If BBB is larger, the arc runs from P2 to P1; otherwise it runs
                        // from P1 to P2. Example: centre at the origin, P1 at 0, P2 at 180 and P3
                        // at 90 give AAA 270 and BBB 90, so the arc is A 0, B 180.
                        double AAA = A13 - A03;
                        if (AAA < 0) { AAA += 360; }
                        double BBB = A23 - A03;
                        if (BBB < 0) { BBB += 360; }
                        if (BBB > AAA)
                        {
                            fig.A = A23;
                            if (A13 > A23) { fig.B = A13 - A23; } else { fig.B = A13 - A23 + 360; }
                        }
                        else
                        {
                            fig.A = A13;
                            if (A23 > A13) { fig.B = A23 - A13; } else { fig.B = A23 - A13 + 360; }
                        }
                    }
                }

            }
            return fig;
        }
        /// <summary>
        /// Full circle of radius R centred at p1. CopyFig also carries over p1's Layer, G and D.
        /// </summary>
        private Figure GetCiPR(Figure p1, double R)
        {
            Figure ret = new Figure();
            CopyFig(p1, ret);
            ret.T = 3;
            ret.R = R;
            ret.A = 0;
            ret.B = 360;
            return ret;
        }
        /// <summary>
        /// Builds arcs of radius R1 through both p1 and p2. Their centres are the intersections
        /// that GetPoCC finds between the radius-R1 circles around p1 and p2. For each centre, both
        /// arcs are returned, p1 to p2 and p2 to p1 counter-clockwise, so a full result holds four
        /// arcs. When GetPoCC returns fewer than two points, the list is empty.
        /// </summary>
        private List<Figure> GetCiPPR(Figure p1, Figure p2, double R1)
        {
            List<Figure> ret = new List<Figure>();
            // A point R1 to the right of p1 makes GetCiPP produce a circle of radius R1 around p1.
            Figure m1 = new Figure(); CopyFig(p1, m1);
            m1.X += R1;
            Figure Ci1 = GetCiPP(p1, m1);
            Figure m2 = new Figure(); CopyFig(p2, m2);
            m2.X += R1;
            Figure Ci2 = GetCiPP(p2, m2);
            List<Figure> FP = GetPoCC(Ci1, Ci2);
            if (FP.Count > 1)
            {
                Figure O1 = GetLiPP(FP[0], p1);
                Figure O2 = GetLiPP(FP[0], p2);
                // Each arc starts at the direction toward its first point, and its sweep is the
                // counter-clockwise difference of the two directions wrapped into [0, 360).
                // Example: directions 30 toward p1 and 120 toward p2 give C13 B 90 and C23 B 270.
                Figure C13 = GetCiPP(FP[0], p1); C13.B = (O2.A - O1.A + 360) % 360;
                Figure C23 = GetCiPP(FP[0], p2); C23.B = (O1.A - O2.A + 360) % 360;
                Figure O3 = GetLiPP(FP[1], p1);
                Figure O4 = GetLiPP(FP[1], p2);
                Figure C33 = GetCiPP(FP[1], p1); C33.B = (O4.A - O3.A + 360) % 360;
                Figure C43 = GetCiPP(FP[1], p2); C43.B = (O3.A - O4.A + 360) % 360;
                ret.Add(C13); ret.Add(C23); ret.Add(C33); ret.Add(C43);
            }
            return ret;
        }
        /// <summary>
        /// Expresses the point in the line's own frame by rotating its offset from the line start
        /// by -A. X is the distance along the line, B the signed perpendicular offset (positive on
        /// the left of the direction of travel) and Y its absolute value. With real true, a
        /// projection more than 1e-08 beyond either end sets Y to maxValue, while X and B are kept.
        /// </summary>
        private Figure GetDistPL(Figure point, Figure line, bool real)
        {
            /* X is projected point on li.X
             * Y is perpendicular
             */
            Figure ret = new Figure();
            // Example: a line at the origin with A 90 and the point (-2, 3) give X 3 and B 2.
            ret.X = (point.X - line.X) * Math.Cos(-line.A * PiDev180) - (point.Y - line.Y) * Math.Sin(-line.A * PiDev180);
            ret.B = (point.X - line.X) * Math.Sin(-line.A * PiDev180) + (point.Y - line.Y) * Math.Cos(-line.A * PiDev180);
            ret.Y = Math.Abs(ret.B);
            if (ret.X < -1e-08 || ret.X > line.R + 1e-08)
            {
                if (real)
                {
                    ret.Y = maxValue;
                }
            }
            return ret;
        }
        /// <summary>
        /// Distance from Po to the circle outline: positive outside, negative inside. With real
        /// true, a point whose direction from the centre lies outside the range A to A+B gets
        /// double.MaxValue instead.
        /// </summary>
        private double GetDistPC(Figure Po, Figure Ci, bool real)
        {
            double ret = GetDistPP(Po, Ci) - Ci.R;
            if (real)
            {
                double atorp = GetLiPP(Ci, Po).A;
                // The direction is unwrapped by 360 so it can be compared with A to A+B, which may
                // pass 360. Example: A 300, B 100 and direction 20 become 380, which lies inside
                // 300 to 400.
                if (Ci.A > atorp) { atorp += 360; }
                if (!(atorp >= Ci.A && atorp <= Ci.A + Ci.B)) { ret = double.MaxValue; }
            }
            return ret;
        }
        private double GetDistPP(Figure p0, Figure p1)
        {
            return Math.Sqrt((p0.X - p1.X) * (p0.X - p1.X) + (p0.Y - p1.Y) * (p0.Y - p1.Y));
        }
        /// <summary>
        /// Key points of a figure. A line gives its two ends. A circle gives its centre, those of
        /// the 0, 90, 180 and 270 degree points that IsAngInCi accepts, and its two arc ends. Other
        /// types give an empty list, and repeated points are not removed. On circle points, G and D
        /// hold X and Y times 10^6 truncated to int.
        /// </summary>
        private List<Figure> GetFigPo(Figure f1)
        {
            List<Figure> ret = new List<Figure>();
            if (f1.T == 2)
            {
                Figure ps = new Figure { T = 1, D = 0, X = f1.X, Y = f1.Y, G = 1 };
                Figure pe = GetPoLEn(f1);
                ret.Add(ps); ret.Add(pe);
            }
            if (f1.T == 3)
            {
                Figure pc = new Figure { T = 1, G = (int)(f1.X * 1000000), X = f1.X, Y = f1.Y, D = (int)(f1.Y * 1000000) };//Center
                ret.Add(pc);

                Figure pr0 = new Figure { T = 1, X = f1.X + f1.R, Y = f1.Y, G = (int)((f1.X + f1.R) * 1000000), D = (int)((f1.Y) * 1000000) };
                if (IsAngInCi(0, f1)) { ret.Add(pr0); }
                Figure pr90 = new Figure { T = 1, X = f1.X, Y = f1.Y + f1.R, G = (int)((f1.X) * 1000000), D = (int)((f1.Y + f1.R) * 1000000) };
                if (IsAngInCi(90, f1)) { ret.Add(pr90); }
                Figure pr180 = new Figure { T = 1, X = f1.X - f1.R, Y = f1.Y, G = (int)((f1.X - f1.R) * 1000000), D = (int)((f1.Y) * 1000000) };
                if (IsAngInCi(180, f1)) { ret.Add(pr180); }
                Figure pr270 = new Figure { T = 1, X = f1.X, Y = f1.Y - f1.R, G = (int)((f1.X) * 1000000), D = (int)((f1.Y - f1.R) * 1000000) };
                if (IsAngInCi(270, f1)) { ret.Add(pr270); }

                double x = f1.X + f1.R * Math.Cos(f1.A * PiDev180);
                double y = f1.Y + f1.R * Math.Sin(f1.A * PiDev180);
                Figure pa0 = new Figure { T = 1, X = x, Y = y, G = (int)((x) * 1000000), D = (int)((y) * 1000000) };
                ret.Add(pa0);
                x = f1.X + f1.R * Math.Cos((f1.A + f1.B) * PiDev180);
                y = f1.Y + f1.R * Math.Sin((f1.A + f1.B) * PiDev180);
                Figure pa1 = new Figure { T = 1, X = x, Y = y, G = (int)((x) * 1000000), D = (int)((y) * 1000000) };
                ret.Add(pa1);
            }
            return ret;
        }
        /// <summary>
        /// Returns a line whose direction is at most about 180 degrees. When A is beyond that, the
        /// same segment is rebuilt from its end back to its start; otherwise the input object
        /// itself is returned.
        /// </summary>
        private Figure GetLiNormal(Figure Li)
        {
            Figure ret = Li;
            if (Li.A > 179.99999999)
            {
                ret = GetLiPP(GetPoLEn(Li), GetPoLSt(Li));
            }
            return ret;
        }
        /// <summary>
        /// Normalizes a figure, sets its G to g and appends it to FigureList, unless it is
        /// degenerate or IsFigExist finds it already there. Returns false only for a zero-length
        /// line or a zero-radius circle; a duplicate still returns true without being added.
        /// Reversed lines are stored as a new object, so the caller's reference may not be the one
        /// stored.
        /// </summary>
        private bool ChkAndStoreFigG(Figure f, int g)
        {
            bool rtc = true;
            if (f.T == 2)//Line
            {
                // Example: a line from (0, 0) with A 270 and R 5 becomes a line from (0, -5) with
                // A 90.
                if (f.A > 179.99999999)
                {
                    f = GetLiPP(GetPoLEn(f), GetPoLSt(f));
                    f.A = f.A % 360;
                }
                if (Math.Abs(f.R) < minValue)
                {
                    rtc = false;
                }
            }
            if (f.T == 3)//Circle
            {
                // A full circle's start angle is reset to 0, so two full circles that differ only
                // in A become identical.
                if (Math.Abs(f.B - 360) < minValue)
                {
                    f.A = 0;
                }
                if (Math.Abs(f.R) < minValue)
                {
                    rtc = false;
                }
                if (f.A < -1E-08) { f.A += 360; }
            }
            // Values within 1e-11 of zero are set to exactly 0 before the duplicate test.
            if (Math.Abs(f.X) < 0.00000000001) { f.X = 0; }
            if (Math.Abs(f.Y) < 0.00000000001) { f.Y = 0; }
            if (Math.Abs(f.R) < 0.00000000001) { f.R = 0; }
            if (Math.Abs(f.A) < 0.00000000001) { f.A = 0; }
            if (Math.Abs(f.B) < 0.00000000001) { f.B = 0; }
            f.G = g;
            // The single & evaluates IsFigExist even when rtc is already false.
            if (!IsFigExist(f, FigureList) & rtc)
            {
                // If none of the four layers is active, the figure keeps the Layer it arrived
                // with.
                if (APen[1].active) { f.Layer = 1; }
                else if (APen[3].active) { f.Layer = 3; }
                else if (APen[4].active) { f.Layer = 4; }
                else if (APen[2].active) { f.Layer = 2; }
                FigureList.Add(f);
                DataSaveOK = false;
            }
            return rtc;
        }
        private bool ChkAndStoreFig(Figure f)
        {
            return ChkAndStoreFigG(f, 0);
        }
        private Figure GetLiPP(Figure p0, Figure p1)
        {
            return new Figure { T = 2, X = p0.X, Y = p0.Y, R = GetDistPP(p0, p1), A = GetAngPP(p0, p1) };
        }
        /// <summary>
        /// Builds the line from p0 to p1 and, when dev exceeds 1, snaps its direction to the
        /// nearest candidate angle and its length to a multiple of numSet[4]. Candidates are every
        /// dev degrees, the parallel and perpendicular directions of each figure in figures, and
        /// the bisectors when exactly two figures are given. G on the result records which kind of
        /// candidate won; with dev at or below 1, the raw line is returned.
        /// </summary>
        private Figure GetLiPPA(Figure p0, Figure p1, double dev, List<Figure> figures)
        {
            Figure ret = new Figure { T = 2, X = p0.X, Y = p0.Y, R = GetDistPP(p0, p1), A = GetAngPP(p0, p1) };
            if (dev > 1)
            {
                List<Figure> AxisMag = new List<Figure>();
                // With dev 15 the bound 361 / 15 = 24.07 lets j run from 0 to 24, ending at 360,
                // so directions just under 360 can snap too.
                for (int j = 0; j < 361 / dev; j++)
                {
                    Figure f2 = new Figure { A = dev * j, G = 0, D = (int)(dev * j) * 100000 };
                    // G tags: 10 for multiples of 180, 11 for the remaining multiples of 90, and
                    // 12 for other grid angles. Below, 7 marks parallel, 6 perpendicular and 9
                    // bisector directions.
                    if (f2.A % 180 == 0) { f2.G = 10; } else if (f2.A % 90 == 0) { f2.G = 11; } else { f2.G = 12; }
                    AxisMag.Add(f2);
                }
                if (figures.Count > 0)
                {
                    foreach (Figure f1 in figures)
                    {
                        Figure f2 = new Figure { A = GetNrmAng(f1.A), D = (int)(GetNrmAng(f1.A) * 100000), G = 7 };
                        AxisMag.Add(f2);
                        Figure f3 = new Figure { A = GetNrmAng(f1.A + 180), D = (int)(GetNrmAng(f1.A + 180) * 100000), G = 7 };
                        AxisMag.Add(f3);
                        Figure f4 = new Figure { A = GetNrmAng(f1.A + 90), D = (int)(GetNrmAng(f1.A + 90) * 100000), G = 6 };
                        AxisMag.Add(f4);
                        Figure f5 = new Figure { A = GetNrmAng(f1.A + 270), D = (int)(GetNrmAng(f1.A + 270) * 100000), G = 6 };
                        AxisMag.Add(f5);
                    }
                    if (figures.Count == 2)
                    {
                        double bc = (figures[0].A + figures[1].A) / 2;
                        Figure f2 = new Figure { A = GetNrmAng(bc), D = (int)(GetNrmAng(bc) * 100000), G = 9 };
                        AxisMag.Add(f2);
                        Figure f3 = new Figure { A = GetNrmAng(bc + 180), D = (int)(GetNrmAng(bc + 180) * 100000), G = 9 };
                        AxisMag.Add(f3);
                        Figure f4 = new Figure { A = GetNrmAng(bc + 90), D = (int)(GetNrmAng(bc + 90) * 100000), G = 9 };
                        AxisMag.Add(f4);
                        Figure f5 = new Figure { A = GetNrmAng(bc + 270), D = (int)(GetNrmAng(bc + 270) * 100000), G = 9 };
                        AxisMag.Add(f5);
                    }
                }
                // D orders the candidates by angle at 1e-5 degree resolution. Because the search
                // below uses strict less-than, the first candidate in this order wins a tie.
                AxisMag.Sort(delegate (Figure a, Figure b)
                {
                    return a.D - b.D;
                });
                int ff = 0;
                int cc = 0;
                // The angle difference is taken linearly, without wrapping. cc is 1-based, so it
                // is 0 until a candidate is found.
                double dd = 720;
                foreach (Figure y in AxisMag)
                {
                    ff++;
                    double zz = Math.Abs(y.A - ret.A);
                    if (zz < dd)
                    {
                        dd = zz;
                        cc = ff;
                    }
                }

                // numSet[3], scaled by dScale and divided by Magnitude, becomes a distance in
                // drawing units. Dividing by the line length turns it into radians at the line
                // end, and dividing by PiDev180 turns it into degrees, so longer lines get a
                // tighter angular tolerance.
                double E = numSet[3] / 1.75 * dScale / DrawPara.Magnitude;
                if (dd < E / ret.R / PiDev180 && AxisMag.Count > 0)
                {
                    ret.A = AxisMag[cc - 1].A;
                    if (ret.A == 360) { ret.A = 0; }
                    ret.G = AxisMag[cc - 1].G;
                }
                // R is rounded to the nearest multiple of numSet[4] only when it is already within
                // minD of that multiple. Example: step 5 and R 9.98 give 10.
                double D = numSet[4];
                if (Math.Abs(ret.R - (int)(ret.R / D + 0.5) * D) < minD)
                {
                    ret.R = (int)(ret.R / D + 0.5) * D;
                }

            }
            return ret;
        }
        /// <summary>
        /// Finds the figure on an active layer closest to p and returns its 1-based position in
        /// fList, or 0 when nothing lies within minD. A line counts when p projects onto it, with
        /// minD slack at both ends. A circle counts either at its centre or on its outline within
        /// the arc's angular range.
        /// </summary>
        private int GetNearFig(List<Figure> fList, Figure p)
        {
            double mindis = double.MaxValue;
            int ret = 0;
            int m = 0;
            Figure ITD = new Figure();
            foreach (Figure f in fList)
            {
                // The counter advances for every figure, including those on inactive layers, so
                // the result minus 1 indexes fList directly.
                ++ret;
                if (APen[f.Layer].active)
                {
                    switch (f.T)
                    {
                        case 2://Line
                            Figure s = GetDistPL(p, f, false);
                            double ITS = s.X;
                            double minD0 = s.Y;
                            if (ITS > -minD && ITS < f.R + minD && minD0 < mindis && minD0 < minD)
                            {
                                m = ret;
                                mindis = minD0;
                            }
                            break;
                        case 3://Circle
                            // ITD is reused as the centre point. rtF.R is then the distance from
                            // the centre to p, and rtF.A its direction.
                            ITD.X = f.X; ITD.Y = f.Y;
                            Figure rtF = GetLiPP(ITD, p);
                            double rbf = rtF.A;
                            // A hit on the centre itself.
                            if (rtF.R < mindis && rtF.R < minD)
                            {
                                m = ret;
                                mindis = rtF.R;
                            }
                            double minD3 = Math.Abs(rtF.R - f.R);
                            if (minD3 < mindis && minD3 < minD)
                            {
                                // Angular slack at this radius, in degrees: numSet[1] in drawing
                                // units divided by R and by PiDev180. rbf is unwrapped by 360 so
                                // that arcs crossing 0 test correctly.
                                double minS = numSet[1] / 1.75 * dScale / DrawPara.Magnitude / f.R / PiDev180;
                                if (rbf < f.A - minS) { rbf += 360; }
                                if ((rbf + minS) >= f.A && (rbf - minS) <= (f.A + f.B))
                                {
                                    mindis = minD3;
                                    m = ret;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return m;
        }
        /// <summary>
        /// Wraps an angle into [0, 360) by repeated steps of 360. Example: -30 gives 330, and 720
        /// gives 0.
        /// </summary>
        private double GetNrmAng(double a)
        {
            double ret = a;
            while (ret >= 360) { ret = ret - 360; }
            while (ret < 0) { ret = ret + 360; }
            return ret;
        }
        /// <summary>
        /// Copy of the circle whose radius grows by Offset when Point is outside and shrinks by
        /// Offset when Point is inside. A point within minValue of the outline gives radius 0.
        /// </summary>
        private Figure GetOfsCi(Figure Circle, Figure Point, double Offset)
        {
            Figure retF = new Figure { T = 3, X = Circle.X, Y = Circle.Y, R = Circle.R, A = Circle.A, B = Circle.B };
            Figure fig = GetLiPP(GetPoCCtr(Circle), Point);
            if (fig.R > Circle.R + minValue)
            {
                retF.R = retF.R + Offset;
            }
            else if (fig.R < Circle.R - minValue)
            {
                retF.R = retF.R - Offset;
            }
            else
            {
                retF.R = 0;
            }
            return retF;
        }
        /// <summary>
        /// Copy of the line moved by Offset perpendicular to itself, toward the side Point is on. A
        /// positive B from GetDistPL shifts along A+90 and a negative one along A+270; a point on
        /// the line gives R 0. Only B is read, so the maxValue that GetDistPL puts in Y for points
        /// beyond the ends has no effect.
        /// </summary>
        private Figure GetOfsLi(Figure Line, Figure Point, double Offset)
        {

            Figure retF = new Figure { T = 2, X = Line.X, Y = Line.Y, R = Line.R, A = Line.A };
            Figure fig = GetDistPL(Point, Line, true);
            // Example: a line along +X with the point above it gives B > 0 and a shift of Offset
            // in +Y.
            if (fig.B > minValue)
            {
                retF.X = retF.X + Offset * Math.Cos((Line.A + 90) * PiDev180);
                retF.Y = retF.Y + Offset * Math.Sin((Line.A + 90) * PiDev180);

            }
            else
            if (fig.B < -1E-08)
            {
                retF.X = retF.X + Offset * Math.Cos((Line.A + 270) * PiDev180);
                retF.Y = retF.Y + Offset * Math.Sin((Line.A + 270) * PiDev180);
            }
            else
            {
                retF.R = 0;
            }
            return retF;
        }
    }
}
