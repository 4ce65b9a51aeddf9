/*
 * Gives the end points of figures: an arc's start at angle A, and a line's start and end. A line
 * is stored as start X, Y plus length R and angle A.
 */
using System;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 円の開始点の座標を求める
        /// </summary>
        /// <param name="Ci">円</param>
        /// <returns>円の開始点の座標</returns>
        Figure GetPoCSt(Figure Ci)
        {
            Figure rtnVal = GetPoCCtr(Ci);
            rtnVal.X = rtnVal.X + Ci.R * Math.Cos(Ci.A * PiDev180);
            rtnVal.Y = rtnVal.Y + Ci.R * Math.Sin(Ci.A * PiDev180);
            return rtnVal;
        }

        /// <summary>
        /// 線分の終点点の座標を求める
        /// </summary>
        /// <param name="l">線分</param>
        /// <returns>線分の終点の座標</returns>
        Figure GetPoLEn(Figure l)
        {
            // End = start + R·(cos A, sin A); for example, start (1,1) with R 2 and A 90 gives
            // (1,3). G is set to 1 here but not in GetPoLSt.
            Figure rtnVal = new Figure
            {
                T = 1,
                X = l.X + l.R * Math.Cos(l.A * PiDev180),
                Y = l.Y + l.R * Math.Sin(l.A * PiDev180),
                G = 1
            };
            return rtnVal;
        }

        /// <summary>
        /// 線分の開始点の座標を求める
        /// </summary>
        /// <param name="l">線分</param>
        /// <returns>線分の開始点の座標</returns>
        Figure GetPoLSt(Figure l)
        {
            // Only T, X and Y are set here; R, A and G keep the Figure defaults.
            Figure rtnVal = new Figure
            {
                T = 1,
                X = l.X,
                Y = l.Y
            };
            return rtnVal;
        }
    }
}
