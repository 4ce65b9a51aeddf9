/*
 * Handles mouse clicks and wheel turns on the drawing form. Each left click is routed by Drawmode
 * and DrawStatus to create, select, join, trim, offset, transform or copy figures in FigureList.
 * Most modes run as a small click sequence: an early click stores an anchor such as D_1P or D_2P
 * and sets DrawStatus to PLC100, and a later click commits FigPreviewList or FigCandList through
 * ChkAndStoreFig or ChkAndStoreFigG, then calls PushFigureList. A right click cancels the current
 * operation, or in dNcPGM mode steps back through NcData. subMouse_Click_dNcPGM appends ToolPath
 * entries to NcData, and the wheel handler zooms about the cursor in steps of 1.2. FigSelectList,
 * FigPreviewList, FigCandList and DrawStatus are form fields, so what these handlers clear or set
 * is what the next event finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Only the left and right buttons have branches; any other button falls through to the
        /// final Invalidate.
        /// </summary>
        private void Form1_MouseClick(object sender, MouseEventArgs e)
        {
            #region mouse click
            // An open context menu swallows this click. The pending selection rectangle is dropped
            // and the flag reset. Because this returns before Invalidate, no repaint is requested
            // for this click.
            if (contextMenuOpened)
            {
                selRectangle.Clear();
                contextMenuOpened = false;
                return;
            }

            // The click position in form pixels is stored before any branch. PoMouseMem is
            // assigned from PoMouse on every click that gets past the context-menu check.
            PoMouse.X = e.X; PoMouse.Y = e.Y;
            PoMouseMem = PoMouse;

            if (e.Button == MouseButtons.Left)
            {
                CenterMem.X = DrawPara.CenterX;　//ホイールで移動した値を格納
                CenterMem.Y = DrawPara.CenterY;　//ホイールで移動した値を格納

                // Rectangle selection needs four things: no figure near the cursor, nothing
                // selected, nothing previewed, and a PointShow entry for this mode other than 2.
                // When all hold, it takes precedence over every mode branch below, so those
                // branches only run when one of these conditions fails.
                if ((PointShow[Drawmode] != 2 && FigSelectList.Count == 0 && FigPreviewList.Count == 0) && NearFig == 0)
                {
                    // The first click stores one corner. When exactly two corners are stored, the
                    // click applies SelectFigure with selectWhole and resets both point lists.
                    // With exactly one stored corner, this branch changes nothing.
                    if (selRectangle.Count == 0)
                    {
                        selRectangle.Add(PoMouse);
                    }
                    else if (selRectangle.Count == 2)
                    {
                        SelectFigure(selectWhole, FigSelectList);
                        PointSelectList.Clear();
                        selRectangle.Clear();
                    }
                }

                else if (Drawmode == dMove || Drawmode == dFCopy)
                {
                    // There are three outcomes. A non-empty preview is committed. If there is no
                    // preview but a selection exists, the base point for the move is taken. If
                    // neither exists, SaveNearFig is called.
                    if (FigPreviewList.Count > 0)
                    {
                        // For a move, the selected originals are removed first, so only the
                        // previewed figures remain. Each preview figure is stored with its own G
                        // value passed as the second argument.
                        if (Drawmode == dMove)　  //図形移動     
                        {
                            //移動するため移動する図形を元の図形リストから削除する
                            foreach (var fig in FigSelectList)
                            {
                                FigureList.Remove(fig);
                            }
                            foreach (var fig in FigPreviewList)
                            {
                                ChkAndStoreFigG(fig, fig.G);
                            }
                        }
                        else
                        {
                            // For a copy, the originals stay in FigureList. The stored figures
                            // come from SetNewGroup's result for the preview, not from
                            // FigPreviewList itself.
                            foreach (var fig in SetNewGroup(FigPreviewList))
                            {
                                ChkAndStoreFigG(fig, fig.G);
                            }
                        }
                        // In copy mode with chkBox[cCopyConOpe] set, FigSelectList survives, so
                        // later clicks can place further copies of the same selection. In every
                        // other case, selection and preview are cleared and DrawStatus returns to
                        // 0.
                        if (chkBox[cCopyConOpe] && Drawmode == dFCopy)
                        {
                            FigPreviewList.Clear();    //複写の場合はFigSelectListはそのまま
                        }
                        else
                        {
                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                        }
                        // PushFigureList is called once, after all figures from this commit have
                        // been stored.
                        PushFigureList();
                    }
                    else if (FigSelectList.Count > 0)　//図形移動開始
                    {
                        // DrawStatus PLC100 marks the move as started. The base point D_1P snaps
                        // to pOnMouse when NearPoint is positive, otherwise it is the raw pMouse.
                        // Many modes below use the same snapping pattern.
                        DrawStatus = PLC100;
                        if (NearPoint > 0)
                        {
                            D_1P = pOnMouse;
                        }
                        else
                        {
                            D_1P = pMouse;
                        }
                    }
                    else
                    {
                        SaveNearFig(); //図形リストへの追加
                    }


                }

                else if (Drawmode == dSelect) //選択
                {
                    // Only a click near a figure changes the selection. IsFigExist decides whether
                    // each affected figure is removed from FigSelectList or added to it.
                    if (NearFig > 0)
                    {
                        //グループ外
                        if (figureOnMouse.G == 0)
                        {
                            // A figure whose G is 0 is toggled on its own. Any other G value
                            // toggles every figure in FigureList that shares that value, one at a
                            // time, so a partly selected set flips member by member rather than as
                            // a whole.
                            if (IsFigExist(figureOnMouse, FigSelectList))
                            {
                                FigSelectList.Remove(figureOnMouse);
                            }
                            else
                            {
                                FigSelectList.Add(figureOnMouse);
                            }
                            //接続可能なものを確認 線と線　
                            if (FigSelectList.Count == 2)
                            {
                                Figure figSel1 = FigSelectList[0];
                                Figure figSel2 = FigSelectList[1];
                                if (figSel1.T == tLine && figSel2.T == tLine && Math.Abs(figSel1.A - figSel2.A) < minValue)
                                {
                                    Figure sfigSel1 = GetPoLSt(figSel1);
                                    Figure efigSel1 = GetPoLEn(figSel1);
                                    Figure sfigSel2 = GetPoLSt(figSel2);
                                    Figure efigSel2 = GetPoLEn(figSel2);
                                    List<Figure> candidate = new List<Figure>();
                                    // If the first line's start coincides with the second line's
                                    // end, the candidate runs from the first line's end to the
                                    // second line's start. The opposite pairing is tried only when
                                    // this one fails. Example: figSel1 from (10,0) to (20,0) and
                                    // figSel2 from (0,0) to (10,0) meet at (10,0), so GetLiPP is
                                    // given (20,0) and (0,0).
                                    if (isSamePP(sfigSel1, efigSel2))
                                    {
                                        candidate.Add(GetLiPP(efigSel1, sfigSel2));
                                    }
                                    else if (isSamePP(efigSel1, sfigSel2))
                                    {
                                        candidate.Add(GetLiPP(sfigSel1, efigSel2));
                                    }
                                    if (candidate.Count > 0)
                                    {
                                        //一本の線とするか間違えそうなので、聞いてみる
                                        Form2 f2 = new Form2();
                                        f2.value1 = "直線の接続";
                                        f2.value2 = "２直線を接続できます";
                                        f2.value3 = "1本の直線にしますか？";
                                        f2.StartPosition = FormStartPosition.CenterParent;
                                        f2.ShowDialog();
                                        // The join is applied only when the dialog returns OK. On
                                        // any other result, both lines stay in FigureList and stay
                                        // selected.
                                        if (f2.DialogResult == DialogResult.OK)
                                        {
                                            // Both originals leave FigureList before the joined
                                            // line is stored. The selection is emptied so the two
                                            // removed figures are no longer referenced there.
                                            FigureList.Remove(figSel1);
                                            FigureList.Remove(figSel2);
                                            ChkAndStoreFig(candidate[0]);
                                            PushFigureList();
                                            FigSelectList.Clear();
                                        }
                                    }
                                }
                            }
                        }
                        // グループ
                        else
                        {
                            foreach (var fig in FigureList)
                            {
                                if (fig.G == figureOnMouse.G)
                                {
                                    if (IsFigExist(fig, FigSelectList))
                                    {
                                        FigSelectList.Remove(fig);
                                    }
                                    else
                                    {
                                        FigSelectList.Add(fig);
                                    }
                                }
                            }
                        }
                    }
                }

                else if (Drawmode == dNcPGM) //工程開始
                {
                    // NC program clicks are handled in subMouse_Click_dNcPGM, which reads and
                    // updates DrawStatus, NcData and NcLastPoint.
                    subMouse_Click_dNcPGM();
                }

                else if (Drawmode == dLine)　// mouse
                {
                    // This tool has three click paths. At PLC100 with a preview, the previewed
                    // line is committed. With FtLL.S set, a line fixed by typed input is
                    // committed. Otherwise the click picks the first point.
                    if ((DrawStatus == PLC100) && FigPreviewList.Count > 0)
                    {
                        Figure line1 = FigPreviewList[0];
                        // When GetMargedLineLL returns more than two figures, chkBox[cConectLine]
                        // chooses what happens. Either marge[1] is removed and marge[0] stored, or
                        // marge[2] is stored and existing figures are left alone. With two or
                        // fewer entries, the preview line is stored unchanged and NcLastPoint is
                        // not updated here.
                        List<Figure> marge = GetMargedLineLL(line1);
                        if (marge.Count > 2)
                        {
                            if (chkBox[cConectLine])
                            {
                                FigureList.Remove(marge[1]);
                                ChkAndStoreFig(marge[0]);
                                NcLastPoint = GetPoLEn(line1);
                            }
                            else
                            {
                                NcLastPoint = GetPoLEn(line1);
                                ChkAndStoreFig(marge[2]);
                            }
                        }
                        else
                        {
                            ChkAndStoreFig(FigPreviewList[0]);
                        }
                        // Without cLineConOpe the tool returns to status 0. With it, DrawStatus
                        // stays PLC100, so the next click again takes this commit branch from the
                        // new start point.
                        if (!chkBox[cLineConOpe])
                        {
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                        }
                        PushFigureList();
                        ShowPromptIput();                        //プロンプトの表示
                        timer2.Enabled = true;                   //カーソルブリンク

                        // The next segment starts at NcLastPoint with G reset to 0, and D_1PlList
                        // is reset to hold only the line just drawn.
                        D_1P = NcLastPoint;
                        D_1P.G = 0;
                        D_1PlList.Clear();
                        D_1PlList.Add(line1);

                        ClearPromptIput();                        //プロンプトデータのクリア
                    }
                    else if (FtLL.S)
                    {
                        // A single preview figure is committed. FtLL.S is cleared only when
                        // continuation is off, so with cLineConOpe set, later clicks keep using
                        // this typed-input branch.
                        if (FigPreviewList.Count == 1)
                        {
                            ChkAndStoreFig(FigPreviewList[0]);
                            FigPreviewList.Clear();
                            PushFigureList();
                            timer2.Enabled = true;
                            if (!chkBox[cLineConOpe])
                            {
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                                FtLL.S = false;
                            }
                        }
                    }
                    else
                    {
                        // Picking the first point. Near a vertex, D_1P is that vertex. Near a line
                        // without a vertex, D_1P is the point on the line from GetPoOnLi. Near a
                        // circle without a vertex, D_1P is the point on the circle from GetPoOnCi.
                        // With nothing near, D_1P is the raw pMouse.
                        if (NearFig > 0)
                        {
                            if (NearPoint > 0)
                            {
                                D_1P = pOnMouse;
                                if (figureOnMouse.T == tLine)
                                {
                                    // For a vertex on a line, D_1P takes the line's A as its B and
                                    // NearFig as its D. D_1PlList is then rebuilt from scratch.
                                    D_1P.B = figureOnMouse.A;
                                    D_1P.D = NearFig;
                                    D_1PlList.Clear();
                                    foreach (var q in FigureList)
                                    {
                                        if (q.T == tLine)
                                        {
                                            // GetDistPL is called with true, and its Y component
                                            // is compared with minValue. Every tLine that passes
                                            // is collected, figureOnMouse included when it passes.
                                            if (GetDistPL(D_1P, q, true).Y<minValue)
                                            {
                                                D_1PlList.Add(q);
                                            }
                                        }
                                    }
                                }
                                else if (figureOnMouse.T == tCircle)
                                {
                                    // For a vertex on a circle, a line from the circle's center to
                                    // D_1P is built. Its A becomes D_1P.B, and the line is
                                    // appended to D_1PlList.
                                    Figure zFig = GetLiPP(GetPoCCtr(figureOnMouse), D_1P);
                                    D_1P.B = zFig.A;
                                    D_1PlList.Add(zFig);
                                }
                                D_1P.G = 0;
                            }
                            else if (figureOnMouse.T == tLine)
                            {
                                D_1P = GetPoOnLi(pMouse, figureOnMouse);
                                D_1P.B = figureOnMouse.A;
                                D_1P.G = 0;
                            }
                            else if (figureOnMouse.T == tCircle)
                            {
                                D_1P = GetPoOnCi(pMouse, figureOnMouse);
                                Figure zFig = GetLiPP(GetPoCCtr(figureOnMouse), D_1P);
                                D_1P.B = zFig.A;
                                // This is the only first-point case that sets D_1P.G to 1. It also
                                // records the circle in C_1P and NearFig in D_1P.D.
                                D_1P.G = 1;
                                D_1P.D = NearFig;
                                C_1P = figureOnMouse;
                            }
                        }
                        else  //NG
                        {
                            D_1P = pMouse;
                        }
                        // Every first-point path ends at PLC100, so the next click goes to the
                        // commit branches above.
                        DrawStatus = PLC100;
                    }
                }

                else if (Drawmode == dRectangle)　// 長方形
                {
                    // A rectangle defined by both FtRH and FtRW is committed once the preview
                    // holds more than three figures. The typed input is then cleared and the
                    // prompt shown again.
                    if (FtRH.S && FtRW.S && FigPreviewList.Count > 3)
                    {
                        foreach (var fig in FigPreviewList)
                        {
                            ChkAndStoreFig(fig);
                        }
                        FigPreviewList.Clear();
                        PushFigureList();
                        key_inputClear();
                        ShowPromptIput();
                    }
                    else if (DrawStatus == PLC100)
                    {
                        // pMouse itself is overwritten with the snapped point, so the comparison
                        // and GetRectangleList below both use the snapped corner.
                        if (NearPoint > 0) { pMouse = pOnMouse; }
                        // If the second corner equals the first, nothing is stored, but the tool
                        // still drops back to status 0 and clears the prompt data.
                        if (IsSameFigure(D_1P, pMouse))
                        {
                        }
                        else
                        {
                            // timer2 is enabled inside the loop, once for each stored rectangle
                            // figure.
                            foreach (var fig in GetRectangleList(D_1P, pMouse, true))
                            {
                                ChkAndStoreFig(fig);
                                timer2.Enabled = true;
                            }
                            PushFigureList();
                        }
                        DrawStatus = 0;
                        ClearPromptIput();   //プロンプトデータのクリア
                        Invalidate();
                    }
                    else
                    {
                        DrawStatus = PLC100;
                        if (NearPoint > 0)
                        {
                            D_1P = pOnMouse;
                        }
                        else
                        {
                            D_1P = pMouse;
                        }
                    }
                }

                else if (Drawmode == dCircle)  // ２点円
                {
                    // Snapping happens before the status check, so both the first and the second
                    // point of the two-point circle use pOnMouse when NearPoint is positive.
                    if (NearPoint > 0) { pMouse = pOnMouse; }
                    if (DrawStatus == PLC100)
                    {
                        if (IsSameFigure(D_1P, pMouse))
                        {
                        }
                        else
                        {
                            // GetCiPP builds the circle from the two points. If FtCR.S is set, its
                            // R is replaced by FtCR.V. Example: with FtCR.V of 25, the stored R is
                            // 25 whatever the distance between the clicks.
                            Figure circle = GetCiPP(D_1P, pMouse);
                            if (FtCR.S)
                            {
                                circle.R = FtCR.V;
                            }
                            ChkAndStoreFig(circle);
                            PushFigureList();
                            timer2.Enabled = true;
                        }
                        DrawStatus = 0;
                        // The tCR box text is selected so that the next typed radius replaces it.
                        tCR.SelectAll();
                        ClearPromptIput();   //プロンプトデータのクリア
                        Invalidate();
                    }
                    else if (FtCR.S)
                    {
                        // With FtCR.S set and no pending point, the first preview figure is
                        // committed. FtCR.S and the status are cleared only when cLineConOpe is
                        // off.
                        if (FigPreviewList.Count > 0)
                        {
                            Figure circle = FigPreviewList[0];
                            ChkAndStoreFig(circle);
                            FigPreviewList.Clear();
                            PushFigureList();
                            timer2.Enabled = true;
                        }
                        if (!chkBox[cLineConOpe])
                        {
                            FigPreviewList.Clear();
                            DrawStatus = 0;
                            FtCR.S = false;
                        }
                    }
                    else
                    {
                        DrawStatus = PLC100;
                        if (NearPoint > 0)
                        {
                            D_1P = pOnMouse;
                        }
                        else
                        {
                            D_1P = pMouse;
                        }
                    }
                }

                else if (Drawmode == 5 || Drawmode == dCircle3P)  // ２点直線
                {
                    // This is a three-click sequence. At status 0 the click stores D_1P and sets
                    // PLC100. At PLC100 it stores D_2P and sets PLC200. At PLC200 it commits the
                    // first preview figure. Each stored point is also added to FigSelectList, and
                    // that list is cleared on commit.
                    if (DrawStatus == PLC200)
                    {
                        if (FigPreviewList.Count > 0)
                        {
                            Figure line1 = FigPreviewList[0];
                            ChkAndStoreFig(line1);
                            FigPreviewList.Clear();
                            PushFigureList();
                            DrawStatus = 0;
                            FigSelectList.Clear();
                        }
                    }
                    else if (DrawStatus == PLC100)
                    {
                        DrawStatus = PLC200;
                        if (NearPoint > 0)
                        {
                            D_2P = pOnMouse;
                        }
                        else
                        {
                            D_2P = pMouse;

                        }
                        FigSelectList.Add(D_2P);
                    }
                    else if (FtCR.S == true && FigPreviewList.Count > 0)
                    {
                        if (FigPreviewList.Count > 0)
                        {
                            Figure line1 = FigPreviewList[0];
                            ChkAndStoreFig(line1);
                            FigPreviewList.Clear();
                            PushFigureList();
                            timer2.Enabled = true;
                        }
                    }
                    else
                    {
                        DrawStatus = PLC100;
                        if (NearPoint > 0)
                        {
                            D_1P = pOnMouse;
                        }
                        else
                        {
                            D_1P = pMouse;

                        }
                        FigSelectList.Add(D_1P);
                    }
                }

                else if (Drawmode == dChamfer || Drawmode == dFillet || Drawmode == dEdge) //dPG:点の削除　dLC:直線の切断 dCirP:円のおから
                {
                    // Only clicks near a figure do anything here. At status 0, SaveNearFig is
                    // called. At status 10 or 1 with a preview, the result is committed. Any other
                    // status, or no preview, abandons the operation and returns to status 0.
                    if (NearFig > 0)
                    {
                        if (DrawStatus == 0)
                        {
                            SaveNearFig(); //図形リストへの追加
                        }
                        else
                        {
                            if (DrawStatus == 10 || DrawStatus == 1)
                            {
                                if (FigPreviewList.Count > 0)
                                {
                                    // FigureList is rebuilt by CopyFigList from
                                    // ExtractFig(FigureList, noShowFigureList) before the preview
                                    // figures are stored. noShowFigureList is cleared only after
                                    // PushFigureList.
                                    List<Figure> orgList = ExtractFig(FigureList, noShowFigureList);
                                    CopyFigList(orgList, FigureList);
                                    foreach(var q in FigPreviewList)
                                    {
                                        ChkAndStoreFig(q);
                                    }
                                    PushFigureList();
                                    noShowFigureList.Clear();
                                    FigSelectList.Clear();
                                    PointSelectList.Clear();
                                    FigPreviewList.Clear();
                                    DrawStatus = 0;
                                }
                                else
                                {
                                    FigSelectList.Clear();
                                    FigPreviewList.Clear();
                                    DrawStatus = 0;
                                }
                            }
                            else
                            {
                                FigSelectList.Clear();
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                            }
                        }
                    }
                }

                else if (Drawmode == dTrim)  // 大小を求める
                {
                    // Trimming needs exactly one candidate in FigCandList. figureOnMouse is
                    // removed from FigureList, and the pieces computed below are stored in its
                    // place. DataSaveOK is set to false.
                    if (FigCandList.Count == 1)
                    {
                        Figure figBase = figureOnMouse;
                        Figure figTrim = FigCandList[0];
                        FigureList.Remove(figureOnMouse);
                        DataSaveOK = false;
                        if (figBase.T == tLine)
                        {
                            // For a line, two pieces are considered. One runs from the base start
                            // to the trim start, the other from the trim end to the base end. Each
                            // is stored through GetLiNormal only if its R exceeds minValue and its
                            // endpoints differ.
                            if (GetPoLSt(figBase) != GetPoLSt(figTrim))
                            {
                                Figure temp1 = GetLiPP(GetPoLSt(figBase), GetPoLSt(figTrim));
                                if (temp1.R > minValue)
                                {
                                    ChkAndStoreFig(GetLiNormal(temp1));
                                }
                            }
                            if (GetPoLEn(figBase) != GetPoLEn(figTrim))
                            {
                                Figure temp1 = GetLiPP(GetPoLEn(figTrim), GetPoLEn(figBase));
                                if (temp1.R > minValue)
                                {
                                    ChkAndStoreFig(GetLiNormal(temp1));
                                }
                            }
                            PushFigureList();
                        }
                        else if (figBase.T == tCircle)
                        {
                            Figure arc = new Figure()
                            {
                                T = figBase.T,
                                X = figBase.X,
                                Y = figBase.Y,
                                R = figBase.R,
                                A = figBase.A,
                                B = figBase.B,
                                Layer = figBase.Layer
                            };

                            // A B value above 359.99999999 is treated as a full circle, and a
                            // single arc is stored. Example: with a trim piece of A 300 and B 90,
                            // the stored arc has A (300+90)%360 = 30 and B 360-90 = 270. The arc
                            // is skipped if B is not above minValue.
                            if (figBase.B > 359.99999999)   //完全な円
                            {
                                arc.A = (figTrim.A + figTrim.B) % 360d;
                                arc.B = 360d - figTrim.B;
                                if (arc.B > minValue)
                                {
                                    ChkAndStoreFig(arc);
                                }
                            }
                            else
                            {
                                // When the trim piece starts before the base arc's A, its A is
                                // raised by 360 so that the subtractions below stay positive.
                                // Example: base A 350, trim A 10 gives trim A 370.
                                if (figBase.A > figTrim.A + minValue)
                                {
                                    figTrim.A = figTrim.A + 360d;
                                }
                                if (figTrim.A > figBase.A + minValue)
                                {
                                    // The first arc keeps the base A and ends where the trim
                                    // begins. Example: base A 10 B 200, trim A 60 B 40 gives B =
                                    // 60-10 = 50.
                                    arc.B = figTrim.A - figBase.A;
                                    ChkAndStoreFig(arc);
                                }
                                // A second arc is stored only when the base arc ends past the
                                // trim's end. In the same example, 10+200 = 210 exceeds 60+40 =
                                // 100, so arc2 gets A 100 and B 200-60+10-40 = 110. The two arcs
                                // together cover 10 to 60 and 100 to 210.
                                if (figBase.A + figBase.B > figTrim.A + figTrim.B + minValue)
                                {
                                    Figure arc2 = new Figure()
                                    {
                                        T = tCircle,
                                        X = figBase.X,
                                        Y = figBase.Y,
                                        R = figBase.R,
                                        A = figBase.A,
                                        B = figBase.B,
                                        Layer = figBase.Layer
                                    };
                                    arc2.A = (figTrim.A + figTrim.B) % 360d;
                                    arc2.B = figBase.B - figTrim.A + figBase.A - figTrim.B;
                                    ChkAndStoreFig(arc2);
                                }
                            }
                            PushFigureList();
                        }
                    }
                }

                else if (Drawmode == dOffset)  // 分割
                {
                    // If an operation is pending and a candidate exists, FigCandList[0] is
                    // committed and the state reset.
                    if (DrawStatus != 0)
                    {
                        if (FigCandList.Count > 0)
                        {
                            ChkAndStoreFig(FigCandList[0]);
                            PushFigureList();
                            FigCandList.Clear();
                            FigSelectList.Clear();
                            PointSelectList.Clear();
                            DrawStatus = 0;
                        }
                    }
                    // This check is independent of the commit above. A single click can therefore
                    // commit and immediately select the figure under the cursor, setting status 10
                    // for a tLine or 1 for a tCircle.
                    if (NearFig > 0)
                    {
                        FigSelectList.Clear();
                        PointSelectList.Clear();
                        FigSelectList.Add(figureOnMouse);
                        if (figureOnMouse.T == tLine)
                        {
                            DrawStatus = 10;
                        }
                        else if (figureOnMouse.T == tCircle)
                        {
                            DrawStatus = 1;
                        }
                    }
                }

                else if (Drawmode == 12)  //原点設定
                {
                    // Mode 12 acts only at status 0 with the cursor on a vertex. Every figure is
                    // rebuilt, shifted by minus the picked point, so that point becomes (0,0).
                    // Example: picking (30,40) moves a figure at (50,50) to (20,10).
                    if ((DrawStatus == 0) && NearFig > 0 && NearPoint > 0)
                    {
                        D_1P = pOnMouse;
                        List<Figure> ZurashiList = new List<Figure>();
                        foreach (var fig in FigureList)
                        {
                            Figure fig0 = new Figure()
                            {
                                T = fig.T, X = fig.X - D_1P.X, Y = fig.Y - D_1P.Y, R = fig.R, A = fig.A, B = fig.B, G = fig.G, D = fig.D, Layer = fig.Layer
                            };
                            ZurashiList.Add(fig0);
                        }
                        if (FigureList.Count == ZurashiList.Count)
                        {
                            for (int n = FigureList.Count - 1; n >= 0; n--)
                            {
                                FigureList.Remove(FigureList[n]);
                            }
                            foreach (var fig0 in ZurashiList)
                            {
                                FigureList.Add(fig0);
                            }
                            DataSaveOK = false;
                        }
                        // The view center shifts by the same amount as the figures. The scale bar
                        // is recomputed, and the previous mode DrawmodeMem is restored after the
                        // current menu button is repainted.
                        DrawPara.CenterX -= D_1P.X;
                        DrawPara.CenterY -= D_1P.Y;
                        ScaleBarS = getScaleBar();
                        PushFigureList();

                        PaintMenu(Drawmode, colors[cMenuFloor]);
                        Drawmode = DrawmodeMem;
                        PaintMenu(Drawmode, colors[cMenuSel]);
                    }
                }

                else if (Drawmode == dMillor && FigPreviewList.Count > 0)  //直線間隙変更
                {
                    foreach (var fig in FigSelectList)
                    {
                        FigureList.Remove(fig);
                    }
                    GetPrevMillorToLi(figureOnMouse, true);

                    foreach (var fig in FigPreviewList)
                    {
                        ChkAndStoreFigG(fig, fig.G);
                    }
                    //グループしないと要素数が変わったもが元に戻ってしまう
                    foreach (var fig in SetNewGroup(FigSelectList))
                    {
                        ChkAndStoreFigG(fig, fig.G);
                    }
                    PushFigureList();
                    FigPreviewList.Clear();
                    FigSelectList.Clear();
                }

                else if (Drawmode == dPcopy)  //X方向ﾒｸﾞﾗ複写
                {
                    // With a preview, the selection is replaced by a grid of FtXMulti by FtYMulti
                    // copies, offset by n times FtXPitch.V and m times FtYPitch.V. Example: 3 by 2
                    // with pitches 10 and 5 gives x offsets 0, 10, 20 and y offsets 0 and 5, so
                    // six copies. The copy at offset 0,0 sits where the removed original was.
                    if (FigPreviewList.Count > 0)
                    {
                        foreach (var fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }
                        progressBar1.Visible = true;
                        if (FtXMulti.S && FtYMulti.S && FtXPitch.S && FtYPitch.S)
                        {
                            FigPreviewList.Clear();
                            for (int n = 0; n < FtXMulti.V; n++)
                            {
                                // Progress is reported per column as n over FtXMulti.V times 100.
                                // With four columns it shows 0, 25, 50 and 75, and the bar is
                                // hidden after the loops.
                                progressBar1.Value = (int)((double)n / FtXMulti.V * 100d);
                                for (int m = 0; m < FtYMulti.V; m++)
                                {
                                    FigPreviewList.Clear();
                                    // SetNewGroup is called again for every grid cell, so each
                                    // copy is built from a fresh result rather than from one
                                    // shared list.
                                    foreach (var fig in SetNewGroup(FigSelectList))
                                    {
                                        Figure tmp = new Figure()
                                        {
                                            T = fig.T,
                                            X = fig.X,
                                            Y = fig.Y,
                                            R = fig.R,
                                            A = fig.A,
                                            B = fig.B,
                                            G = fig.G
                                        };
                                        tmp.X += n * FtXPitch.V;
                                        tmp.Y += m * FtYPitch.V;

                                        FigPreviewList.Add(tmp);
                                    }
                                    foreach (var fig1 in FigPreviewList)
                                    {
                                        ChkAndStoreFigG(fig1, fig1.G);
                                    }
                                }
                            }
                            progressBar1.Visible = false;
                        }
                        PushFigureList();
                        FigPreviewList.Clear();
                        FigSelectList.Clear();
                    }
                    else
                    {
                        SaveNearFig();
                        Invalidate();
                    }
                }

                else if (Drawmode == dRotate && FigPreviewList.Count > 0)　//回転複写
                {
                    foreach (var fig in FigSelectList)
                    {
                        FigureList.Remove(fig);
                    }
                    if (FtRotate.S)
                    {
                        FigPreviewList.Clear();

                        List<Figure> list0 = SetNewGroup(FigSelectList);
                        if (NearPoint > 0)
                        {
                            pMouse = pOnMouse;
                        }

                        foreach (var fig in list0)
                        {

                            Figure temp1 = new Figure();

                            //回転した直線を計算する
                            if (fig.T == tLine)
                            {
                                // A line is rotated by rotating its start and end points about the
                                // pivot and building a new line through them with GetLiPP.
                                Figure fig1 = GetPoLSt(fig);
                                Figure fig2 = GetPoLEn(fig);
                                temp1 = GetLiPP(RotatePoint(fig1, pMouse, FtRotate.V), RotatePoint(fig2, pMouse, FtRotate.V));
                                temp1.G = fig.G;
                            }
                            //回転した円を計算する
                            if (fig.T == tCircle)
                            {
                                temp1.T = fig.T;
                                temp1.R = fig.R;
                                temp1.B = fig.B;
                                // A circle keeps its R and B. Its center is rotated about the
                                // pivot, and its A becomes GetNrmAng of A plus the rotation angle.
                                Figure tmpfig = RotatePoint(GetPoCCtr(fig), pMouse, FtRotate.V);
                                double tmpA = GetNrmAng(fig.A + FtRotate.V);
                                temp1.X = tmpfig.X;
                                temp1.Y = tmpfig.Y;
                                temp1.A = tmpA;
                                temp1.G = fig.G;
                            }
                            FigPreviewList.Add(temp1);
                        }

                    }
                    foreach (var fg in FigPreviewList)
                    {
                        ChkAndStoreFigG(fg, fg.G);
                    }
                    PushFigureList();
                    FigSelectList.Clear();
                }

                else if (Drawmode == dRcopy)　//角度方向複写
                {
                    // The pivot snaps before any other step, so every copy below rotates around
                    // the same point.
                    if (NearPoint > 0)
                    {
                        pMouse = pOnMouse;
                    }

                    if (FigPreviewList.Count > 0)
                    {
                        foreach (var fig in FigSelectList)
                        {
                            FigureList.Remove(fig);
                        }
                        if (FtRMulti.S && FtRPitch.S)
                        {
                            // Copy n is rotated by n times FtRPitch.V, starting with n = 0.
                            // Example: FtRMulti.V 4 with pitch 90 gives 0, 90, 180 and 270, and
                            // the unrotated copy replaces the removed original.
                            for (int n = 0; n < FtRMulti.V; n++)
                            {
                                FigPreviewList.Clear();
                                // SetNewGroup is called once per copy. The preview list is cleared
                                // each round, so only that round's figures are stored.
                                foreach (var fig in SetNewGroup(FigSelectList))
                                {
                                    Figure temp1 = new Figure();
                                    //回転した直線を計算する
                                    if (fig.T == tLine)
                                    {
                                        double RotAngle = n * FtRPitch.V;
                                        Figure fig1 = GetPoLSt(fig);
                                        Figure fig2 = GetPoLEn(fig);
                                        temp1 = GetLiPP(RotatePoint(fig1, pMouse, RotAngle), RotatePoint(fig2, pMouse, RotAngle));
                                        temp1.G = fig.G;
                                    }
                                    //回転した円を計算する
                                    if (fig.T == tCircle)
                                    {
                                        temp1.T = fig.T;
                                        temp1.R = fig.R;
                                        temp1.B = fig.B;
                                        Figure tmpfig = RotatePoint(GetPoCCtr(fig), pMouse, n * FtRPitch.V);
                                        double tmpA = GetNrmAng(fig.A + n * FtRPitch.V);
                                        temp1.X = tmpfig.X;
                                        temp1.Y = tmpfig.Y;
                                        temp1.A = tmpA;
                                        temp1.G = fig.G;
                                    }
                                    FigPreviewList.Add(temp1);
                                }
                                foreach (var fg in FigPreviewList)
                                {
                                    ChkAndStoreFigG(fg, fg.G);
                                }
                            }
                        }
                        PushFigureList();
                        FigSelectList.Clear();
                        FigPreviewList.Clear();
                    }
                    else
                    {
                        SaveNearFig(); //図形リストへの追加
                    }
                }

                else if (Drawmode == dMagnify && FigPreviewList.Count > 0)  //　グループ取消
                {
                    // The selection is replaced by the preview only when both hold the same number
                    // of figures. In every case, the lists are cleared and the mode goes back to
                    // DrawmodeMem.
                    if (FigSelectList.Count == FigPreviewList.Count)
                    {
                        for (int n = FigSelectList.Count - 1; n >= 0; n--)
                        {
                            FigureList.Remove(FigSelectList[n]);
                        }
                        foreach (var fig in FigPreviewList)
                        {
                            ChkAndStoreFigG(fig, fig.G);
                        }
                    }
                    FigSelectList.Clear();
                    FigPreviewList.Clear();
                    Drawmode = DrawmodeMem;
                    // dMagnify is passed explicitly because Drawmode has already been switched
                    // back, so this call repaints the button of the mode being left.
                    PaintMenu(dMagnify, colors[cMenuFloor]);
                    PaintMenu(Drawmode, colors[cMenuSel]);
                    PushFigureList();
                }

                else if (Drawmode == dMeasure)  // 測定
                {
                    // At status 0 the first click stores a reference. A vertex sets PLC100 with
                    // D_1P. A line sets status 10, copies the line into D_1P through CopyFig and
                    // selects it. A circle sets status 1. An empty spot sets PLC100 with the raw
                    // pMouse.
                    if (DrawStatus == 0)
                    {
                        if (NearPoint > 0)
                        {
                            DrawStatus = PLC100;
                            D_1P = pOnMouse;
                        }
                        else if (NearFig > 0)
                        {
                            if (figureOnMouse.T == tLine)
                            {
                                DrawStatus = 10;
                                CopyFig(figureOnMouse, D_1P);
                                FigSelectList.Clear();
                                FigSelectList.Add(figureOnMouse);
                            }
                            else if (figureOnMouse.T == tCircle)
                            {
                                DrawStatus = 1;
                                CopyFig(figureOnMouse, D_1P);

                            }
                        }
                        else
                        {
                            DrawStatus = PLC100;
                            D_1P = pMouse;
                        }

                    }
                    else
                    {
                        // Any click while a measurement is pending ends it, returning to status 0
                        // and clearing CutterTrace.
                        DrawStatus = 0;
                        CutterTrace.Clear();
                    }
                }



                // These transient lists are emptied after every left-click branch, including
                // FigPreviewList. Whatever a branch above left in the preview is dropped here, and
                // values such as FigSelectList, D_1P and DrawStatus carry state to the next click.
                AuxLine.Clear();　// 補助線
                PointOnMouse.Clear();　// mouse 変化点
                FigCandList.Clear();　// カーソル近辺
                FigPreviewList.Clear();　// 表示用

            }

            else if (e.Button == MouseButtons.Right)
            {


                // In NC mode the right button steps back or leaves the mode. With cutOperation 1
                // and cNcDataAllClear off, each right click removes the last ToolPath. Once NcData
                // is empty, a click resets the status, and a further click leaves the mode.
                if (Drawmode == dNcPGM)  //工程
                {
                    if (cutOperation == 1) //1行毎
                    {
                        if (!chkBox[cNcDataAllClear])
                        {
                            if (NcData.Count > 0)           //1行削除
                            {
                                // The removed entry is always the last one. NcLastPoint then moves
                                // to the LastPo of the new last entry, so the next segment
                                // continues from there, and NCConvert regenerates the output.
                                ToolPath lastPath = NcData[NcData.Count - 1];
                                NcData.Remove(lastPath);
                                FigSelectList.Clear();
                                FigPreviewList.Clear();
                                if (NcData.Count > 0)
                                {
                                    NcLastPoint = NcData[NcData.Count - 1].LastPo;
                                }
                                else
                                {
                                    DrawStatus = 0;
                                    CutterTrace.Clear();
                                }
                                NCConvert();
                            }
                            else if (NcData.Count == 0 && DrawStatus == PLC100)
                            {
                                FigSelectList.Clear();
                                FigCandList.Clear();
                                NcDataClear();
                                FigSelectList.Clear();
                                FigPreviewList.Clear();
                                DrawStatus = 0;
                                CutterTrace.Clear();
                                NCConvert();

                            }
                            //余計な移動を攻略してしまったら、モードを終了する
                            else if (NcData.Count == 0 && DrawStatus == 0)           //すべての行を削除　＝（終了）
                            {
                                // Only when nothing is left does the mode end: the menu buttons
                                // are repainted, DrawmodeMem is restored and fNC is hidden.
                                CutterTrace.Clear();
                                PaintMenu(Drawmode, colors[cMenuFloor]);
                                Drawmode = DrawmodeMem;
                                fNC.Hide();
                                PaintMenu(Drawmode, colors[cMenuSel]);
                            }
                        }
                        else if (DrawStatus == PLC100 || DrawStatus == PLC111)
                        {
                            NcData.Clear();
                            NcText1 = "";
                            ToolPath dNc = new ToolPath();
                            dNc.SelFig = GetLiPP(D_1P, D_1P);
                            dNc.StartPo = D_1P;
                            dNc.LastPo = D_1P;
                            dNc.CutPath = false;
                            dNc.sG01 = "G00";
                            DrawStatus = 0;
                            FigSelectList.Clear();
                            FigPreviewList.Clear();
                            CutterTrace.Clear();
                            ShowInfo.Clear();
                        }
                        else
                        {
                            DrawStatus = 0;
                            NCCuttingStage = 0;
                            NcData.Clear();
                            NcText1 = "";
                            FigSelectList.Clear();
                            CutterTrace.Clear();
                            PaintMenu(Drawmode, colors[cMenuFloor]);
                            Drawmode = DrawmodeMem;
                            fNC.Hide();
                            PaintMenu(Drawmode, colors[cMenuSel]);
                        }
                    }
                    else if (DrawStatus == PLC100 || DrawStatus == PLC111)
                    {
                        NcData.Clear();
                        NcText1 = "";
                        ToolPath dNc = new ToolPath();
                        dNc.SelFig = GetLiPP(D_1P, D_1P);
                        dNc.StartPo = D_1P;
                        dNc.LastPo = D_1P;
                        dNc.CutPath = false;
                        dNc.sG01 = "G00";
                        DrawStatus = 0;
                        NCCuttingStage = 0;

                        FigSelectList.Clear();
                        FigPreviewList.Clear();
                        CutterTrace.Clear();
                        ShowInfo.Clear();
                    }
                    else
                    {

                        NCCuttingStage = 0;
                        NcData.Clear();
                        NcText1 = "";
                        FigSelectList.Clear();
                        CutterTrace.Clear();
                        PaintMenu(Drawmode, colors[cMenuFloor]);
                        Drawmode = DrawmodeMem;
                        fNC.Hide();
                        PaintMenu(Drawmode, colors[cMenuSel]);
                    }
                }
                else
                {
                    // Outside NC mode, a right click cancels whatever is in progress. Every
                    // working list, the prompt data and the mouse extension are cleared, and
                    // DrawStatus returns to 0, but Drawmode is unchanged.
                    CutterTrace.Clear();
                    FigCandList.Clear();
                    PointOnMouse.Clear();
                    AuxLine.Clear();
                    selRectangle.Clear();
                    FigPreviewList.Clear();
                    FigSelectList.Clear();
                    PointSelectList.Clear();
                    DrawStatus = 0;
                    ClearPromptIput();   //プロンプトデータのクリア
                    PoOnSelectedFig.Clear();
                    ClearMouseExtention();

                }

            }

            // Every handled click ends with one repaint, after all state changes, so the frame
            // shows the final state.
            Invalidate();　//カーソルと刃物の残前を消す
            #endregion
        }
        /// <summary>
        /// Handles a left click in NC program mode, using DrawStatus and cutOperation to decide
        /// which ToolPath entries to add to NcData. Each branch that changes NcData calls NCConvert
        /// afterwards.
        /// </summary>
        private void subMouse_Click_dNcPGM()
        {
            #region simulation
            // At status 0 a new program starts. NcData is replaced by a single G00/G40 entry at
            // the start point, and DrawStatus becomes PLC100.
            if (DrawStatus == 0)
            {
                Figure startPo = new Figure();
                if (CutterTrace.Count > 0)
                {
                    // The start point is the first CutterTrace point when there is one. Otherwise
                    // it is a newly created Figure's X and Y.
                    startPo = CutterTrace[0];
                }

                // Only X and Y are copied into the existing D_1P, so its other fields keep their
                // earlier values.
                D_1P.X = startPo.X; D_1P.Y = startPo.Y;
                DrawStatus = PLC100;
                FigSelectList.Add(D_1P);
                NcLastPoint = D_1P;
                ToolPath dNc = new ToolPath();
                dNc.SelFig = D_1P;
                dNc.StartPo = D_1P;
                dNc.LastPo = D_1P;
                dNc.sG01 = " G00";
                dNc.sG41 = "G40";
                dNc.CutPath = false;
                NcData.Clear();
                NcData.Add(dNc);
                NCConvert();
            }
            else
            {
                if (DrawStatus == PLC100 && (cutOperation == 1 || cutOperation == 2))//第2点目の入力
                {
                    // Entries staged in NcDataTmp are appended in order. NcLastPoint moves to the
                    // last one's LastPo so the next input continues from there.
                    if (NcDataTmp.Count > 0)
                    {
                        foreach (var fig in NcDataTmp)
                        {
                            NcData.Add(fig);
                        }
                        NcLastPoint = NcData[NcData.Count - 1].LastPo;
                        NCConvert();
                        // NcDataTmp is emptied after the transfer so that the same staged entries
                        // cannot be appended twice by a later click.
                        NcDataTmp.Clear();
                    }
                    else　//NcDataTmp.Count == 0 第1回目の入力
                    {
                        // With nothing staged, a G01/G41 entry of toolDia 10 is added whose start,
                        // end and SelFig are all NcLastPoint.
                        ToolPath dNc = new ToolPath();
                        dNc.SelFig = NcLastPoint;
                        dNc.LastPo = NcLastPoint;
                        dNc.StartPo = NcLastPoint;
                        dNc.sG01 = "G01";
                        dNc.sG41 = "G41";
                        dNc.toolDia = 10d;
                        dNc.CutPath = false;
                        NcData.Add(dNc);
                        NCConvert();
                    }
                }
                else if (DrawStatus == PLC100 && cutOperation == 0)//始点位置出力ステージ入力
                {
                    // cutOperation 0 takes two clicks. This first one only advances the status to
                    // PLC111, and the next click builds the entries.
                    DrawStatus = PLC111;
                }

                else if (DrawStatus == PLC111 && cutOperation == 0 && NcData.Count > 0 && NcData[NcData.Count - 1].SelFig.R > 0)//始点出力ステージ入力
                {
                    // The second click requires a last NcData entry whose SelFig has R above 0. A
                    // line from CutterLastPoint to pMouse is added to ShowInfo.
                    Figure fig1 = GetLiPP(CutterLastPoint, pMouse);
                    ShowInfo.Add(fig1);

                    // Two G01/G41 entries with the diameter from fNC.cToolD are appended. The
                    // first runs from D_2P to pMouse, and the second is a single point at pMouse.
                    ToolPath dNc = new ToolPath();
                    dNc.SelFig = GetLiPP(D_2P, pMouse);
                    dNc.StartPo = D_2P;
                    dNc.LastPo = pMouse;
                    dNc.sG01 = "G01";
                    dNc.sG41 = "G41";
                    dNc.CutPath = false;
                    dNc.toolDia = fNC.cToolD;
                    NcData.Add(dNc);

                    ToolPath dNc2 = new ToolPath();
                    dNc2.SelFig = pMouse;
                    dNc2.StartPo = pMouse;
                    dNc2.LastPo = pMouse;
                    dNc2.sG01 = "G01";
                    dNc2.sG41 = "G41";
                    dNc2.CutPath = false;
                    dNc2.toolDia = fNC.cToolD;
                    NcData.Add(dNc2);
                    NCConvert();
                }
                else if (DrawStatus == PLC100 && cutOperation == 3)
                {
                    // cutOperation 3 appends a G00/G40 entry at pMouse and resets NCCuttingStage
                    // to 0. DrawStatus stays as it was.
                    ToolPath dNc = new ToolPath();
                    dNc.SelFig = pMouse;
                    dNc.StartPo = pMouse;
                    dNc.LastPo = pMouse;
                    dNc.sG01 = "G00";
                    dNc.sG41 = "G40";
                    dNc.CutPath = false;
                    NcData.Add(dNc);
                    NCConvert();
                    NCCuttingStage = 0;
                }
            }
            #endregion

        }
        /// <summary>
        /// Zooms the view about the cursor. In NC mode, when the cursor is within the leftmost 200
        /// pixels, the wheel scrolls PrintLine instead.
        /// </summary>
        private void Form1_MouseWheel(object sender, MouseEventArgs e)
        {
            #region mouse wheel

            // Wheel events outside the form's client bounds are ignored completely, with no
            // repaint.
            if (e.X > 0 && e.X < Width && e.Y < Height && e.Y > 0)
            {
                if (Drawmode != dNcPGM || e.X > 200)
                {
                    double mem = DrawPara.Magnitude;
                    Figure pMouse = ConvFormToRealf(e.X, e.Y, true);
                    int offset = e.Delta;
                    // With cMouseWheelReverse set, the zoom direction is inverted. This does not
                    // affect the PrintLine scroll below.
                    if (chkBox[cMouseWheelReverse])
                    {
                        offset *= -1;
                    }

                    // A positive offset lowers MagIndex, but not below MagCountMin. Any other
                    // offset, zero included, raises it, but not above MagCountMax.
                    if (offset > 0)
                    {
                        if (DrawPara.MagIndex > MagCountMin)
                        {
                            DrawPara.MagIndex -= 1;
                        }

                    }
                    else
                    {
                        if (DrawPara.MagIndex < MagCountMax)
                        {
                            DrawPara.MagIndex += 1;
                        }
                    }
                    // The magnification is MagBase times 1.2 to the power MagIndex. Example:
                    // MagIndex 3 gives MagBase times 1.728.
                    DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2d, DrawPara.MagIndex);
                    // The center moves toward the cursor by the fraction 1 minus old over new
                    // magnification. Example: going from M to 1.2M gives 1 - 1/1.2, about 0.1667,
                    // so a cursor 60 units right of the center moves the center 10 units.
                    DrawPara.CenterX += (pMouse.X - DrawPara.CenterX) * (1d - mem / DrawPara.Magnitude);
                    DrawPara.CenterY += (pMouse.Y - DrawPara.CenterY) * (1d - mem / DrawPara.Magnitude);

                    // Above MagIndex 10 the cross axes span plus or minus 99; otherwise they span
                    // plus or minus 99999. Both lines are rebuilt on every zoom step.
                    if (DrawPara.MagIndex > 10)
                    {
                        Figure fig1 = new Figure() { X = -99, Y = 0 };
                        Figure fig2 = new Figure() { X = 99, Y = 0 };
                        Figure xAxis = GetLiPP(fig1, fig2);
                        CrossLine.Clear();
                        CrossLine.Add(xAxis);
                        Figure fig3 = new Figure() { X = 0, Y = 99 };
                        Figure fig4 = new Figure() { X = 0, Y = -99 };
                        Figure yAxis = GetLiPP(fig3, fig4);
                        CrossLine.Add(yAxis);
                    }
                    else
                    {
                        Figure fig1 = new Figure() { X = -99999, Y = 0 };
                        Figure fig2 = new Figure() { X = 99999, Y = 0 };
                        Figure xAxis = GetLiPP(fig1, fig2);
                        CrossLine.Clear();
                        CrossLine.Add(xAxis);
                        Figure fig3 = new Figure() { X = 0, Y = 99999 };
                        Figure fig4 = new Figure() { X = 0, Y = -99999 };
                        Figure yAxis = GetLiPP(fig3, fig4);
                        CrossLine.Add(yAxis);

                    }

                    ScaleBarS = getScaleBar();
                }
                else
                {
                    // In the PrintLine area a positive Delta scrolls PrintLine down by one and any
                    // other value scrolls it up by one. No bounds are applied here.
                    if (e.Delta > 0)
                    {
                        PrintLine -= 1;
                    }
                    else
                    {
                        PrintLine += 1;
                    }
                }
                this.Invalidate();
            }
            #endregion

        }


    }
}
