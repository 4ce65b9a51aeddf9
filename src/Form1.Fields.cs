/*
 * Holds the drawing form's constants, shared state and setup helpers. The integer codes cover
 * settings check boxes, numeric settings, colour slots, point kinds and draw modes, and the fields
 * include the figure lists, keyed input parameters, NC tool path lists, save paths and designer
 * controls. The mode codes index the per-mode tables that SetUpPointShow fills. The colour codes
 * index colors, PenSize and APen: initialSetPRM writes defaults into the first two and PenSet
 * copies them into APen. draw_InitialClear empties the drawing and recentres the view, and
 * NcDataClear empties the NC data and resets its stage before converting again and repainting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Drawing.Printing;

namespace koutenII_V1
{
    public partial class Form1 : Form
    {
        #region define
        /// <summary>
        /// Settings switch codes. PenSet uses cNcPGM as an index into chkBox, and the run ends at
        /// 21, the last slot of the 22-entry chkBox, so a code of 22 or more would fall outside
        /// that array.
        /// </summary>
        const int cLineConOpe = 1;    //line connection operation
        const int cCopyConOpe = 2;    //copy connection operation
        const int cShowMenu = 3;      //show menu item
        const int cShowDiInfo = 4;    //show distance info.
        const int cConectLine = 5;    //show conection line
        const int cAutoConect = 6;    //fit gap automatically
        const int cAllowDupFigure = 7;//allow multi-entry for a pair of points
        const int cShowFigureInfo = 8;//図形情報表示
        const int cShowMousePos = 9;  //マウスの位置表示
        const int cShowMousePixel = 10;  //マウスの位置画素数表示
        const int cNcPGM = 11, cScaleDisp = 12, cUseMaterial = 13;
        const int cMouseWheelReverse = 14, cNcDataAllClear = 15, cNoFigureonPrint = 16;
        const int cX8 = 17, cX9 = 18, cX10 = 19, cX11 = 20, cX12 = 21;


        /// <summary>
        /// Second group of codes, numbered 1 to 8. They reuse the values of the c codes above, so a
        /// value alone does not tell which group it came from.
        /// </summary>
        const int bMouseBand = 1;     //Auto band 
        const int bAngleClick = 2;    //click angle interval(degree)
        const int bAngBand = 3;       //angle when auto band
        const int bXYClick = 4;       //click xy interval(mm)
        const int bXYBand = 5;        //band                
        const int bPeriodicBackup = 6;
        const int bX2 = 7;
        const int bX3 = 8;

        /// <summary>
        /// Colour slot codes 0 to 16, one for each of the 17 entries in colors, PenSize and APen.
        /// setMenuColor reads APen[cMenuSel] and APen[cMenuFloor], and initialSetPRM sets every
        /// slot by its literal number, so renumbering a code here means editing those numeric
        /// indices too.
        /// </summary>
        const int cFormBack = 0;      //form back color
        const int cFigure = 1;        //add figure color
        const int cMaterial = 2;      //Material back color
        const int cFigure2 = 3;       //another selected color
        const int cFigure3 = 4;       //another selected color
        const int cFigure11 = 5;      //another figure color
        const int cMaterial21 = 6;    
        const int cFigure21 = 7;      //another figure color
        const int cCutterPath = 8;    //輪郭線
        const int cSelect = 9;        //selected color
        const int cCandCol = 10;      //candidate selected color
        const int cCrossL = 11;       //原点
        const int cPreview = 12;      //previwe color
        const int cMenuSel = 13;      //Menu selected mouse cover color
        const int cMenuCand = 14;     //Menu other color
        const int cMenuFloor = 15;    //Menu floor color
        const int cFigure31 = 16;

        const int pEndPoint = 1;      //end point
        const int pMiddlePoint = 2;   //middle point
        const int pCrossPoint = 3;    //cross point
        const int pCenterPoint = 4;   //center point
        const int pCircle90 = 5;      //point between circle 90 degree
        const int pRightAngle = 6;    //right angle cross
        const int pParallel = 7;      //point about parallel
        const int pTanTo = 8;         //tangent point
        const int pDev2 = 9;          //2 point devide
        const int pHorizon = 10;      //horizontal line angle = 0
        const int pVertical = 11;     //vertical line angle = 270
        const int pInClick = 12;      //press in click

        /// <summary>
        /// Draw mode codes. They are not in textual order (dCircle is 3 and dRectangle is 4), but
        /// they are distinct and run from 1 to 25. dSelect is the highest and doubles as the loop
        /// bound in setMenuColor. PointShow and RectangleSelect have 30 slots, so a new mode must
        /// stay below 30.
        /// </summary>
        const int dSelect = 25;       //select mode
        const int dPoint = 1;
        const int dLine = 2;          //line

        const int dRectangle = 4;     //rectangle
        const int dCircle = 3;        //2points circle
        const int dArc = 5;           //arc
        const int dChamfer = 6;       //chamfer
        const int dFillet = 7;        //fillet
        const int dEdge = 8;          //edge
        const int dTrim = 9;          //trim
        const int dOffset = 10;       //offset
        const int dMove = 11;         //move
        const int dOrigin = 12;       //origin move
        const int dFit = 13;          //point fitting
        const int dRotate = 14;       //rotate
        const int dMillor = 15;       //millor
        const int dGroup = 16;        //multiple 
        const int dPcopy = 17;        //Parallel Copy
        const int dRcopy = 18;        //Rotation Copy
        const int dMagnify = 19;      //Magnify
        const int dFCopy = 20;
        const int dCircle3P = 21;     //3 point circle
        const int dSetting = 22;      //setting

        const int dNcPGM = 23;        //nc program
        const int dMeasure = 24;      //measure

        const int tPoint = 1;
        const int tLine = 2;
        const int tCircle = 3;

        /// <summary>
        /// Values that SetUpPointShow stores in PointShow for each draw mode.
        /// </summary>
        private const int FigOnly = 1;
        private const int FigAndPo = 2;
        private const int FigOrPo = 3;

        /// <summary>
        /// Values that SetUpPointShow stores in RectangleSelect for each draw mode.
        /// </summary>
        private const int rUse = 1;
        private const int rNoUse = 2;

        private const int PLC000 = 0, PLC001 = 1, PLC002 = 2, PLC010 = 10, PLC020 = 20, PLC100 = 100, PLC200 = 200, PLC111 = 111;
        #endregion

        #region others
        /// <summary>
        /// Multiplied into the width offset in draw_InitialClear, so it must be set before that
        /// call. While it is still 0 the offset drops out and FormCenterX is simply half the form
        /// width.
        /// </summary>
        public float dScale;        //scaling constant for display
        public Form3 formSetupPRM = new Form3();     //form object for setup menu
        public string NcProgramEXT = "NCD";     //NcProgram file Extention name
        public int cutOperation;
        /// <summary>
        /// Sixteen custom colour entries, all starting at the same value.
        /// </summary>
        public int[] CustomC = new int[16]{(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),
                                           (0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff),(0xffffff)}; //custom colors
        /// <summary>
        /// Indexed by the c codes. initialSetPRM sets slots 1 to 15 only, so slot 0 and slots 16 to
        /// 21 keep their default false.
        /// </summary>
        public bool[] chkBox = new bool[ 22 ]; //checked item 0-21 
        /// <summary>
        /// initialSetPRM fills slots 1 to 8; slots 0 and 9 keep their default 0.
        /// </summary>
        public double[] numSet = new double[ 10 ]; //numerical setting
        /// <summary>
        /// Both arrays hold one entry per colour slot code, 0 to 16, and PenSet copies them
        /// pairwise into APen.
        /// </summary>
        public Color[] colors = new Color[ 17 ]; //color setting
        public float[] PenSize = new float[ 17 ]; //pen width setting
        /// <summary>
        /// Per-mode tables filled by SetUpPointShow. PointShow holds FigOnly, FigAndPo or FigOrPo,
        /// and RectangleSelect holds rUse or rNoUse. Slots with no mode (0, dSetting and 26 to 29)
        /// stay 0.
        /// </summary>
        int[] PointShow = new int[ 30 ];           //show fit point
        int[] RectangleSelect = new int[ 30 ];     //rectangle selection

        /// <summary>
        /// Starts in line mode; setMenuColor highlights the menu cell whose index equals this
        /// value.
        /// </summary>
        int Drawmode = dLine;         //mouse mode line
        int DrawmodeMem = dLine;      //mouse mode memory
        const int SideCont = 0;
        const int SideSingle = 1;
        const int flatCut = 2;
        const int HoleCut = 3;


        /// <summary>
        /// Holds the view centre and zoom fields that draw_InitialClear resets.
        /// </summary>
        DrawParameter DrawPara = new DrawParameter();

        /// <summary>
        /// draw_InitialClear empties FigureList, noShowFigureList and the candidate, selection,
        /// preview and selected-point lists. It does not empty AuxLine, PointCandItem or
        /// CutterTrace.
        /// </summary>
        List<Figure> FigureList = new List<Figure>();
        List<Figure> AuxLine = new List<Figure>();
        List<Figure> FigCandList = new List<Figure>();
        List<Figure> FigSelectList = new List<Figure>();
        List<Figure> FigPreviewList = new List<Figure>();
        List<Figure> PointSelectList = new List<Figure>();
        /// <summary>
        /// Holds the two axis lines through the origin; draw_InitialClear clears and rebuilds it.
        /// </summary>
        List<Figure> CrossLine = new List<Figure>();
        List<Figure> PoOnSelectedFig = new List<Figure>();
        List<Figure> PointCandItem = new List<Figure>();
        List<Figure> CutterTrace = new List<Figure>();
        List<Figure> noShowFigureList = new List<Figure>();

        List<Figure> FListMem1 = new List<Figure>();
        List<Figure> FListMem2 = new List<Figure>();
        List<Figure> FListMem3 = new List<Figure>();
        List<Figure> FListMem4 = new List<Figure>();
        List<Figure> FListMem5 = new List<Figure>();
        List<Figure> FListMem6 = new List<Figure>();
        List<Figure> FListMem7 = new List<Figure>();
        List<Figure> FListMem8 = new List<Figure>();
        List<Figure> FListMem9 = new List<Figure>();
        List<Figure> FListMem10 = new List<Figure>();
        List<Figure> FListMem11 = new List<Figure>();
        List<Figure> FListMem12 = new List<Figure>();
        List<Figure> FListMemTemp = new List<Figure>();

        const int MagCountMax = 32;
        const int MagCountMin = -30;
        /// <summary>
        /// Degrees-to-radians factor: 90 * PiDev180 is about 1.5708.
        /// </summary>
        const double PiDev180 = 3.1415926535897932384626433832795 / 180.0;
        const double minValue = 1e-8, maxValue = 1e10;

        int DrawmodeCand;               //mouse mode candidate
        /// <summary>
        /// Both draw_InitialClear and NcDataClear set this back to 0.
        /// </summary>
        int DrawStatus;                 //drawing status

        List<Figure> selectPoint = new List<Figure>();
        int NearFig;
        int NearFigOld;
        int NearPoint;
        int FigureListIndex;
        int FigureListIndexMem;
        bool noShowSelectFigs;
        bool selectWhole;
        Point PoMouse;
        Pen PenBlackDot = new Pen(Color.Black, 1.0f);
        List<Figure> ShowInfo = new List<Figure>();    //show fit point
        List<Figure> ScaleBar = new List<Figure>();

        Figure D_1P = new Figure();
        Figure C_1P = new Figure();
        Figure D_2P = new Figure();

        List<Point> selRectangle = new List<Point>();

        Figure figureOnMouse = new Figure();
        List<Figure> PointOnMouse = new List<Figure>();
        Figure LastCircleOnMouse = new Figure();
        double minD;
        int movecount;
        int PrintLine = 0;
        bool programStop = false;


        /// <summary>
        /// These start with default members. key_inputClear resets the first five, and
        /// draw_InitialClear resets all eight to V = 0 and S = false.
        /// </summary>
        Fprm FtLL = new Fprm();
        Fprm FtLA = new Fprm();
        Fprm FtCR = new Fprm();
        Fprm FtRH = new Fprm();
        Fprm FtRW = new Fprm();
        Fprm FtCC = new Fprm();
        Fprm FtRF = new Fprm();
        Fprm FtOff = new Fprm();

        /// <summary>
        /// The copy and magnify parameters start with S true. draw_InitialClear restores these same
        /// V numbers for every one of them except FtRotate.
        /// </summary>
        Fprm FtXMulti = new Fprm { V = 2, S = true };
        Fprm FtXPitch = new Fprm { V = 50, S = true };
        Fprm FtYMulti = new Fprm { V = 2, S = true };
        Fprm FtYPitch = new Fprm { V = 50, S = true };
        Fprm FtRMulti = new Fprm { V = 6, S = true };
        Fprm FtRPitch = new Fprm { V = 60, S = true };
        Fprm FtMag = new Fprm { V = 1, S = true };
        Fprm FtRotate = new Fprm { V = 0, S = true };


        Point[] destPara1 = {  new Point(0, 0),
                            new Point(0, 0),
                            new Point(0, 0)};

        ImageAttributes imageAttr = new ImageAttributes();
        Rectangle srcRect2 = new Rectangle(0, 0, 100, 100);
        Font font1 = new Font("MS UI Gothic", 10, FontStyle.Regular);
        GraphicsUnit units = GraphicsUnit.Pixel;
        Point PoMouseMem = new Point();
        bool groupMem;

        double minDisoUnit;

        Figure pMouse = new Figure(), CenterMem = new Figure();
        Figure pOnMouse = new Figure();
        Figure pOnMouseOld = new Figure();

        bool DataSaveOK = true;

        List<Figure> D_1PlList = new List<Figure>();
        double Grid = 10;

        /// <summary>
        /// Both paths sit in a kouten folder under the user's Documents folder, which
        /// PRMSaveDirectory names on its own. The separators are written as backslashes.
        /// </summary>
        String AutoSaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + "\\Autosave";
        String PRMSaveFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten" + "\\PrmSave";

        String PRMSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten";
        Stopwatch sw = new Stopwatch();

        List<Figure> PreviewMem = new List<Figure>();
        Figure pMouseEx = new Figure();

        bool fMaterialDesignDisp;
        bool fMaterialDisp;
        String KoutenII = "   交点計算 II";

        #region CNC
        Figure NcLastPoint = new Figure();
        List<ToolPath> NcData = new List<ToolPath>();

        #endregion

        /// <summary>
        /// One LayerPen per colour slot. PenSet writes the colour and width of each LPen, and
        /// setMenuColor reads two of them.
        /// </summary>
        LayerPen[] APen = new LayerPen[ 17 ];
        string ScaleBarS;
        Figure CutterLastPoint = new Figure();

        Form4 fNC = new Form4();
        bool contextMenuOpened = false;

        List<ToolPath> NcDataTmp = new List<ToolPath>();
        List<ToolPath> NcDataAuto = new List<ToolPath>();

        /// <summary>
        /// Stage values held in NCCuttingStage; NcDataClear puts it back to BrandNew.
        /// </summary>
        const int BrandNew = 0, ZAproached = 1, InCutting = 2, OutCutting = 3, Restart = 4;
        int NCCuttingStage;
        Figure lastCentetPointMem = new Figure();
        string NcText1 = "";

        List<ToolPath> NcDataMem = new List<ToolPath>();
        ToolPath TPMem = new ToolPath();
        string[] CoOrdeMem = new string[15];
        bool fFigCreate = true;
        int PrintPage = 1;
        Graphics g;
        /// <summary>
        /// Nine layer flags. initialSetPRM turns all of them off and then turns on layers 5 and 1.
        /// </summary>
        public bool[] layer = new bool[9];
        int ActivePenNum = 1;
        #endregion

        #region controls
        /// <summary>
        /// Designer controls. Among them, PenSet shows or hides panelNcPGM.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private Panel panelOffset;
        private Panel panelTrim;
        private Panel panelEdge;
        private Panel panelChamfer;
        private Panel panelArc;
        private Panel panelCircle;
        private Panel panelRectangle;
        private Panel panelLine;
        private Panel panelSelect;
        private Panel panelL;
        private TextBox tLA;
        private TextBox tLL;
        private Label label1;
        private Panel panelC;
        private TextBox tCR;
        private Label label4;
        private Panel panelR;
        private TextBox tRW;
        private TextBox tRH;
        private Label label5;
        private Label label6;
        private Panel panelCMen;
        private TextBox tCC;
        private Label label8;
        private Panel panelOff;
        private TextBox tOff;
        private Label label7;
        private Panel panelRMen;
        private Label label9;
        private Panel panelMEx;
        private TextBox tForm1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem 編集戻るToolStripMenuItem;
        private ToolStripMenuItem 編集進むToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 選択取消ToolStripMenuItem;
        private ToolStripMenuItem 選択削除ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem ファイル保存ToolStripMenuItem;
        private ToolStripMenuItem ファイル呼出ToolStripMenuItem;
        private Panel panelMove;
        private Panel panelOrigin;
        private Panel panelFit;
        private Panel panelRotate;
        private Panel panelCopy;
        private Panel panelMillor;
        private Panel panelGroup;
        private Panel panelMagnify;
        private Panel panelRcopy;
        private Panel panel1;
        private Panel panelPcopy;
        private Label label10;
        private TextBox tXMulti;
        private Label label11;
        private TextBox tXPitch;
        private Label label12;
        private TextBox tYPitch;
        private Label label13;
        private TextBox tYMulti;
        private Panel panelRcopi;
        private Label label16;
        private TextBox tRPitch;
        private Label label17;
        private TextBox tRMulti;
        private Panel panelMag;
        private TextBox tMag;
        private Label label14;
        private System.Windows.Forms.Timer timer3;
        private Label label20;
        private Label label19;
        private Label label21;
        private Label label25;
        private Label label22;
        private TextBox tRF;
        private Label label31;
        private Label label30;
        private Label label29;
        private Label label28;
        private Label label27;
        private Label label26;
        private ToolStripMenuItem 新規作成ToolStripMenuItem;
        private Panel panelRot;
        private TextBox tRot;
        private Label label32;
        private System.Windows.Forms.Timer timer2;
        private Panel panel3;
        private Panel panelFCopy;
        private Panel panelSetting;
        private Panel panelCircle3P;
        private ProgressBar progressBar1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;
        private Panel panelNcPGM;
        private ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.Timer timer4;
        private Panel panelFillet;
        private Panel panelMeasure;
        private PrintDialog printDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button buPrint;
        private Button buNcSave;
        private TextBox textBox6;
        private PictureBox pictureBox1;
        private Label label2;
        private GroupBox groupBox1;
        private Panel p13;
        private Panel p14;
        private Panel p12;
        private Panel p11;
        private Panel p3;
        private Panel p4;
        private Panel p2;
        private Panel p1;
        private Label label15;
        private Label label3;
        private Panel p24;
        private Panel p23;
        private Panel p22;
        private Panel p21;
        #endregion

        #region window initialize section

        /// <summary>
        /// Only builds the designer controls. The mode tables, default settings and pens are filled
        /// by SetUpPointShow, initialSetPRM and PenSet, not by this constructor.
        /// </summary>
        public Form1() {
            InitializeComponent();
        }

        /// <summary>
        /// Modes given FigAndPo: point, line, rectangle, circle, arc, origin, 3-point circle, NC
        /// program and measure. Modes given FigOnly: select, chamfer, fillet, edge, trim, offset,
        /// fit, millor, group and parallel copy. Modes given FigOrPo: move, rotate, rotation copy,
        /// magnify and FCopy. dSetting gets no entry and keeps 0.
        /// </summary>
        void SetUpPointShow() {
            PointShow[dSelect] = FigOnly;
            PointShow[dPoint] = FigAndPo;
            PointShow[dLine] = FigAndPo;
            PointShow[dRectangle] = FigAndPo;
            PointShow[dCircle] = FigAndPo;
            PointShow[dArc] = FigAndPo;
            PointShow[dChamfer] = FigOnly;
            PointShow[dFillet] = FigOnly;
            PointShow[dEdge] = FigOnly;
            PointShow[dTrim] = FigOnly;
            PointShow[dOffset] = FigOnly;
            PointShow[dMove] = FigOrPo;
            PointShow[dOrigin] = FigAndPo;
            PointShow[dFit] = FigOnly;
            PointShow[dRotate] = FigOrPo;
            PointShow[dMillor] = FigOnly;
            PointShow[dGroup] = FigOnly;
            PointShow[dPcopy] = FigOnly;
            PointShow[dRcopy] = FigOrPo;
            PointShow[dMagnify] = FigOrPo;
            PointShow[dFCopy] = FigOrPo;
            PointShow[dCircle3P] = FigAndPo;
            PointShow[dNcPGM] = FigAndPo;
            PointShow[dMeasure] = FigAndPo;

            // Rectangle selection is rUse only for select, move, fit, rotate, millor, group, both
            // copy modes, magnify and FCopy; every other listed mode gets rNoUse.
            RectangleSelect[dSelect] = rUse;
            RectangleSelect[dPoint] = rNoUse;
            RectangleSelect[dLine] = rNoUse;
            RectangleSelect[dRectangle] = rNoUse;
            RectangleSelect[dCircle] = rNoUse;
            RectangleSelect[dArc] = rNoUse;
            RectangleSelect[dChamfer] = rNoUse;
            RectangleSelect[dFillet] = rNoUse;
            RectangleSelect[dEdge] = rNoUse;
            RectangleSelect[dTrim] = rNoUse;
            RectangleSelect[dOffset] = rNoUse;
            RectangleSelect[dMove] = rUse;
            RectangleSelect[dOrigin] = rNoUse;
            RectangleSelect[dFit] = rUse;
            RectangleSelect[dRotate] = rUse;
            RectangleSelect[dMillor] = rUse;
            RectangleSelect[dGroup] = rUse;
            RectangleSelect[dPcopy] = rUse;
            RectangleSelect[dRcopy] = rUse;
            RectangleSelect[dMagnify] = rUse;
            RectangleSelect[dFCopy] = rUse;
            RectangleSelect[dCircle3P] = rNoUse;
            RectangleSelect[dNcPGM] = rNoUse;
            RectangleSelect[dMeasure] = rNoUse;
        }

        /// <summary>
        /// Static slot for a shared Form1 reference. It reads null until a caller assigns it.
        /// </summary>
        public static Form1 Form1Instance {
            get { return _form1Instance; }
            set { _form1Instance = value; }
        }

        private static Form1 _form1Instance;  
        #endregion

        #region NC

        /// <summary>
        /// The list and both state fields are reset before NCConvert runs, so the conversion starts
        /// from an empty list at the BrandNew stage. Invalidate then queues a repaint so the
        /// cleared result is drawn.
        /// </summary>
        public void NcDataClear() {
            NcData.Clear();
            DrawStatus = 0;
            NCCuttingStage = BrandNew;
            NCConvert();
            this.Invalidate();
        }
        #endregion

        /// <summary>
        /// Walks cells 0 to 24. The cell whose index equals Drawmode gets the APen[cMenuSel] colour
        /// and every other cell gets APen[cMenuFloor]. Example: in line mode (2), cell 2 is
        /// highlighted. With Drawmode at dSelect (25) the loop never reaches it, so every cell gets
        /// the floor colour.
        /// </summary>
        void setMenuColor() {
            for (int i = 0; i < dSelect; i++) {
                if (i == Drawmode) {
                    PaintMenu(i, APen[cMenuSel].LPen.Color);
                } else {
                    PaintMenu(i, APen[cMenuFloor].LPen.Color);
                }
            }
        }

        /// <summary>
        /// Resets only the first five parameters and leaves CC, RF, Off and the copy parameters as
        /// they are.
        /// </summary>
        void key_inputClear() {
            FtLL.V = 0; FtLL.S = false;
            FtLA.V = 0; FtLA.S = false;
            FtCR.V = 0; FtCR.S = false;
            FtRH.V = 0; FtRH.S = false;
            FtRW.V = 0; FtRW.S = false;
        }

        /// <summary>
        /// Zeroes the eight keyed parameters, restores the copy and magnify defaults and empties
        /// the figure and selection lists. It then puts the drawing origin at the form centre with
        /// zoom index 0 and rebuilds the axis lines.
        /// </summary>
        void draw_InitialClear() {
            FtLL.V = 0; FtLL.S = false;
            FtLA.V = 0; FtLA.S = false;
            FtCR.V = 0; FtCR.S = false;
            FtRH.V = 0; FtRH.S = false;
            FtRW.V = 0; FtRW.S = false;
            FtCC.V = 0; FtCC.S = false;
            FtRF.V = 0; FtRF.S = false;
            FtOff.V = 0; FtOff.S = false;

            FtXMulti.V = 2; FtXMulti.S = true;
            FtXPitch.V = 50; FtXPitch.S = true;
            FtYMulti.V = 2; FtYMulti.S = true;
            FtYPitch.V = 50; FtYPitch.S = true;
            FtRMulti.V = 6; FtRMulti.S = true;
            FtRPitch.V = 60; FtRPitch.S = true;
            FtMag.V = 1; FtMag.S = true;

            FigureList.Clear();
            noShowFigureList.Clear();
            FigCandList.Clear();
            FigSelectList.Clear();
            FigPreviewList.Clear();
            PointSelectList.Clear();
            PoOnSelectedFig.Clear();

            DrawPara.CenterX = 0;
            DrawPara.CenterY = 0;
            // Casts the scaled offset to int, subtracts it from the width and halves the result
            // with integer division. Example: Width 900 and dScale 1 give (900 - 91) / 2 = 404.
            DrawPara.FormCenterX = ((this.Width - (int)(91.42857142857143 * dScale)) / 2);
            DrawPara.FormCenterY = (this.Height / 2);
            DrawPara.MagIndex = 0;
            // Zoom is MagBase times 1.2 raised to MagIndex. With index 0 it equals MagBase; index
            // 3 would give 1.728 times MagBase.
            DrawPara.Magnitude = DrawPara.MagBase * Math.Pow(1.2, DrawPara.MagIndex);
            DrawStatus = 0;

            // GetLiPP builds the horizontal axis from (-9999, 0) to (9999, 0) and the vertical
            // axis from (0, 9999) to (0, -9999). CrossLine is cleared first, so repeated calls
            // always leave exactly these two lines.
            Figure PX1 = new Figure();
            PX1.X = -9999d; PX1.Y = 0d;
            Figure PX2 = new Figure();
            PX2.X = 9999d; PX2.Y = 0.0;
            Figure LX1 = GetLiPP(PX1, PX2);
            CrossLine.Clear();
            CrossLine.Add(LX1);

            Figure PY1 = new Figure();
            PY1.X = 0d; PY1.Y = 9999d;
            Figure PY2 = new Figure();
            PY2.X = 0d; PY2.Y = -9999d;
            Figure LY2 = GetLiPP(PY1, PY2);
            CrossLine.Add(LY2);
        }

        #region Pen and Xoffset
        /// <summary>
        /// Loads factory defaults: colours and widths for all 17 slots, numSet slots 1 to 8, chkBox
        /// slots 1 to 15, a 900 by 700 window at (100, 100), and layers 1 and 5 only. It only fills
        /// arrays and flags, so PenSet has to run afterwards for the pens to take these values.
        /// </summary>
        public void initialSetPRM() {
            colors[0] = System.Drawing.Color.WhiteSmoke;    //背景
            colors[1] = System.Drawing.Color.Black;         //図形
            colors[2] = System.Drawing.Color.FromArgb(180, 180, 180);
            colors[3] = System.Drawing.Color.FromArgb(0, 255, 255);
            colors[4] = System.Drawing.Color.FromArgb(255, 128, 64);
            colors[5] = System.Drawing.Color.LightGray;    //図形
            colors[6] = System.Drawing.Color.LightGray;
            colors[7] = System.Drawing.Color.LightGray;
            colors[16] = System.Drawing.Color.LightGray;
            colors[8] = System.Drawing.Color.Green;        //輪郭線
            colors[9] = System.Drawing.Color.DarkOrange;   //選択色
            colors[10] = System.Drawing.Color.Red;
            colors[11] = System.Drawing.Color.LightGray;
            colors[12] = System.Drawing.Color.Red;
            colors[13] = System.Drawing.Color.PeachPuff;
            colors[14] = System.Drawing.Color.Azure;
            colors[15] = System.Drawing.Color.FromArgb(240, 240, 240);

            // Every slot from 0 to 16 ends up with a width: 2 for slot 9, 0 for slots 0, 13, 14
            // and 15, and 1 for the rest.
            PenSize[0] = 0.0f;
            PenSize[1] = 1.0f;
            PenSize[3] = 1.0f;
            PenSize[4] = 1.0f;
            PenSize[2] = 1.0f;
            PenSize[3] = 1.0f;
            PenSize[4] = 1.0f;
            PenSize[5] = 1.0f;
            PenSize[6] = 1.0f;
            PenSize[7] = 1.0f;          
            PenSize[16] = 1.0f;
            PenSize[8] = 1.0f;
            PenSize[9] = 2.0f;
            PenSize[10] = 1.0f;
            PenSize[11] = 1.0f;
            PenSize[12] = 1.0f;
            PenSize[13] = 0.0f;
            PenSize[14] = 0.0f;
            PenSize[15] = 0.0f;

            numSet[1] = 10;
            numSet[2] = 15;
            numSet[3] = 10;
            numSet[4] = 10;
            numSet[5] = 10;
            numSet[6] = 5;
            numSet[7] = 00;
            numSet[8] = 00;

            // chkBox[11] is cNcPGM, so with these defaults PenSet shows panelNcPGM.
            chkBox[1] = false;
            chkBox[2] = true;
            chkBox[3] = true;
            chkBox[4] = false;
            chkBox[5] = true;
            chkBox[6] = false;
            chkBox[7] = false;
            chkBox[8] = true;
            chkBox[9] = true;    //マウス位置表示
            chkBox[10] = false;  //マウス位置表示 picel
            chkBox[11] = true;
            chkBox[12] = true;   //スケール表示

            chkBox[13] = false;
            chkBox[14] = false;  //マウス回転を反転
            chkBox[15] = false;  //NCデータ全消去

            this.Top = 100;
            this.Left = 100;
            this.Height = 700;
            this.Width = 900;

            // Each layer is switched off and its box refreshed, then layers 5 and 1 are switched
            // back on, each followed by showLayerBox so the box matches its flag.
            for ( int i = 0; i < 9; i++ ) {
                layer[ i ] = false;
                showLayerBox( i );
            }
            
            layer[5] = true;
            showLayerBox(5);
            layer[1] = true;
            showLayerBox(1);


        }

        /// <summary>
        /// Copies each colour and width into the matching APen pen, slot by slot from 0 to 16. It
        /// then shows panelNcPGM only when chkBox[cNcPGM] is set.
        /// </summary>
        void PenSet() {
            for (int i = 0; i < 17; i++) {
                APen[i].LPen.Color = colors[i];
                APen[i].LPen.Width = PenSize[i];
            }
            if (chkBox[cNcPGM]) {
                panelNcPGM.Visible = true;
            } else {
                panelNcPGM.Visible = false;
            }
        }
        #endregion
    }
}
