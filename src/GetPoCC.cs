/*
 * Finds where two circles or arcs meet and returns zero, one or two points. The centres come from
 * GetPoCCtr, and a centre-to-centre line comes from GetLiPP. That line's R is compared with the
 * sum of the radii to catch circles touching from outside. Otherwise both circles are shifted so
 * c1's centre sits at the origin and their common chord line is built. GetPoLC then intersects
 * that line with a shifted copy of c2, so only c2's arc range filters the results. The points are
 * shifted back before returning.
 */
using System;
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// ２円の交点を求める
        /// 1.交点がない場合は要素数０のリスト、交点が１つの場合は要素数１のリストを返す
        /// 2.交点が２つの場合は要素数２のリストを返す
        /// </summary>
        /// <param name="c1">円１のオブジェクト</param>
        /// <param name="c2">円２のオブジェクト</param>
        /// <returns>交点座標を入れたFigureのList</returns>

        List<Figure> GetPoCC(Figure c1, Figure c2)
        {
            List<Figure> rtnVal = new List<Figure>();
            Figure ansPLi = new Figure();
            Figure p1 = new Figure();
            Figure p2 = new Figure();
            Figure fCtrPc12 = GetPoCCtr(c1);
            Figure fCtrPc22 = GetPoCCtr(c2);
            Figure fPc1c2 = GetLiPP(fCtrPc12, fCtrPc22);
            // Only the outer-touch case takes this branch, where the centre distance equals r1 +
            // r2 within minValue. Its single point lies r1 along the centre-to-centre angle, and
            // no arc test is made.
            if (Math.Abs(fPc1c2.R - c1.R - c2.R) < minValue)
            {
                ansPLi.T = 1;     //円と円が接する場合
                ansPLi.X = c1.R * Math.Cos(fPc1c2.A * PiDev180) + c1.X;
                ansPLi.Y = c1.R * Math.Sin(fPc1c2.A * PiDev180) + c1.Y;
                rtnVal.Add(ansPLi);
            }
            else       //円が２つの点で交わる場合
            {
                double p1x = c2.X - c1.X;
                double p1y = c2.Y - c1.Y;
                double d = p1x;
                double e = p1y;
                // Subtracting x²+y²=r1² from (x−d)²+(y−e)²=r2² gives the chord line d·x + e·y = f.
                // Example: c1 at (0,0) r 5 and c2 at (8,0) r 5 give d=8, e=0 and f=32, so x=4, and
                // GetPoLC returns (4,±3).
                double f = (p1x * p1x + p1y * p1y + c1.R * c1.R - c2.R * c2.R) / 2;
                // Two points 20000 apart define the chord line. The three branches avoid dividing
                // by a d or e that is near zero.
                if (Math.Abs(d) > minValue && Math.Abs(e) > minValue)
                {
                    p1.X = -10000;
                    p1.Y = (d / e) * 10000 + f / e;
                    p2.X = 10000;
                    p2.Y = -(d / e) * 10000 + f / e;
                }
                else if (Math.Abs(d) < minValue && Math.Abs(e) > minValue)
                {
                    p1.X = -10000;
                    p1.Y = f / e;
                    p2.X = 10000;
                    p2.Y = f / e;
                }
                else if (Math.Abs(d) > minValue && Math.Abs(e) < minValue)
                {
                    p1.X = f / d;
                    p1.Y = -10000;
                    p2.X = f / d;
                    p2.Y = 10000;
                }
                else
                {
                    // Both offsets near zero means the circles share a centre, and an empty list
                    // is returned.
                    return rtnVal;      //交点がない場合は円の中心どうしが重なった場合で無効な値
                }
                Figure fLpp = GetLiPP(p1, p2);
                Figure fCppc2 = new Figure();
                fCppc2.T = tCircle;
                fCppc2.X = c2.X - c1.X;
                fCppc2.Y = c2.Y - c1.Y;
                fCppc2.R = c2.R;
                fCppc2.A = c2.A;
                fCppc2.B = c2.B;
                // With real=false, crossings outside the ±10000 span are kept. c2's A and B still
                // filter them.
                rtnVal = GetPoLC(fLpp, fCppc2, false);
                foreach (Figure f0 in rtnVal)
                {
                    f0.X = f0.X + c1.X;
                    f0.Y = f0.Y + c1.Y;
                }
            }
            return rtnVal;
        }
    }
}
