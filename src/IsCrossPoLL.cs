/*
 * Reports whether GetPoLL, called with real set to true, finds a crossing, so it must lie on both
 * segments. Both figures must be lines, and parallel lines give false.
 */
namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// ２つの線分に交点がある場合はTrue
        /// </summary>
        /// <param name="Li1">線分１のオブジェクト</param>
        /// <param name="Li2">線分２のオブジェクト</param>
        /// <returns>２つの線分に交点が有るかの判定を返す</returns>

        bool IsCrossPoLL(Figure Li1, Figure Li2, bool real)
        {
            bool rtnVal = false;
            if (GetPoLL(Li1, Li2, true).Count > 0)
            {
                rtnVal = true;
            }
            return rtnVal;
        }
    }
}
