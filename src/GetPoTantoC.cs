/*
 * Returns the two points where tangents from an outside point p touch circle c. The list is empty
 * when p lies inside the circle or on it within minValue.
 */
using System;
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 円外部にある点と円から接線を引き接点から始点で円の中心角度０度に反時計方向で配置されている円の座標
        /// </summary>
        /// <param name="p">点オブジェクト</param>
        /// <param name="c">円オブジェクト</param>
        /// <returns>接線交点座標のリスト</returns>

        List<Figure> GetPoTantoC(Figure p, Figure c)
        {
            List<Figure> rtnVal = new List<Figure>();
            double M = GetDistPP(p, GetPoCCtr(c));
            if (M > c.R + minValue)  //円の外にある場合
            {
                // Len is the tangent length √(M² − R²). degR is the angle at p between the
                // direction to the centre and each tangent, converted by dividing by PiDev180.
                double Len = Math.Sqrt(M * M - c.R * c.R);
                double degR = Math.Acos(Len / M) / PiDev180;
                double Ang1 = GetAngPP(p, c) - degR;
                double Ang2 = GetAngPP(p, c) + degR;
                // Example: p at (0,0), centre (5,0) and R 3 give M 5, Len 4 and degR ≈ 36.87, so
                // the points are (3.2, −2.4) first and (3.2, 2.4) second.
                Figure f0 = new Figure
                {
                    T = 1,
                    X = Len * Math.Cos(Ang1 * PiDev180) + p.X,
                    Y = Len * Math.Sin(Ang1 * PiDev180) + p.Y
                };
                rtnVal.Add(f0);

                Figure f1 = new Figure
                {
                    T = 1,
                    X = Len * Math.Cos(Ang2 * PiDev180) + p.X,
                    Y = Len * Math.Sin(Ang2 * PiDev180) + p.Y
                };
                rtnVal.Add(f1);
            }
            return rtnVal;
        }
    }
}
