/*
 * Builds the snap candidates for the hovered figure f1 and returns which one is near the mouse.
 * The caller's list CP is cleared and refilled in place, so afterwards it holds the candidates.
 * These are end points, optional middle or quadrant points, crossings with figures on active
 * layers, and construction points that depend on Drawmode and DrawStatus. Most candidates get a D
 * sort key giving their position along f1: the scaled distance from a line's start, or the scaled
 * angle from an arc's start. The list is sorted by D. The result is a 1-based index into the
 * sorted list that prefers crossing points, or 0 when nothing lies within minD of pmouse.
 */
using System;
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// Read the snapped point as CP[result − 1] and treat a result of 0 as no snap. MP adds
        /// middle, centre and quadrant points.
        /// </summary>
        int GetPoNearest(Figure pmouse, Figure f1, List<Figure> CP, bool MP)
        {
            // minimumPoint is the same list object as CP, so clearing it and adding to it change
            // the caller's list.
            List<Figure> minimumPoint = CP;
            minimumPoint.Clear();
            // lastCentetPointMem is the first entry for a line. The circle branch clears the list
            // again, which drops it.
            minimumPoint.Add(lastCentetPointMem);

            if (f1.T == tLine)
            {
                Figure TrgLineStPnt = new Figure
                {
                    T = 1,
                    D = 0,
                    X = f1.X,
                    Y = f1.Y,
                    G = 1
                };
                Figure TrgLineEndPnt = GetPoLEn(f1);
                // D for points on a line is the distance from the start times 100000, cast to int;
                // for example, R 12.5 gives 1250000.
                TrgLineEndPnt.D = (int)(f1.R * 100000);
                TrgLineEndPnt.G = 1;
                Figure TrgLineCenter = new Figure
                {
                    T = 1,
                    D = 0,
                    X = (TrgLineStPnt.X + TrgLineEndPnt.X) / 2,
                    Y = (TrgLineStPnt.Y + TrgLineEndPnt.Y) / 2,
                    G = 2
                };
                minimumPoint.Add(TrgLineStPnt);
                minimumPoint.Add(TrgLineEndPnt);
                // The middle point gets D 0, the same as the start, so sorting alone does not
                // order those two.
                if (MP) minimumPoint.Add(TrgLineCenter);

                List<Figure> listPoCr;
                // Each figure whose layer has an active APen entry is tested. Line-line crossings
                // are clipped to both segments; line-circle crossings are clipped to f1's segment
                // and f's arc.
                foreach (Figure f in FigureList)
                {
                    if (APen[f.Layer].active)
                    {
                        listPoCr = new List<Figure>();
                        if (f.T == tLine)
                        {
                            listPoCr = GetPoLL(f1, f, true);
                        }
                        else if (f.T == tCircle)
                        {
                            listPoCr = GetPoLC(f1, f, true);
                        }
                        foreach (Figure fP in listPoCr)
                        {
                            // temp.R is the crossing's distance from f1's start, which becomes its
                            // sort key.
                            Figure temp = GetLiPP(TrgLineStPnt, fP);
                            int mazwari;
                            // A crossing at the start gets D 1, so it sorts after the start
                            // point's 0. A crossing whose distance exceeds f.R − minValue is
                            // lowered by 1. Otherwise the distance is rounded; for example, 2.5
                            // gives 250000.
                            if (temp.R < minValue)
                            {
                                mazwari = 1;
                            }
                            else if (temp.R > f.R - minValue)
                            {
                                mazwari = (int)(temp.R * 100000 + 0.5) - 1;
                            }
                            else
                            {
                                mazwari = (int)(temp.R * 100000 + 0.5);
                            }

                            fP.T = 1;
                            fP.D = mazwari;
                            fP.G = pCrossPoint;
                            minimumPoint.Add(fP);
                        }
                    }
                }
                // In Drawmode 2, the first auxiliary line adds its unclipped crossing with f1,
                // marked as a crossing point; its D is not set here.
                if (Drawmode == 2 && AuxLine.Count > 0)
                {
                    List<Figure> fPTn = new List<Figure>();
                    fPTn = GetPoLL(AuxLine[0], f1, false);
                    if (fPTn.Count > 0)
                    {
                        fPTn[0].G = pCrossPoint;
                        minimumPoint.Add(fPTn[0]);
                    }
                }

                if (Drawmode == 2 || Drawmode == dMeasure)
                {
                    // In Drawmode 2 or dMeasure at PLC100, the foot of the perpendicular from D_1P
                    // to f1 is added with G 6. Drawmode 3 adds the same foot with G 8.
                    if (DrawStatus == PLC100)
                    {
                        Figure fTanto = GetPoOnLi(D_1P, f1);
                        fTanto.G = 6;
                        minimumPoint.Add(fTanto);
                    }
                }

                if (Drawmode == 3 && DrawStatus == PLC100)
                {
                    Figure fTanto = GetPoOnLi(D_1P, f1);
                    fTanto.G = 8;
                    minimumPoint.Add(fTanto);
                }

                // In Drawmode 5 at PLC100, each crossing of GetOfsLi(f1, D_1P, FtCR.V) with
                // GetCiPR(D_1P, FtCR.V) gives a circle GetCiPR(point, FtCR.V). That circle's
                // crossings with f1's segment are collected.
                if (Drawmode == 5 && DrawStatus == PLC100)
                {
                    Figure OfsLn1 = GetOfsLi(f1, D_1P, FtCR.V);
                    Figure CiRp = GetCiPR(D_1P, FtCR.V);
                    List<Figure> fp1Temp = GetPoLC(OfsLn1, CiRp, true);
                    List<Figure> fp2Temp = new List<Figure>();
                    foreach (Figure f in fp1Temp)
                    {
                        Figure tCi = GetCiPR(f, FtCR.V);
                        foreach (Figure f2 in GetPoLC(f1, tCi, true))
                        {
                            fp2Temp.Add(f2);
                        }
                    }
                    // MiniLen starts at double.MaxValue, so the first candidate always wins the
                    // comparison. If fp2Temp is empty, MiniLen stays there, the minD test fails
                    // and the blank answer is never added.
                    double MiniLen = double.MaxValue;
                    {
                        Figure answer = new Figure();
                        foreach (Figure f in fp2Temp)
                        {
                            if (GetDistPP(f, pMouse) < MiniLen)
                            {
                                MiniLen = GetDistPP(f, pMouse);
                                answer = f;
                            }
                        }
                        if (MiniLen < minD)
                        {
                            answer.G = 8;
                            minimumPoint.Add(answer);
                        }
                    }
                }

                // In Drawmode 5 or 21 at PLC200, the work starts from the line D_1P→D_2P. Its
                // unclipped crossing with f1 is tested first.
                if (Drawmode == 5 || Drawmode == 21)
                {
                    if (DrawStatus == PLC200)
                    {
                        Figure Pli1 = GetLiPP(D_1P, D_2P);
                        List<Figure> dPointList1 = GetPoLL(f1, Pli1, false);
                        if (dPointList1.Count > 0)
                        {
                            // Pci1 is built by GetCiPP from GetPoLCtr(Pli1) and D_1P. GetPoTantoC
                            // returns tangent points lying √(M² − r²) from the crossing, and the
                            // first one is passed with the crossing to GetCiPP to build circle Ci.
                            Figure Pci1 = GetCiPP(GetPoLCtr(Pli1), D_1P);
                            List<Figure> dPointList2 = GetPoTantoC(dPointList1[0], Pci1);
                            if (dPointList2.Count > 0)
                            {
                                Figure Ci = GetCiPP(dPointList1[0], dPointList2[0]);
                                List<Figure> dPointList3 = GetPoLC(f1, Ci, true);
                                // Of Ci's crossings with f1's segment, the one nearer pMouse is
                                // added. A single crossing is added as it is, and none adds
                                // nothing.
                                if (dPointList3.Count == 2)
                                {
                                    if (GetDistPP(dPointList3[0], pMouse) < GetDistPP(dPointList3[1], pMouse))
                                    {
                                        dPointList3[0].G = 8;
                                        minimumPoint.Add(dPointList3[0]);
                                    }
                                    else
                                    {
                                        dPointList3[1].G = 8;
                                        minimumPoint.Add(dPointList3[1]);
                                    }
                                }
                                else if (dPointList3.Count == 1)
                                {
                                    dPointList3[0].G = 8;
                                    minimumPoint.Add(dPointList3[0]);

                                }
                            }
                        }
                        else
                        {
                            // When there is no crossing, which happens when Pli1 is parallel to
                            // f1, the foot from GetPoLCtr(Pli1) onto f1 is added instead.
                            Figure OnTrgLn = GetPoOnLi(GetPoLCtr(Pli1), f1);
                            OnTrgLn.G = 8;
                            minimumPoint.Add(OnTrgLn);
                        }
                    }
                }
                // Comparing a.D − b.D sorts in ascending order. List.Sort is not stable, so
                // entries with equal D may come in either order, and that changes the index
                // returned.
                minimumPoint.Sort((a, b) => a.D - b.D);
            }

            // f1 is read as an arc: centre X, Y, radius R, start angle A and sweep B.
            if (f1.T == tCircle)
            {
                Figure TrgCircCenter = new Figure
                {
                    T = 1,
                    G = 4,
                    X = f1.X,
                    Y = f1.Y,
                    D = 0
                };
                minimumPoint.Clear();
                int fPCode;
                // With MP, the centre (G 4) is added, plus the quadrant points at 0, 90, 180 and
                // 270 degrees that fall inside the arc (G 5), all with D 0.
                if (MP)
                {
                    minimumPoint.Add(TrgCircCenter);
                    Figure TrgCirc0 = new Figure
                    {
                        T = 1,
                        X = f1.X + f1.R,
                        Y = f1.Y,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(0, f1)) minimumPoint.Add(TrgCirc0);
                    Figure TrgCirc90 = new Figure
                    {
                        T = 1,
                        X = f1.X,
                        Y = f1.Y + f1.R,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(90, f1)) minimumPoint.Add(TrgCirc90);
                    Figure TrgCirc180 = new Figure
                    {
                        T = 1,
                        X = f1.X - f1.R,
                        Y = f1.Y,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(180, f1)) minimumPoint.Add(TrgCirc180);
                    Figure TrgCirc270 = new Figure
                    {
                        T = 1,
                        X = f1.X,
                        Y = f1.Y - f1.R,
                        G = 5,
                        D = 0
                    };
                    if (IsAngInCi(270, f1)) minimumPoint.Add(TrgCirc270);
                }
                fPCode = 5;
                // A sweep of exactly 360 marks the start and end with G 5, like the quadrant
                // points; a partial arc uses G 1. For a full circle, the start and end coincide.
                if (f1.B != 360) fPCode = 1;
                Figure TrgCircStart = new Figure
                {
                    T = 1,
                    X = f1.X + f1.R * Math.Cos(f1.A * PiDev180),
                    Y = f1.Y + f1.R * Math.Sin(f1.A * PiDev180),
                    G = fPCode,
                    D = 0
                };
                minimumPoint.Add(TrgCircStart);

                // The end point's D is the sweep times 100000, rounded; for example, B 90 gives
                // 9000000, so it sorts after crossings that lie within the arc.
                Figure TrgCircEnd = new Figure
                {
                    T = 1,
                    D = (int)(f1.B * 100000 + 0.5),
                    X = f1.X + f1.R * Math.Cos((f1.A + f1.B) * PiDev180),
                    Y = f1.Y + f1.R * Math.Sin((f1.A + f1.B) * PiDev180),
                    G = fPCode
                };
                minimumPoint.Add(TrgCircEnd);

                List<Figure> pPointList;
                foreach (Figure f in FigureList)
                {
                    if (APen[f.Layer].active)
                    {
                        pPointList = new List<Figure>();
                        if (f.T == tLine)
                        {
                            // A line's crossings are clipped to its segment and to f1's arc. For
                            // two circles, GetPoCC filters only by f's arc range, not by f1's.
                            pPointList = GetPoLC(f, f1, true);
                        }
                        else if (f.T == tCircle)
                        {
                            pPointList = GetPoCC(f1, f);
                        }
                        foreach (Figure f2 in pPointList)
                        {
                            Figure temp = GetLiPP(TrgCircCenter, f2);
                            // D is the crossing's angle measured from f1.A and wrapped into
                            // 0..360. For example, with A 30, a crossing at 10 degrees gives 340
                            // and D 34000000.
                            double mazwari = temp.A - f1.A;
                            if (mazwari < 0) mazwari += 360;
                            // An angle near 0 gets D 1, after the start's 0. An angle near 360
                            // loses 1, so it stays before a full circle's end.
                            if (Math.Abs(mazwari) < minValue)
                            {
                                f2.D = 1;
                            }
                            else if (mazwari > 359.99999999)
                            {
                                f2.D = (int)(mazwari * 100000 + 0.5) - 1;
                            }
                            else
                            {
                                f2.D = (int)(mazwari * 100000 + 0.5);
                            }
                            f2.G = pCrossPoint;
                            f2.T = 1;
                            minimumPoint.Add(f2);
                        }
                    }
                }
                if (Drawmode == 2 && DrawStatus == PLC100)
                {
                    // In Drawmode 2 at PLC100, the tangent points from D_1P to f1 are added
                    // without an arc check. None are added when D_1P lies inside the circle.
                    foreach (Figure f2 in GetPoTantoC(D_1P, f1))
                    {
                        f2.G = 8;
                        minimumPoint.Add(f2);
                    }
                }


                if (Drawmode == 2 && AuxLine.Count > 0)
                {
                    List<Figure> fPTn = new List<Figure>();
                    // In Drawmode 2 with an auxiliary line, the first unclipped crossing of
                    // AuxLine[0] with f1's arc is added.
                    fPTn = GetPoLC(AuxLine[0], f1, false);
                    if (fPTn.Count > 0)
                    {
                        fPTn[0].G = pCrossPoint;
                        minimumPoint.Add(fPTn[0]);
                    }
                }

                if (Drawmode == 3 && DrawStatus == PLC100)
                {
                    // In Drawmode 3 at PLC100, the points where the line from D_1P through the
                    // centre meets the arc are added, on both sides of the centre.
                    Figure fLn1 = GetLiPP(D_1P, GetPoCCtr(f1));
                    foreach (Figure f2 in GetPoLC(fLn1, f1, false))
                    {
                        f2.G = 8;
                        minimumPoint.Add(f2);
                    }
                }

                if (Drawmode == 5 && DrawStatus == PLC100)
                {
                    // Drawmode 5 at PLC100 also needs FtCR.S. Points come from GetCiPR(f1, f1.R +
                    // FtCR.V) and GetCiPR(f1, |f1.R − FtCR.V|) meeting GetCiPR(D_1P, FtCR.V).
                    if (FtCR.S)
                    {
                        Figure TrgFigure = GetCiPR(f1, f1.R + FtCR.V);
                        Figure fCi1 = GetCiPR(D_1P, FtCR.V);
                        List<Figure> fp1Temp = GetPoCC(TrgFigure, fCi1);
                        List<Figure> fp2Temp = new List<Figure>();
                        foreach (Figure f in fp1Temp)
                        {
                            fp2Temp.Add(f);
                        }
                        TrgFigure = GetCiPR(f1, Math.Abs(f1.R - FtCR.V));
                        foreach (Figure f in GetPoCC(TrgFigure, fCi1))
                        {
                            fp2Temp.Add(f);
                        }

                        double MiniLen = double.MaxValue;
                        {
                            Figure answer = new Figure();
                            foreach (Figure f in fp2Temp)
                            {
                                // Each such point gives a circle GetCiPR(point, FtCR.V). Of that
                                // circle's meetings with f1, only the one nearest pMouse within
                                // minD is added.
                                Figure tCi = GetCiPR(f, FtCR.V);
                                foreach (Figure q in GetPoCC(f1, tCi))
                                {
                                    if (GetDistPP(q, pMouse) < MiniLen)
                                    {
                                        MiniLen = GetDistPP(q, pMouse);
                                        answer = q;
                                    }
                                }
                            }
                            if (MiniLen < minD)
                            {
                                answer.G = 8;
                                minimumPoint.Add(answer);
                            }
                        }
                    }
                }

                if (Drawmode == 5 || Drawmode == 21)
                {
                    if (DrawStatus == PLC200)
                    {
                        Figure Pli1 = GetLiPP(D_1P, D_2P);
                        // The branch taken depends on how many points the unclipped line D_1P→D_2P
                        // shares with f1. Exactly one shared point adds nothing.
                        List<Figure> dPointList1 = GetPoLC(Pli1, f1, false);
                        if (dPointList1.Count == 0)                     //直線と円が交点をもたない場合
                        {
                            // GetCi3P builds a circle through D_1P, D_2P and f1's centre. The line
                            // through its two meetings with f1 is crossed with Pli1, and both
                            // tangent points from that crossing to f1 are added.
                            Figure Pci2 = GetCi3P(D_1P, D_2P, GetPoCCtr(f1), true);
                            List<Figure> dPointList1t = GetPoCC(Pci2, f1);
                            if (dPointList1t.Count == 2)
                            {
                                List<Figure> dPointList2 = GetPoLL(Pli1, GetLiPP(dPointList1t[0], dPointList1t[1]), false);
                                if (dPointList2.Count == 1)
                                {
                                    List<Figure> dPointList3 = GetPoTantoC(dPointList2[0], f1);
                                    if (dPointList3.Count == 2)
                                    {
                                        dPointList3[0].G = 8;
                                        minimumPoint.Add(dPointList3[0]);
                                        dPointList3[1].G = 8;
                                        minimumPoint.Add(dPointList3[1]);
                                    }
                                }
                                else
                                {
                                    // When that line is parallel to Pli1, the two points where the
                                    // line from GetPoLCtr(Pli1) to f1's centre meets f1 are added
                                    // instead.
                                    Figure Pli2 = GetLiPP(GetPoLCtr(Pli1), GetPoCCtr(f1));
                                    List<Figure> dPointList3 = GetPoLC(Pli2, f1, false);
                                    if (dPointList3.Count == 2)
                                    {
                                        dPointList3[0].G = 8;
                                        minimumPoint.Add(dPointList3[0]);
                                        dPointList3[1].G = 8;
                                        minimumPoint.Add(dPointList3[1]);
                                    }
                                }
                            }
                        }
                        else if (dPointList1.Count == 2)
                        {
                            Figure Pci2 = GetCi3P(D_1P, D_2P, GetPoCCtr(f1), true);
                            List<Figure> dPointList1t = GetPoCC(Pci2, f1);
                            if (dPointList1t.Count == 2)
                            {
                                List<Figure> dPointList2 = GetPoLL(Pli1, GetLiPP(dPointList1t[0], dPointList1t[1]), false);
                                if (dPointList2.Count == 1)
                                {
                                    List<Figure> dPointList3 = GetPoTantoC(dPointList2[0], f1);
                                    if (dPointList3.Count == 2)
                                    {
                                        dPointList3[0].G = 8;
                                        minimumPoint.Add(dPointList3[0]);
                                        dPointList3[1].G = 8;
                                        minimumPoint.Add(dPointList3[1]);
                                    }
                                }
                                else
                                {
                                    Figure Pli2 = GetLiPP(GetPoLCtr(Pli1), GetPoCCtr(f1));
                                    List<Figure> dPointList3 = GetPoLC(Pli2, f1, false);
                                    if (dPointList3.Count == 2)
                                    {
                                        dPointList3[0].G = 8;
                                        minimumPoint.Add(dPointList3[0]);
                                        dPointList3[1].G = 8;
                                        minimumPoint.Add(dPointList3[1]);
                                    }
                                }
                            }
                            else if (dPointList1t.Count != 1)
                            {
                                // When the three-point circle misses f1, a line from
                                // GetPoLCtr(Pli1) is set to angle GetNrmAng(Pli1.A + 90) and
                                // intersected with f1.
                                Figure Pli1t = GetLiPP(GetPoLCtr(Pli1), GetPoLSt(Pli1));
                                Pli1t.A = GetNrmAng(Pli1.A + 90);   //法線となっている直線を求める
                                List<Figure> dPointList1ta = GetPoLC(Pli1t, f1, false);
                                if (dPointList1ta.Count == 2)
                                {
                                    Figure Pci3 = new Figure();
                                    Figure Pli10 = GetLiPP(GetPoLCtr(Pli1), dPointList1ta[0]);
                                    Figure Pli11 = GetLiPP(GetPoLCtr(Pli1), dPointList1ta[1]);
                                    // The farther of the two meetings is stretched 2.5 times, and
                                    // its end becomes the third point. For example, with distances
                                    // 2 and 5, the third point lies 12.5 from GetPoLCtr(Pli1)
                                    // toward the second meeting.
                                    if (Pli10.R > Pli11.R)
                                    {
                                        Pli10.R = Pli10.R * 2.5;
                                        Pci3 = GetCi3P(D_1P, D_2P, GetPoLEn(Pli10), true);
                                    }
                                    else
                                    {
                                        Pli11.R = Pli11.R * 2.5;
                                        Pci3 = GetCi3P(D_1P, D_2P, GetPoLEn(Pli11), true);
                                    }

                                    List<Figure> dPointList1tc = GetPoCC(f1, Pci3);
                                    if (dPointList1tc.Count == 2)
                                    {
                                        List<Figure> dPointList2 = GetPoLL(Pli1, GetLiPP(dPointList1tc[0], dPointList1tc[1]), false);
                                        if (dPointList2.Count == 1)
                                        {
                                            List<Figure> dPointList3 = GetPoTantoC(dPointList2[0], f1);
                                            if (dPointList3.Count == 2)
                                            {
                                                dPointList3[0].G = 8;
                                                minimumPoint.Add(dPointList3[0]);
                                                dPointList3[1].G = 8;
                                                minimumPoint.Add(dPointList3[1]);
                                            }
                                        }
                                        else
                                        {
                                            // The fallback line starts at GetPoLCtr(Pli1) and is
                                            // turned by GetNrmAng(A + 90) from the direction of
                                            // Pli1's end.
                                            Figure Pli2 = GetLiPP(GetPoLCtr(Pli1), GetPoLEn(Pli1));
                                            Pli2.A = GetNrmAng(Pli2.A + 90);
                                            List<Figure> dPointList3 = GetPoLC(Pli2, f1, false);
                                            if (dPointList3.Count == 2)
                                            {
                                                dPointList3[0].G = 8;
                                                minimumPoint.Add(dPointList3[0]);
                                                dPointList3[1].G = 8;
                                                minimumPoint.Add(dPointList3[1]);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // This uses the same unstable ascending sort as the line branch.
                minimumPoint.Sort((a, b) => a.D - b.D);
            }
            // i counts from 1, so the result is a 1-based index.
            int i = 0;
            int rtnPno = 0;
            int rtnPno2 = 0;
            foreach (Figure f in minimumPoint)
            {
                i++;
                // Each candidate within minD of pmouse overwrites the previous match of its kind.
                // Crossings go to rtnPno2 and other points to rtnPno, so the last match in sorted
                // order wins within each kind.
                if (GetDistPP(f, pmouse) < minD)
                {
                    if (f.G == pCrossPoint) rtnPno2 = i;
                    else rtnPno = i;
                }
            }
            // Any crossing in range beats every other kind of point. With no match, both stay 0
            // and 0 is returned.
            if (rtnPno2 > 0) rtnPno = rtnPno2;
            return rtnPno;
        }
    }
}
