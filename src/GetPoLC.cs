/*
 * Intersects a line with a circle or arc and returns up to two points. A line that touches the
 * circle is caught first through GetDistPL. Otherwise the line is rewritten as a·x + b·y + c = 0
 * and the closed-form roots are taken. Each root is kept only if IsAngInCi places it inside the
 * arc's angle range and, when real is true, only if it also lies on the segment.
 */
using System;
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 直線と円の交点を求める
        /// </summary>
        /// <param name="l0">線分のオブジェクト</param>
        /// <param name="c0">円のオブジェクト</param>
        /// <param name="real">trueの場合は線分の範囲内にある交点だけを返す</param>
        /// <returns>交点座標を入れたFigureのList</returns>

        List<Figure> GetPoLC(Figure l0, Figure c0, bool real)
        {
            List<Figure> rtnVal = new List<Figure>();
            // dist.X is used as the position of the centre's foot along the line, and dist.Y as
            // the centre's distance from the line.
            Figure dist = GetDistPL(GetPoCCtr(c0), l0, false);
            // This touch point is accepted only when its foot lies within 0..R along the line. It
            // is then returned without the arc test and regardless of real.
            if (dist.X > -minValue && dist.X < l0.R + minValue && Math.Abs(dist.Y - c0.R) < minValue)
            {
                Figure pTouch = new Figure       //直線と円が接する場合
                {
                    T = 1,
                    X = dist.X * Math.Cos(l0.A * PiDev180) + l0.X,
                    Y = dist.X * Math.Sin(l0.A * PiDev180) + l0.Y
                };
                rtnVal.Add(pTouch);
            }
            else
            {
                Figure p1 = new Figure();
                Figure p2 = new Figure();
                Figure pEnd = GetPoLEn(l0);
                double x1 = l0.X;
                double y1 = l0.Y;
                double x2 = pEnd.X;
                double y2 = pEnd.Y;
                double a = y2 - y1;
                double b = x1 - x2;
                // a, b and c are chosen so that both line ends give zero. d is the line's value at
                // the centre, and disc = aabb·r² − d² is non-negative only when the centre lies
                // within r of the line.
                double c = -(y2 - y1) * x1 + (x2 - x1) * y1;
                double d = a * c0.X + b * c0.Y + c;
                double aabb = a * a + b * b;
                double disc = aabb * c0.R * c0.R - d * d;
                // aabb is zero for a zero-length line, which leaves the list empty.
                if (aabb > 0 && disc >= 0)
                {
                    p1.T = 1;
                    // Example: a line (0,0)→(10,0) and a full circle at (5,0) with r 3 give a=0,
                    // b=−10, d=0 and disc=900, so p1 is (2,0) and p2 is (8,0).
                    p1.X = (-a * d + b * Math.Sqrt(disc)) / aabb + c0.X;
                    p1.Y = (-b * d - a * Math.Sqrt(disc)) / aabb + c0.Y;
                    p1.G = pCrossPoint;
                    double dx = p1.X - l0.X;
                    double dy = p1.Y - l0.Y;
                    // nr is the root's distance along the line from its start, projected onto
                    // angle A; a value within 0..R means the root is on the segment.
                    double nr = dx * Math.Cos((-l0.A) * PiDev180) - dy * Math.Sin((-l0.A) * PiDev180);
                    if ((nr > -minValue && nr < l0.R + minValue) || !real)
                    {
                        Figure pCtr1 = GetPoCCtr(c0);
                        double ang1 = GetAngPP(pCtr1, p1);
                        if (IsAngInCi(ang1, c0)) rtnVal.Add(p1);
                    }
                    // When disc is exactly zero there is only one root, so p2 is skipped.
                    if (disc > 0)
                    {
                        p2.T = 1;
                        p2.X = (-a * d - b * Math.Sqrt(disc)) / aabb + c0.X;
                        p2.Y = (-b * d + a * Math.Sqrt(disc)) / aabb + c0.Y;
                        p2.G = pCrossPoint;
                        dx = p2.X - l0.X;
                        dy = p2.Y - l0.Y;
                        nr = dx * Math.Cos((-l0.A) * PiDev180) - dy * Math.Sin((-l0.A) * PiDev180);
                        if ((nr + minValue > 0 && nr < l0.R + minValue) || !real)
                        {
                            Figure pCtr2 = GetPoCCtr(c0);
                            double ang2 = GetAngPP(pCtr2, p2);
                            if (IsAngInCi(ang2, c0)) rtnVal.Add(p2);
                        }
                    }
                }
            }
            return rtnVal;
        }
    }
}
