/*
 * Lets the user edit the parameters used to build NC programs: G codes, spindle speed S, feed F,
 * tool numbers T/D/H, M codes, program number O, a comment, tool diameter, three Z heights with
 * two Z feeds, and R/Q/P values. Each combo box has a matching cX field. On Enter, KeyPress parses
 * the typed text, range-checks it, stores it in the field and redraws the box; Escape redraws the
 * box from the field without changing it. SelectedIndexChanged parses a picked list item straight
 * into its field. Form4_Load resets everything, reads NcPRM.dat if it exists, then redraws all
 * boxes from the fields. The four cut buttons set Form1.Form1Instance.cutOperation, which
 * SaveNCPRM and loadNcPRM store together with the parameters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace koutenII_V1
{
    public partial class Form4 : Form
    {
        /// <summary>
        /// loadNcPRM fills leftv and topv from the FormPos line, and Form4_Load applies them as
        /// Left and Top, so they stay 0 when no file or no FormPos line was read.
        /// </summary>
        private int leftv;  //このフォームのマシン画面での左端座標　Form-1で使用
        private int topv;  //このフォームのマシン画面での上端座標　Form-1で使用

        //NC操作番号 TheOperation

        private const int cLineConOpe = 1;  //線接続　連続ライン　レーザ加工で使用していた名称ライン
        private const int cCopyConOpe = 2;  //カット切り出し　Ｙ３枚分　未使用 
        private const int cShowMenu = 3;    //2212 メニューの表示を/しないを切り替える
        private const int cShowDiInfo = 4; //表示を/しないで切り替える
        private const int cConectLine = 5;  //複数ラインの連続表示選択
        private const int cAutoConect = 6;  //近接ライン間を連続に表示するかの選択
        private const int cAllowDupFigure = 7;  //重複した形状を同じ形状にする
        private const int cShowFigureInfo = 8; //表示を/しないで切り替える
        private const int cShowMousePos = 9;   //マウスのポジションを画面に表示する
        private const int cShowMousePixel = 10;  //マウス入力ポイントのピクセルを画面に表示する
        private const int cNcPGM = 11;  //NCプログラムの処理と入力受付
        private const int cNCAuto = 12; //NC自動変換及び生成
        private const int cUseMaterial = 13; //素材を考慮した輪郭線連続生成
        private const int cX5 = 14;
        private const int cX6 = 15;
        private const int cX7 = 16;
        private const int cX8 = 17;
        private const int cX9 = 18;
        private const int cX10 = 19;
        private const int cX11 = 20;
        private const int cX12 = 21;

        //モード

        public int cT01;    //工具番号指定
        private const int cFormBack = 0;     //表示のみ
        private const int cFigure = 1;       //表示画面上の素材補正輪郭線リスト作成
        private const int cMaterial = 2;     //素材を指示（連続ラインで素材枠指示）
        private const int cFigure2 = 3;      //素材補正切削線の連続を行う　使用しない
        private const int cFigure3 = 4;      //素材補正切削線と同じ線の連続を行う
        private const int cFigure11 = 5;     //素材補正表示線の連続を行う
        private const int cMaterial21 = 6;   //素材再入力
        private const int cFigure21 = 7;     //リスト即時削除できるリストの表示線の連続
        private const int cCutterPath = 8; //切削線の作成　未使用
        private const int cSelect = 9;    //連続線（加工経路）の選択
        private const int cCandCol = 10;   //候補線の表示使用しない 
        private const int cCrossL = 11;    //クロスの表示　編集時の座標指示使用クロスを使う
        private const int cPreview = 12;   //次操作の候補線の表示
        private const int cMenuSel = 13;    //MENU-3  NC加工画面　■■操作指定　モード変更はしない
        private const int cMenuCand = 14;  //未使用
        private const int cMenuFloor = 15;  //未使用
        private const int cFigure31 = 16;     //表示専用モード

        //Ｇｺｰコード管理変数

        private const int G80 = 0;
        private const int G54 = 1;
        private const int G41 = 2;
        private const int G43 = 3;
        private const int S100 = 4;
        private const int F100 = 5;
        private const int D01 = 6;
        private const int H01 = 7;
        private const int M03 = 8;
        private const int M08 = 9;
        private const int O0001 = 10;
        private const int Comment = 11;
        private const int T01 = 12;
        private const int ToolD = 13;
        private const int SafeZ = 14;
        private const int ZAproach = 15;
        private const int ZAproach2 = 16;
        private const int ZFeed1 = 17;
        private const int Zfeed2 = 18;
        private const int R10 = 19;
        private const int Q20 = 20;
        private const int P200 = 21;

        /// <summary>
        /// NcPRM.dat is read from and written to this folder under the user's Personal folder.
        /// SaveNCPRM creates the folder if it is missing; Form4_Load reads the file only if it
        /// already exists.
        /// </summary>
        private string PRMSaveDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\kouten";

        /// <summary>
        /// These fields hold the current parameter values. The KeyPress and SelectedIndexChanged
        /// handlers update them, setComboBox renders them into the boxes, and SaveNCPRM writes them
        /// as the IntData and dblData lines. 9999 or 9999.0 in cSafeZ, cZaproach, cR10, cQ20 or
        /// cP200 is the value stored when the 使用しない item is picked.
        /// </summary>
        public int cG80 = 80;
        public int cG54 = 54;
        public int cG41 = 41;
        public int cG43 = 43;
        public int cS100 = 100;
        public int cF100 = 100;
        public int cD01 = 1;
        public int cH01 = 1;
        public int cM03 = 3;
        public int cM08 = 8;
        public int cO0001 = 1;
        public string cComment = "";
        public double cToolD = 10.0;
        public double cSafeZ = 100.0;
        public double cZaproach = 10.0;
        public double cZaproach2 = -10.0;
        public int cZfeed1 = 1000;
        public int cZfeed2 = 100;
        public double cR10 = 10.0;
        public double cQ20 = 2.0;
        public int    cP200 = 200; 


        /// <summary>
        /// These values match the literal numbers that the four cut buttons store in cutOperation
        /// and the cases loadNcPRM switches on: 0 for bConti, 1 for bSingle, 2 for bCutFlat, 3 for
        /// bHoleOpe.
        /// </summary>
        private const int SideCutContinue = 0; //側面連続加工
        private const int SideCutSingle = 1;    //側面逐次加工
        private const int flatCut = 2;      //平面の切削
        private const int HoleCut = 3;      //穴加工

        public Form4()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Redraws the one box picked by num from its field, so the text shows the field's value in
        /// the form the key handlers use. The return value is always the empty string. Focus moves
        /// to pictureBox1 after every call, so no combo box is left in edit mode.
        /// </summary>
        private string setComboBox(int num)
        {
            string retR = "";
            switch (num)
            {
                case G80:
                    comG80.Text = " G " + cG80.ToString("00");
                    break;
                case G54:
                    comG54.Text = " G " + cG54.ToString("00");
                    break;
                case G41:
                    comG41.Text = " G " + cG41.ToString("00");
                    break;
                case G43:
                    comG43.Text = " G " + cG43.ToString("00");
                    break;
                case S100:
                    {
                        string spaceS;
                        // The prefix gets shorter as the number gets longer so the text width
                        // stays about the same: 12000 gives "S12000", 2500 gives "S 2500", 100
                        // gives " S 100". F100 below uses the same rule.
                        if (cS100 > 9999)
                            spaceS = "S";
                        else
                        if (cS100 > 999)
                            spaceS = "S ";
                        else
                            spaceS = " S ";
                        comS100.Text = spaceS + cS100.ToString("0");
                    }
                    break;
                case F100:
                    {
                        string spaceS;
                        if (cF100 > 9999)
                            spaceS = "F";
                        else
                        if (cF100 > 999)
                            spaceS = "F ";
                        else
                            spaceS = " F ";
                        comF100.Text = spaceS + cF100.ToString("0");
                    }

                    break;
                case D01:
                    comD01.Text = " D " + cD01.ToString("00");
                    break;
                case H01:
                    comH01.Text = " H " + cH01.ToString("00");
                    break;
                case M03:
                    comM03.Text = " M " + cM03.ToString("00");
                    break;
                case M08:
                    comM08.Text = " M " + cM08.ToString("00");
                    break;
                case O0001:
                    comO0001.Text = " O " + cO0001.ToString("0000");
                    break;
                case Comment:
                    comComment.Text = cComment;
                    break;
                case T01:
                    comT01.Text = " T " + cT01.ToString("00");
                    break;
                case ToolD:
                    {
                        string RoundS;
                        if (cToolD > 999)
                            RoundS = "Φ";
                        else
                            RoundS = " Φ";


                        // Diameters up to 10 keep one decimal and larger ones are rounded to whole
                        // numbers: 1.2 gives " Φ1.2", 16 gives " Φ16". Values over 999 lose the
                        // leading space.
                        if (cToolD <= 10.0)
                            comR16.Text = RoundS + cToolD.ToString("0.0");
                        else
                            comR16.Text = RoundS + cToolD.ToString("0");
                    }
                    break;
                case SafeZ:
                    // When cSafeZ is 9999.0 the box shows the 使用しない text. Otherwise the " Z" or "
                    // Z " prefix is picked from the length of the text already in the box, not
                    // from the new number.
                    if (cSafeZ == 9999.0)
                        comSafeZ.Text = "使用しない";
                    else
                    if (comSafeZ.Text.Length > 6)
                        comSafeZ.Text = " Z" + NCString(cSafeZ);
                    else
                        comSafeZ.Text = " Z " + NCString(cSafeZ);
                    break;
                case ZAproach:
                    if (cZaproach == 9999.0)
                        comZpos1.Text = "使用しない";
                    else
                    {
                        // The number is first written into the box alone so that its length picks
                        // the prefix: -100.5 is 6 characters and gives " Z -100.5", while -1000.5
                        // is 7 characters and gives " Z-1000.5".
                        comZpos1.Text = NCString(cZaproach);
                        if (comZpos1.Text.Length > 6)
                            comZpos1.Text = " Z" + NCString(cZaproach);
                        else
                            comZpos1.Text = " Z " + NCString(cZaproach);
                    }
                    break;
                case ZAproach2:
                    comZpos2.Text = NCString(cZaproach2);
                    if (comZpos2.Text.Length > 6)
                        comZpos2.Text = " Z" + NCString(cZaproach2);
                    else
                        comZpos2.Text = " Z " + NCString(cZaproach2);
                    break;
                case ZFeed1:
                    comZfeed1.Text = " F " + cZfeed1.ToString("0");
                    break;
                case Zfeed2:
                    comZfeed2.Text = " F " + cZfeed2.ToString("0");
                    break;
                case R10:
                    comR10.Text = " R " + NCString(cR10);
                    break;
                case Q20:
                    comQ20.Text = " Q " + NCString(cQ20);
                    break;
                case P200:
                    comP200.Text = " P " + cP200.ToString("0");
                    break;
            }
            pictureBox1.Focus();
            return retR;
        }

        /// <summary>
        /// setNCPRMInit runs first so every field has a default even when the file is missing or
        /// lacks a line. loadNcPRM then overwrites fields from the file and also sets topv and
        /// leftv, which is why the position is applied only after it.
        /// </summary>
        private void Form4_Load(object sender, EventArgs e)
        {
            setNCPRMInit();
            if (File.Exists(PRMSaveDirectory + "\\NcPRM.dat"))
            {
                loadNcPRM();
            }
            this.Top = topv;
            this.Left = leftv;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            // Setting both limits to the current size locks the form at the size built by
            // InitializeComponent.
            this.MaximumSize = this.Size;
            this.MinimumSize = this.Size;

            //コンボボックスを初期表示とは違う値にする
            for (int i = 0; i <= P200; i++)
            {
                // This runs after loading, so every box shows its field's value, replacing any
                // text that loadNcPRM copied from the StrigData line.
                setComboBox(i);
            }
        }

        /// <summary>
        /// Every KeyPress handler follows the same pattern. On Enter (13) the text is parsed; if
        /// parsing works and the value is in range, the field takes it, otherwise the field keeps
        /// its old value. The box is then redrawn from the field either way, and the text is left
        /// selected so the next typing replaces it. On Escape (27) the box is redrawn from the
        /// unchanged field. Handled is set so the key is not processed further.
        /// </summary>
        private void comG80_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comG80.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Only 73 to 89 is accepted: "G 81" becomes 81, and "G 90" is rejected, so
                    // cG80 keeps its old value and the box shows it again.
                    if (n > 89 | n < 73)
                        n = cG80;
                    cG80 = n;
                }
                comG80.Text = " G " + cG80.ToString("00");
                comG80.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comG80.Text = " G " + cG80.ToString();
                e.Handled = true;
            }
        }
        private void comG54_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comG54.Text.Trim(), out retR);
                if (retR == true)
                {
                    // The accepted range here is 52 to 59; the list offers 54 to 59.
                    if (n > 59 | n < 52)
                        n = cG54;
                    cG54 = n;
                }
                comG54.Text = " G " + cG54.ToString("00");
                comG54.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comG54.Text = " G " + cG54.ToString();
                e.Handled = true;
            }
        }
        private void comG41_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comG41.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Only 40, 41 and 42 are accepted.
                    if (n > 42 | n < 40)
                        n = cG41;
                    cG41 = n;
                }
                comG41.Text = " G " + cG41.ToString("00");
                comG41.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comG41.Text = " G " + cG41.ToString();
                e.Handled = true;
            }
        }
        private void comG43_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comG43.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Accepts 43, 44 and 49 only: 45 fails the first test and is not 49, so it is
                    // rejected, while 49 passes through the second test.
                    if ((n > 44 | n < 43) & n != 49)
                        n = cG43;
                    cG43 = n;
                }
                comG43.Text = " G " + cG43.ToString("00");
                comG43.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comG43.Text = " G " + cG43.ToString("00");
                e.Handled = true;
            }
        }
        private void comS100_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comS100.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Any value from 1 to 99999 is accepted. The prefix then follows the same
                    // length rule as setComboBox, except that values under 1000 get two spaces
                    // after the S.
                    if (n < 1 | n > 99999)
                        n = cS100;
                    cS100 = n;
                }
                string SS;
                if (cS100 > 9999)
                    SS = "S";
                else
                if (cS100 > 999)
                    SS = "S ";
                else
                    SS = " S  ";
                comS100.Text = SS + cS100.ToString("0");
                comS100.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comS100.Text = " S " + cS100.ToString("0");
                e.Handled = true;
            }
        }
        private void comF100_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comF100.Text.Trim(), out retR);
                if (retR == true)
                {
                    if (n < 1 | n > 99999)
                        n = cF100;
                    cF100 = n;
                }
                string SF;
                if (cF100 > 9999)
                    SF = "F";
                else
                if (cF100 > 999)
                    SF = "F ";
                else
                    SF = " F ";
                comF100.Text = SF + cF100.ToString("0");
                comF100.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comF100.Text = " F " + cF100.ToString("0");
                e.Handled = true;
            }
        }

        private void comD01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comD01.Text.Trim(), out retR);
                if (retR == true)
                {
                    // D and H accept 1 to 999, although their lists include 00.
                    if (n < 1 | n > 999)
                        n = cD01;
                    cD01 = n;
                }

                comD01.Text = " D " + cD01.ToString("00");
                comD01.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comD01.Text = " D " + cD01.ToString("00");
                e.Handled = true;
            }

        }
        private void comH01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comH01.Text.Trim(), out retR);
                if (retR == true)
                {
                    if (n < 1 | n > 999)
                        n = cH01;
                    cH01 = n;
                }
                comH01.Text = " H " + cH01.ToString("00");
                comH01.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comH01.Text = " H " + cH01.ToString("00");
                e.Handled = true;
            }

        }
        private void comM03_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comM03.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Accepts 3 to 5. The M08 handler below uses 7 to 9 in the same way.
                    if (n < 3 | n > 5)
                        n = cM03;
                    cM03 = n;
                }
                comM03.Text = " M " + cM03.ToString("00");
                comM03.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comM03.Text = " M " + cM03.ToString("00");
                e.Handled = true;
            }

        }
        private void comM08_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comM08.Text.Trim(), out retR);
                if (retR == true)
                {
                    if (n < 7 | n > 9)
                        n = cM08;
                    cM08 = n;
                }
                comM08.Text = " M " + cM08.ToString("00");
                comM08.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comM08.Text = " M " + cM08.ToString("00");
                e.Handled = true;
            }

        }
        private void comO0001_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comO0001.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Accepts 0 to 1000000. The ToString("0000") format pads to four digits, so 12
                    // shows as " O 0012".
                    if (n > 1000000 | n<0)
                        n = cO0001;
                    cO0001 = n;
                }
                comO0001.Text = " O " + cO0001.ToString("0000");
                comO0001.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comO0001.Text = " O " + cO0001.ToString("00");
                e.Handled = true;
            }

        }
        private void comComment_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The comment is stored exactly as typed, commas included. SaveNCPRM writes it in
                // two places on the StrigData line, which loadNcPRM relies on when the text holds
                // commas.
                cComment = comComment.Text;
                comComment.SelectAll();

                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comComment.Text = cComment;
                e.Handled = true;
            }

        }

        private void comT01_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comT01.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Any integer that parses is taken, with no range check.
                    cT01 = n;
                }
                comT01.Text = " T " + cT01.ToString("00");
                comT01.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comT01.Text = " T " + cT01.ToString("00");
                e.Handled = true;
            }

        }
        private void comR16_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                // Any number that parses is taken. For example, "Φ12" fails as a whole, is retried
                // as "12" by convertDbl, and is then shown as " Φ12".
                n = convertDbl(comR16.Text.Trim(), out retR);
                if (retR == true)
                {
                    cToolD = n;
                }
                string RoundS;
                if (cToolD > 999.0)
                    RoundS = "Φ";
                else
                    RoundS = " Φ";                
                if (cToolD <= 10.0)
                    comR16.Text = RoundS + cToolD.ToString("0.0");
                else
                    comR16.Text = RoundS + cToolD.ToString("0");

                comR16.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comR16.Text = "Φ" + cToolD.ToString("0.0");
                e.Handled = true;
            }

        }
        private void comSafeZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                n = convertDbl(comSafeZ.Text.Trim(), out retR);
                if (retR == true)
                {
                    cSafeZ = n;
                }

                // Typing 9999 stores the value that means 使用しない, and the box then shows that text.
                // Any other value gets the Z prefix, chosen by the length of the bare number as in
                // setComboBox.
                if (cSafeZ != 9999.0)
                {
                    comSafeZ.Text = NCString(cSafeZ);
                    if (comSafeZ.Text.Length > 6)
                        comSafeZ.Text = " Z" + NCString(cSafeZ);
                    else
                        comSafeZ.Text = " Z " + NCString(cSafeZ);

                }
                else
                    comSafeZ.Text = "使用しない";
                comSafeZ.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comSafeZ.Text = " Z " + cSafeZ.ToString("0.0");
                e.Handled = true;
            }

        }
        private void comZpos1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                // When parsing works, the text is first set with a fixed " Z " prefix, but the
                // lines after this block always redraw it with the length-based prefix. So the
                // final text follows only that later rule.
                n = convertDbl(comZpos1.Text.Trim(), out retR);
                if (retR == true)
                {
                    cZaproach = n;
                    comZpos1.Text = " Z " + NCString(n);
                    comZpos1.SelectAll();
                }

                comZpos1.Text = NCString(cZaproach);
                if (comZpos1.Text.Length > 6)
                    comZpos1.Text = " Z" + NCString(cZaproach);
                else
                    comZpos1.Text = " Z " + NCString(cZaproach);

                comZpos1.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comZpos1.Text = " Z " + cZaproach.ToString("0.0");
                e.Handled = true;
            }

        }
        private void comZpos2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                n = convertDbl(comZpos2.Text.Trim(), out retR);
                if (retR == true)
                {
                    cZaproach2 = n;
                }

                // Negative values are expected here; the default is -10.0. The prefix follows the
                // same length rule as the other Z boxes.
                comZpos2.Text = NCString(cZaproach2);
                if (comZpos2.Text.Length > 6)
                    comZpos2.Text = " Z" + NCString(cZaproach2);
                else
                    comZpos2.Text = " Z " + NCString(cZaproach2);
                comZpos2.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comZpos2.Text = " Z " + cZaproach2.ToString("0.0");
                e.Handled = true;
            }

        }
        private void comZfeed1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comZfeed1.Text.Trim(), out retR);
                if (retR == true)
                {
                    // Any integer that parses, including zero or a negative number, becomes the
                    // feed.
                    cZfeed1 = n;
                }

                comZfeed1.Text = " F " + cZfeed1.ToString("0");
                comZfeed1.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comZfeed1.Text = " F " + cZfeed1.ToString("0");
                e.Handled = true;
            }

        }
        private void comZfeed2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comZfeed2.Text.Trim(), out retR);
                if (retR == true)
                {
                    cZfeed2 = n;
                }

                comZfeed2.Text = " F " + cZfeed2.ToString("0");
                comZfeed2.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comZfeed2.Text = " F" + cZfeed2.ToString("0");
                e.Handled = true;
            }

        }
        private void comR10_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                n = convertDbl(comR10.Text.Trim(), out retR);
                if (retR == true)
                {
                    // R, Q and P accept only values above zero. Zero or a negative entry leaves
                    // the old value and redraws it.
                    if (n > 0)
                        cR10 = n;
                }

                comR10.Text = " R " + NCString(cR10);
                comR10.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comR10.Text = " R " + cR10.ToString();
                e.Handled = true;
            }

        }
        private void comQ20_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                double n;
                bool retR;
                n = convertDbl(comQ20.Text.Trim(), out retR);
                if (retR == true)
                {
                    if (n > 0)
                        cQ20 = n;
                }

                comQ20.Text = " Q " + NCString(cQ20);
                comQ20.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comQ20.Text = " Q " + cQ20.ToString();
                e.Handled = true;
            }

        }
        private void comP200_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                int n;
                bool retR;
                n = convertInt(comP200.Text.Trim(), out retR);
                if (retR == true)
                {
                    if (n > 0)
                        cP200 = n;
                }

                comP200.Text = " P " + cP200.ToString("0");
                comP200.SelectAll();
                e.Handled = true;
            }
            else
            if (e.KeyChar == 27)
            {//ESC
                comP200.Text = " P " + cP200.ToString("0");
                e.Handled = true;
            }

        }

        /// <summary>
        /// Resets every box text and every field to its default, then calls bConti_Click so
        /// cutOperation is 0 and the side-continuous button is highlighted. When the Load handler
        /// calls this, the box texts set here are later replaced by setComboBox; when
        /// buInitializePPRM calls it, they stay as written.
        /// </summary>
        public void setNCPRMInit()
        {
            comG80.Text = " G 80";
            comG54.Text = " G 54";
            comG41.Text = " G 41";
            comG43.Text = " G 43";
            comS100.Text = " S 100";
            comF100.Text = " F 100";
            comD01.Text = " D 01";
            comH01.Text = " H 01";
            comM03.Text = " M 03";
            comM08.Text = " M 08";
            comO0001.Text = " O 0001";
            comComment.Text = "COMMENT";
            comR16.Text = " Φ10";
            comSafeZ.Text = " Z 100.0";
            comZpos1.Text = " Z 10.0";
            comZpos2.Text = " Z -10.0";
            comZfeed1.Text = " F 1000";
            comZfeed2.Text = " F 100";
            comT01.Text = " T 01";
            comR10.Text = " R 10.0";
            comQ20.Text = "Q 20.0";
            comP200.Text = " P 200";
            cG80 = 80;
            cG54 = 54;
            cG41 = 41;
            cG43 = 43;
            cS100 = 100;
            cF100 = 100;
            cD01 = 1;
            cH01 = 1;
            cM03 = 3;
            cM08 = 8;
            cO0001 = 1;
            cComment = "";
            cT01 = 1;
            cToolD = 10.0;
            cSafeZ = 100.0;
            cZaproach = 10.0;
            cZaproach2 = -10.0;
            cZfeed1 = 1000;
            cZfeed2 = 100;

            cR10 = 10.0;
            cQ20 = 20.0;
            cP200 = 200;

            //側面切削を側面連続切削に設定
            bConti_Click(bConti, EventArgs.Empty);
        }
        /// <summary>
        /// Writes the whole parameter set to NcPRM.dat as text. The file has a header line with a
        /// timestamp, then four lines starting with StrigData, IntData, dblData and FormPos.
        /// loadNcPRM checks each line's field count, so the order and number of values here must
        /// match it exactly.
        /// </summary>
        public void SaveNCPRM()
        {
            int cut = Form1.Form1Instance.cutOperation;
            if (!(Directory.Exists(PRMSaveDirectory)))
                System.IO.Directory.CreateDirectory(PRMSaveDirectory);
            DateTime dt = DateTime.Now;
            string stringB = "";
            stringB = stringB + "  Kouten Keisan II NcPRM File  " + dt.ToString("yyyy/MM/dd HH:mm:ss")+Environment.NewLine;
            // This line holds 22 values after the tag, 23 fields in all. comM08 is not among them,
            // and the comment appears twice: comComment.Text at position 11 and cComment at
            // position 19.
            stringB = stringB + "StrigData," + comG80.Text + "," + comG54.Text + "," + comG41.Text + "," + comG43.Text + "," + comS100.Text + "," + comF100.Text;
            stringB = stringB + "," + comD01.Text + "," + comH01.Text + "," + comM03.Text + "," + comO0001.Text + "," + comComment.Text + "," + comR16.Text;
            stringB = stringB + "," + comSafeZ.Text + "," + comZpos1.Text + "," + comZpos2.Text + "," + comZfeed1.Text + "," + comZfeed2.Text + "," + comT01.Text + "," + cComment + "," + comR10.Text + "," + comQ20.Text + "," + comP200.Text + Environment.NewLine;

            // There are 16 integers after the tag, in this order, including cutOperation at
            // position 15 and cO0001 last. loadNcPRM reads them back by these same positions.
            stringB = stringB + "IntData," + cG80.ToString() + "," + cG54.ToString() + "," + cG41.ToString() + "," + cG43.ToString() + "," + cS100.ToString();
            stringB = stringB + "," +  cF100.ToString()+ "," + cD01.ToString() + "," + cH01.ToString() + "," + cM03.ToString() + "," + cM08.ToString()+"," + cT01.ToString() + "," + cZfeed1.ToString("0")+"," + cZfeed2.ToString("0")+ "," + cP200.ToString()+ "," + cut.ToString() + "," + cO0001.ToString()+Environment.NewLine;

            // "0.0##" keeps between one and three decimals: 10 is written as "10.0" and 1.25 as
            // "1.25".
            stringB = stringB + "dblData," + cToolD.ToString("0.0##") + "," + cSafeZ.ToString("0.0##") + "," + cZaproach.ToString("0.0##") + "," + cZaproach2.ToString("0.0##") + "," + cR10.ToString("0.0##") + "," + cQ20.ToString("0.0##") + Environment.NewLine;

            // The values are joined with ", ", so each has a leading space. loadNcPRM's int.Parse
            // accepts that leading space.
            string s = "FormPos";
            s = s + ", " + Top.ToString();
            s = s + ", " + Left.ToString();
            stringB = stringB + s+Environment.NewLine;
            // Any exception from the write is caught and ignored, so the method returns normally
            // whether or not the file was written.
            try
            {
                System.IO.File.WriteAllText((PRMSaveDirectory + "\\NcPRM.dat"), stringB);
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads NcPRM.dat line by line. Lines are ignored until the header is found, and after
        /// that each line is dispatched on its first comma-separated field. It returns true only if
        /// the header was found and no later section had the wrong field count. At the end, it
        /// recolors the cut buttons to match cutOperation. Parse failures in int.Parse or
        /// double.Parse are not caught here, so they reach the caller.
        /// </summary>
        public bool loadNcPRM()
        {
            string pathStr = System.IO.File.ReadAllText(PRMSaveDirectory + "\\NcPRM.dat");
            char[] splitP = { '\r', '\n' };
            // Splitting on both \r and \n with empty entries removed lets either CRLF or LF line
            // endings give the same list of lines.
            string[] words = pathStr.Split(splitP, StringSplitOptions.RemoveEmptyEntries);

            bool retR = false; //特殊フォームの読み込みが出来たかどうか
            foreach (string s1 in words)
            {
                if (retR == false)
                {
                    // The test is greater than zero, not zero or more, so the header text must not
                    // start the line. SaveNCPRM writes two spaces before it, so it is found at
                    // index 2.
                    if (s1.IndexOf("Kouten Keisan II NcPRM File") > 0)
                    {
                        retR = true;
                    }
                }
                else
                {
                    string[] ss1 = s1.Split(',');
                    if (ss1[0] == "StrigData")
                    {
                        // 23 fields means the tag plus the 22 values SaveNCPRM writes, with no
                        // comma inside either copy of the comment.
                        if (ss1.Length == 23)
                        {
                            comG80.Text = ss1[1];
                            comG54.Text = ss1[2];
                            comG41.Text = ss1[3];
                            comG43.Text = ss1[4];
                            comS100.Text = ss1[5];
                            comF100.Text = ss1[6];
                            comD01.Text = ss1[7];
                            comH01.Text = ss1[8];
                            comM03.Text = ss1[9];
                            comO0001.Text = ss1[10];
                            comComment.Text = ss1[11];
                            comR16.Text = ss1[12];
                            comSafeZ.Text = ss1[13];
                            comZpos1.Text = ss1[14];
                            comZpos2.Text = ss1[15];
                            comZfeed1.Text = ss1[16];
                            comZfeed2.Text = ss1[17];
                            comT01.Text = ss1[18];
                            cComment = ss1[19];
                            comR10.Text = ss1[20];
                            comQ20.Text = ss1[21];
                            comP200.Text = ss1[22];
                        }
                        else if (ss1.Length > 23)
                        {
                            // When each copy of the comment holds k commas, the line has 23 + 2k
                            // fields, and the second copy starts at 19 + k and spans k + 1 fields.
                            // For example, with comment "a,b": 25 fields, start 20, count 2,
                            // joined back to "a,b". Only cComment is restored in this case.
                            cComment = string.Join(",", ss1, 19 + (ss1.Length - 23) / 2, (ss1.Length - 21) / 2);
                        }
                        else
                        {
                            // Clearing retR sends the following lines back into the header search,
                            // so the rest of the file is skipped unless another header line
                            // appears.
                            retR = false;
                        }
                    }
                    else
                    if (ss1[0] == "IntData")
                    {
                        // 17 fields is the tag plus the 16 integers written by SaveNCPRM, in the
                        // same order. Position 15 goes directly into Form1's cutOperation.
                        if (ss1.Length == 17)
                        {
                            cG80 = int.Parse(ss1[1]);
                            cG54 = int.Parse(ss1[2]);
                            cG41 = int.Parse(ss1[3]);
                            cG43 = int.Parse(ss1[4]);
                            cS100 = int.Parse(ss1[5]);
                            cF100 = int.Parse(ss1[6]);
                            cD01 = int.Parse(ss1[7]);
                            cH01 = int.Parse(ss1[8]);
                            cM03 = int.Parse(ss1[9]);
                            cM08 = int.Parse(ss1[10]);
                            cT01 = int.Parse(ss1[11]);
                            cZfeed1 = int.Parse(ss1[12]);   
                            cZfeed2 = int.Parse(ss1[13]);
                            cP200 = int.Parse(ss1[14]);
                            Form1.Form1Instance.cutOperation = int.Parse(ss1[15]);
                            cO0001 = int.Parse(ss1[16]);
                        }
                        else
                        {
                            retR = false;
                        }
                    }
                    else
                    if (ss1[0] == "dblData")
                    {
                        // 7 fields is the tag plus the six doubles, in the order SaveNCPRM writes
                        // them.
                        if (ss1.Length == 7)
                        {
                            cToolD = double.Parse(ss1[1]);
                            cSafeZ = double.Parse(ss1[2]);
                            cZaproach = double.Parse(ss1[3]);
                            cZaproach2 = double.Parse(ss1[4]);
                            cR10 = double.Parse(ss1[5]);
                            cQ20 = double.Parse(ss1[6]);
                        }
                        else
                        {
                            retR = false;
                        }
                    }
                    else
                    if (ss1[0] == "FormPos")
                    {
                        // No field count is checked for this line: the first value becomes topv
                        // and the second becomes leftv, matching the Top-then-Left order of
                        // SaveNCPRM.
                        topv = int.Parse(ss1[1]);
                        leftv = int.Parse(ss1[2]);
                    }
                }

            }
            // All four buttons are first reset to colors[15], then the one matching cutOperation 0
            // to 3 gets colors[13]. Any other value leaves all four buttons at colors[15].
            var cut = Form1.Form1Instance.cutOperation;
            bSingle.BackColor = Form1.Form1Instance.colors[15];//= 15:   //背景グレー
            bConti.BackColor = Form1.Form1Instance.colors[15];
            bCutFlat.BackColor = Form1.Form1Instance.colors[15];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[15];
            switch (cut)
            {
                case 0:
                    bConti.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
                    break;
                case 1:
                    bSingle.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
                    break;
                case 2:
                    bCutFlat.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
                    break;
                case 3:
                    bHoleOpe.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
                    break;
            }
        return retR;
        }

        private void buInitializePPRM_Click(object sender, EventArgs e)
        {
            setNCPRMInit();
        }

        /// <summary>
        /// The SelectedIndexChanged handlers below parse the picked item from its third character
        /// onward. For example, " G 55" gives " 55", whose leading space int.Parse accepts, so 55
        /// is stored. Text that is not a number after that point makes the Parse call throw.
        /// </summary>
        private void comG54_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG54 = int.Parse(comG54.Text.Substring(2));
        }

        private void comG41_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG41 = int.Parse(comG41.Text.Substring(2));
        }

        private void comD01_SelectedIndexChanged(object sender, EventArgs e)
        {
            cD01 = int.Parse(comD01.Text.Substring(2));
        }

        private void comG43_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG43 = int.Parse(comG43.Text.Substring(2));
        }

        private void comH01_SelectedIndexChanged(object sender, EventArgs e)
        {
            cH01 = int.Parse(comH01.Text.Substring(2));
        }

        private void comS100_SelectedIndexChanged(object sender, EventArgs e)
        {
            cS100 = int.Parse(comS100.Text.Substring(2));
        }

        private void comM03_SelectedIndexChanged(object sender, EventArgs e)
        {
            cM03 = int.Parse(comM03.Text.Substring(2));
        }

        private void comF100_SelectedIndexChanged(object sender, EventArgs e)
        {
            cF100 = int.Parse(comF100.Text.Substring(2));
        }

        private void comM08_SelectedIndexChanged(object sender, EventArgs e)
        {
            cM08 = int.Parse(comM08.Text.Substring(2));
        }

        private void comT01_SelectedIndexChanged(object sender, EventArgs e)
        {
            cT01 = int.Parse(comT01.Text.Substring(2));
        }

        private void comG80_SelectedIndexChanged(object sender, EventArgs e)
        {
            cG80 = int.Parse(comG80.Text.Substring(2));
        }

        private void comR16_SelectedIndexChanged(object sender, EventArgs e)
        {
            cToolD = double.Parse(comR16.Text.Substring(2));
        }

        private void comSafeZ_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the 使用しない item stores 9999.0 and leaves the text as it is. Any other item is
            // parsed and then redrawn by setComboBox.
            if (comSafeZ.Text.Trim() == "使用しない")
            {
                cSafeZ = 9999.0;
            }
            else
            {
                double n;
                bool retR;
                n = convertDbl(comSafeZ.Text.Trim(), out retR);
                if (retR == true)
                {
                    cSafeZ = n;
                }
                setComboBox(SafeZ);

            }
                           
        }

        private void comZpos1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking 使用しない here is accepted only while cSafeZ is a real value. If cSafeZ is
            // already 9999, the choice is undone and the box shows the current cZaproach, so the
            // two cannot both be set to 使用しない through this path.
            if(comZpos1.Text.Trim() == "使用しない")
            {
                if(cSafeZ != 9999)
                    cZaproach = 9999.0;
                else
                    comZpos1.Text = " Z" + cZaproach.ToString("0.0");
            }
            else
                cZaproach = double.Parse(comZpos1.Text.Substring(2));
        }

        private void comZfeed1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retR;
            // The success flag is not checked, so text that fails to convert stores the 0 that
            // convertInt returns. The same applies to the Zpos2, Zfeed2 and O handlers below.
            cZfeed1 = convertInt(comZfeed1.Text.Trim(), out retR);
        }

        private void comZpos2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retR;
            // The text is passed without Trim, unlike the neighbouring handlers.
            cZaproach2 = convertDbl(comZpos2.Text, out retR);
        }

        private void comZfeed2_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retR;
            cZfeed2 = convertInt(comZfeed2.Text.Trim(), out retR);
        }

        private void comO0001_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool retR;
            cO0001 = convertInt(comO0001.Text.Trim(), out retR);
        }

        private void comR10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The R, Q and P handlers store the 9999 value when 使用しない is picked, and otherwise
            // parse from the third character onward, as the G handlers do.
            if (comR10.Text.Trim() == "使用しない")
                cR10 = 9999.0;
            else
                cR10 = double.Parse(comR10.Text.Substring(2));
        }

        private void comQ20_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comQ20.Text.Trim() == "使用しない")
                cQ20 = 9999.0;
            else
                cQ20 = double.Parse(comQ20.Text.Substring(2));
        }

        private void comP200_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comP200.Text.Trim() == "使用しない")
                cP200 = 9999;
            else
                cP200 = int.Parse(comP200.Text.Substring(2));
        }
        /// <summary>
        /// Parses the whole string first, and if that fails, retries without the first character,
        /// which strips a one-letter prefix. For example, "Z-10.0" fails, then "-10.0" parses. A
        /// string of two characters or fewer gets no retry, so "Φ1" fails. On failure, retR is
        /// false and 0 is returned.
        /// </summary>
        private double convertDbl(string numS, out bool retR)
        {
            double n;
            retR = double.TryParse(numS, out n);
            if (retR == false)
            {
                if (numS.Length > 2)
                {
                    retR = double.TryParse(numS.Substring(1), out n);
                }
            }
            return n;
        }

        /// <summary>
        /// Works the same way as convertDbl for integers: "G 80" fails, then " 80" parses as 80
        /// because leading whitespace is allowed, and "F10000" gives 10000.
        /// </summary>
        private int convertInt(string numS, out bool retR)
        {
            int n;
            retR = int.TryParse(numS, out n);
            if (retR == false)
            {
                if (numS.Length > 2)
                {
                    retR = int.TryParse(numS.Substring(1), out n);
                }
            }
            return n;
        }

        /// <summary>
        /// Delegates to Form1's NcDataClear; this form changes no state of its own here.
        /// </summary>
        private void buNcDataClear_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.NcDataClear();
        }

        /// <summary>
        /// Formats with three decimals, then checks the last character twice and drops it when it
        /// is "0". This removes at most two trailing zeros and always keeps one decimal. For
        /// example, 10 gives "10.000", then "10.00", then "10.0"; 2.5 gives "2.500", then "2.5";
        /// 1.25 gives "1.250", then "1.25". The second check compares two characters with "0", so
        /// it can only succeed after the first zero was removed.
        /// </summary>
        private string NCString(double v)
        {
            string retR = "";
            retR = v.ToString("0.000");
            var c = retR.Length;
            for (var i = c; i > (c - 2); i--)
            {
                if (retR.Substring(i - 1) == "0")
                    retR = retR.Substring(0, i - 1);
            }

            return retR;

        }
        /// <summary>
        /// Each cut button sets cutOperation to its own number, gives itself colors[13] and resets
        /// the other three to colors[15], so exactly one button is highlighted after any click.
        /// </summary>
        private void bSingle_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = 1;
            bSingle.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
            bConti.BackColor = Form1.Form1Instance.colors[15];
            bCutFlat.BackColor = Form1.Form1Instance.colors[15];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[15];

        }

        /// <summary>
        /// Selects mode 0. setNCPRMInit also calls this method to restore the default mode.
        /// </summary>
        private void bConti_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = 0;
            bSingle.BackColor = Form1.Form1Instance.colors[15];// = 15:   //背景グレー
            bConti.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
            bCutFlat.BackColor = Form1.Form1Instance.colors[15];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[15];
        }

        /// <summary>
        /// Selects mode 2 and highlights only this button.
        /// </summary>
        private void bCutFlat_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = 2;
            bSingle.BackColor = Form1.Form1Instance.colors[15];// = 15:   //背景グレー
            bConti.BackColor = Form1.Form1Instance.colors[15];
            bCutFlat.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
            bHoleOpe.BackColor = Form1.Form1Instance.colors[15];
        }

        /// <summary>
        /// Selects mode 3 and highlights only this button.
        /// </summary>
        private void bHoleOpe_Click(object sender, EventArgs e)
        {
            Form1.Form1Instance.cutOperation = 3;
            bSingle.BackColor = Form1.Form1Instance.colors[15];// = 15:   //背景グレー
            bConti.BackColor = Form1.Form1Instance.colors[15];
            bCutFlat.BackColor = Form1.Form1Instance.colors[15];
            bHoleOpe.BackColor = Form1.Form1Instance.colors[13];// = 13:   //アイボリーより濃い色
        }
    }
}
