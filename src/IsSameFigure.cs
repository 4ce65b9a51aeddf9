/*
 * Compares two figures field by field: T, X, Y, R, A and B must each differ by less than minValue,
 * and fields such as G, D and Layer are not checked. An A of 0 and an A of 360 therefore count as
 * different. IsSameFigureInList applies the same test to each list entry and stops at the first
 * match.
 */
using System;
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        bool IsSameFigure(Figure f, Figure f1)
        {
            bool rtnVal = false;
            if (Math.Abs(f1.T - f.T) < minValue && Math.Abs(f1.X - f.X) < minValue 
                && Math.Abs(f1.Y - f.Y) < minValue && Math.Abs(f1.R - f.R) < minValue 
                && Math.Abs(f1.A - f.A) < minValue && Math.Abs(f1.B - f.B) < minValue)
            {
                rtnVal = true;
            }

            return rtnVal;
        }
        bool IsSameFigureInList(Figure f, List<Figure> fs)
        {
            bool rtnVal = false;
            foreach (Figure f1 in fs)
            {
                // This condition repeats IsSameFigure's test inline, so a change to one needs the
                // same change in the other.
                if (Math.Abs(f1.T - f.T) < minValue && Math.Abs(f1.X - f.X) < minValue
                    && Math.Abs(f1.Y - f.Y) < minValue && Math.Abs(f1.R - f.R) < minValue
                    && Math.Abs(f1.A - f.A) < minValue && Math.Abs(f1.B - f.B) < minValue)
                {
                    rtnVal = true;
                    break;
                }
            }
            return rtnVal;
        }
    }
}
