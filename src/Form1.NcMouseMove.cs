/*
 * Updates the NC tool-path preview on a mouse move, picking one of four modes from DrawStatus,
 * NCCuttingStage and cutOperation. Each mode rebuilds CutterTrace, the list of figures drawn as
 * the cutter preview, from a tool-radius circle, connecting lines, offset paths returned by
 * GetOffsetPath and the ShowInfo overlay. The manual picking mode keeps its tentative ToolPath
 * entries in NcDataTmp and leaves NcData alone. The automatic mode follows a chain of connected
 * figures into NcDataAuto and copies it into NcData. Both PLC100 modes call NCConvert after
 * rebuilding. The code reads pMouse, NearFig, NcLastPoint, CutterLastPoint and D_1P, and the
 * automatic mode writes CutterLastPoint and D_2P for later moves.
 */
using System.Collections.Generic;

namespace koutenII_V1
{
    public partial class Form1
    {
        /// <summary>
        /// Snaps pMouse first, so every branch below works with the possibly rounded position. It
        /// then dispatches: status 0 or cutting stage 4 resets everything, PLC111 with cutOperation
        /// 0 draws a rubber band from CutterLastPoint, PLC100 with cutOperation 1 or 2 builds
        /// manual segments, and PLC100 with cutOperation 0 follows a chain of connected figures.
        /// </summary>
        private void subMouse_Move_dNcPGM()
        {
            // A set programStop flag is cleared here, since negating true gives false; this method
            // never sets it.
            if (programStop)
            {
                programStop = !programStop;
            }

            // Snapping happens only when no figure is near, so a position next to a figure keeps
            // its exact coordinates for the endpoint-distance tests below.
            if (NearFig == 0)
            //Mouse is not near any figure.
            {//Round to grid.
                pMouse.X = GetRoundmm(pMouse.X);
                pMouse.Y = GetRoundmm(pMouse.Y);
            }

            // Either case discards the program lists and the preview list, so the program has to
            // be rebuilt from scratch by later moves.
            if (DrawStatus == 0 || NCCuttingStage == 4)
            //Machine waiting to complete cycle.
            //User Redefined entire cycle.
            {
                NcData.Clear();
                NcDataAuto.Clear();
                FigPreviewList.Clear();

                // T = 3 with A = 0 and B = 360 describes a full circle centred on the mouse, and
                // its radius is half the tool diameter. For example, a tool diameter of 10 gives R
                // = 5, so the circle shows the cutter outline.
                Figure fig = new Figure
                {
                    T = 3,
                    X = pMouse.X,
                    Y = pMouse.Y,
                    R = fNC.cToolD / 2f,
                    A = 0f,
                    B = 360f
                };

                CutterTrace.Clear();

                //Cutter Dragging to First Point of the plc.
                if ((NCCuttingStage != 4))
                {
                    CutterTrace.Add(fig);
                }
                else
                //Smart Cutting: Automated cutting-Initial Position to first point.
                {
                    CutterTrace.Clear();
                    foreach (Figure item in ShowInfo)
                    {
                        CutterTrace.Add(item);
                    }
                };
            }
            else if ((DrawStatus == PLC111) && (cutOperation == 0))
            //Mouse Close to Figure,Definition of Intersection.
            {
                //Round to grid.
                pMouse.X = GetRoundmm(pMouse.X);
                // Rounded whatever NearFig is, unlike the check at the top, so this mode snaps to
                // the grid even next to a figure.
                pMouse.Y = GetRoundmm(pMouse.Y);
                Figure fig = new Figure
                {
                    T = 3,
                    X = pMouse.X,
                    Y = pMouse.Y,
                    R = fNC.cToolD / 2f,
                    A = 0f,
                    B = 360f
                };

                // The trace order is cutter circle, then the line from CutterLastPoint to the
                // mouse, then the ShowInfo overlay.
                Figure lip = GetLiPP(CutterLastPoint, pMouse);

                CutterTrace.Clear();
                CutterTrace.Add(fig);
                CutterTrace.Add(lip);

                foreach (Figure item in ShowInfo)
                {
                    CutterTrace.Add(item);
                }
            }
            else if ((DrawStatus == PLC100 && cutOperation == 1 | cutOperation == 2))
            //Draw Foutine Path and Reverse Path.
            {
                // The trace is rebuilt from empty on every move. NcDataTmp likewise holds only the
                // tentative segments for this mouse position, and NcData is not modified in this
                // branch.
                CutterTrace.Clear();

                //Save earlier path data.
                NcDataTmp.Clear();

                string sG01 = "";

                int a42 = fNC.cG41;

                // cG41 is formatted with at least two digits and prefixed with G, so 41 gives G41
                // and 42 gives G42. The same code is stored in every entry built in this branch.
                string sG41 = "G" + a42.ToString("00");

                List<Figure> ArrFigList = new List<Figure>();

                double sDia = fNC.cToolD;

                //Mouse Search Near Point.
                if ((NearFig > 0 & cutOperation == 1))
                {
                    FigCandList.Clear();

                    Figure fig_on_msemv = GetPartFigOnMouse();

                    Figure StP = new Figure();

                    Figure EnP = new Figure();

                    //Determine first point and last point according to the figure.
                    bool bNCData_IsContainsCutting = false;
                    // Picks the reference point for orienting the figure. If the program's last
                    // entry is a cutting move, the figure is oriented from NcLastPoint, so the cut
                    // continues from where the previous cut ended; otherwise it is oriented from
                    // the mouse.
                    if ((NcData.Count > 0) && (NcData[NcData.Count - 1].CutPath)) { bNCData_IsContainsCutting = true; }

                    if (!bNCData_IsContainsCutting)
                    //Not contains cutting path
                    {
                        //If the figure is a line.
                        if (fig_on_msemv.T == 2)
                        {
                            if (GetDistPP(pMouse, GetPoLSt(fig_on_msemv)) < GetDistPP(pMouse, GetPoLEn(fig_on_msemv)))
                            {
                                StP = GetPoLSt(fig_on_msemv);
                                EnP = GetPoLEn(fig_on_msemv);
                                sG01 = "G01";
                            }
                            else
                            {
                                StP = GetPoLEn(fig_on_msemv);
                                EnP = GetPoLSt(fig_on_msemv);

                                sG01 = "G01";
                            }
                        }

                        //If the figure is an arc.
                        if (fig_on_msemv.T == 3)
                        {
                            if (GetDistPP(pMouse, GetPoCSt(fig_on_msemv)) < GetDistPP(pMouse, GetPoCEn(fig_on_msemv)))
                            {
                                StP = GetPoCSt(fig_on_msemv);
                                EnP = GetPoCEn(fig_on_msemv);

                                sG01 = "G03";
                            }
                            else
                            {
                                StP = GetPoCEn(fig_on_msemv);
                                EnP = GetPoCSt(fig_on_msemv);

                                sG01 = "G02";
                            }
                        }
                    }
                    else
                    //NCData contains Cutting-Path.
                    {
                        //If the figure is a line.
                        if (fig_on_msemv.T == 2)
                        {
                            if (GetDistPP(NcLastPoint, GetPoLSt(fig_on_msemv)) < GetDistPP(NcLastPoint, GetPoLEn(fig_on_msemv)))
                            {
                                StP = GetPoLSt(fig_on_msemv);
                                EnP = GetPoLEn(fig_on_msemv);
                                sG01 = "G01";
                            }
                            else
                            {
                                StP = GetPoLEn(fig_on_msemv);
                                EnP = GetPoLSt(fig_on_msemv);

                                sG01 = "G01";
                            }
                        }

                        //If the figure is an arc.
                        if (fig_on_msemv.T == 3)
                        {
                            if (GetDistPP(NcLastPoint, GetPoCSt(fig_on_msemv)) < GetDistPP(NcLastPoint, GetPoCEn(fig_on_msemv)))
                            {
                                StP = GetPoCSt(fig_on_msemv);
                                EnP = GetPoCEn(fig_on_msemv);

                                sG01 = "G03";
                            }
                            else
                            {
                                StP = GetPoCEn(fig_on_msemv);
                                EnP = GetPoCSt(fig_on_msemv);

                                sG01 = "G02";
                            }
                        }
                    }

                    // Becomes true only when a connecting move is inserted; the arrow and the
                    // cutter marker below are drawn only in that case.
                    bool btmpNCdataIsNotLast = false;

                    Figure tmpLastNCdatapoint = NcLastPoint;

                    // When NcLastPoint already coincides with the figure's start, the cut begins
                    // there directly. Otherwise a non-cutting G01 from NcLastPoint to StP is
                    // queued first, which makes NcDataTmp[0] that connecting move.
                    if (!isSamePP(NcLastPoint, StP))
                    {
                        //Last figure is not this figure,Proving connection..

                        btmpNCdataIsNotLast = true;

                        ToolPath tmpNCdata_1 = new ToolPath();

                        tmpNCdata_1.CutPath = false;

                        tmpNCdata_1.StartPo = NcLastPoint;

                        tmpNCdata_1.SelFig = GetLiPP(NcLastPoint, StP);
                        tmpNCdata_1.LastPo = StP;

                        tmpNCdata_1.sG01 = "G01";
                        tmpNCdata_1.sG41 = sG41;
                        tmpNCdata_1.toolDia = sDia;

                        NcDataTmp.Add(tmpNCdata_1);

                        // After a connecting move, the cutting segment must start at StP rather
                        // than at NcLastPoint.
                        tmpLastNCdatapoint = StP;
                    }

                    //Create editing path.
                    ToolPath tmpNCdata = new ToolPath();

                    // The cutting segment runs along the picked figure from the current start to
                    // EnP, using the direction code chosen above.
                    tmpNCdata.CutPath = true;

                    tmpNCdata.StartPo = tmpLastNCdatapoint;

                    tmpNCdata.SelFig = fig_on_msemv;
                    tmpNCdata.LastPo = EnP;

                    tmpNCdata.sG01 = sG01;
                    tmpNCdata.sG41 = sG41;
                    tmpNCdata.toolDia = sDia;

                    NcDataTmp.Add(tmpNCdata);

                    //Create StP Offset Path and add to List.
                    ArrFigList = GetOffsetPath(fig_on_msemv, tmpLastNCdatapoint, sG01, sG41, sDia);
                    //Node Actual Tool Path.

                    foreach (Figure item in ArrFigList)
                    {
                        CutterTrace.Add(item);
                    }

                    //Draw Arrow StP to EnP.
                    Figure tmpP1 = new Figure();
                    List<Figure> ArrFigList_tmp = new List<Figure>();
                    Figure fig = new Figure();


                    // With no offset figures there is no entry point to aim at, so no arrow or
                    // cutter marker is drawn.
                    if (ArrFigList.Count > 0)
                    {
                        if (btmpNCdataIsNotLast)
                        {
                            //Draw Arrow.
                            if (tmpNCdata.SelFig.T == 2) //Select Fig is =Line
                            {
                                ArrFigList_tmp = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoLSt(ArrFigList[0])), "G01", false);
                                tmpP1 = GetPoLSt(ArrFigList[0]);

                                // The cutter circle is placed at the entry point so the preview
                                // shows where cutting begins.
                                fig = new Figure
                                {
                                    T = 3,
                                    X = tmpP1.X,
                                    Y = tmpP1.Y,
                                    R = fNC.cToolD / 2f,
                                    A = 0f,
                                    B = 360f
                                };

                            }
                            //Select Fig is =Circle.
                            else if (sG01 == "G02")//CW
                            {
                                ArrFigList_tmp = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoCEn(ArrFigList[0])), sG01, false);
                                tmpP1 = GetPoCEn(ArrFigList[0]);

                                fig = new Figure
                                {
                                    T = 3,
                                    X = tmpP1.X,
                                    Y = tmpP1.Y,
                                    R = fNC.cToolD / 2f,
                                    A = 0f,
                                    B = 360f
                                };

                            }
                            else
                            //CCW
                            {
                                ArrFigList_tmp = GetArrowFigure(GetLiPP(NcDataTmp[0].StartPo, GetPoCSt(ArrFigList[0])), sG01, false);
                                tmpP1 = GetPoCSt(ArrFigList[0]);

                                fig = new Figure
                                {
                                    T = 3,
                                    X = tmpP1.X,
                                    Y = tmpP1.Y,
                                    R = fNC.cToolD / 2f,
                                    A = 0f,
                                    B = 360f
                                };
                            }

                            // Arrow figures go into the trace first, then the cutter circle.
                            foreach (Figure item in ArrFigList_tmp)
                            {
                                CutterTrace.Add(item);
                            }

                            //Cutter position shows start point.
                            CutterTrace.Add(fig);
                        }
                    }
                }
                //Calculation through the point.
                else
                {//Node Actual Tool Path.
                    // Free-point mode: a tentative non-cutting G01 from NcLastPoint to the mouse.
                    // The mouse is grid-rounded only when NearFig was 0.
                    ToolPath tmpNCdata = new ToolPath();

                    tmpNCdata.CutPath = false;

                    tmpNCdata.StartPo = NcLastPoint;
                    tmpNCdata.SelFig = GetLiPP(NcLastPoint, pMouse);
                    tmpNCdata.LastPo = pMouse;

                    tmpNCdata.sG01 = "G01";
                    tmpNCdata.sG41 = sG41;
                    tmpNCdata.toolDia = sDia;

                    NcDataTmp.Add(tmpNCdata);

                    // The same line is drawn, followed by the cutter circle at the mouse.
                    CutterTrace.Add(GetLiPP(NcLastPoint, pMouse));

                    Figure fig = new Figure
                    {
                        T = 3,
                        X = pMouse.X,
                        Y = pMouse.Y,
                        R = fNC.cToolD / 2f,
                        A = 0f,
                        B = 360f
                    };

                    CutterTrace.Add(fig);
                };

                //Status Display.
                foreach (Figure ztmp in ShowInfo)
                {
                    // This runs after both sub-branches, so the ShowInfo overlay always ends the
                    // trace, and NCConvert runs after NcDataTmp is rebuilt.
                    CutterTrace.Add(ztmp);
                }
                NCConvert();
            }
            //Draw Reverse Track
            else if ((DrawStatus == PLC100) && (cutOperation == 0))
            //NC Preview-Reverse Draw.
            {
                // Chain mode: starting from the figure under the mouse, keeps appending connected
                // figures as cutting moves until the contour closes or ends.
                List<Figure> ArrFigList = new List<Figure>();
                List<Figure> FigSerchList = new List<Figure>();
                //Define the connection point.
                Figure[] SelEnP = new Figure[3];
                string[] tmpsG01 = new string[3];

                if (NearFig > 0)
                //Draw Path
                {
                    ShowInfo.Clear();

                    int a42 = fNC.cG41;
                    double sDia = fNC.cToolD;

                    // The search loop below walks this copy of FigureList.
                    List<Figure> CopyFigureList = new List<Figure>();

                    //Copy data to the List Figurelist.
                    CopyFigList(FigureList, CopyFigureList);

                    //Determine start point.
                    Figure StP = new Figure();
                    // NextP is set at the first junction that has two candidates. Until then it
                    // holds (9999, 9999), and the stop tests compare against that value.
                    Figure NextP = new Figure { T = 1, X = 9999, Y = 9999 };
                    Figure EnP = new Figure();
                    Figure FigSelectA = new Figure();
                    Figure FigPre = new Figure();
                    string sG01 = "";


                    //Determine sG01 and sP based on the figure and position.
                    bool SelEnP_NG_F = true;

                    FigPreviewList.Clear();

                    // The nearer endpoint becomes StP. On equal distances the start wins here, the
                    // opposite of the manual mode above.
                    if (figureOnMouse.T == 2)
                    {//Search for the part figure on Mouse B1  Line.
                        if (GetDistPP(GetPoLSt(figureOnMouse), pMouse) > GetDistPP(GetPoLEn(figureOnMouse), pMouse))
                        {
                            StP = GetPoLEn(figureOnMouse);
                            EnP = GetPoLSt(figureOnMouse);
                            sG01 = " G01";
                        }
                        else
                        {
                            StP = GetPoLSt(figureOnMouse);
                            EnP = GetPoLEn(figureOnMouse);
                            sG01 = " G01";
                        }
                    }
                    else if (figureOnMouse.T == 3)
                    {
                        // The arc codes follow the manual mode: walking backwards from the end
                        // gives G02, walking forwards from the start gives G03.
                        if (GetDistPP(GetPoCSt(figureOnMouse), pMouse) > GetDistPP(GetPoCEn(figureOnMouse), pMouse))
                        {
                            StP = GetPoCEn(figureOnMouse);
                            EnP = GetPoCSt(figureOnMouse);
                            sG01 = "G02";
                        }
                        else
                        {
                            StP = GetPoCSt(figureOnMouse);
                            EnP = GetPoCEn(figureOnMouse);
                            sG01 = "G03";
                        }
                    };
                    FigSelectA = figureOnMouse;

                    // The automatic program always starts the same way. First comes a zero-length
                    // G00 at D_1P, then a non-cutting G01 approach from D_1P to StP, then the cut
                    // along the figure under the mouse.
                    NcDataAuto.Clear();

                    ToolPath tmpNCdataA = new ToolPath();

                    tmpNCdataA.SelFig = GetLiPP(D_1P, D_1P);
                    tmpNCdataA.StartPo = D_1P;
                    tmpNCdataA.LastPo = D_1P;

                    tmpNCdataA.CutPath = false;

                    tmpNCdataA.sG01 = "G00";
                    tmpNCdataA.sG41 = "G41";
                    tmpNCdataA.toolDia = fNC.cToolD;

                    NcDataAuto.Add(tmpNCdataA);

                    ToolPath tmpNCdata = new ToolPath
                    {
                        SelFig = GetLiPP(D_1P, StP),
                        StartPo = D_1P,
                        LastPo = StP,

                        CutPath = false,

                        sG01 = "G01",
                        sG41 = "G41",
                        toolDia = fNC.cToolD
                    };

                    NcDataAuto.Add(tmpNCdata);

                    int a41 = fNC.cG41;

                    // The cutting entries use the configured compensation code, e.g. G41 or G42.
                    // The approach move above uses a literal G41.
                    string s41 = "G" + a41.ToString("00");
                    ToolPath tmpNCdataB = new ToolPath
                    {
                        SelFig = figureOnMouse,
                        StartPo = StP,
                        LastPo = EnP,
                        CutPath = true,
                        sG01 = sG01,
                        sG41 = s41,
                        toolDia = fNC.cToolD
                    };

                    NcDataAuto.Add(tmpNCdataB);

                    // The offset path of the first cut goes into ShowInfo, which is later copied
                    // into the trace.
                    ArrFigList = GetOffsetPath(tmpNCdataB.SelFig, tmpNCdataB.StartPo, sG01, "G" + a42.ToString("00"), sDia);

                    foreach (Figure itemA in ArrFigList)
                    {
                        ShowInfo.Add(itemA);
                    }

                    //Cutter position show.
                    if (ArrFigList.Count > 0)
                    {
                        //Cutter position show.
                        Figure tmpStP = GetPoFigSt(ArrFigList[0], sG01, true);

                        //Arrow and cutter position show.
                        FigPre = GetLiPP(D_1P, tmpStP);

                        Figure fig1 = new Figure
                        {
                            T = 3,
                            X = tmpStP.X,
                            Y = tmpStP.Y,
                            R = fNC.cToolD / 2f,
                            A = 0f,
                            B = 360f
                        };

                        //List ShowInfo.
                        ShowInfo.Add(FigPre);

                        //List CutterTrace and ShoInfo
                        ShowInfo.Add(fig1);

                        CutterLastPoint = GetPoFigSt(ArrFigList[0], sG01, false);
                    }

                    // Follows connected figures from EnP until the chain returns to StP, reaches
                    // the junction NextP, or has no continuation.
                    while (SelEnP_NG_F)
                    {
                        //On same line connected figure serch.
                        foreach (Figure tmpFig in CopyFigureList)
                        {
                            if (FigSerchList.Count < 2)
                            {
                                sG01 = "G00";

                                if (tmpFig.T == 2)
                                {
                                    // A line may touch EnP at either end. Its other end is
                                    // recorded as the next point, always with G01.
                                    if (isSamePP(GetPoLEn(tmpFig), EnP) && !ReferenceEquals(tmpFig, FigSelectA))
                                    {
                                        FigSerchList.Add(tmpFig);
                                        SelEnP[FigSerchList.Count] = GetPoLSt(tmpFig);

                                        tmpsG01[FigSerchList.Count] = "G01";
                                    }
                                    else if (isSamePP(GetPoLSt(tmpFig), EnP) && !ReferenceEquals(tmpFig, FigSelectA))
                                    {
                                        FigSerchList.Add(tmpFig);
                                        SelEnP[FigSerchList.Count] = GetPoLEn(tmpFig);

                                        tmpsG01[FigSerchList.Count] = "G01";
                                    }
                                }
                                else if (tmpFig.T == 3)
                                {
                                    // An arc ending at EnP is walked back to its start as G02. An
                                    // arc starting at EnP is walked forward to its end as G03.
                                    if (isSamePP(GetPoCEn(tmpFig), EnP) && !ReferenceEquals(tmpFig, FigSelectA))
                                    {
                                        FigSerchList.Add(tmpFig);

                                        SelEnP[FigSerchList.Count] = GetPoCSt(tmpFig);
                                        tmpsG01[FigSerchList.Count] = "G02";
                                    }
                                    if (isSamePP(GetPoCSt(tmpFig), EnP) && !ReferenceEquals(tmpFig, FigSelectA))
                                    {
                                        FigSerchList.Add(tmpFig);
                                        SelEnP[FigSerchList.Count] = GetPoCEn(tmpFig);
                                        tmpsG01[FigSerchList.Count] = "G03";
                                    }
                                }
                            }
                        }

                        // One continuation: it is appended as a cutting move from EnP to its far
                        // end.
                        if ((FigSerchList.Count == 1))
                        {
                            //Connect point.
                            Figure sEnP = SelEnP[1];
                            ToolPath tmpNCdataC = new ToolPath
                            {
                                SelFig = FigSerchList[0],
                                StartPo = EnP,
                                LastPo = sEnP
                            };

                            tmpNCdataC.CutPath = true;

                            tmpNCdataC.sG01 = tmpsG01[1];
                            tmpNCdataC.sG41 = s41;
                            tmpNCdataC.toolDia = fNC.cToolD;

                            //Contine serching in previous point.
                            NcDataAuto.Add(tmpNCdataC);

                            SelEnP_NG_F = true;

                            // The figure just cut becomes the one excluded from the next search,
                            // so the chain does not immediately walk back along it.
                            FigSelectA = FigSerchList[0];

                            EnP = sEnP;

                            ArrFigList = GetOffsetPath(FigSerchList[0], tmpNCdataC.StartPo, tmpNCdataC.sG01, "G" + a42.ToString("00"), sDia);

                            foreach (Figure itemA in ArrFigList)
                            {
                                ShowInfo.Add(itemA);
                            }
                            // CutterLastPoint tracks the newest offset segment, so after the loop
                            // it belongs to the last figure cut.
                            if (ArrFigList.Count > 0)
                            {
                                CutterLastPoint = GetPoFigSt(ArrFigList[0], tmpNCdataC.sG01, false);
                            }

                            // The candidate list must be emptied before the next pass, because the
                            // Count < 2 test and the slot indexes depend on it.
                            FigSerchList.Clear();

                            // Stops when the new end reaches the chain's first point, which closes
                            // the contour, or reaches the recorded junction NextP.
                            if (isSamePP(sEnP, StP) || isSamePP(sEnP, NextP)) { SelEnP_NG_F = false; }
                        }
                        else if ((FigSerchList.Count == 2))
                        {
                            // At a junction, the current end is remembered in NextP so the chain
                            // stops if it comes back here.
                            NextP = EnP;

                            ToolPath tmpNCdataC = new ToolPath();
                            Figure sEnP;

                            // Direction angles at EnP come from GetAngFP, with true for the
                            // incoming figure and false for each candidate. The candidate whose
                            // angle differs least from the incoming one is taken, and on a tie the
                            // second candidate wins.
                            double TmpAng_n = GetAngFP(FigSelectA, EnP, true);
                            double TmpAng_A = GetAngFP(FigSerchList[0], EnP, false);
                            double TmpAng_B = GetAngFP(FigSerchList[1], EnP, false);

                            if (GetAngleDifference(TmpAng_n, TmpAng_A) < GetAngleDifference(TmpAng_n, TmpAng_B))
                            {
                                tmpNCdataC.SelFig = FigSerchList[0];

                                FigSelectA = FigSerchList[0];

                                sEnP = SelEnP[1];

                                sG01 = tmpsG01[1];
                            }
                            else
                            {
                                tmpNCdataC.SelFig = FigSerchList[1];

                                FigSelectA = FigSerchList[1];

                                sEnP = SelEnP[2];

                                sG01 = tmpsG01[2];
                            }

                            tmpNCdataC.StartPo = EnP;
                            tmpNCdataC.LastPo = sEnP;

                            tmpNCdataC.CutPath = true;

                            tmpNCdataC.sG01 = sG01;
                            tmpNCdataC.sG41 = s41;
                            tmpNCdataC.toolDia = fNC.cToolD;
                            SelEnP_NG_F = true;

                            EnP = sEnP;

                            NcDataAuto.Add(tmpNCdataC);

                            ArrFigList = GetOffsetPath(tmpNCdataC.SelFig, tmpNCdataC.StartPo, sG01, "G" + a42.ToString("00"), sDia);

                            foreach (Figure itemA in ArrFigList)
                            {
                                ShowInfo.Add(itemA);
                            }
                            if (ArrFigList.Count > 0)
                            {
                                CutterLastPoint = GetPoFigSt(ArrFigList[0], sG01, false);
                            }

                            FigSerchList.Clear();

                            // The same stop test as in the single-candidate case, applied to the
                            // chosen branch.
                            if (isSamePP(sEnP, StP) || isSamePP(sEnP, NextP)) { SelEnP_NG_F = false; }
                        }
                        else
                        //no connecting figure!!
                        {
                            // With no continuation, the chain ends at EnP, which is recorded as
                            // D_2P.
                            SelEnP_NG_F = false;
                            D_2P = EnP;
                        }
                    }
                    // D_2P is set again after the loop, so it holds the chain's final end however
                    // the loop stopped.
                    D_2P = EnP;
                    //Preview to display old figure.
                    FigPre = GetLiPP(D_1P, StP);
                    // The trace is cleared here and refilled from ShowInfo only after NCConvert,
                    // so it shows just the chain's offsets, approach line and cutter circle.
                    CutterTrace.Clear();

                    //Disp.
                    FigPreviewList.Add(FigPre);

                    //NC creates.
                    NcData.Clear();

                    // NcData is replaced entirely by the automatic program before conversion.
                    foreach (ToolPath tmpNC in NcDataAuto)
                    {
                        NcData.Add(tmpNC);
                    }
                    NCConvert();

                    //List Cutter Trace 
                    foreach (Figure tmpShowInfo in ShowInfo)
                    {
                        CutterTrace.Add(tmpShowInfo);
                    }
                }
                else if ((NcDataAuto.Count > 0))
                //Only Cutter declaration data.
                {
                    FigSelectList.Clear();
                    FigPreviewList.Clear();
                    NcDataAuto.Clear();

                    ToolPath tmpNCdataA = new ToolPath();

                    tmpNCdataA.SelFig = GetLiPP(D_1P, D_1P);
                    tmpNCdataA.StartPo = D_1P;
                    tmpNCdataA.LastPo = D_1P;

                    tmpNCdataA.CutPath = false;

                    tmpNCdataA.sG01 = "G00";

                    NcDataAuto.Add(tmpNCdataA);

                    NcData.Clear();

                    foreach (ToolPath tmpNC in NcDataAuto)
                    {
                        NcData.Add(tmpNC);
                    }

                    NCConvert();

                    // The trace then shows a line from D_1P to the mouse and the cutter circle at
                    // the mouse.
                    Figure lip = GetLiPP(D_1P, pMouse);

                    Figure fig = new Figure
                    {
                        T = 3,
                        X = pMouse.X,
                        Y = pMouse.Y,
                        R = fNC.cToolD / 2f,
                        A = 0f,
                        B = 360f
                    };

                    CutterTrace.Clear();
                    CutterTrace.Add(lip);
                    CutterTrace.Add(fig);
                };
            };
        }
    }
}
