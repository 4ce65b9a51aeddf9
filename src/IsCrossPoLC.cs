/*
 * Reports whether GetPoLC, called with real set to true, finds any point, so the point must lie on
 * the segment and within the arc's angle range.
 */
namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 線分と円に交点があるかの判定を返す
        /// </summary>
        /// <param name="l0">線分のオブジェクト</param>
        /// <param name="c0">円のオブジェクト</param>
        /// <returns>true:交点あり</returns>

        bool IsCrossPoLC(Figure l0, Figure c0, bool real)
        {
            bool rtnVal = false;
            if (GetPoLC(l0, c0, true).Count > 0) rtnVal = true;
            return rtnVal;
        }
    }
}
