/*
 * Intersects two lines, each given as a start point, a length and an angle, and returns one point
 * or none. Both figures must have T equal to tLine; otherwise the list stays empty. The crossing
 * is found with cross products of the four end points from GetPoLSt and GetPoLEn. When real is
 * true, the crossing must lie on both segments.
 */
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// ２つの直線の交点を求める
        /// </summary>
        /// <param name="Li1">線分１のオブジェクト</param>
        /// <param name="Li2">線分２のオブジェクト</param>
        /// <param name="real">trueの場合は両方の線分の範囲内にある交点だけを返す</param>
        /// <returns>交点座標を入れたFigureのList</returns>

        List<Figure> GetPoLL(Figure Li1, Figure Li2, bool real)
        {
            List<Figure> rtnVal = new List<Figure>();
            if (Li1.T == tLine && Li2.T == tLine)
            {
                Figure p1 = GetPoLSt(Li1);
                Figure p2 = GetPoLEn(Li1);
                Figure p3 = GetPoLSt(Li2);
                Figure p4 = GetPoLEn(Li2);
                // ua is the crossing's fraction along Li1 from its start. numB/denom is the
                // fraction along Li2 counted from its end, which the same 0..1 test accepts.
                double numA = (p4.Y - p3.Y) * (p4.X - p1.X) - (p4.X - p3.X) * (p4.Y - p1.Y);
                double numB = (p2.X - p1.X) * (p4.Y - p1.Y) - (p2.Y - p1.Y) * (p4.X - p1.X);
                double denom = (p2.X - p1.X) * (p4.Y - p3.Y) - (p2.Y - p1.Y) * (p4.X - p3.X);
                // A denom near zero means the lines are parallel or collinear, and they return no
                // point.
                if (denom > minValue || denom < -minValue)      //平行でない場合
                {
                    double ua = numA / denom;
                    double ub = numB / denom;
                    if (real)
                    {
                        // Example: Li1 (0,0)→(10,0) and Li2 (5,−5)→(5,5) give denom=100 and
                        // numA=numB=50, so ua=ub=0.5 and the crossing is (5,0).
                        if (ua >= -minValue && ua <= 1.00000001 && ub >= -minValue && ub <= 1.00000001)
                        {
                            // G is 0 for a crossing checked against both segments and 1 for an
                            // unclipped one.
                            Figure pCross = new Figure
                            {
                                T = 1,
                                X = p1.X + ua * (p2.X - p1.X),
                                Y = p1.Y + ua * (p2.Y - p1.Y),
                                G = 0
                            };
                            rtnVal.Clear();
                            rtnVal.Add(pCross);
                        }
                    }
                    else
                    {
                        Figure pCross = new Figure
                        {
                            T = 1,
                            X = p1.X + ua * (p2.X - p1.X),
                            Y = p1.Y + ua * (p2.Y - p1.Y),
                            G = 1
                        };
                        rtnVal.Clear();
                        rtnVal.Add(pCross);
                    }
                }
            }
            return rtnVal;
        }
    }
}
