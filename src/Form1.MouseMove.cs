/*
 * Turns each pointer movement over the form into the live feedback of the current drawing command.
 * The pointer is converted to drawing coordinates, and a repeat of the last pixel position ends
 * the event early. Otherwise the nearest figure and the nearest point on it are found, and the
 * pointer may snap to them. A branch chosen by Drawmode and DrawStatus then rebuilds
 * FigPreviewList, FigCandList, CutterTrace or the length and angle boxes, and the form is
 * invalidated so it repaints. The shared section must run before the mode branches, because they
 * read NearFig, NearPoint, figureOnMouse, pOnMouse and pMouse, along with fields such as D_1P,
 * FigSelectList and PointSelectList that earlier clicks leave behind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



namespace koutenII_V1
{
    public partial class Form1 : Form
    {


        /// <summary>
        /// Runs on every MouseMove event. Work is done only when the pixel position differs from
        /// the one seen last time.
        /// </summary>
        private void Form1_MouseMove(object sender, MouseEventArgs e)
        {
            // movecount is incremented before the duplicate-position check, so it counts every
            // event, including the ones that return early.
            movecount++;

            // PoMouse keeps the raw form pixel position, which is used for the duplicate check,
            // the selection rectangle and ShowMouseExtention. pMouse is the same position in
            // drawing coordinates.
            PoMouse.X = e.X;
            PoMouse.Y = e.Y;
            pMouse = ConvFormToRealf(e.X, e.Y, true);
            // A on pMouse works as a snap flag: 0 means the pointer is free, and it is set to 1
            // further down when pMouse is replaced by a picked point. The line preview reads it
            // later.
            pMouse.A = 0;


            //処理を高速化するため、マウス座標にチャタリングが発生した、または、
            //マウス座標が変化した時のみ以下を実行する

            if (PoMouse == PoMouseMem)
            {
                // A repeated position that arrives while contextMenuOpened is set is used to
                // discard any half-drawn selection rectangle and reset the flag. No other work is
                // done for a repeated position, and the form is not invalidated.
                if (contextMenuOpened)
                {
                    selRectangle.Clear();
                    contextMenuOpened = false;
                }
                return;
            }
            else
            {
                // Remembering the position here lets the next event with the same coordinates take
                // the early return above.
                PoMouseMem = PoMouse;
            }


            ///////////////////////////////////////////////////
            //固定候補の処理(一部)

            if (FigPreviewList.Count == 0 && FigSelectList.Count == 0 && FigCandList.Count == 0 && selRectangle.Count == 0 && CutterTrace.Count == 0)
            {
                // The context menu is attached only when no preview, selection, candidate,
                // rectangle or measuring trace exists. While any of these is active, a right click
                // does not open the menu.
                this.ContextMenuStrip = contextMenuStrip1;
            }
            else
            {
                // Setting ContextMenuStrip to null during an operation stops the menu from
                // appearing. The measuring branch at the end of this handler fills CutterTrace,
                // which also triggers this path on the next move.
                this.ContextMenuStrip = null;
            }


            // Starts timing the rest of the handler. The stopwatch is stopped and reset at the
            // end, so each event is measured from zero.
            sw.Start();

            NearFigOld = NearFig;
            // NearFig is a 1-based index into FigureList, and 0 means no figure is near. For
            // example, NearFig 3 refers to FigureList[2].
            NearFig = GetNearFig(FigureList, pMouse);

            //マウスが点線上から移動したらクリアします
            if (NearFigOld >0 & NearFig == 0)
            {
                // Runs only on the move that leaves a figure, when the previous index was above 0
                // and the new one is 0. It drops the picked point and the candidates that belonged
                // to that figure.
                NearPoint = 0;
                FigCandList.Clear();
                PointCandItem.Clear();
            }

            if (NearFig > 0)
            {
                // figureOnMouse keeps its value while no figure is near. The mode branches read it
                // only after checking NearFig > 0.
                figureOnMouse = FigureList[NearFig - 1];

                if(figureOnMouse.T == 3)
                {
                    // A figure with T equal to 3 under the pointer is remembered. A copy of it is
                    // kept in lastCentetPointMem with T set to 1, and the copy is later appended
                    // to the point candidates.
                    LastCircleOnMouse = figureOnMouse;
                    CopyFig(LastCircleOnMouse, lastCentetPointMem);
                    lastCentetPointMem.T = 1;
                }

                //まず、NearPointを決め、必要あれば点をクリアします。
                //点候補にはNcLastPointを必ず入れますが、
                //ユーザーの取るアクションによって必要のないことが多いからです
                
                Figure figT = new Figure();


                //固定候補を作る
                FigCandList.Clear();
                // The candidate list starts with the hovered figure and then gains every figure
                // that shares its nonzero G. The hovered figure also matches its own G, so the
                // loop adds it a second time.
                FigCandList.Add(figureOnMouse);
               
                //まゆつばですが、同じグループのものも表示する
                if (figureOnMouse.G != 0)
                {
                    foreach (Figure f in FigureList)
                    {
                        if (f.G == figureOnMouse.G)
                        {
                            FigCandList.Add(f);
                        }
                    }
                }


                // GetPoNearest fills PoOnSelectedFig with points of the hovered figure. It returns
                // a 1-based index of the one nearest the pointer, or 0 when none is close enough.
                NearPoint = GetPoNearest(pMouse, figureOnMouse, PoOnSelectedFig, true);

                if (NearPoint > 0)
                {
                    // pOnMouse is the picked point. A is set to 1 to mark it as picked, and the
                    // clear branch below resets it to 0.
                    pOnMouse = PoOnSelectedFig[NearPoint - 1];
                    pOnMouse.A = 1;

                    // PointShow holds one display setting per Drawmode. Unless the current mode's
                    // setting is 1, selectPoint holds just the picked point so it is highlighted
                    // on its own.
                    if (PointShow[Drawmode] != 1)
                    {
                        selectPoint.Clear();
                        selectPoint.Add(pOnMouse);
                    }

                    // PointOnMouse is rebuilt only when the picked point changes. It holds the new
                    // point and the previous one, and pOnMouseOld then keeps an Fcopy of the new
                    // point for the next comparison.
                    if (!isSameFig(pOnMouse, pOnMouseOld))
                    {
                        PointOnMouse.Clear();
                        PointOnMouse.Add(pOnMouse);
                        PointOnMouse.Add(pOnMouseOld);

                        pOnMouseOld = Fcopy(pOnMouse);
                    }

                    if ((PointShow[Drawmode] == 3 || PointShow[Drawmode] == 2) &&
                        (FigSelectList.Count > 0 && PointShow[Drawmode] == 3 || PointShow[Drawmode] == 2))
                    {

                        // Snapping case: pMouse becomes a copy of the picked point with A set to
                        // 1, so later steps, such as the projection in the line preview, leave it
                        // in place. PointCandItem ends up holding only that point, and the branch
                        // for T equal to 3 in line drawing relies on it through PointCandItem[0].
                        CopyFigList(PoOnSelectedFig, PointCandItem);
                        PointCandItem.Add(lastCentetPointMem);

                        pMouse = Fcopy(pOnMouse);
                        pMouse.A = 1;

                        PointCandItem.Clear();
                        PointCandItem.Add(pOnMouse);

                        // Draws the extension from the picked point to the pointer's pixel
                        // position.
                        ShowMouseExtention(pOnMouse, PoMouse);

                    }

                }
                else
                {
                    // No point is close, but in these PointShow settings all the figure's points
                    // are still offered as candidates.
                    if (PointShow[Drawmode] == 2 || (PointShow[Drawmode] == 3 && FigSelectList.Count > 0))
                    {
                        CopyFigList(PoOnSelectedFig, PointCandItem);
                    }


                    // The pointer is projected onto the hovered figure: GetPoOnLi is used for T
                    // equal to 2 and GetPoOnCi for T equal to 3. For any other T, figT stays the
                    // freshly created Figure, and that is what is copied into pMouse.
                    if (figureOnMouse.T == 2)
                    {
                        figT = GetPoOnLi(pMouse, figureOnMouse);
                    }
                    else if (figureOnMouse.T == 3)
                    {
                        figT = GetPoOnCi(pMouse, figureOnMouse);
                    }

                    CopyFig(figT, pMouse);
                    ClearMouseExtention();

                    // Clearing A on pOnMouse marks that no point is picked on this move.
                    pOnMouse.A = 0;
                    selectPoint.Clear();

                }

            }
            else
            {
                selectPoint.Clear();
                // Nothing is under the pointer, so per-figure state is dropped. noShowSelectFigs
                // is reset, so selected figures are shown again and the originals hidden by a
                // preview reappear.
                MouseLastPointTreatment();

                //マウスが図面上の要素以外の場所にあります。
                noShowSelectFigs = false;
                noShowFigureList.Clear();
                FigCandList.Clear();
                ClearMouseExtention();
            }
            /////////////////////////////////////////////////////////////////////
            //ここまで共通の処理


            if (RectangleSelect[Drawmode] == 1 && DrawStatus == 0 && FigSelectList.Count == 0)
            {
                // Rubber-band selection with no command in progress. selRectangle holds the start
                // corner, which is added elsewhere, plus at most one moving corner. For example,
                // [start, old] becomes [start] and then [start, PoMouse]. It stays empty until a
                // start corner exists.
                if (selRectangle.Count > 0)
                {
                    if(selRectangle.Count == 2)
                    {
                        selRectangle.Remove(selRectangle[1]);
                    }
                    selRectangle.Add(PoMouse);
                }
            }
            else if (Drawmode == 23)
            {

                ///////////////////////////////////////////////////////////////////////
                //NCプログラムを作る
                subMouse_Move_dNcPGM();

            }
            else if (Drawmode == 2)
            {
                ///////////////////////////////////////////////////////////////////////
                //線分

                if (DrawStatus == 0)
                {
                    // Before the first point of a line, a fixed length FtLL.V draws a preview that
                    // runs from the pointer along +X. For example, pointer (10,5) with length 20
                    // gives an end at (30,5). A fixed angle FtLA.V is then written into A.
                    if (FtLL.S)
                    {
                        Figure fMaxLEn = new Figure();
                        fMaxLEn.X = pMouse.X + FtLL.V;
                        fMaxLEn.Y = pMouse.Y;

                        Figure liP = GetLiPP(pMouse, fMaxLEn);

                        if (FtLA.S)
                        {
                            liP.A = FtLA.V;
                        }

                        // NcLastPoint receives the end of the previewed line, as given by
                        // GetPoLEn.
                        NcLastPoint = GetPoLEn(liP);


                        FigPreviewList.Clear();
                        FigPreviewList.Add(liP);

                    }
                }
                else if (DrawStatus == PLC100)
                {
                    // The start point D_1P is fixed, so the preview runs from D_1P to the picked
                    // point, to the pointer projected onto the hovered figure, or to the free
                    // pointer.
                    Figure liP = new Figure();
                    Figure f;

                    f = new Figure();
                    CopyFig(pMouse, f);


                    // Clearing A on D_1P before the line is built. D_1P is also the start point
                    // handed to GetLiPP and GetLiPPA here.
                    D_1P.A = 0;

                    if (NearFig > 0)
                    {
                        if (figureOnMouse.T == 2)
                        {
                            if (NearPoint > 0)
                            {
                                f = pOnMouse;
                                liP = GetLiPP(D_1P, f);
                                // When D_1P.G is 1, the start slides with the end. GetPoTantoC
                                // gives candidate starts from the end point f and C_1P, and the
                                // one nearer the current start wins. For example, distances 2 and
                                // 7 keep intp[0]. The line is then rebuilt from the moved D_1P.
                                // With any count other than two, the first line is kept.
                                if (D_1P.G == 1)
                                {
                                    List<Figure> intp = GetPoTantoC(f, C_1P);
                                    if (intp.Count == 2)
                                    {
                                        if (GetDistPP(intp[0], D_1P) <= GetDistPP(intp[1], D_1P))
                                        {
                                            D_1P.X = intp[0].X;
                                            D_1P.Y = intp[0].Y;
                                        }
                                        else
                                        {
                                            D_1P.X = intp[1].X;
                                            D_1P.Y = intp[1].Y;
                                        }
                                        liP = GetLiPP(D_1P, f);
                                    }
                                }


                            }
                            else
                            {
                                // No point is picked, so the end of the line is the pointer's foot
                                // on the hovered figure.
                                f = GetPoOnLi(pMouse, figureOnMouse);
                                liP = GetLiPP(D_1P, f);
                                if (D_1P.G == 1)
                                {
                                    List<Figure> intp = GetPoTantoC(f, C_1P);
                                    if (intp.Count == 2)
                                    {
                                        if (GetDistPP(intp[0], D_1P) <= GetDistPP(intp[1], D_1P))
                                        {
                                            D_1P.X = intp[0].X;
                                            D_1P.Y = intp[0].Y;
                                        }
                                        else
                                        {
                                            D_1P.X = intp[1].X;
                                            D_1P.Y = intp[1].Y;
                                        }
                                        liP = GetLiPP(D_1P, f);
                                    }
                                }
                            }
                        }
                        else if (figureOnMouse.T == 3)
                        {
                            if (NearPoint > 0)
                            {
                                Figure pMouseT = pOnMouse;
                                Figure pointT = D_1P;

                                //ハイライトに候補点表示がなく、NearPointが点の時(線を垂線で描く)
                                if (pMouseT.G == 8 & pointT.G == 1)
                                {
                                    Figure comp = GetlineTantoCC(pointT, C_1P, pMouseT, figureOnMouse);

                                    CopyFig(comp, liP);

                                }
                                else
                                {
                                    // Takes the picked point from PointCandItem, which the
                                    // snapping step above filled with pOnMouse. It needs at least
                                    // one entry.
                                    f = PointCandItem[0];
                                    liP = GetLiPP(D_1P, f);
                                }

                            }
                            else
                            {
                                // The end of the line is the pointer's foot on the hovered figure
                                // with T equal to 3.
                                f = GetPoOnCi(pMouse, figureOnMouse);
                                liP = GetLiPP(D_1P, f);
                            }
                        }

                    }
                    else
                    {

                        // Free pointer: GetLiPPA builds the line from D_1P toward the pointer,
                        // using numSet[2] and D_1PlList.
                        liP = GetLiPPA(D_1P, f, numSet[2], D_1PlList);

                        // Only an unsnapped pointer (A still 0) is moved onto the returned line,
                        // so pMouse matches the preview that is drawn.
                        if (pMouse.A == 0)
                        {
                            Figure f1 = GetPoOnLi(pMouse, liP);
                            pMouse.X = f1.X;
                            pMouse.Y = f1.Y;
                        }
                        //また後で判定しますが、これは、指で2点を掴んで角度とシーソー運動する時の特別な処理です

                        if (D_1P.G == 1)
                        {
                            // Same sliding-start rule as above: the GetPoTantoC result nearer the
                            // current D_1P becomes the new start, and the line is rebuilt.
                            List<Figure> intp = GetPoTantoC(f, C_1P);
                            if (intp.Count == 2)
                            {
                                if (GetDistPP(intp[0], D_1P) <= GetDistPP(intp[1], D_1P))
                                {
                                    D_1P.X = intp[0].X;
                                    D_1P.Y = intp[0].Y;
                                }
                                else
                                {
                                    D_1P.X = intp[1].X;
                                    D_1P.Y = intp[1].Y;
                                }
                                liP = GetLiPP(D_1P, f);
                            }
                        }
                    }

                    // A fixed length from FtLL overrides R. Otherwise focus is moved to
                    // pictureBox1 while tLL is rewritten with the live length.
                    if (FtLL.S)
                    {
                        liP.R = FtLL.V;
                    }
                    else
                    {
                        pictureBox1.Focus();
                    }
                    // tLL always shows the final length with three decimals, whether it is fixed
                    // or measured.
                    tLL.Text = liP.R.ToString("0.000");


                    // A fixed angle overrides A. Otherwise tLA shows the live angle.
                    if (FtLA.S)
                    {
                        liP.A = FtLA.V;
                    }
                    else
                    {
                        tLA.Text = liP.A.ToString("0.000");
                    }


                    // NcLastPoint is updated to the end of the previewed line on every move.
                    NcLastPoint = GetPoLEn(liP);


                    FigPreviewList.Clear();
                    FigPreviewList.Add(liP);

                    // For the listed G values of the built line, an extension to the pointer's
                    // pixel position is shown as well.
                    if (liP.G == 7 | liP.G == 6 | liP.G == 9 | liP.G == 11 | liP.G == 10 | liP.G == 12)
                    {
                        ShowMouseExtention(liP, PoMouse);
                    }


                }


            }
            else if (Drawmode == 3)
            {

                //////////////////////////////////////////////////////////////
                //円のプレビューを作る

                if (DrawStatus == 0) //円を描く位置が確定していないとき
                {
                    // Circle of fixed radius FtCR.V before the centre is fixed. The centre is
                    // placed so that the circle touches nearby figures whose offset by that radius
                    // passes close to the pointer.
                    if (FtCR.S)
                    {
                        Figure figMaxCenRd = new Figure();


                        Figure fCircle1 = new Figure();
                        Figure fLine1 = new Figure();
                        Figure fLine2 = new Figure();
                        Figure fCircle2 = new Figure();

                        double minD1 = double.MaxValue;
                        double minD2 = double.MaxValue;
                        double minD1m = double.MaxValue;
                        double minD2m = double.MaxValue;

                        Figure figT = new Figure();
                        List<Figure> f2 = new List<Figure>();
                        List<Figure> ConnectFig = new List<Figure>();

                        Figure figLi1 = new Figure();
                        Figure figLi2 = new Figure();
                        Figure figCi1 = new Figure();
                        Figure figCi2 = new Figure();

                        // A single pass keeps the best two figures of each kind: fLine1 and fLine2
                        // with distances minD2 and minD2m, and fCircle1 and fCircle2 with minD1
                        // and minD1m. For example, distances 5, 3, 4 give fLine1 = second, fLine2
                        // = third, minD2 = 3 and minD2m = 4.
                        foreach (Figure fig in FigureList)
                        {
                            if (fig.T == 2)
                            {
                                Figure fpM1F = GetOfsLi(fig, pMouse, FtCR.V);

                                // The Y of GetDistPL's result is used as the distance from the
                                // pointer to the offset line.
                                double ln1 = GetDistPL(pMouse, fpM1F, true).Y;


                                if (ln1 < minD2)
                                {
                                    minD2m = minD2;
                                    minD2 = ln1;
                                    fLine2 = fLine1;
                                    fLine1 = fig;
                                }
                                else if (ln1 < minD2m)
                                {
                                    minD2m = ln1;
                                    fLine2 = fig;
                                }
                            }
                            else if (fig.T == 3)
                            {
                                Figure figCP = GetOfsCi(fig, pMouse, FtCR.V);
                                // A figure with T equal to 3 is considered only if the pointer's
                                // angle about its centre passes IsAngInCi.
                                if (IsAngInCi(GetAngPP(GetPoCCtr(fig), pMouse), fig))
                                {

                                    // Distance from the pointer to the offset figure, measured as
                                    // the difference between its radius and the pointer's distance
                                    // from its centre.
                                    double Dc = Math.Abs(figCP.R - GetDistPP(GetPoCCtr(figCP), pMouse));

                                    if (Dc < minD1)
                                    {
                                        minD1m = minD1;
                                        minD1 = Dc;
                                        fCircle2 = fCircle1;
                                        fCircle1 = fig;
                                    }
                                    else if (Dc < minD1m)
                                    {
                                        minD1m = Dc;
                                        fCircle2 = fig;
                                    }

                                }
                            }

                        }


                        // The cases are tried in order: two lines near, two circles near, one of
                        // each, one line, one circle. A pair of lines therefore wins even if a
                        // circle is also near. Every test uses the tolerance minD.
                        if (minD2 < minD && minD2m < minD)//minDとは自分ないで決めた適当なクリック誤差です。要は、帰りから２つの要素を近くにとらえた時
                        {
                            figLi1 = GetOfsLi(fLine1, pMouse, FtCR.V);
                            figLi2 = GetOfsLi(fLine2, pMouse, FtCR.V);

                            // The centre is where the two offset lines meet. When GetPoLL returns
                            // nothing, figT stays empty and no connecting points are added.
                            f2 = GetPoLL(figLi2, figLi1, true);
                            if (f2.Count > 0)
                            {
                                figT = f2[0];

                                // ConnectFig holds the feet of the centre on the original figures,
                                // which are shown as connection points.
                                ConnectFig.Add(GetPoOnLi(figT, fLine1));
                                ConnectFig.Add(GetPoOnLi(figT, fLine2));
                            }

                        }
                        else if (minD1 < minD && minD1m < minD)
                        {
                            figCi1 = GetOfsCi(fCircle1, pMouse, FtCR.V);
                            figCi2 = GetOfsCi(fCircle2, pMouse, FtCR.V);

                            // Two offset circles can meet twice, and the point nearer the pointer
                            // becomes the centre. A single point is used as it is.
                            f2 = GetPoCC(figCi1, figCi2);
                            if (f2.Count == 2)
                            {
                                if (GetDistPP(pMouse, f2[0]) > GetDistPP(pMouse, f2[1]))
                                {
                                    figT = f2[1];
                                }
                                else
                                {
                                    figT = f2[0];
                                }
                            }
                            if (f2.Count == 1)
                            {
                                figT = f2[0];
                            }

                            ConnectFig.Add(GetPoOnCi(figT, fCircle1));
                            ConnectFig.Add(GetPoOnCi(figT, fCircle2));



                        }
                        else if (minD2 < minD && minD1 < minD)
                        {
                            figLi1 = GetOfsLi(fLine1, pMouse, FtCR.V);
                            figCi1 = GetOfsCi(fCircle1, pMouse, FtCR.V);

                            // Offset line against offset circle, with the same rule: the nearer of
                            // two points, or the only one.
                            f2 = GetPoLC(figLi1, figCi1, true);
                            if (f2.Count == 2)
                            {
                                if (GetDistPP(pMouse, f2[0]) > GetDistPP(pMouse, f2[1]))
                                {
                                    figT = f2[1];
                                }
                                else
                                {
                                    figT = f2[0];
                                }
                            }
                            if (f2.Count == 1)
                            {
                                figT = f2[0];
                            }

                            ConnectFig.Add(GetPoOnCi(figT, fCircle1));
                            ConnectFig.Add(GetPoOnLi(figT, fLine1));

                        }
                        else if (minD2 < minD)
                        {
                            figLi1 = GetOfsLi(fLine1, pMouse, FtCR.V);


                            // Only one figure is near: the centre is the pointer's foot on its
                            // offset.
                            figT = GetPoOnLi(pMouse, figLi1);
                            ConnectFig.Add(GetPoOnLi(figT, fLine1));
                        }
                        else if (minD1 < minD)
                        {

                            figCi1 = GetOfsCi(fCircle1, pMouse, FtCR.V);

                            figT = GetPoOnCi(pMouse, figCi1);
                            ConnectFig.Add(GetPoOnCi(figT, fCircle1));

                        }

                        // When figT has T equal to 0, no case produced a centre, so the pointer
                        // itself becomes the centre.
                        if (figT.T == 0)//図面上に何か特徴があって、そこに点が垂線で点が接続していない時
                        {
                            figT = pMouse;
                        }

                        // A point FtCR.V to the +X of the centre fixes the radius. For example,
                        // centre (2,3) with radius 5 gives (7,3).
                        figMaxCenRd.X = figT.X + FtCR.V;
                        figMaxCenRd.Y = figT.Y;

                        Figure newCi = GetCiPP(figT, figMaxCenRd);

                        //コネクテッドリストを更新する
                        FigPreviewList.Clear();
                        FigPreviewList.Add(newCi);
                        foreach (Figure f in ConnectFig)
                        {
                            FigPreviewList.Add(f);
                        }
                    }
                }
                else if (DrawStatus == PLC100)
                {
                    // After the centre D_1P is placed, the circle passes through the pointer
                    // unless FtCR gives a fixed radius.
                    Figure fci = GetCiPP(D_1P, pMouse);
                    if (FtCR.S)
                    {
                        fci.R = FtCR.V;
                    }

                    FigPreviewList.Clear();
                    FigPreviewList.Add(fci);
                }
            }
            else if (Drawmode == 5 || Drawmode == 21)
            {
                // Third step of the three-point circle: D_1P and D_2P are fixed and the pointer is
                // the third point. Mode 21 passes true to GetCi3P. A result with R not above 0
                // leaves the previous preview in place.
                if (DrawStatus == PLC200)
                {
                    if (!FtCR.S)
                    {
                        Figure fCi3P1L;
                        if (Drawmode == 21)
                        {
                            fCi3P1L = GetCi3P(D_1P, D_2P, pMouse, true);
                        }
                        else
                        {
                            fCi3P1L = GetCi3P(D_1P, D_2P, pMouse, false);
                        }

                        if (fCi3P1L.R > 0)
                        {
                            FigPreviewList.Clear();
                            FigPreviewList.Add(fCi3P1L);
                        }
                    }
                    else
                    {
                        List<Figure> figCi3P1R = GetCiPPR(D_1P, D_2P, FtCR.V);
                        // With a fixed radius, GetCiPPR offers several circles through D_1P and
                        // D_2P. When it returns more than three, the one whose GetDistPC to the
                        // pointer is smallest in size is shown.
                        if (figCi3P1R.Count > 3)
                        {
                            FigPreviewList.Clear();
                            double minSPC1 = double.MaxValue;
                            int countT = 0;
                            int countC = 0;

                            foreach (Figure f in figCi3P1R)
                            {
                                // countT counts from 1 and countC records the winner, so countC -
                                // 1 is its index. For example, distances 4, 1, 6, 2 give countC 2,
                                // which is index 1.
                                countT++;
                                if (Math.Abs(GetDistPC(pMouse, f, true)) < minSPC1)
                                {
                                    minSPC1 = Math.Abs(GetDistPC(pMouse, f, true));
                                    countC = countT;
                                }
                            }

                            if (countC > 0)
                            {
                                FigPreviewList.Add(figCi3P1R[countC - 1]);
                            }
                        }
                    }
                }
                else if (DrawStatus == PLC100 & FtCR.S)
                {

                    // Second step with a fixed radius: every circle of that radius through D_1P
                    // and the pointer is shown.
                    List<Figure> figCi1P1R = GetCiPPR(D_1P, pMouse, FtCR.V);

                    FigPreviewList.Clear();

                    if (figCi1P1R.Count > 0)
                    {
                        for (int i = 0; i < figCi1P1R.Count; i++)
                        {
                            FigPreviewList.Add(figCi1P1R[i]);
                        }
                    }
                }
            }
            else if (Drawmode == 4)
            {
                // When both width and height are fixed, the rectangle's corner follows the
                // pointer. For example, pointer (0,0), width 30 and height 20 give the opposite
                // corner (30,20).
                if (FtRH.S && FtRW.S)
                {
                    Figure PMax = new Figure();
                    PMax.T = 1;
                    PMax.X = pMouse.X + FtRW.V;
                    PMax.Y = pMouse.Y + FtRH.V;

                    List<Figure> rectF = GetRectangleList(pMouse, PMax, false);

                    FigPreviewList.Clear();
                    for (int i = 0; i < rectF.Count; i++)
                    {
                        FigPreviewList.Add(rectF[i]);
                    }
                }
                else
                {
                    if (DrawStatus == PLC100)
                    {
                        // Otherwise, after the first corner D_1P, the rectangle stretches to the
                        // pointer. tRH and tRW show the absolute sides. For example, D_1P (10,40)
                        // and pointer (25,10) give height 30 and width 15.
                        List<Figure> rectF = GetRectangleList(D_1P, pMouse, false);
                        FigPreviewList.Clear();
                        for (int i = 0; i < rectF.Count; i++)
                        {
                            FigPreviewList.Add(rectF[i]);
                        }

                        pictureBox1.Focus();

                        tRH.Text = Math.Abs(D_1P.Y - pMouse.Y).ToString("0.000");
                        tRW.Text = Math.Abs(D_1P.X - pMouse.X).ToString("0.000");
                    }
                }
            }
            else if (Drawmode == 6)
            {

                /////////////////////////////////////////////////////////////
                //面取り


                if (DrawStatus == 10)
                {
                    // These chamfer branches index FigSelectList[0] and PointSelectList[0] without
                    // checking, so they need the first pick to be in both lists.
                    if (NearFig > 0)
                    {
                        Figure fOld = FigSelectList[0];
                        Figure fNow = figureOnMouse;
                        if (!IsSameFigure(fOld, fNow) && fNow.T == 2)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            // Line–line chamfer. Both lines are trimmed toward their intersection
                            // on the side of their pick points and then shortened by FtCC.V. For
                            // example, lengths 12 and 8 with FtCC.V 3 give 9 and 5.
                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;

                            // The originals go into noShowFigureList so that only the trimmed
                            // preview is drawn in their place.
                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);

                            List<Figure> ints = GetPoLL(F1, F2, false);
                            if (ints.Count > 0)
                            {
                                Figure int1 = ints[0];
                                Figure l1 = GetLiMod(F1, P1, int1);
                                Figure l2 = GetLiMod(F2, pMouse, int1);

                                l1.R -= FtCC.V;
                                l2.R -= FtCC.V;

                                // Both remaining pieces must be longer than minValue before any
                                // preview is added. The chamfer segment joins their GetPoLEn ends
                                // and is added only if it is longer than minValue.
                                if (l1.R > minValue & l2.R > minValue)
                                {

                                    noShowSelectFigs = true;

                                    FigPreviewList.Add(l1);
                                    FigPreviewList.Add(l2);

                                    Figure f = GetLiPP(GetPoLEn(l1), GetPoLEn(l2));
                                    if (f.R > minValue)
                                    {
                                        FigPreviewList.Add(f);
                                    }

                                }
                            }
                        }
                        else if ((FigSelectList[0] != figureOnMouse) && (figureOnMouse.T == 3) && (figureOnMouse.B < 359.99999999))
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);
                            noShowSelectFigs = true;

                            List<Figure> listF = GetChamferLC(F1, P1, F2, P2, FtCC.V);
                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                    }
                    else
                    {
                        // Leaving all figures drops the chamfer preview and shows the originals
                        // again.
                        noShowFigureList.Clear();
                        FigPreviewList.Clear();
                        noShowSelectFigs = false;
                    }

                }
                else if (DrawStatus == 1)
                {
                    if (NearFig > 0)
                    {
                        // First pick has B below 359.99999999 and the hovered figure has T equal
                        // to 2. The arguments are swapped so the hovered figure and pointer come
                        // first in GetChamferLC.
                        if ((FigSelectList[0] != figureOnMouse) && (figureOnMouse.T == 2) && FigSelectList[0].B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F2);
                            noShowFigureList.Add(F1);
                            noShowSelectFigs = true;

                            List<Figure> listF = GetChamferLC(F2, P2, F1, P1, FtCC.V);
                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                        //2つとも円になる
                        if ((FigSelectList[0] != figureOnMouse) && (figureOnMouse.T == 3) && figureOnMouse.B < 359.99999999 && FigSelectList[0].B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);
                            noShowSelectFigs = true;

                            // Both figures have T equal to 3 and B below 359.99999999:
                            // GetChamferCC builds the preview.
                            List<Figure> listF = GetChamferCC(F1, P1, F2, P2, FtCC.V);
                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                    }
                    else
                    {
                        noShowFigureList.Clear();
                        FigPreviewList.Clear();
                        noShowSelectFigs = false;
                    }
                }
            }
            else if (Drawmode == 7)
            {

                /////////////////////////////////////////////////////////////
                //フィレット



                if (DrawStatus == 10)
                {
                    if (NearFig > 0)
                    {
                        // Fillet with radius FtRF.V follows the same layout as the chamfer.
                        // GetFilletLL works with both pick points and previews whatever it
                        // returns.
                        if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == 2)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);
                            noShowSelectFigs = true;

                            List<Figure> listF = GetFilletLL(F1, P1, F2, pMouse, FtRF.V);
                            foreach(Figure F in listF)
                            {
                                FigPreviewList.Add(F);
                            }
                        }
                        else if(FigSelectList[0] != figureOnMouse && figureOnMouse.T == 3 && figureOnMouse.B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);

                            // Fillet between the selected figure and a hovered figure with T equal
                            // to 3. Originals are hidden only when GetFilletLC returns figures.
                            List<Figure> listF = GetFilletLC(F1, P1, F2, P2, FtRF.V);
                            if (listF.Count > 0)
                            {
                                foreach (Figure F in listF)
                                {
                                    FigPreviewList.Add(F);
                                }

                                noShowSelectFigs = true;
                            }
                        }
                    }
                    else
                    {
                        FigPreviewList.Clear();
                        noShowFigureList.Clear();
                    }
                }
                else if(DrawStatus == 1)
                {
                    if (NearFig > 0)
                    {
                        if(FigSelectList[0] != figureOnMouse && figureOnMouse.T == 2 && FigSelectList[0].B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F2);
                            noShowFigureList.Add(F1);

                            // Swapped order: the hovered figure with T equal to 2 and the pointer
                            // come first in GetFilletLC.
                            List<Figure> listF = GetFilletLC(F2, P2, F1, P1, FtRF.V);
                            if (listF.Count > 0)
                            {
                                foreach (Figure F in listF)
                                {
                                    FigPreviewList.Add(F);
                                }

                                noShowSelectFigs = true;
                            }
                            
                        }
                        else if(FigSelectList[0] != figureOnMouse && figureOnMouse.T == 3 && figureOnMouse.B < 359.99999999 && FigSelectList[0].B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F2);
                            noShowFigureList.Add(F1);

                            // Both figures have T equal to 3 and B below 359.99999999. The hovered
                            // one is passed first to GetFilletCC.
                            List<Figure> listF = GetFilletCC(F2, P2, F1, P1, FtRF.V);
                            if (listF.Count > 0)
                            {
                                foreach (Figure F in listF)
                                {
                                    FigPreviewList.Add(F);
                                }

                                noShowSelectFigs = true;
                            }
                        }
                    }
                    else
                    {
                        FigPreviewList.Clear();
                        noShowFigureList.Clear();
                    }
                }
            }
            else if (Drawmode == 8)
            {
                ///////////////////////////////////////////////////////////////////////
                //エッジ

                if (DrawStatus == 10)
                {
                    if (NearFig > 0)
                    {
                        if (FigSelectList[0] != figureOnMouse && figureOnMouse.T == 2)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;


                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);

                            // Edge preview: both lines are trimmed or extended to their
                            // intersection by GetLiMod on the picked sides, with no shortening.
                            List<Figure> ints = GetPoLL(F1, F2, false);
                            if (ints.Count > 0)
                            {
                                Figure int1 = ints[0];
                                Figure l1 = GetLiMod(F1, P1, int1);
                                Figure l2 = GetLiMod(F2, pMouse, int1);

                                FigPreviewList.Add(l1);
                                FigPreviewList.Add(l2);
                                noShowSelectFigs = true;

                            }

                        }
                        else if (FigSelectList[0] != figureOnMouse && (figureOnMouse.T == 3) && figureOnMouse.B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;


                            // Edge between the selected figure and a hovered figure with T equal
                            // to 3, taken from GetEdgeLC.
                            List<Figure> listF = GetEdgeLC(F1, P1, F2, P2);

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);
                            noShowSelectFigs = true;

                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                    }
                    else
                    {
                        FigPreviewList.Clear();
                        noShowFigureList.Clear();
                    }

                }
                else if(DrawStatus == 1)
                {
                    if (NearFig > 0)
                    {
                        if ((FigSelectList[0] != figureOnMouse) && (figureOnMouse.T == 2) && FigSelectList[0].B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            // Swapped order, as in chamfer and fillet, so the hovered figure with
                            // T equal to 2 is first in GetEdgeLC.
                            List<Figure> listF = GetEdgeLC(F2, P2, F1, P1);

                            noShowFigureList.Add(F2);
                            noShowFigureList.Add(F1);
                            noShowSelectFigs = true;

                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                        if (FigSelectList[0] != figureOnMouse && (figureOnMouse.T == 3) && FigSelectList[0].B < 359.99999999 && figureOnMouse.B < 359.99999999)
                        {
                            FigPreviewList.Clear();
                            noShowFigureList.Clear();

                            Figure F1 = FigSelectList[0];
                            Figure P1 = PointSelectList[0];
                            Figure F2 = figureOnMouse;
                            Figure P2 = pMouse;

                            noShowFigureList.Add(F1);
                            noShowFigureList.Add(F2);
                            noShowSelectFigs = true;

                            // Both figures have T equal to 3 and B below 359.99999999: GetEdgeCC
                            // builds the preview.
                            List<Figure> listF = GetEdgeCC(F1, P1, F2, P2);


                            foreach (Figure f in listF)
                            {
                                FigPreviewList.Add(f);
                            }
                        }
                    }
                    else
                    {
                        FigPreviewList.Clear();
                        noShowFigureList.Clear();
                    }
                }
            }
            else if (Drawmode == 9)
            {
                if (DrawStatus == 0)
                {
                    if (NearFig > 0)
                    {
                        // The candidate is replaced by the part returned by GetPartFigOnMouse. A
                        // result with T equal to 0 leaves the candidate list as the shared section
                        // built it.
                        Figure fP = GetPartFigOnMouse();

                        if (fP.T != 0)
                        {
                            FigCandList.Clear();
                            FigCandList.Add(fP);
                        }
                    }
                }

            }
            else if (Drawmode == 10)
            {

                //////////////////////////////////////////////////////////////////////////
                //オフセット
                if (DrawStatus == 10)
                {
                    if (FtOff.S)
                    {
                        //オフセット値は別フォームでユーザーが入力
                        Figure FofL = GetOfsLi(FigSelectList[0], pMouse, FtOff.V);
                        FigCandList.Clear();
                        FigCandList.Add(FofL);
                    }
                }
                else if (DrawStatus == 1)
                {
                    if (FtOff.S)
                    {
                        Figure FofC = GetOfsCi(FigSelectList[0], pMouse, FtOff.V);
                        FigCandList.Clear();
                        FigCandList.Add(FofC);
                    }
                }

            }
            else if (Drawmode == 11 || Drawmode == 20)
            {

                if (DrawStatus == PLC100)
                {
                    double dx;
                    double dy;

                    // The shift runs from base point D_1P to the picked point, or to the pointer
                    // if none is picked. For example, D_1P (5,5) and pointer (8,1) give dx 3 and
                    // dy -4.
                    if (NearPoint > 0)
                    {
                        dx = pOnMouse.X - D_1P.X;
                        dy = pOnMouse.Y - D_1P.Y;
                    }
                    else
                    {
                        dx = pMouse.X - D_1P.X;
                        dy = pMouse.Y - D_1P.Y;
                    }



                    FigPreviewList.Clear();
                    // Each selected figure is copied and only X and Y of the copy are shifted, so
                    // the selection itself is untouched until the command completes.
                    foreach (Figure fig in FigSelectList)
                    {
                        Figure figNew = new Figure();
                        CopyFig(fig, figNew);
                        figNew.X += dx;
                        figNew.Y += dy;
                        FigPreviewList.Add(figNew);
                    }
                }

            }
            else if (Drawmode == 12)
            {
                //消しゴム
            }
            else if (Drawmode == 15)
            {
                if (NearFig > 0 && FigSelectList.Count > 0)
                {
                    if (figureOnMouse.T == 2)
                    {
                        // A preview by GetPrevMillorToLi appears only when the hovered figure has
                        // T equal to 2 and something is selected. In every other case the preview
                        // is cleared.
                        GetPrevMillorToLi(figureOnMouse, false);
                    }
                    else
                    {
                        FigPreviewList.Clear();
                    }
                }
                else
                {
                    FigPreviewList.Clear();
                }
            }
            else if (Drawmode == 16)
            {
            }
            else if (Drawmode == 14 && FigSelectList.Count > 0)
            {
                // Rotation, ring copy and magnify snap their reference to the picked point before
                // building their previews from pMouse.
                if (NearPoint > 0)
                {
                    CopyFig(pOnMouse, pMouse);
                }

                RotatePreview(pMouse);
                
            }
            else if (Drawmode == 17 && FigSelectList.Count > 0)
            {
                PcopyPreview();
            }
            else if (Drawmode == 18)
            {
                if (NearPoint > 0)
                {
                    CopyFig(pOnMouse, pMouse);
                }

                RcopyPreview(pMouse);
            }
            else if (Drawmode == 19)
            {
                if (NearPoint > 0)
                {
                    CopyFig(pOnMouse, pMouse);
                }

                MagnifyPreview(pMouse);
            }
            else if (Drawmode == dMeasure)
            {
                if (DrawStatus == PLC100)
                {
                    // Measuring from D_1P: GetLiPPA gives the measured line, and its arrow figures
                    // fill CutterTrace instead of FigPreviewList.
                    Figure f2 = GetLiPPA(D_1P, pMouse, 15, CrossLine);
                    if (f2.G == 7 | f2.G == 6 | f2.G == 9 | f2.G == 11 | f2.G == 10 | f2.G == 12)
                    {
                        ShowMouseExtention(f2, PoMouse);
                    }

                    List<Figure> f2l = GetArrowFigure(f2, "", false);
                    CutterTrace.Clear();
                    foreach (Figure f3 in f2l)
                    {
                        CutterTrace.Add(f3);
                    }
                }
                else if (DrawStatus == 10)
                {
                    // Measuring status 10: the arrow runs from the pointer's foot on D_1P to the
                    // pointer. tLL shows its length with four decimals and tLA its angle.
                    Figure figT = GetPoOnLi(pMouse, D_1P);

                    Figure figT1 = GetLiPP(figT, pMouse);

                    CutterTrace.Clear();
                    foreach (Figure f3 in GetArrowFigure(figT1, "", false))
                    {
                        CutterTrace.Add(f3);
                    }

                    tLL.Text = figT1.R.ToString("0.0000");
                    tLA.Text = figT1.A.ToString("0.000");

                    pictureBox1.Focus();
                }
                else if (DrawStatus == 1)
                {

                    // Same as the previous branch, but the foot is found with GetPoOnCi.
                    Figure figT = GetPoOnCi(pMouse, D_1P);

                    Figure figT1 = GetLiPP(figT, pMouse);

                    CutterTrace.Clear();



                    foreach (Figure f3 in GetArrowFigure(figT1, "", false))
                    {
                        CutterTrace.Add(f3);
                    }

                    tLL.Text = figT1.R.ToString("0.0000");
                    tLA.Text = figT1.A.ToString("0.000");

                    pictureBox1.Focus();
                }
                else
                {
                    // With no measurement in progress, both boxes are reset to zero.
                    tLL.Text = 0.ToString("0.0000");
                    tLA.Text = 0.ToString("0.000");

                    pictureBox1.Focus();
                }


            }

            // Requests a repaint, so previews, candidates and traces built above are drawn.
            // Positions that return early never reach this call.
            this.Invalidate();

            sw.Stop();

            TimeSpan ts = sw.Elapsed;

            sw.Reset();

        }
    }

}
