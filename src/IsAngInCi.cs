/*
 * Tells whether an angle in degrees falls on an arc that runs from A through sweep B, with
 * minValue slack at both ends.
 */
namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// 円とその開始角度から終了角度の範囲が重なっているかを判定する
        /// </summary>
        /// <param name="Ang">角度０度からに円を時計方向にまわし円の中心角度０度の位置にくる線を引き反時計方向の角度で角度</param>
        /// <param name="Ci">円</param>
        /// <returns>重重なっているか否か</returns>
        bool IsAngInCi(double Ang, Figure Ci)
        {
            bool rtnVal = false;

            if (Ang >= (Ci.A - minValue))
            {
                if (Ang <= (Ci.A + Ci.B + minValue))
                {
                    rtnVal = true;
                }
            }
            else
            {
                // An angle below A is tried one turn later, so arcs that pass 360 still match. For
                // example, A 300 with B 90 covers up to 390, so Ang 20 becomes 380 and is
                // accepted.
                if ((Ang + 360) <= Ci.A + Ci.B + minValue) rtnVal = true;
            }
            return rtnVal;
        }
    }
}
