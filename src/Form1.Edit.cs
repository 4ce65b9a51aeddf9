/*
 * Selection and construction geometry for the drawing editor: picking and box-selecting figures,
 * building previews for grid copy, rotated copy, rotation and scaling, and computing tangents,
 * fillets, chamfers, corners and cutter offsets. A Figure with T 2 is a line (start X,Y, length R,
 * direction A in degrees), and one with T 3 is an arc (centre X,Y, radius R, start angle A, sweep
 * B, where 360 is a full circle). Selection methods write the shared FigSelectList,
 * PointSelectList and DrawStatus, and the preview methods rebuild FigPreviewList from
 * FigSelectList. Corner builders find an intersection, then trim the picked figures with GetLiMod
 * and GetCiMod, where the pick point decides which side is kept.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Toggles the figure under the mouse in or out of the selection when NearFig is positive,
        /// then sets DrawStatus from how many lines and arcs are selected.
        /// </summary>
        private void SaveNearFig()
        {
            int numLine, numCir;
            if (NearFig > 0)
            {
                Figure fig = figureOnMouse;
                if (!IsFigExist(fig, FigSelectList))
                {
                    FigSelectList.Add(fig);
                    // The pick point stored with the selection is the first snap candidate if
                    // there is one, forced to a point (T 1). Otherwise it is the point on the line
                    // or arc that GetPoOnLi or GetPoOnCi returns for the mouse position.
                    // PointSelectList is cleared first, so it holds only the latest pick.
                    Figure SelPoFig = new Figure();
                    if (PointCandItem.Count > 0)
                    {
                        SelPoFig = PointCandItem[0];
                        SelPoFig.T = 1;
                    }
                    else if (fig.T == 2)
                    {
                        SelPoFig = GetPoOnLi(pMouse, figureOnMouse);
                    }
                    else if (fig.T == 3)
                    {
                        SelPoFig = GetPoOnCi(pMouse, figureOnMouse);
                    }
                    PointSelectList.Clear();
                    PointSelectList.Add(SelPoFig);

                    //-----　add same group figures
                    foreach (Figure fig1 in FigureList)
                    {
                        if (fig1.G == fig.G && fig.G != 0)
                        {
                            FigSelectList.Add(fig1);
                        }
                    }
                }
                else
                {
                    // n is the 1-based position of the match. It is used to drop the pick point at
                    // the same index when PointSelectList is that long. The loop breaks right
                    // after Remove because continuing a foreach over a list that has just been
                    // modified would throw.
                    int n = 0;
                    foreach (Figure fig1 in FigSelectList)
                    {
                        n++;
                        if (IsSameFigure(fig1, figureOnMouse))
                        {
                            FigSelectList.Remove(fig1);
                            if (PointSelectList.Count < n)
                            {
                                break;
                            }
                            PointSelectList.Remove(PointSelectList[n - 1]);
                            break;
                        }
                    }

                    //---　remove same group figures
                    if (figureOnMouse.G != 0)
                    {
                        // Group members are gathered into TempList and removed afterwards for the
                        // same reason: FigSelectList cannot change while it is being enumerated.
                        List<Figure> TempList = new List<Figure>();
                        foreach (Figure fig1 in FigSelectList)
                        {
                            if (fig1.G == figureOnMouse.G && fig1.G != 0)
                            {
                                TempList.Add(fig1);
                            }
                        }
                        foreach (Figure fig1 in TempList)
                        {
                            FigSelectList.Remove(fig1);
                        }
                    }
                }
            }
            numLine = 0;
            numCir = 0;
            foreach (Figure fig in FigSelectList)
            {
                if (fig.T == 2)
                {
                    numLine++;
                }
                else if (fig.T == 3)
                {
                    numCir++;
                }
            }
            // DrawStatus codes are 0 for nothing selected, 10 for one line, 20 for two lines, 1
            // for one arc and 2 for two arcs. Any other mix, such as one line with one arc, leaves
            // the previous value in place.
            if (numLine == 0 && numCir == 0)
            {
                DrawStatus = 0;
            }
            else if (numLine == 1 && numCir == 0)
            {
                DrawStatus = 10;
            }
            else if (numLine == 2 && numCir == 0)
            {
                DrawStatus = 20;
            }
            else if (numLine == 0 && numCir == 1)
            {
                DrawStatus = 1;
            }
            else if (numLine == 0 && numCir == 2)
            {
                DrawStatus = 2;
            }
        }
        /// <summary>
        /// Fills selected from the two corners in selRectangle, looking only at figures whose pen
        /// layer is active. A figure whose points all lie strictly inside the box is taken. When
        /// sWhole is false, figures that cross any of the four box edges are added as well. With
        /// any corner count other than two, selected ends up empty.
        /// </summary>
        private void SelectFigure(bool sWhole, List<Figure> selected)
        {
            double xmax, xmin, ymax, ymin;
            List<Figure> sqr = new List<Figure>();
            Figure f1,f2,f3,f4,fm;
            selected.Clear();
            if (selRectangle.Count == 2)
            {
                f1 = ConvFormToRealf(selRectangle[0].X, selRectangle[0].Y, false);
                f2 = ConvFormToRealf(selRectangle[1].X, selRectangle[1].Y, false);
                // f3 and f4 are the remaining corners, so the edges run f1 → f4 → f2 → f3 → f1.
                // Example: f1 (0,0) and f2 (10,5) give f4 (10,0) and f3 (0,5).
                f3 = new Figure { T = 1, X = f1.X, Y = f2.Y };
                f4 = new Figure { T = 1, X = f2.X, Y = f1.Y };
                sqr.Add(f1);
                sqr.Add(f2);
                if (sqr[1].X >= sqr[0].X)
                {
                    xmax = sqr[1].X;
                    xmin = sqr[0].X;
                }
                else
                {
                    xmax = sqr[0].X;
                    xmin = sqr[1].X;
                }
                if (sqr[1].Y >= sqr[0].Y)
                {
                    ymax = sqr[1].Y;
                    ymin = sqr[0].Y;
                }
                else
                {
                    ymax = sqr[0].Y;
                    ymin = sqr[1].Y;
                }

                //__________選択図形を全体的に選択する場合

                foreach (Figure f in FigureList)
                {
                    // Figures on inactive pen layers are skipped by both passes.
                    if (APen[f.Layer].active == false) { continue;}
                    List<Figure> p = GetFigPo(f);
                    // Sorting by X and then by Y puts the extremes at the ends of the list, so two
                    // comparisons per axis test every point. The bounds are strict, so a figure
                    // that touches an edge is not taken by this pass.
                    p.Sort((Figure a, Figure b) => a.X.CompareTo(b.X)); //X座標で昇順Sort
                    if (p[0].X > xmin && p[p.Count - 1].X < xmax)  // x範囲条件
                    {
                        p.Sort((Figure a, Figure b) => a.Y.CompareTo(b.Y));  //　Y座標で昇順Sort
                        if (p[0].Y > ymin && p[p.Count - 1].Y < ymax)   // Y範囲条件
                        {  
                            selected.Add(f);
                        }
                    }
                }

                //__________選択図形を部分的に選択する場合
                if (!sWhole) {
                    // Each edge becomes a line that is tested against every line with IsCrossPoLL
                    // and every arc with IsCrossPoLC. IsSameFigureInList stops a figure from being
                    // added twice when it crosses several edges or was already taken whole.
                    fm = GetLiPP(f1, f4);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active == false) { continue; }
                        bool flg = false;
                        if (f.T == 2)
                        {
                            flg = IsCrossPoLL(fm, f, true);
                        }
                        else if (f.T == 3)
                        {
                            flg = IsCrossPoLC(fm, f, true);
                        }
                        if (flg && !IsSameFigureInList(f, selected))
                        {
                            selected.Add(f);
                        }
                    }

                    fm = GetLiPP(f4, f2);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active == false) { continue; }
                        bool flg = false;
                        if (f.T == 2)
                        {
                            flg = IsCrossPoLL(fm, f, true);
                        }
                        else if (f.T == 3)
                        {
                            flg = IsCrossPoLC(fm, f, true);
                        }
                        if (flg && !IsSameFigureInList(f, selected))
                        {
                            selected.Add(f);
                        }
                    }

                    fm = GetLiPP(f2, f3);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active == false) { continue; }
                        bool flg = false;
                        if (f.T == 2)
                        {
                            flg = IsCrossPoLL(fm, f, true);
                        }
                        else if (f.T == 3)
                        {
                            flg = IsCrossPoLC(fm, f, true);
                        }
                        if (flg && !IsSameFigureInList(f, selected))
                        {
                            selected.Add(f);
                        }
                    }

                    fm = GetLiPP(f3, f1);
                    foreach (Figure f in FigureList)
                    {
                        if (APen[f.Layer].active == false) { continue; }
                        bool flg = false;
                        if (f.T == 2)
                        {
                            flg = IsCrossPoLL(fm, f, true);
                        }
                        else if (f.T == 3)
                        {
                            flg = IsCrossPoLC(fm, f, true);
                        }
                        if (flg && !IsSameFigureInList(f, selected))
                        {
                            selected.Add(f);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the grid-copy preview when all four grid inputs report S. It places FtXMulti ×
        /// FtYMulti positions spaced by the pitches and skips (0,0), where the original sits; for
        /// example, 3 × 2 gives five copies of every selected figure. Only T, X, Y, R, A and B are
        /// copied. Moving X,Y shifts lines and arcs alike because R, A and B stay as they are.
        /// </summary>
        private void PcopyPreview()
        {
            int i,j;
            if(FtXMulti.S&&FtYMulti.S&&FtXPitch.S&&FtYPitch.S){
                FigPreviewList.Clear();
                for (i = 0; i < FtXMulti.V;i++){
                    for(j =0; j <FtYMulti.V;j++){
                        if (i ==0 && j == 0) { continue; }
                        foreach (Figure fig in FigSelectList)
                        {
                            Figure f = new Figure();
                            f.T = fig.T; f.X = fig.X; f.Y = fig.Y;
                            f.R = fig.R; f.A = fig.A; f.B = fig.B;
                            f.X += i * FtXPitch.V;
                            f.Y += j * FtYPitch.V;
                            FigPreviewList.Add(f);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the rotated-copy preview: copy i, for i from 1 to FtRMulti − 1, is turned by i ×
        /// FtRPitch about PcopyCenter, so 4 copies at pitch 90 give previews at 90, 180 and 270.
        /// Lines are rebuilt from their two rotated end points. Arcs rotate their centre and add
        /// the angle to A, normalised by GetNrmAng, while keeping radius and sweep.
        /// </summary>
        private void RcopyPreview(Figure PcopyCenter)
        {
            int i;
            if(FtRMulti.S &&FtRPitch.S){
                FigPreviewList.Clear();
                for (i = 1; i < FtRMulti.V; i++)
                {
                    foreach (Figure f in FigSelectList)
                    {
                        Figure nFig =new Figure();
                        if (f.T == 2)
                        {
                            double a = i * FtRPitch.V;
                            Figure tmpF = GetPoLSt(f);
                            Figure p1 = RotatePoint(tmpF, PcopyCenter, a);
                            tmpF = GetPoLEn(f);
                            Figure p2 = RotatePoint(tmpF, PcopyCenter, a);
                            nFig = GetLiPP(p1, p2);
                        }
                        if (f.T == 3)
                        {
                            nFig.T = f.T;
                            nFig.R = f.R; nFig.B = f.B;
                            nFig.G = f.G;
                            Figure pFig = GetPoCCtr(f);
                            Figure p1 = RotatePoint(pFig, PcopyCenter, i * FtRPitch.V);
                            nFig.X = p1.X;
                            nFig.Y = p1.Y;
                            double a = GetNrmAng(f.A + i * FtRPitch.V);
                            nFig.A = a;
                        }
                        FigPreviewList.Add(nFig);
                    }
                }
            }
        }
        /// <summary>
        /// Same construction as the rotated copy but with a single turn by FtRotate.V. Each preview
        /// keeps the group number of its source.
        /// </summary>
        private void RotatePreview(Figure PRotateCenter)
        {
            if(FtRotate.S){
                FigPreviewList.Clear();
                foreach (Figure f in FigSelectList)
                {
                    Figure nFig = new Figure();
                    if (f.T == 2)
                    {
                        double a = FtRotate.V;
                        Figure tmpF = GetPoLSt(f);
                        Figure p1 = RotatePoint(tmpF, PRotateCenter, a);
                        tmpF = GetPoLEn(f);
                        Figure p2 = RotatePoint(tmpF, PRotateCenter, a);
                        nFig = GetLiPP(p1, p2);
                        nFig.G = f.G;
                    }
                    if (f.T == 3)
                    {
                        nFig.T = f.T;
                        nFig.R = f.R; nFig.B = f.B;
                        Figure pFig = GetPoCCtr(f);
                        Figure p1 = RotatePoint(pFig, PRotateCenter, FtRotate.V);
                        nFig.X = p1.X;
                        nFig.Y = p1.Y;
                        double a = GetNrmAng(f.A + FtRotate.V);
                        nFig.A = a;
                        nFig.G = f.G;
                    }
                    FigPreviewList.Add(nFig);
                }
            }
        }
        /// <summary>
        /// Scales every selected figure about Mc by FtMag.V: the reference point moves to Mc + (P −
        /// Mc)·k and R is multiplied by k, so line lengths and radii change while angles stay.
        /// Example: with Mc (0,0) and k 2, a line from (1,1) of length 3 becomes one from (2,2) of
        /// length 6. Unlike the other previews, this one has no S check.
        /// </summary>
        private void MagnifyPreview(Figure Mc)
        {
            double k = FtMag.V;
            FigPreviewList.Clear();
            foreach (Figure f in FigSelectList)
            {
                Figure nFig = new Figure();
                nFig.T = f.T;
                nFig.X = Mc.X + (f.X - Mc.X) * k;
                nFig.Y = Mc.Y + (f.Y - Mc.Y) * k;
                nFig.R = f.R * k;
                nFig.A = f.A; nFig.B = f.B;
                nFig.G = f.G; nFig.D = f.D;
                FigPreviewList.Add(nFig);
            }
        }
        /// <summary>
        /// Returns the common tangent of two circles whose direction is closest to the line p1 →
        /// p2. Tangents from c1's centre to a circle of radius R1 + R2 around c2 are parallel to
        /// the crossing tangents, and those to radius |R1 − R2| are parallel to the outer ones. The
        /// chosen line is then shifted by c1.R through GetOfsLi, with p1 as reference.
        /// </summary>
        private Figure GetlineTantoCC(Figure p1, Figure c1, Figure p2, Figure c2)
        {
            //"Gline_Tanto_CC"
            //second cicle is fixed which is selected at first
            //return contact Line(first argment)
            double Ra = c1.R -c2.R;
            double Rb;
            Figure newC = new Figure();
            Figure tmpC = new Figure();
            Figure lineI = new Figure();
            List<Figure> alF = new List<Figure>();
            Figure[] lineL = new Figure[4];
            double mind;
            int j;
            int cnt;

            if (Ra < 0) { Ra = -Ra; } //absolute
            Rb = c1.R + c2.R;

            //1 : positive CC
            // make positive CC
            newC.T = 3;
            newC.X = c2.X;
            newC.Y = c2.Y;
            newC.R = Rb;
            newC.B = 360;
            tmpC = c1;

            //get tangent point between circle
            alF = GetPoTantoC(GetPoCCtr(c1), newC);
            // Only a pair of tangent points yields candidates. Otherwise slots 0 and 1 stay null
            // and the search below skips them.
            if (alF.Count == 2)
            {
                lineL[0] = GetLiPP(GetPoCCtr(tmpC), alF[0]);
                lineL[1] = GetLiPP(GetPoCCtr(tmpC), alF[1]);
            }

            //2 : negative CC
            cnt = 0;
            // With equal radii the outer tangents are parallel to the line of centres, so that
            // line replaces the zero-radius case as a single candidate and only three slots are
            // searched.
            if (Ra != 0)
            {
                newC = new Figure { T = 3, X = c2.X, Y = c2.Y, R = Ra, B = 360 };
                tmpC = c1;
                alF = GetPoTantoC(GetPoCCtr(c1), newC);
                if (alF.Count == 2)
                {
                    lineL[2] = GetLiPP(GetPoCCtr(tmpC), alF[0]);
                    lineL[3] = GetLiPP(GetPoCCtr(tmpC), alF[1]);
                    cnt = 4;
                }
            }
            else
            {
                lineL[2] = GetLiPP(GetPoCCtr(c1), GetPoCCtr(c2));
                cnt = 3;
            }

            //3 :tangent point nearest line
            lineI = GetLiPP(p1, p2);
            mind = double.MaxValue;
            j = 0;
            // The direction difference wraps around the circle of angles: 10 against 350 gives
            // 340, which folds to 20. Lines pointing the opposite way, 180 apart, therefore rank
            // furthest.
            for (int i = 0; i < cnt; i++)
            {
                if (lineL[i] != null)
                {
                    double d = Math.Abs(lineI.A - lineL[i].A);
                    if (d > 180) { d = 360 - d; }
                    if (d < mind)
                    {
                        mind = d;
                        j = i;
                    }
                }
            }

            return GetOfsLi(lineL[j], p1, c1.R);

        }

        /// <summary>
        /// Renumbers the groups in fList: each distinct non-zero G, in order of first appearance,
        /// gets a fresh number counting up from GetNewGroupNum. Example: G values 5, 5, 0, 7 with a
        /// highest G of 9 in FigureList become 10, 10, 0, 11. The figures are changed in place. The
        /// returned list holds the regrouped figures first, group by group, followed by the
        /// ungrouped ones.
        /// </summary>
        private List<Figure> SetNewGroup(List<Figure> fList)
        {
            List<int> NumList = new List<int>();
            foreach (Figure f in fList)
            {
                if (f.G!=0){
                    bool fg = true;
                    foreach(int i in NumList){
                        if (f.G == i) { fg = false; }
                    }
                    if(fg){NumList.Add(f.G);}
                }
            }
            int nNum = GetNewGroupNum();
            List<Figure> nList = new List<Figure>();
            int j = 0;
            foreach (int i in NumList)
            {
                foreach (Figure f in fList)
                {
                    if (f.G == i && !nList.Contains(f))
                    {
                        f.G = nNum + j;
                        nList.Add(f);
                    }
                }
                j++;
            }
            foreach (Figure f in fList)
            {
                if (f.G == 0)
                {
                    nList.Add(f);
                }
            }
            return nList;
        }
        /// <summary>
        /// One more than the highest G in FigureList, or 1 when no figure has a positive G.
        /// </summary>
        private int GetNewGroupNum()
        {
            int n = 0;
            foreach (Figure f in FigureList)
            {
                if (f.G > n) { n = f.G; }
            }
            n++;
            return n;
        }
        /// <summary>
        /// Returns F followed by arrow-head strokes, each a short line of length arrowR. The length
        /// is divided by DrawPara.Magnitude, so it shrinks in drawing units as Magnitude grows. For
        /// a line, the head sits at the end with directions A + 210 and A + 150, which are 30°
        /// either side of the reversed direction; DoubleSide adds a second head at the start. For
        /// an arc, G02 puts the head at the start point, G03 puts it at the end, and DoubleSide
        /// puts one at both.
        /// </summary>
        private List<Figure> GetArrowFigure(Figure F, string G02, bool DoubleSide)
        {
            List<Figure> tFigList = new List<Figure>();
            G02 = G02.Trim();
            tFigList.Add(F);
            double arrowR = 120.0 / 14 * dScale / DrawPara.Magnitude;
                if (F.T == 2)
                {
                    Figure pf = GetPoLEn(F);
                    pf.T = 2; pf.R = arrowR; pf.A = F.A + 210;
                    tFigList.Add(pf);
                    pf = GetPoLEn(F);
                    pf.T = 2; pf.R = arrowR; pf.A = F.A + 150;
                    tFigList.Add(pf);
                    if (DoubleSide)
                    {
                        pf = GetPoLSt(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A + 30;
                        tFigList.Add(pf);
                        pf = GetPoLSt(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A - 30;
                        tFigList.Add(pf);
                    }
                }
                else if (F.T == 3)
                {
                    // The non-short-circuit | gives the same result as || here, since both
                    // operands are plain values.
                    if (G02 == "G02" | DoubleSide)
                    {
                        Figure pf = GetPoCSt(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A + 90 + 30;
                        tFigList.Add(pf);
                        pf = GetPoCSt(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A + 90 - 30;
                        tFigList.Add(pf);
                    }
                    if (G02 == "G03" | DoubleSide)
                    {
                        Figure pf = GetPoCEn(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A + F.B - 90 + 30;
                        tFigList.Add(pf);
                        pf = GetPoCEn(F);
                        pf.T = 2; pf.R = arrowR; pf.A = F.A + F.B - 90 - 30;
                        tFigList.Add(pf);
                    }
                }

            return tFigList;
        }
        /// <summary>
        /// Cutter-offset copy of one path element, with an arrow showing its direction of travel.
        /// </summary>
        private List<Figure> GetOffsetPath(Figure F, Figure Pst, string G02, string G41, double CutterD)
        {
            Figure fig = GetFigureOffset(F, Pst, G02, G41, CutterD);
            return GetArrowFigure(fig, G02, false);
        }
        /// <summary>
        /// Offsets a line or arc by half of CutterD for G41/G42 compensation. A line first gets a
        /// copy turned +90° for G41 or −90° for G42 with length CutterD/2, whose end becomes the
        /// new start, so the line keeps its direction and length. Arcs change radius instead: G02
        /// with G41 and G03 with G42 enlarge it, and the other two pairs shrink it. Any other T
        /// returns an empty Figure.
        /// </summary>
        private Figure GetFigureOffset(Figure F, Figure Pst, string G02, string G41, double CutterD)
        {
            G02 = G02.Trim();
            G41 = G41.Trim();
            Figure tFig= new Figure();
            Figure fig1 = new Figure();
            Figure tLine = new Figure();
            if (F.T == 2)
            {
                // The line is oriented to run from Pst, so the offset side follows the direction
                // of travel. The same line offsets to opposite sides depending on which end the
                // cut starts from.
                if (isSamePP(GetPoLSt(F), Pst)){
                    fig1 = GetLiPP(GetPoLSt(F), GetPoLEn(F));
                }
                else
                {
                    fig1 = GetLiPP(GetPoLEn(F), GetPoLSt(F));
                }
                CopyFig(fig1, tLine);
                if (G41 == "G41"){
                    tLine.A += 90;
                }
                else if (G41 == "G42")
                {
                    tLine.A -= 90;
                }
                tLine.R = CutterD / 2;
                Figure pp = GetPoLEn(tLine);
                fig1.X = pp.X; fig1.Y = pp.Y;
                tFig = fig1;
            }
            else if (F.T == 3)
            {
                CopyFig(F, fig1);
                if (G02 == "G02")
                {
                    if (G41 == "G41"){
                        fig1.R += CutterD / 2;
                    }
                    else if (G41 == "G42") {
                        fig1.R -= CutterD / 2;
                    }
                }
                else if (G02 == "G03")
                {
                    if (G41 == "G41")
                    {
                        fig1.R -= CutterD / 2;
                    }
                    else if (G41 == "G42")
                    {
                        fig1.R += CutterD / 2;
                    }
                }
                tFig = fig1;
            }
            return tFig;
        }
        /// <summary>
        /// Returns the point where a path element starts (Start true) or ends. Lines map directly.
        /// For arcs, G03 uses the stored start and end points as they are, while G02 swaps them, so
        /// G02 with Start true yields the arc's end point. An unrecognised code returns an empty
        /// Figure.
        /// </summary>
        private Figure GetPoFigSt(Figure f,string G01, bool Start )
        {
            Figure tFig = new Figure();
            if(f.T ==2 )
            {
                if (Start)
                {
                    tFig = GetPoLSt(f);
                }else{
                    tFig = GetPoLEn(f);
                }
            }
            else if (f.T == 3)
            {
                if (G01 == "G02" ) {
                    if (!Start)
                    {
                        tFig = GetPoCSt(f);
                    }
                    else
                    {
                        tFig = GetPoCEn(f);
                    }
                }else if ( G01 == "G03"){
                    if (!Start)
                    {
                        tFig = GetPoCEn(f);
                    }
                    else
                    {
                        tFig = GetPoCSt(f);
                    }
                }

            }
            return tFig;
        }
        /// <summary>
        /// Maps an angle into 0–360 by removing whole turns: 725 gives 5, and −30 gives −30 + 360 =
        /// 330. The cast truncates toward zero, so negative angles need the extra +360.
        /// </summary>
        private double GetNormalAngle(double angle)
        {
            double s = 0;
            int k = (int)(angle / 360);
            s = angle - k*360;
            if(angle <0){s+= 360; }
            return s;
        }
        /// <summary>
        /// Rounds half away from zero to a whole number: 2.5 gives 3, −2.5 gives −3 and 2.4 gives
        /// 2. The int cast limits the input to the int range.
        /// </summary>
        private double GetRoundmm(double value)
        {
            double d;
            if (value > 0)
            { d = (int)(value + 0.5); }
            else { d = (int)(value - 0.5); }
            return d;
        }
        private Figure GetFigLG41(Figure L,Figure Ps, int G41 ,double CutterR)
        {
            Figure Lm = new Figure();
            Figure tLine = new Figure();
            Figure pLSt = GetPoLSt(L);
            Figure pLEn = GetPoLEn(L);
            if (isSamePP(GetPoLSt(L), Ps))
            {
                tLine = GetLiPP(Ps, pLEn);
            }else{
                tLine = GetLiPP(Ps, pLSt);
            }
            double ang = 0;
            if (G41 == 41)
            {
                ang = (L.A + 90) *  PiDev180;
            }else{
                ang = (L.A - 90) * PiDev180;
            }
            tLine.X += CutterR * Math.Cos(ang);
            tLine.Y += CutterR * Math.Sin(ang);
            return Lm;
            
        }
        private Figure GetFigCG41(Figure C, Figure Ps, int G41, double CutterR)
        {
            Figure Cm = new Figure();
            Figure tLine = new Figure();
            Figure CStPo= GetPoCSt(C);
            Figure CEnPo= GetPoCEn(C);
            bool judge = isSamePP(Ps, CStPo);
            return Cm;

        }
        /// <summary>
        /// Builds a fillet of radius fillet between two arcs and returns trimmed C1, trimmed C2 and
        /// the fillet arc. It returns an empty list when the arcs do not meet. The fillet centre is
        /// where C1, offset with P2 as reference, meets C2, offset with P1 as reference; when they
        /// meet twice, the point nearer P2 is taken.
        /// </summary>
        private List<Figure> GetFilletCC(Figure C1, Figure P1, Figure C2, Figure P2, double fillet)
        {
            List<Figure> FigAry = new List<Figure>();

            if (GetPoCC(C1, C2).Count == 0) { return FigAry; }
            Figure fc1 = GetOfsCi(C1, P2, fillet);
            Figure fc2 = GetOfsCi(C2, P1, fillet);
            List<Figure> ffa= GetPoCC(fc1, fc2);
            Figure fm = new Figure();
            if (ffa.Count > 0)
            {
                fm = ffa[0];
                if (ffa.Count > 1)
                {
                    if (GetDistPP(P2, ffa[0]) > GetDistPP(P2, ffa[1])) { fm = ffa[1]; }
                }
            }
            // fm becomes a full circle at the fillet centre so its contact points with both arcs
            // can be found. Its A and B are replaced below by the actual fillet span.
            fm.T = 3; fm.R = fillet; fm.A = 0; fm.B = 360;
            List<Figure> fList = GetPoCC(C1, fm);
            List<Figure> fList2 = GetPoCC(C2, fm);
            if (fList.Count > 0 && fList2.Count > 0)
            {
                Figure fp2 = GetCiMod(C1, P1, fList[0]);
                FigAry.Add(fp2);
                Figure fp3 = GetCiMod(C2, P2, fList2[0]);
                FigAry.Add(fp3);

                double Ang1 = GetAngPP(GetPoCCtr(fm), fList[0]);
                double Ang2 = GetAngPP(GetPoCCtr(fm), fList2[0]);
                // The fillet spans the shorter way between the two contact angles. Example: for
                // 350 and 80, Ang1 becomes −10 and the difference 90 is under 180, so A is −10 and
                // B is 90. For 30 and 300 the difference is 270, so the arc starts at 300 and
                // sweeps 30 − 300 + 360 = 90.
                if (Ang2 < Ang1) { Ang1 -= 360; }
                if ((Ang2 - Ang1) < 180) {
                    fm.A = Ang1; fm.B = Ang2 - Ang1;
                }else
                {
                    fm.A = Ang2; fm.B = Ang1 - Ang2 + 360;
                }

                FigAry.Add(fm);
            }
            return FigAry;
        }
        /// <summary>
        /// Line-to-arc fillet. L1 is trimmed to the corner before offsetting, so the offset is
        /// built from the kept part. The offset line (reference P2) and the offset arc (reference
        /// P1) then meet at the fillet centre. Returns the trimmed line, the trimmed arc and the
        /// fillet arc, or an empty list when GetPoLC finds no meeting point.
        /// </summary>
        private List<Figure> GetFilletLC(Figure L1, Figure P1, Figure C2, Figure P2, double fillet)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> ffa;
            ffa= GetPoLC(L1, C2, false);
            if (ffa.Count == 0)
            {
                return FigAry;
            }
            // Reversing puts the intersection nearer P2 first, so ffa[0] is the corner used below.
            if (ffa.Count == 2 && GetDistPP(P2, ffa[0]) > GetDistPP(P2, ffa[1])) { ffa.Reverse(); }
            L1 = GetLiMod(L1, P1, ffa[0]);
            Figure O = GetOfsLi(L1, P2, fillet);
            Figure C = GetOfsCi(C2, P1, fillet);
            List<Figure> fa = GetPoLC(O, C, false);
            Figure fm = new Figure();
            if (fa.Count > 0)
            {
                fm = fa[0];
                if (fa.Count > 1)
                {
                    if (GetDistPP(P2, fa[0]) > GetDistPP(P2, fa[1])) { fm = fa[1]; }
                }
            }

            fm.T = 3; fm.R = fillet; fm.A = 0; fm.B = 360;
            List<Figure> fList = GetPoLC(L1, fm, false);
            List<Figure> fList2 = GetPoCC(C2, fm);
            if (fList.Count > 0 && fList2.Count > 0)
            {
                Figure fp2 = GetLiMod(L1, P1, fList[0]);
                FigAry.Add(fp2);
                Figure fp3 = GetCiMod(C2, P2, fList2[0]);
                FigAry.Add(fp3);

                double Ang1 = GetAngPP(GetPoCCtr(fm), fList[0]);
                double Ang2 = GetAngPP(GetPoCCtr(fm), fList2[0]);
                // Same shorter-way span as in GetFilletCC.
                if (Ang2 < Ang1) { Ang1 -= 360; }
                if ((Ang2 - Ang1) < 180)
                {
                    fm.A = Ang1; fm.B = Ang2 - Ang1;
                }
                else
                {
                    fm.A = Ang2; fm.B = Ang1 - Ang2 + 360;
                }

                FigAry.Add(fm);
            }
            return FigAry;
        }
            /// <summary>
            /// Line-to-line fillet: each line is offset by fillet with the other line's pick point
            /// as reference, and the offsets meet at the fillet centre. Returns both trimmed lines
            /// and the fillet arc. The list stays empty when either GetPoLL call finds no point.
            /// </summary>
            private List<Figure> GetFilletLL(Figure L1, Figure P1, Figure L2, Figure P2, double fillet)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> ffa;
            ffa = GetPoLL(L1, L2, false);
            if (ffa.Count == 0)
            {
                return FigAry;
            }
            // Both lines are trimmed to their shared corner first, so the offsets and contact
            // points come from the kept segments.
            L1 = GetLiMod(L1, P1, ffa[0]);
            L2 = GetLiMod(L2, P2, ffa[0]);
            Figure O1 = GetOfsLi(L1, P2, fillet);
            Figure O2 = GetOfsLi(L2, P1, fillet);
            Figure fm = new Figure();
            List<Figure> fa = GetPoLL(O1, O2, false);
            if (fa.Count > 0)
            {
                fm = fa[0];
                fm.T = 3; fm.R = fillet; fm.A = 0; fm.B = 360;
                List<Figure> fList = GetPoLC(L1, fm, false);
                List<Figure> fList2 = GetPoLC(L2, fm, true);
                if (fList.Count > 0 && fList2.Count > 0)
                {
                    Figure fp2 = GetLiMod(L1, P1, fList[0]);
                    FigAry.Add(fp2);
                    Figure fp3 = GetLiMod(L2, P2, fList2[0]);
                    FigAry.Add(fp3);

                    double Ang1 = GetAngPP(GetPoCCtr(fm), fList[0]);
                    double Ang2 = GetAngPP(GetPoCCtr(fm), fList2[0]);
                    if (Ang2 < Ang1) { Ang1 -= 360; }
                    if ((Ang2 - Ang1) < 180)
                    {
                        fm.A = Ang1; fm.B = Ang2 - Ang1;
                    }
                    else
                    {
                        fm.A = Ang2; fm.B = Ang1 - Ang2 + 360;
                    }

                    FigAry.Add(fm);
                }
            }
            return FigAry;
        }
        /// <summary>
        /// Chamfer between two arcs. The corner is the intersection nearer P1, and a circle of
        /// radius cham around it marks where each arc is cut back. Each arc is trimmed to the
        /// corner and then, if the marker circle meets the trimmed arc exactly once, trimmed again
        /// to that point. Returns both arcs and the chamfer line, or an empty list when either cut
        /// point is missing.
        /// </summary>
        private List<Figure> GetChamferCC(Figure C1, Figure P1, Figure C2, Figure P2, double cham)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> ffa;
            ffa = GetPoCC(C1, C2);
            if (ffa.Count == 0) { return FigAry; }
            Figure fm = ffa[0];
            if (ffa.Count == 2 && GetDistPP(P1, ffa[0]) > GetDistPP(P1, ffa[1]))
            {
                fm = ffa[1];
            }
            Figure fg = new Figure { T = 3, X = fm.X, Y = fm.Y, R = cham, A = 0, B = 360 };

            Figure fs;
            fs = GetCiMod(C1, P1, fm);
            // The start angle is brought into 0–360 before the intersection test.
            if (fs.A < 0) { fs.A += 360; }
            List<Figure> fl = GetPoCC(fg, fs);
            if (fl.Count == 1){ fs = GetCiMod(C1, P1, fl[0]); }
            FigAry.Add(fs);

            fs = GetCiMod(C2, P2, fm);
            if (fs.A < 0) { fs.A += 360; }
            List<Figure> fl2 = GetPoCC(fg, fs);
            if (fl2.Count == 1) { fs = GetCiMod(C2, P2, fl2[0]); }
            FigAry.Add(fs);

            if (fl.Count == 0 || fl2.Count == 0) { return new List<Figure>(); }
            Figure fl3 = GetLiPP(fl[0], fl2[0]);
            FigAry.Add(fl3);

            return FigAry;
        }
        /// <summary>
        /// Line-to-arc chamfer. The line is trimmed to the corner nearer P2 and then shortened by
        /// cham. This works because GetLiMod always returns a line ending at the corner, so
        /// lowering R pulls that end back along the line. The arc is cut where a circle of radius
        /// cham around the corner meets it nearest P2, and a line joins the two cut points.
        /// </summary>
        private List<Figure> GetChamferLC(Figure L1, Figure P1, Figure C2, Figure P2, double cham)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> fl;

            fl = GetPoLC(L1, C2, false);
            if (fl.Count == 0)
            {
                return FigAry;
            }
            Figure fm = fl[0];
            if (fl.Count == 2 && GetDistPP(P2, fl[0]) > GetDistPP(P2, fl[1]))
            {
                fm = fl[1];
            }
            Figure fs = GetLiMod(L1, P1, fm);
            fs.R -= cham;
            FigAry.Add(fs);
            Figure fc = new Figure { T = 3, X = fm.X, Y = fm.Y, R = cham, A = 0, B = 360 };
            List<Figure> fl2 = GetPoCC(C2, fc);
            Figure fm2 = new Figure();
            if (fl2.Count > 1)
            {
                fm2 = fl2[0];
                if (GetDistPP(fl2[0], P2) > GetDistPP(fl2[1], P2)) { fm2 = fl2[1]; }
                
            }

            Figure fs2 = GetCiMod(C2, P2, fm2);
            FigAry.Add(fs2);
            Figure fl3 = GetLiPP(GetPoLEn(fs), fm2);
            FigAry.Add(fl3);

            return FigAry;
        }
        /// <summary>
        /// Closes a line and an arc to a sharp corner. Both are trimmed to their intersection
        /// nearer P2, each keeping the side with its pick point. Returns an empty list when they do
        /// not meet.
        /// </summary>
        private List<Figure> GetEdgeLC(Figure L1, Figure P1, Figure C2, Figure P2)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> fl;

            fl = GetPoLC(L1, C2, false);
            if (fl.Count == 0)
            {
                return FigAry;
            }
            Figure fm = fl[0];
            if (fl.Count == 2 && GetDistPP(P2, fl[0]) > GetDistPP(P2, fl[1]))
            {
                fm = fl[1];
            }
            Figure fs = GetLiMod(L1, P1, fm);
            FigAry.Add(fs);
            
            Figure fs2 = GetCiMod(C2, P2, fm);
            FigAry.Add(fs2);

            return FigAry;
        }
        /// <summary>
        /// Same corner for two arcs, using the intersection nearer P1.
        /// </summary>
        private List<Figure> GetEdgeCC(Figure C1, Figure P1, Figure C2, Figure P2)
        {
            List<Figure> FigAry = new List<Figure>();
            List<Figure> fl;

            fl = GetPoCC(C1, C2);
            if (fl.Count == 0)
            {
                return FigAry;
            }
            Figure fm = fl[0];
            if (fl.Count == 2 && GetDistPP(P1, fl[0]) > GetDistPP(P1, fl[1]))
            {
                fm = fl[1];
            }
            Figure fs = GetCiMod(C1, P1, fm);
            FigAry.Add(fs);

            Figure fs2 = GetCiMod(C2, P2, fm);
            FigAry.Add(fs2);

            return FigAry;
        }
        /// <summary>
        /// Trims an arc at Pcross, keeping the part that contains Pselect. All angles are measured
        /// from the centre and lowered by 360 when they are above the end angle, so they fall in
        /// one window that ends at aE. If the cut lies after the pick, the start stays and the
        /// sweep ends at the cut; otherwise the cut becomes the new start. Example: for an arc
        /// 0–180 cut at 90, a pick at 45 gives A 0, B 90, and a pick at 135 gives A 90, B 90.
        /// </summary>
        private Figure GetCiMod(Figure Cselect, Figure Pselect, Figure Pcross)
        {
            Figure Cmod = new Figure();
            CopyFig(Cselect, Cmod);
            Figure Cc = GetPoCCtr(Cselect);
            double aS = GetAngPP(Cc, GetPoCSt(Cselect));    //始角は固定値
            double aE = GetAngPP(Cc, GetPoCEn(Cselect));
            double aC = GetAngPP(Cc, Pselect);      // selected circleの選択点
            double ac = GetAngPP(Cc, Pcross); 
            if (aC > aE){ aC -= 360; }              //終角以上の場合は３６０引く。
            if (ac > aE) { ac -= 360; }  
            if (aS > aE) { aS -= 360; }

            if (ac > aC)    //交点が新始角よりも大きいとき、
            {               //交点を終角にし始角との差を角度にする
                Cmod.B = ac - aS;
            }
            else
            {               //交点を新始角とし終角との差を角度にする
                Cmod.A = ac; 
                Cmod.B = aE - ac;
                // A sweep that comes out as a full turn is folded back by 360.
                if (Cmod.B > 359.99999999) { Cmod.B -= 360; }
            }
            // A start angle left negative by the shift is returned to 0–360.
            if (Cmod.A < 0) { Cmod.A += 360; }

            return Cmod;
        }
        
    /// <summary>
    /// Trims a line at PCross, keeping the part that holds PSelect. The X of each GetDistPL result
    /// is compared against 0 and the line length R, so it serves as a position along the line from
    /// its start. Cuts before the pick keep end → cut, and cuts after it keep start → cut, so the
    /// result always ends at PCross. Example: length 10, pick at 7, cut at 3 gives a line from the
    /// end back to the cut, covering 3–10. minValue widens each bound slightly so that a cut on a
    /// boundary still falls into a branch.
    /// </summary>
    private Figure GetLiMod(Figure LSelect, Figure PSelect, Figure PCross)
    {
        Figure LMod = new Figure();
        //選択線の終点Len側の場合
        Figure DPLc = GetDistPL(PCross, LSelect, false);
        Figure PSe = GetDistPL(PSelect, LSelect, false);
        if (DPLc.X < 0)
        {
            LMod = GetLiPP(GetPoLEn(LSelect), PCross);
        }
        else if (DPLc.X > -minValue && DPLc.X < PSe.X + minValue)
        {
            LMod = GetLiPP(GetPoLEn(LSelect), PCross);
        }
        else if (DPLc.X > (PSe.X - minValue) && DPLc.X < (LSelect.R + minValue))
        {
            LMod = GetLiPP(GetPoLSt(LSelect), PCross);
        }
        else if (DPLc.X > (LSelect.R - minValue))
        {
            LMod = GetLiPP(GetPoLSt(LSelect), PCross);
        }
        return LMod;
    }
}
}
