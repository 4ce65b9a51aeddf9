/*
 * Fills FigPreviewList with mirror images of the selected figures across MillorLine. The figures
 * are taken from FigSelectList, either through SetNewGroup or as a plain copy. Lines are rebuilt
 * from their mirrored end points, and arcs from their mirrored centre and end point, keeping G and
 * the sweep B. GetPoMillorLi reflects a single point.
 */
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        private void GetPrevMillorToLi(Figure MillorLine, bool NewGroup)
        {
            List<Figure> ListF = new List<Figure>();
            if (NewGroup)
            {
                ListF = SetNewGroup(FigSelectList);
            }
            else
            {
                CopyFigList(FigSelectList, ListF);
            }
            // The preview list is cleared first, so it shows only the latest mirror.
            FigPreviewList.Clear();
            foreach (Figure f0 in ListF)
            {
                Figure f = new Figure();
                if (f0.T == tLine)
                {
                    Figure fStart = GetPoMillorLi(GetPoLSt(f0), MillorLine);
                    Figure fEnd = GetPoMillorLi(GetPoLEn(f0), MillorLine);
                    f = GetLiPP(fStart, fEnd);
                    f.G = f0.G;
                }
                else if (f0.T == tCircle)
                {
                    Figure fCtr = GetPoMillorLi(GetPoCCtr(f0), MillorLine);
                    Figure fEnd = GetPoMillorLi(GetPoCEn(f0), MillorLine);
                    f = GetCiPP(fCtr, fEnd);
                    f.B = f0.B;
                    f.G = f0.G;
                }
                FigPreviewList.Add(f);
            }
        }

        Figure GetPoMillorLi(Figure Ps, Figure MillorLine)
        {
            // The reflection doubles the line from Ps to its foot on MillorLine. Example:
            // mirroring across the x axis, Ps (2,3) has foot (2,0) and end (2,−3). A point on the
            // mirror line gives length 0 and is returned unchanged.
            Figure OfsLi = GetLiPP(Ps, GetPoOnLi(Ps, MillorLine));
            OfsLi.R = OfsLi.R * 2;
            Figure rtnVal = GetPoLEn(OfsLi);
            return rtnVal;
        }
    }
}
