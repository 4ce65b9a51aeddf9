/*
 * Rotates PTarget about PCenter by RotateAngle degrees using the standard rotation matrix, turning
 * in the same direction as the angles A used elsewhere. Only X, Y and T are set on the result.
 */
using System;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        ///  PTargetをPCenterを中心にRotateAngleの角度だけ回転した点を求める
        /// </summary>
        Figure RotatePoint(Figure PTarget, Figure PCenter, double RotateAngle)
        {
            Figure rtnVal = new Figure();
            double px = PTarget.X - PCenter.X;
            double py = PTarget.Y - PCenter.Y;
            // Example: rotating (1,0) about the origin by 90 gives (0,1).
            rtnVal.X = px * Math.Cos(RotateAngle * PiDev180) - py * Math.Sin(RotateAngle * PiDev180) + PCenter.X;
            rtnVal.Y = px * Math.Sin(RotateAngle * PiDev180) + py * Math.Cos(RotateAngle * PiDev180) + PCenter.Y;
            rtnVal.T = 1;
            return rtnVal;
        }
    }
}
