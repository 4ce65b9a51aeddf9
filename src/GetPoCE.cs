/*
 * Returns an arc's end point: the point at radius R from GetPoCCtr's centre, at angle A + B (start
 * angle plus sweep), scaled by PiDev180 for Math.Cos and Math.Sin.
 */
using System;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 円の終点の座標を求める
        /// </summary>
        /// <param name="Ci">円</param>
        /// <returns>円の終点の座標</returns>
        Figure GetPoCEn(Figure Ci)
        {
            Figure rtnVal = GetPoCCtr(Ci);
            rtnVal.X = rtnVal.X + Ci.R * Math.Cos((Ci.A + Ci.B) * PiDev180);
            rtnVal.Y = rtnVal.Y + Ci.R * Math.Sin((Ci.A + Ci.B) * PiDev180);
            return rtnVal;
        }
    }
}
