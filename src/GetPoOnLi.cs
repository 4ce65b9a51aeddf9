/*
 * Projects a point onto the unbounded line through line's start at angle A and returns the foot of
 * the perpendicular.
 */
using System;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 線上の座標に垂直に交わる点を求める
        /// </summary>
        /// <param name="point">点0の座標が入ったFigure</param>
        /// <param name="line">直線が入ったFigure</param>
        /// <returns>直線との垂線の交点のFigure</returns>
        Figure GetPoOnLi(Figure point, Figure line)
        {
            Figure rtnVal = new Figure();
            // nr = dx·cos A + dy·sin A, the signed distance along the line. It is not clamped, so
            // the foot can lie before the start or past R. Example: a line at (0,0) with A 0 and
            // the point (3,4) give nr 3 and foot (3,0).
            double nr = (point.X - line.X) * Math.Cos((-line.A) * PiDev180)
                - (point.Y - line.Y) * Math.Sin((-line.A) * PiDev180);
            rtnVal.T = 1;
            rtnVal.X = (nr) * Math.Cos(line.A * PiDev180) + line.X;
            rtnVal.Y = (nr) * Math.Sin(line.A * PiDev180) + line.Y;
            return rtnVal;
        }
    }
}
