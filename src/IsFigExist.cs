/*
 * Scans flist in order and stops at the first figure that IsSameFigure accepts; an empty list
 * gives false.
 */
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        bool IsFigExist(Figure f, List<Figure> flist)
        {
            bool rtnB = false;
            foreach(Figure f1 in flist)
            {
                if (IsSameFigure(f, f1))
                {
                    rtnB = true;
                    break;
                }
            }
            return rtnB;
        }
    }
}
