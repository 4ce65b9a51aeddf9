namespace koutenII_V1
{
    partial class Form3
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに対してガベッジ コレクションを実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            tFigure3 = new System.Windows.Forms.TextBox();
            panelFigCor3 = new System.Windows.Forms.Panel();
            label20 = new System.Windows.Forms.Label();
            tFigure2 = new System.Windows.Forms.TextBox();
            panelFigCol2 = new System.Windows.Forms.Panel();
            label19 = new System.Windows.Forms.Label();
            tMaterial = new System.Windows.Forms.TextBox();
            panelMaterial = new System.Windows.Forms.Panel();
            label17 = new System.Windows.Forms.Label();
            tPreview = new System.Windows.Forms.TextBox();
            tCross = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            tCand = new System.Windows.Forms.TextBox();
            panelCMenuCand = new System.Windows.Forms.Panel();
            tSelect = new System.Windows.Forms.TextBox();
            panelBCol = new System.Windows.Forms.Panel();
            tFigure = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            panelCrossCol = new System.Windows.Forms.Panel();
            panelCMenuSel = new System.Windows.Forms.Panel();
            panelCCand = new System.Windows.Forms.Panel();
            label3 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            panelCMenuFloor = new System.Windows.Forms.Panel();
            label7 = new System.Windows.Forms.Label();
            panelSeleCol = new System.Windows.Forms.Panel();
            panelFigCol = new System.Windows.Forms.Panel();
            panelPreviewCol = new System.Windows.Forms.Panel();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            button1 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            groupBox2 = new System.Windows.Forms.GroupBox();
            check15 = new System.Windows.Forms.CheckBox();
            check21 = new System.Windows.Forms.CheckBox();
            check17 = new System.Windows.Forms.CheckBox();
            check20 = new System.Windows.Forms.CheckBox();
            check19 = new System.Windows.Forms.CheckBox();
            check18 = new System.Windows.Forms.CheckBox();
            check16 = new System.Windows.Forms.CheckBox();
            check14 = new System.Windows.Forms.CheckBox();
            check13 = new System.Windows.Forms.CheckBox();
            check12 = new System.Windows.Forms.CheckBox();
            check8 = new System.Windows.Forms.CheckBox();
            check9 = new System.Windows.Forms.CheckBox();
            check10 = new System.Windows.Forms.CheckBox();
            check11 = new System.Windows.Forms.CheckBox();
            check7 = new System.Windows.Forms.CheckBox();
            check2 = new System.Windows.Forms.CheckBox();
            check4 = new System.Windows.Forms.CheckBox();
            check6 = new System.Windows.Forms.CheckBox();
            check3 = new System.Windows.Forms.CheckBox();
            check5 = new System.Windows.Forms.CheckBox();
            check1 = new System.Windows.Forms.CheckBox();
            label10 = new System.Windows.Forms.Label();
            groupBox3 = new System.Windows.Forms.GroupBox();
            text7 = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            text6 = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            text5 = new System.Windows.Forms.TextBox();
            text4 = new System.Windows.Forms.TextBox();
            text3 = new System.Windows.Forms.TextBox();
            text2 = new System.Windows.Forms.TextBox();
            text1 = new System.Windows.Forms.TextBox();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            textEXT = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label1.ForeColor = System.Drawing.Color.DimGray;
            label1.Location = new System.Drawing.Point(12, 180);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(124, 15);
            label1.TabIndex = 0;
            label1.Text = "描画画面の背景色";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(tFigure3);
            groupBox1.Controls.Add(panelFigCor3);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(tFigure2);
            groupBox1.Controls.Add(panelFigCol2);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(tMaterial);
            groupBox1.Controls.Add(panelMaterial);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(tPreview);
            groupBox1.Controls.Add(tCross);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(tCand);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(panelCMenuCand);
            groupBox1.Controls.Add(tSelect);
            groupBox1.Controls.Add(panelBCol);
            groupBox1.Controls.Add(tFigure);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(panelCrossCol);
            groupBox1.Controls.Add(panelCMenuSel);
            groupBox1.Controls.Add(panelCCand);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(panelCMenuFloor);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(panelSeleCol);
            groupBox1.Controls.Add(panelFigCol);
            groupBox1.Controls.Add(panelPreviewCol);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new System.Drawing.Point(13, 173);
            groupBox1.Margin = new System.Windows.Forms.Padding(2);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(2);
            groupBox1.Size = new System.Drawing.Size(261, 268);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // 
            // tFigure3
            // 
            tFigure3.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tFigure3.Location = new System.Drawing.Point(219, 59);
            tFigure3.Margin = new System.Windows.Forms.Padding(2);
            tFigure3.Name = "tFigure3";
            tFigure3.ShortcutsEnabled = false;
            tFigure3.Size = new System.Drawing.Size(35, 21);
            tFigure3.TabIndex = 23;
            tFigure3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tFigure3.KeyPress += tFigure3_KeyPress;
            // 
            // panelFigCor3
            // 
            panelFigCor3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelFigCor3.Location = new System.Drawing.Point(169, 59);
            panelFigCor3.Margin = new System.Windows.Forms.Padding(2);
            panelFigCor3.Name = "panelFigCor3";
            panelFigCor3.Size = new System.Drawing.Size(40, 16);
            panelFigCor3.TabIndex = 22;
            panelFigCor3.MouseClick += panelFigCor3_MouseClick;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label20.ForeColor = System.Drawing.Color.DimGray;
            label20.Location = new System.Drawing.Point(12, 60);
            label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(77, 15);
            label20.TabIndex = 21;
            label20.Text = "図形の色 3";
            // 
            // tFigure2
            // 
            tFigure2.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tFigure2.Location = new System.Drawing.Point(219, 39);
            tFigure2.Margin = new System.Windows.Forms.Padding(2);
            tFigure2.Name = "tFigure2";
            tFigure2.ShortcutsEnabled = false;
            tFigure2.Size = new System.Drawing.Size(35, 21);
            tFigure2.TabIndex = 20;
            tFigure2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tFigure2.KeyPress += tFigure2_KeyPress;
            // 
            // panelFigCol2
            // 
            panelFigCol2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelFigCol2.Location = new System.Drawing.Point(169, 39);
            panelFigCol2.Margin = new System.Windows.Forms.Padding(2);
            panelFigCol2.Name = "panelFigCol2";
            panelFigCol2.Size = new System.Drawing.Size(40, 16);
            panelFigCol2.TabIndex = 19;
            panelFigCol2.MouseClick += panelFigCol2_MouseClick;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label19.ForeColor = System.Drawing.Color.DimGray;
            label19.Location = new System.Drawing.Point(12, 40);
            label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(72, 15);
            label19.TabIndex = 18;
            label19.Text = "図形の色2";
            // 
            // tMaterial
            // 
            tMaterial.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tMaterial.Location = new System.Drawing.Point(219, 79);
            tMaterial.Margin = new System.Windows.Forms.Padding(2);
            tMaterial.Name = "tMaterial";
            tMaterial.ShortcutsEnabled = false;
            tMaterial.Size = new System.Drawing.Size(35, 21);
            tMaterial.TabIndex = 17;
            tMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tMaterial.KeyPress += tMaterial_KeyPress;
            tMaterial.MouseDown += tMaterial_MouseDown;
            // 
            // panelMaterial
            // 
            panelMaterial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelMaterial.Location = new System.Drawing.Point(169, 79);
            panelMaterial.Margin = new System.Windows.Forms.Padding(2);
            panelMaterial.Name = "panelMaterial";
            panelMaterial.Size = new System.Drawing.Size(40, 16);
            panelMaterial.TabIndex = 16;
            panelMaterial.MouseClick += panelMaterial_MouseClick;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label17.ForeColor = System.Drawing.Color.DimGray;
            label17.Location = new System.Drawing.Point(12, 80);
            label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(94, 15);
            label17.TabIndex = 15;
            label17.Text = "素材図形の色";
            // 
            // tPreview
            // 
            tPreview.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tPreview.Location = new System.Drawing.Point(219, 159);
            tPreview.Margin = new System.Windows.Forms.Padding(2);
            tPreview.Name = "tPreview";
            tPreview.ShortcutsEnabled = false;
            tPreview.Size = new System.Drawing.Size(35, 21);
            tPreview.TabIndex = 14;
            tPreview.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tPreview.KeyPress += tPreview_KeyPress;
            tPreview.MouseDown += tPreview_MouseDown;
            // 
            // tCross
            // 
            tCross.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tCross.Location = new System.Drawing.Point(219, 139);
            tCross.Margin = new System.Windows.Forms.Padding(2);
            tCross.Name = "tCross";
            tCross.ShortcutsEnabled = false;
            tCross.Size = new System.Drawing.Size(35, 21);
            tCross.TabIndex = 13;
            tCross.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tCross.KeyPress += tCross_KeyPress;
            tCross.MouseDown += tCross_MouseDown;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label2.ForeColor = System.Drawing.Color.DimGray;
            label2.Location = new System.Drawing.Point(12, 200);
            label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(135, 15);
            label2.TabIndex = 1;
            label2.Text = "選択済みメニューの色";
            // 
            // tCand
            // 
            tCand.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tCand.Location = new System.Drawing.Point(219, 119);
            tCand.Margin = new System.Windows.Forms.Padding(2);
            tCand.Name = "tCand";
            tCand.ShortcutsEnabled = false;
            tCand.Size = new System.Drawing.Size(35, 21);
            tCand.TabIndex = 12;
            tCand.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tCand.KeyPress += tCand_KeyPress;
            tCand.MouseDown += tCand_MouseDown;
            // 
            // panelCMenuCand
            // 
            panelCMenuCand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCMenuCand.Location = new System.Drawing.Point(169, 219);
            panelCMenuCand.Margin = new System.Windows.Forms.Padding(2);
            panelCMenuCand.Name = "panelCMenuCand";
            panelCMenuCand.Size = new System.Drawing.Size(40, 16);
            panelCMenuCand.TabIndex = 7;
            panelCMenuCand.MouseClick += panelCMenuCand_MouseClick;
            // 
            // tSelect
            // 
            tSelect.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tSelect.Location = new System.Drawing.Point(219, 99);
            tSelect.Margin = new System.Windows.Forms.Padding(2);
            tSelect.Name = "tSelect";
            tSelect.ShortcutsEnabled = false;
            tSelect.Size = new System.Drawing.Size(35, 21);
            tSelect.TabIndex = 11;
            tSelect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tSelect.KeyPress += tSelect_KeyPress;
            tSelect.MouseDown += tSelect_MouseDown;
            // 
            // panelBCol
            // 
            panelBCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelBCol.Location = new System.Drawing.Point(169, 179);
            panelBCol.Margin = new System.Windows.Forms.Padding(2);
            panelBCol.Name = "panelBCol";
            panelBCol.Size = new System.Drawing.Size(40, 16);
            panelBCol.TabIndex = 6;
            panelBCol.MouseClick += panelBCol_MouseClick;
            // 
            // tFigure
            // 
            tFigure.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            tFigure.Location = new System.Drawing.Point(219, 19);
            tFigure.Margin = new System.Windows.Forms.Padding(2);
            tFigure.Name = "tFigure";
            tFigure.ShortcutsEnabled = false;
            tFigure.Size = new System.Drawing.Size(35, 21);
            tFigure.TabIndex = 10;
            tFigure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            tFigure.KeyPress += tFigure_KeyPress;
            tFigure.MouseDown += tFigure_MouseDown;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label9.ForeColor = System.Drawing.Color.DimGray;
            label9.Location = new System.Drawing.Point(12, 240);
            label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(131, 16);
            label9.TabIndex = 3;
            label9.Text = "非選択メニューの色";
            // 
            // panelCrossCol
            // 
            panelCrossCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCrossCol.Location = new System.Drawing.Point(169, 139);
            panelCrossCol.Margin = new System.Windows.Forms.Padding(2);
            panelCrossCol.Name = "panelCrossCol";
            panelCrossCol.Size = new System.Drawing.Size(40, 16);
            panelCrossCol.TabIndex = 8;
            panelCrossCol.MouseClick += panelCrossCol_MouseClick;
            // 
            // panelCMenuSel
            // 
            panelCMenuSel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCMenuSel.Location = new System.Drawing.Point(169, 199);
            panelCMenuSel.Margin = new System.Windows.Forms.Padding(2);
            panelCMenuSel.Name = "panelCMenuSel";
            panelCMenuSel.Size = new System.Drawing.Size(40, 16);
            panelCMenuSel.TabIndex = 7;
            panelCMenuSel.MouseClick += panelCMenuSel_MouseClick;
            // 
            // panelCCand
            // 
            panelCCand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCCand.Location = new System.Drawing.Point(169, 119);
            panelCCand.Margin = new System.Windows.Forms.Padding(2);
            panelCCand.Name = "panelCCand";
            panelCCand.Size = new System.Drawing.Size(40, 16);
            panelCCand.TabIndex = 8;
            panelCCand.MouseClick += panelCCand_MouseClick;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label3.ForeColor = System.Drawing.Color.DimGray;
            label3.Location = new System.Drawing.Point(12, 220);
            label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(137, 15);
            label3.TabIndex = 2;
            label3.Text = "選択候補メニューの色";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label8.ForeColor = System.Drawing.Color.DimGray;
            label8.Location = new System.Drawing.Point(12, 120);
            label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(94, 15);
            label8.TabIndex = 9;
            label8.Text = "選択候補の色";
            // 
            // panelCMenuFloor
            // 
            panelCMenuFloor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelCMenuFloor.Location = new System.Drawing.Point(169, 239);
            panelCMenuFloor.Margin = new System.Windows.Forms.Padding(2);
            panelCMenuFloor.Name = "panelCMenuFloor";
            panelCMenuFloor.Size = new System.Drawing.Size(40, 16);
            panelCMenuFloor.TabIndex = 8;
            panelCMenuFloor.MouseClick += panelCMenuFloor_MouseClick;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label7.ForeColor = System.Drawing.Color.DimGray;
            label7.Location = new System.Drawing.Point(12, 140);
            label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(79, 15);
            label7.TabIndex = 8;
            label7.Text = "中心線の色";
            // 
            // panelSeleCol
            // 
            panelSeleCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelSeleCol.Location = new System.Drawing.Point(169, 99);
            panelSeleCol.Margin = new System.Windows.Forms.Padding(2);
            panelSeleCol.Name = "panelSeleCol";
            panelSeleCol.Size = new System.Drawing.Size(40, 16);
            panelSeleCol.TabIndex = 7;
            panelSeleCol.MouseClick += panelSeleCol_MouseClick;
            // 
            // panelFigCol
            // 
            panelFigCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelFigCol.Location = new System.Drawing.Point(169, 19);
            panelFigCol.Margin = new System.Windows.Forms.Padding(2);
            panelFigCol.Name = "panelFigCol";
            panelFigCol.Size = new System.Drawing.Size(40, 16);
            panelFigCol.TabIndex = 7;
            panelFigCol.MouseClick += panelFigCol_MouseClick;
            // 
            // panelPreviewCol
            // 
            panelPreviewCol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panelPreviewCol.Location = new System.Drawing.Point(169, 159);
            panelPreviewCol.Margin = new System.Windows.Forms.Padding(2);
            panelPreviewCol.Name = "panelPreviewCol";
            panelPreviewCol.Size = new System.Drawing.Size(40, 16);
            panelPreviewCol.TabIndex = 7;
            panelPreviewCol.MouseClick += panelPreviewCol_MouseClick;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label6.ForeColor = System.Drawing.Color.DimGray;
            label6.Location = new System.Drawing.Point(12, 160);
            label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(124, 15);
            label6.TabIndex = 5;
            label6.Text = "作成途中図形の色";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label5.ForeColor = System.Drawing.Color.DimGray;
            label5.Location = new System.Drawing.Point(12, 100);
            label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 15);
            label5.TabIndex = 4;
            label5.Text = "選択済みの色";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label4.ForeColor = System.Drawing.Color.DimGray;
            label4.Location = new System.Drawing.Point(12, 20);
            label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(77, 15);
            label4.TabIndex = 3;
            label4.Text = "図形の色 1";
            // 
            // button1
            // 
            button1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            button1.Location = new System.Drawing.Point(486, 392);
            button1.Margin = new System.Windows.Forms.Padding(2);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(95, 31);
            button1.TabIndex = 2;
            button1.Text = "設定完了";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // button2
            // 
            button2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            button2.Location = new System.Drawing.Point(297, 392);
            button2.Margin = new System.Windows.Forms.Padding(2);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(122, 26);
            button2.TabIndex = 3;
            button2.Text = "初期値に戻す";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(check15);
            groupBox2.Controls.Add(check21);
            groupBox2.Controls.Add(check17);
            groupBox2.Controls.Add(check20);
            groupBox2.Controls.Add(check19);
            groupBox2.Controls.Add(check18);
            groupBox2.Controls.Add(check16);
            groupBox2.Controls.Add(check14);
            groupBox2.Controls.Add(check13);
            groupBox2.Controls.Add(check12);
            groupBox2.Controls.Add(check8);
            groupBox2.Controls.Add(check9);
            groupBox2.Controls.Add(check10);
            groupBox2.Controls.Add(check11);
            groupBox2.Controls.Add(check7);
            groupBox2.Controls.Add(check2);
            groupBox2.Controls.Add(check4);
            groupBox2.Controls.Add(check6);
            groupBox2.Controls.Add(check3);
            groupBox2.Controls.Add(check5);
            groupBox2.Controls.Add(check1);
            groupBox2.Location = new System.Drawing.Point(13, 7);
            groupBox2.Margin = new System.Windows.Forms.Padding(2);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new System.Windows.Forms.Padding(2);
            groupBox2.Size = new System.Drawing.Size(588, 166);
            groupBox2.TabIndex = 4;
            groupBox2.TabStop = false;
            // 
            // check15
            // 
            check15.AutoSize = true;
            check15.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check15.ForeColor = System.Drawing.Color.DimGray;
            check15.Location = new System.Drawing.Point(398, 13);
            check15.Margin = new System.Windows.Forms.Padding(2);
            check15.Name = "check15";
            check15.Size = new System.Drawing.Size(182, 20);
            check15.TabIndex = 20;
            check15.Text = "NC逐次右CLKで全戻し";
            check15.UseVisualStyleBackColor = true;
            // 
            // check21
            // 
            check21.AutoSize = true;
            check21.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check21.ForeColor = System.Drawing.Color.DimGray;
            check21.Location = new System.Drawing.Point(398, 139);
            check21.Margin = new System.Windows.Forms.Padding(2);
            check21.Name = "check21";
            check21.Size = new System.Drawing.Size(69, 20);
            check21.TabIndex = 19;
            check21.Text = "予備４";
            check21.UseVisualStyleBackColor = true;
            // 
            // check17
            // 
            check17.AutoSize = true;
            check17.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check17.ForeColor = System.Drawing.Color.DimGray;
            check17.Location = new System.Drawing.Point(398, 55);
            check17.Margin = new System.Windows.Forms.Padding(2);
            check17.Name = "check17";
            check17.Size = new System.Drawing.Size(69, 20);
            check17.TabIndex = 18;
            check17.Text = "予備４";
            check17.UseVisualStyleBackColor = true;
            // 
            // check20
            // 
            check20.AutoSize = true;
            check20.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check20.ForeColor = System.Drawing.Color.DimGray;
            check20.Location = new System.Drawing.Point(398, 118);
            check20.Margin = new System.Windows.Forms.Padding(2);
            check20.Name = "check20";
            check20.Size = new System.Drawing.Size(69, 20);
            check20.TabIndex = 17;
            check20.Text = "予備４";
            check20.UseVisualStyleBackColor = true;
            // 
            // check19
            // 
            check19.AutoSize = true;
            check19.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check19.ForeColor = System.Drawing.Color.DimGray;
            check19.Location = new System.Drawing.Point(398, 97);
            check19.Margin = new System.Windows.Forms.Padding(2);
            check19.Name = "check19";
            check19.Size = new System.Drawing.Size(69, 20);
            check19.TabIndex = 16;
            check19.Text = "予備４";
            check19.UseVisualStyleBackColor = true;
            // 
            // check18
            // 
            check18.AutoSize = true;
            check18.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check18.ForeColor = System.Drawing.Color.DimGray;
            check18.Location = new System.Drawing.Point(398, 76);
            check18.Margin = new System.Windows.Forms.Padding(2);
            check18.Name = "check18";
            check18.Size = new System.Drawing.Size(69, 20);
            check18.TabIndex = 15;
            check18.Text = "予備４";
            check18.UseVisualStyleBackColor = true;
            // 
            // check16
            // 
            check16.AutoSize = true;
            check16.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check16.ForeColor = System.Drawing.Color.DimGray;
            check16.Location = new System.Drawing.Point(398, 34);
            check16.Margin = new System.Windows.Forms.Padding(2);
            check16.Name = "check16";
            check16.Size = new System.Drawing.Size(179, 20);
            check16.TabIndex = 14;
            check16.Text = "用紙印刷で図形も印刷";
            check16.UseVisualStyleBackColor = true;
            // 
            // check14
            // 
            check14.AutoSize = true;
            check14.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check14.ForeColor = System.Drawing.Color.DimGray;
            check14.Location = new System.Drawing.Point(214, 139);
            check14.Margin = new System.Windows.Forms.Padding(2);
            check14.Name = "check14";
            check14.Size = new System.Drawing.Size(161, 20);
            check14.TabIndex = 13;
            check14.Text = "マウスホイール逆方向";
            check14.UseVisualStyleBackColor = true;
            // 
            // check13
            // 
            check13.AutoSize = true;
            check13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check13.ForeColor = System.Drawing.Color.DimGray;
            check13.Location = new System.Drawing.Point(214, 118);
            check13.Margin = new System.Windows.Forms.Padding(2);
            check13.Name = "check13";
            check13.Size = new System.Drawing.Size(160, 20);
            check13.TabIndex = 12;
            check13.Tag = "「";
            check13.Text = "素材表示を使用する";
            check13.UseVisualStyleBackColor = true;
            // 
            // check12
            // 
            check12.AutoSize = true;
            check12.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check12.ForeColor = System.Drawing.Color.DimGray;
            check12.Location = new System.Drawing.Point(214, 97);
            check12.Margin = new System.Windows.Forms.Padding(2);
            check12.Name = "check12";
            check12.Size = new System.Drawing.Size(155, 20);
            check12.TabIndex = 11;
            check12.Text = "縮尺バーを表示する";
            check12.UseVisualStyleBackColor = true;
            // 
            // check8
            // 
            check8.AutoSize = true;
            check8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check8.ForeColor = System.Drawing.Color.DimGray;
            check8.Location = new System.Drawing.Point(15, 76);
            check8.Margin = new System.Windows.Forms.Padding(2);
            check8.Name = "check8";
            check8.Size = new System.Drawing.Size(167, 20);
            check8.TabIndex = 10;
            check8.Text = "選択図形情報の表示";
            check8.UseVisualStyleBackColor = true;
            // 
            // check9
            // 
            check9.AutoSize = true;
            check9.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check9.ForeColor = System.Drawing.Color.DimGray;
            check9.Location = new System.Drawing.Point(15, 13);
            check9.Margin = new System.Windows.Forms.Padding(2);
            check9.Name = "check9";
            check9.Size = new System.Drawing.Size(171, 20);
            check9.TabIndex = 9;
            check9.Text = "マウスの座標位置表示";
            check9.UseVisualStyleBackColor = true;
            // 
            // check10
            // 
            check10.AutoSize = true;
            check10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check10.ForeColor = System.Drawing.Color.DimGray;
            check10.Location = new System.Drawing.Point(15, 34);
            check10.Margin = new System.Windows.Forms.Padding(2);
            check10.Name = "check10";
            check10.Size = new System.Drawing.Size(171, 20);
            check10.TabIndex = 8;
            check10.Text = "マウスの描画単位表示";
            check10.UseVisualStyleBackColor = true;
            // 
            // check11
            // 
            check11.AutoSize = true;
            check11.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check11.ForeColor = System.Drawing.Color.DimGray;
            check11.Location = new System.Drawing.Point(214, 76);
            check11.Margin = new System.Windows.Forms.Padding(2);
            check11.Name = "check11";
            check11.Size = new System.Drawing.Size(177, 20);
            check11.TabIndex = 7;
            check11.Text = "NCプログラムを作成する";
            check11.UseVisualStyleBackColor = true;
            // 
            // check7
            // 
            check7.AutoSize = true;
            check7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check7.ForeColor = System.Drawing.Color.DimGray;
            check7.Location = new System.Drawing.Point(214, 55);
            check7.Margin = new System.Windows.Forms.Padding(2);
            check7.Name = "check7";
            check7.Size = new System.Drawing.Size(160, 20);
            check7.TabIndex = 6;
            check7.Text = "重複する図形も登録";
            check7.UseVisualStyleBackColor = true;
            // 
            // check2
            // 
            check2.AutoSize = true;
            check2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check2.ForeColor = System.Drawing.Color.DimGray;
            check2.Location = new System.Drawing.Point(15, 118);
            check2.Margin = new System.Windows.Forms.Padding(2);
            check2.Name = "check2";
            check2.Size = new System.Drawing.Size(132, 20);
            check2.TabIndex = 5;
            check2.Text = "図形ｺﾋﾟｰを連続";
            check2.UseVisualStyleBackColor = true;
            // 
            // check4
            // 
            check4.AutoSize = true;
            check4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check4.ForeColor = System.Drawing.Color.DimGray;
            check4.Location = new System.Drawing.Point(15, 55);
            check4.Margin = new System.Windows.Forms.Padding(2);
            check4.Name = "check4";
            check4.Size = new System.Drawing.Size(186, 20);
            check4.TabIndex = 4;
            check4.Text = "選択点よりの距離の表示";
            check4.UseVisualStyleBackColor = true;
            // 
            // check6
            // 
            check6.AutoSize = true;
            check6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check6.ForeColor = System.Drawing.Color.DimGray;
            check6.Location = new System.Drawing.Point(214, 13);
            check6.Margin = new System.Windows.Forms.Padding(2);
            check6.Name = "check6";
            check6.Size = new System.Drawing.Size(160, 20);
            check6.TabIndex = 3;
            check6.Text = "隣合う直線を一体化";
            check6.UseVisualStyleBackColor = true;
            // 
            // check3
            // 
            check3.AutoSize = true;
            check3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check3.ForeColor = System.Drawing.Color.DimGray;
            check3.Location = new System.Drawing.Point(214, 34);
            check3.Margin = new System.Windows.Forms.Padding(2);
            check3.Name = "check3";
            check3.Size = new System.Drawing.Size(175, 20);
            check3.TabIndex = 2;
            check3.Text = "メニュー説明を表示する";
            check3.UseVisualStyleBackColor = true;
            // 
            // check5
            // 
            check5.AutoSize = true;
            check5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check5.ForeColor = System.Drawing.Color.DimGray;
            check5.Location = new System.Drawing.Point(15, 139);
            check5.Margin = new System.Windows.Forms.Padding(2);
            check5.Name = "check5";
            check5.Size = new System.Drawing.Size(184, 20);
            check5.TabIndex = 1;
            check5.Text = "直線の延長を1本の直線";
            check5.UseVisualStyleBackColor = true;
            // 
            // check1
            // 
            check1.AutoSize = true;
            check1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            check1.ForeColor = System.Drawing.Color.DimGray;
            check1.Location = new System.Drawing.Point(15, 97);
            check1.Margin = new System.Windows.Forms.Padding(2);
            check1.Name = "check1";
            check1.Size = new System.Drawing.Size(159, 20);
            check1.TabIndex = 0;
            check1.Text = "直線を連続して作成";
            check1.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label10.ForeColor = System.Drawing.Color.DimGray;
            label10.Location = new System.Drawing.Point(19, 17);
            label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(109, 15);
            label10.TabIndex = 5;
            label10.Text = "マウスの選択の巾";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(text7);
            groupBox3.Controls.Add(label16);
            groupBox3.Controls.Add(text6);
            groupBox3.Controls.Add(label15);
            groupBox3.Controls.Add(text5);
            groupBox3.Controls.Add(text4);
            groupBox3.Controls.Add(text3);
            groupBox3.Controls.Add(text2);
            groupBox3.Controls.Add(text1);
            groupBox3.Controls.Add(label14);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(label10);
            groupBox3.Location = new System.Drawing.Point(291, 173);
            groupBox3.Margin = new System.Windows.Forms.Padding(2);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new System.Windows.Forms.Padding(2);
            groupBox3.Size = new System.Drawing.Size(290, 170);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            // 
            // text7
            // 
            text7.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text7.Location = new System.Drawing.Point(189, 141);
            text7.Margin = new System.Windows.Forms.Padding(2);
            text7.Name = "text7";
            text7.ShortcutsEnabled = false;
            text7.Size = new System.Drawing.Size(35, 21);
            text7.TabIndex = 19;
            text7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label16.ForeColor = System.Drawing.Color.DimGray;
            label16.Location = new System.Drawing.Point(19, 140);
            label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(47, 15);
            label16.TabIndex = 18;
            label16.Text = "予備２";
            // 
            // text6
            // 
            text6.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text6.Location = new System.Drawing.Point(189, 121);
            text6.Margin = new System.Windows.Forms.Padding(2);
            text6.Name = "text6";
            text6.ShortcutsEnabled = false;
            text6.Size = new System.Drawing.Size(35, 21);
            text6.TabIndex = 17;
            text6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text6.KeyPress += text6_KeyPress;
            text6.MouseDown += text6_MouseDown;
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label15.ForeColor = System.Drawing.Color.DimGray;
            label15.Location = new System.Drawing.Point(19, 120);
            label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(126, 15);
            label15.TabIndex = 16;
            label15.Text = "データ記録間隔(分)";
            // 
            // text5
            // 
            text5.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text5.Location = new System.Drawing.Point(189, 100);
            text5.Margin = new System.Windows.Forms.Padding(2);
            text5.Name = "text5";
            text5.ShortcutsEnabled = false;
            text5.Size = new System.Drawing.Size(35, 21);
            text5.TabIndex = 15;
            text5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text5.KeyPress += text5_KeyPress;
            text5.MouseDown += text5_MouseDown;
            // 
            // text4
            // 
            text4.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text4.Location = new System.Drawing.Point(189, 79);
            text4.Margin = new System.Windows.Forms.Padding(2);
            text4.Name = "text4";
            text4.ShortcutsEnabled = false;
            text4.Size = new System.Drawing.Size(35, 21);
            text4.TabIndex = 14;
            text4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text4.KeyPress += text4_KeyPress;
            text4.MouseDown += text4_MouseDown;
            // 
            // text3
            // 
            text3.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text3.Location = new System.Drawing.Point(189, 59);
            text3.Margin = new System.Windows.Forms.Padding(2);
            text3.Name = "text3";
            text3.ShortcutsEnabled = false;
            text3.Size = new System.Drawing.Size(35, 21);
            text3.TabIndex = 13;
            text3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text3.KeyPress += text3_KeyPress;
            text3.MouseDown += text3_MouseDown;
            // 
            // text2
            // 
            text2.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text2.Location = new System.Drawing.Point(189, 38);
            text2.Margin = new System.Windows.Forms.Padding(2);
            text2.Name = "text2";
            text2.ShortcutsEnabled = false;
            text2.Size = new System.Drawing.Size(35, 21);
            text2.TabIndex = 12;
            text2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text2.KeyPress += text2_KeyPress;
            text2.MouseDown += text2_MouseDown;
            // 
            // text1
            // 
            text1.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text1.Location = new System.Drawing.Point(189, 18);
            text1.Margin = new System.Windows.Forms.Padding(2);
            text1.Name = "text1";
            text1.ShortcutsEnabled = false;
            text1.Size = new System.Drawing.Size(35, 21);
            text1.TabIndex = 11;
            text1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            text1.KeyPress += text1_KeyPress;
            text1.MouseDown += text1_MouseDown;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label14.ForeColor = System.Drawing.Color.DimGray;
            label14.Location = new System.Drawing.Point(19, 99);
            label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(93, 15);
            label14.TabIndex = 9;
            label14.Text = "グリッド選択巾";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label13.ForeColor = System.Drawing.Color.DimGray;
            label13.Location = new System.Drawing.Point(19, 58);
            label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(102, 15);
            label13.TabIndex = 8;
            label13.Text = "クリック選択の巾";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label12.ForeColor = System.Drawing.Color.DimGray;
            label12.Location = new System.Drawing.Point(19, 79);
            label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(126, 15);
            label12.TabIndex = 7;
            label12.Text = "X,Y軸のグリッド間隔";
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label11.ForeColor = System.Drawing.Color.DimGray;
            label11.Location = new System.Drawing.Point(19, 37);
            label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(117, 15);
            label11.TabIndex = 6;
            label11.Text = "直線のクリック角度";
            // 
            // textEXT
            // 
            textEXT.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            textEXT.Location = new System.Drawing.Point(480, 357);
            textEXT.Margin = new System.Windows.Forms.Padding(2);
            textEXT.Name = "textEXT";
            textEXT.ShortcutsEnabled = false;
            textEXT.Size = new System.Drawing.Size(35, 21);
            textEXT.TabIndex = 21;
            textEXT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            textEXT.KeyPress += textEXT_KeyPress;
            textEXT.MouseDown += textEXT_MouseDown;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            label18.ForeColor = System.Drawing.Color.DimGray;
            label18.Location = new System.Drawing.Point(310, 356);
            label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(126, 15);
            label18.TabIndex = 20;
            label18.Text = "NCファイルの拡張子";
            // 
            // Form3
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(612, 448);
            ControlBox = false;
            Controls.Add(textEXT);
            Controls.Add(label18);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(button2);
            Controls.Add(button1);
            Controls.Add(groupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Margin = new System.Windows.Forms.Padding(2);
            Name = "Form3";
            Text = "Kouten II の設定";
            FormClosing += Form3_FormClosing;
            Load += Form3_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelBCol;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panelSeleCol;
        private System.Windows.Forms.Panel panelFigCol;
        private System.Windows.Forms.Panel panelCMenuCand;
        private System.Windows.Forms.Panel panelCMenuSel;
        private System.Windows.Forms.Panel panelPreviewCol;
        private System.Windows.Forms.Panel panelCrossCol;
        private System.Windows.Forms.Panel panelCCand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panelCMenuFloor;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tPreview;
        private System.Windows.Forms.TextBox tCross;
        private System.Windows.Forms.TextBox tCand;
        private System.Windows.Forms.TextBox tSelect;
        private System.Windows.Forms.TextBox tFigure;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
        public int[] excolors = new int[16];
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox check1;
        private System.Windows.Forms.CheckBox check5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox text6;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox text5;
        private System.Windows.Forms.TextBox text4;
        private System.Windows.Forms.TextBox text3;
        private System.Windows.Forms.TextBox text2;
        private System.Windows.Forms.TextBox text1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox check8;
        private System.Windows.Forms.CheckBox check9;
        private System.Windows.Forms.CheckBox check10;
        private System.Windows.Forms.CheckBox check11;
        private System.Windows.Forms.CheckBox check7;
        private System.Windows.Forms.CheckBox check2;
        private System.Windows.Forms.CheckBox check4;
        private System.Windows.Forms.CheckBox check6;
        private System.Windows.Forms.CheckBox check3;
        private System.Windows.Forms.CheckBox check13;
        private System.Windows.Forms.CheckBox check12;
        private System.Windows.Forms.TextBox text7;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tMaterial;
        private System.Windows.Forms.Panel panelMaterial;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox check15;
        private System.Windows.Forms.CheckBox check21;
        private System.Windows.Forms.CheckBox check17;
        private System.Windows.Forms.CheckBox check20;
        private System.Windows.Forms.CheckBox check19;
        private System.Windows.Forms.CheckBox check18;
        private System.Windows.Forms.CheckBox check16;
        private System.Windows.Forms.CheckBox check14;
        private System.Windows.Forms.TextBox textEXT;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tFigure3;
        private System.Windows.Forms.Panel panelFigCor3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox tFigure2;
        private System.Windows.Forms.Panel panelFigCol2;
        private System.Windows.Forms.Label label19;
    }
}
