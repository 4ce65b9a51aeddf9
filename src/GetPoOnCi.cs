/*
 * Returns the point on c's circumference in the direction of p. It builds a line from c's X, Y
 * with length c.R and angle GetAngPP(c, p) and takes that line's end through GetPoLEn; the arc
 * range is not checked.
 */
namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 円の中心から点０の方向にある円周上の点を求める
        /// </summary>
        /// <param name="p">点０のFigure</param>
        /// <param name="c">円</param>
        /// <returns>円周上の点のFigure</returns>
        Figure GetPoOnCi(Figure p, Figure c)
        {
            Figure l0 = new Figure
            {
                T = tLine,
                X = c.X,
                Y = c.Y,
                R = c.R,
                A = GetAngPP(c, p)
            };
            Figure rtnVal = GetPoLEn(l0);
            return rtnVal;
        }
    }
}
