/*
 * Returns the four sides of the axis-aligned rectangle whose diagonal runs from pStart to pDist,
 * as lines chained from corner to corner.
 */
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 長方形を描く線があるオブジェクトのリストを返す
        /// </summary>
        /// <param name="pStart">始点</param>
        /// <param name="pDist">終点</param>
        List<Figure> GetRectangleList(Figure pStart, Figure pDist, bool normal)
        {
            var fretList = new List<Figure>();
            Figure l1 = GetLiPP(pStart, pDist);
            Figure p1 = GetPoLSt(l1);
            Figure p2 = GetPoLEn(l1);
            // l2p1 and l2p2 are the other two corners. With p1 (0,0) and p2 (4,2) they are (0,2)
            // and (4,0), and the sides run (0,0)→(4,0)→(4,2)→(0,2)→(0,0).
            Figure l2p1 = new Figure
            {
                X = p1.X,
                Y = p2.Y
            };
            Figure l2p2 = new Figure
            {
                X = p2.X,
                Y = p1.Y
            };
            Figure l2 = GetLiPP(p1, l2p2);
            fretList.Add(l2);
            Figure l3 = GetLiPP(l2p2, p2);
            fretList.Add(l3);
            Figure l4 = GetLiPP(p2, l2p1);
            fretList.Add(l4);
            Figure l5 = GetLiPP(l2p1, p1);
            fretList.Add(l5);

            return fretList;
        }
    }
}
