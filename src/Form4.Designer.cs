namespace koutenII_V1
{
    partial class Form4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.comS100 = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comT01 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comG41 = new System.Windows.Forms.ComboBox();
            this.comG43 = new System.Windows.Forms.ComboBox();
            this.comF100 = new System.Windows.Forms.ComboBox();
            this.comD01 = new System.Windows.Forms.ComboBox();
            this.comR16 = new System.Windows.Forms.ComboBox();
            this.comM08 = new System.Windows.Forms.ComboBox();
            this.comG80 = new System.Windows.Forms.ComboBox();
            this.comH01 = new System.Windows.Forms.ComboBox();
            this.comG54 = new System.Windows.Forms.ComboBox();
            this.comM03 = new System.Windows.Forms.ComboBox();
            this.comO0001 = new System.Windows.Forms.ComboBox();
            this.comComment = new System.Windows.Forms.ComboBox();
            this.comSafeZ = new System.Windows.Forms.ComboBox();
            this.comZpos1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comZfeed2 = new System.Windows.Forms.ComboBox();
            this.comZfeed1 = new System.Windows.Forms.ComboBox();
            this.comZpos2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buInitializePPRM = new System.Windows.Forms.Button();
            this.buNcDataClear = new System.Windows.Forms.Button();
            this.comQ20 = new System.Windows.Forms.ComboBox();
            this.comP200 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.bConti = new System.Windows.Forms.Button();
            this.bHoleOpe = new System.Windows.Forms.Button();
            this.bCutFlat = new System.Windows.Forms.Button();
            this.bSingle = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comR10 = new System.Windows.Forms.ComboBox();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // comS100
            // 
            this.comS100.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comS100.FormattingEnabled = true;
            this.comS100.Items.AddRange(new object[] {
            " S 40",
            " S 50",
            " S 63",
            " S 80",
            " S 100",
            " S 125",
            " S 160",
            " S 200",
            " S 250",
            " S 315",
            " S 400",
            " S 500",
            " S 630",
            " S 800",
            " S 1000",
            " S 1250",
            " S 1600",
            " S 2000",
            " S 2500",
            " S 3150",
            " S 4000",
            " S 5000",
            " S 6300",
            " S 8000",
            " S 10000"});
            this.comS100.Location = new System.Drawing.Point(233, 46);
            this.comS100.Margin = new System.Windows.Forms.Padding(2);
            this.comS100.Name = "comS100";
            this.comS100.Size = new System.Drawing.Size(71, 23);
            this.comS100.TabIndex = 43;
            this.comS100.Text = " S9999";
            this.comS100.SelectedIndexChanged += new System.EventHandler(this.comS100_SelectedIndexChanged);
            this.comS100.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comS100_KeyPress);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comT01);
            this.groupBox2.Controls.Add(this.comS100);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comG41);
            this.groupBox2.Controls.Add(this.comG43);
            this.groupBox2.Controls.Add(this.comF100);
            this.groupBox2.Controls.Add(this.comD01);
            this.groupBox2.Controls.Add(this.comR16);
            this.groupBox2.Controls.Add(this.comM08);
            this.groupBox2.Controls.Add(this.comG80);
            this.groupBox2.Controls.Add(this.comH01);
            this.groupBox2.Controls.Add(this.comG54);
            this.groupBox2.Controls.Add(this.comM03);
            this.groupBox2.Location = new System.Drawing.Point(7, 33);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox2.Size = new System.Drawing.Size(466, 78);
            this.groupBox2.TabIndex = 44;
            this.groupBox2.TabStop = false;
            // 
            // comT01
            // 
            this.comT01.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comT01.FormattingEnabled = true;
            this.comT01.Items.AddRange(new object[] {
            " T 00",
            " T 01",
            " T 02",
            " T 03",
            " T 04",
            " T 05",
            " T 06",
            " T 07",
            " T 08",
            " T 09",
            " T 10",
            " T 11",
            " T 12",
            " T 13",
            " T 14",
            " T 15",
            " T 16",
            " T 17",
            " T 18",
            " T 19",
            " T 20"});
            this.comT01.Location = new System.Drawing.Point(11, 46);
            this.comT01.Margin = new System.Windows.Forms.Padding(2);
            this.comT01.Name = "comT01";
            this.comT01.Size = new System.Drawing.Size(67, 23);
            this.comT01.TabIndex = 54;
            this.comT01.Text = " T 999";
            this.comT01.SelectedIndexChanged += new System.EventHandler(this.comT01_SelectedIndexChanged);
            this.comT01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comT01_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(341, 28);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 14);
            this.label4.TabIndex = 51;
            // 
            // comG41
            // 
            this.comG41.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comG41.FormattingEnabled = true;
            this.comG41.Items.AddRange(new object[] {
            " G 41",
            " G 42",
            " G 40"});
            this.comG41.Location = new System.Drawing.Point(85, 15);
            this.comG41.Margin = new System.Windows.Forms.Padding(2);
            this.comG41.Name = "comG41";
            this.comG41.Size = new System.Drawing.Size(67, 23);
            this.comG41.TabIndex = 46;
            this.comG41.Text = " G 41";
            this.comG41.SelectedIndexChanged += new System.EventHandler(this.comG41_SelectedIndexChanged);
            this.comG41.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comG41_KeyPress);
            // 
            // comG43
            // 
            this.comG43.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comG43.FormattingEnabled = true;
            this.comG43.Items.AddRange(new object[] {
            " G 43",
            " G 44",
            " G 49"});
            this.comG43.Location = new System.Drawing.Point(159, 15);
            this.comG43.Margin = new System.Windows.Forms.Padding(2);
            this.comG43.Name = "comG43";
            this.comG43.Size = new System.Drawing.Size(67, 23);
            this.comG43.TabIndex = 47;
            this.comG43.Text = " G 43";
            this.comG43.SelectedIndexChanged += new System.EventHandler(this.comG43_SelectedIndexChanged);
            this.comG43.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comG43_KeyPress);
            // 
            // comF100
            // 
            this.comF100.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comF100.FormattingEnabled = true;
            this.comF100.Items.AddRange(new object[] {
            " F10",
            " F13",
            " F16",
            " F20",
            " F25",
            " F32",
            " F40",
            " F50",
            " F63",
            " F80",
            " F100",
            " F125",
            " F160",
            " F200",
            " F250",
            " F315",
            " F500",
            " F630",
            " F800",
            " F1000",
            " F1250",
            " F1600",
            " F2000",
            " F2500",
            " F3150",
            " F5000",
            " F6300",
            " F8000",
            " F10000"});
            this.comF100.Location = new System.Drawing.Point(310, 46);
            this.comF100.Margin = new System.Windows.Forms.Padding(2);
            this.comF100.Name = "comF100";
            this.comF100.Size = new System.Drawing.Size(71, 23);
            this.comF100.TabIndex = 48;
            this.comF100.Text = " F9999";
            this.comF100.SelectedIndexChanged += new System.EventHandler(this.comF100_SelectedIndexChanged);
            this.comF100.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comF100_KeyPress);
            // 
            // comD01
            // 
            this.comD01.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comD01.FormattingEnabled = true;
            this.comD01.Items.AddRange(new object[] {
            " D 00",
            " D 01",
            " D 02",
            " D 03",
            " D 04",
            " D 05",
            " D 06",
            " D 07",
            " D 08",
            " D 09",
            " D 10",
            " D 11",
            " D 12",
            " D 13",
            " D 14",
            " D 15",
            " D 16",
            " D 17",
            " D 18",
            " D 19",
            " D 20"});
            this.comD01.Location = new System.Drawing.Point(85, 46);
            this.comD01.Margin = new System.Windows.Forms.Padding(2);
            this.comD01.Name = "comD01";
            this.comD01.Size = new System.Drawing.Size(67, 23);
            this.comD01.TabIndex = 49;
            this.comD01.Text = " D 999";
            this.comD01.SelectedIndexChanged += new System.EventHandler(this.comD01_SelectedIndexChanged);
            this.comD01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comD01_KeyPress);
            // 
            // comR16
            // 
            this.comR16.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comR16.FormattingEnabled = true;
            this.comR16.Items.AddRange(new object[] {
            " Φ1",
            " Φ1.2",
            " Φ1.6",
            " Φ2",
            " Φ2.5",
            " Φ3",
            " Φ4",
            " Φ5",
            " Φ6",
            " Φ8",
            " Φ10",
            " Φ12",
            " Φ16",
            " Φ20",
            " Φ25",
            " Φ30",
            " Φ32",
            " Φ40",
            " Φ50",
            " Φ63",
            " Φ80",
            " Φ100",
            " Φ125",
            " Φ160",
            " Φ200"});
            this.comR16.Location = new System.Drawing.Point(388, 46);
            this.comR16.Margin = new System.Windows.Forms.Padding(2);
            this.comR16.Name = "comR16";
            this.comR16.Size = new System.Drawing.Size(71, 23);
            this.comR16.TabIndex = 53;
            this.comR16.Text = " Φ999";
            this.comR16.SelectedIndexChanged += new System.EventHandler(this.comR16_SelectedIndexChanged);
            this.comR16.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comR16_KeyPress);
            // 
            // comM08
            // 
            this.comM08.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comM08.FormattingEnabled = true;
            this.comM08.Items.AddRange(new object[] {
            " M 08",
            " M 09"});
            this.comM08.Location = new System.Drawing.Point(387, 17);
            this.comM08.Margin = new System.Windows.Forms.Padding(2);
            this.comM08.Name = "comM08";
            this.comM08.Size = new System.Drawing.Size(71, 23);
            this.comM08.TabIndex = 52;
            this.comM08.Text = " M 08";
            this.comM08.SelectedIndexChanged += new System.EventHandler(this.comM08_SelectedIndexChanged);
            this.comM08.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comM08_KeyPress);
            // 
            // comG80
            // 
            this.comG80.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comG80.FormattingEnabled = true;
            this.comG80.Items.AddRange(new object[] {
            " G 73",
            " G 74",
            " G 76",
            " G 80",
            " G 81",
            " G 82",
            " G 83",
            " G 84",
            " G 85",
            " G 86",
            " G 87",
            " G 88",
            " G 89"});
            this.comG80.Location = new System.Drawing.Point(233, 16);
            this.comG80.Margin = new System.Windows.Forms.Padding(2);
            this.comG80.Name = "comG80";
            this.comG80.Size = new System.Drawing.Size(71, 23);
            this.comG80.TabIndex = 45;
            this.comG80.Text = " G 80";
            this.comG80.SelectedIndexChanged += new System.EventHandler(this.comG80_SelectedIndexChanged);
            this.comG80.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comG80_KeyPress);
            // 
            // comH01
            // 
            this.comH01.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comH01.FormattingEnabled = true;
            this.comH01.Items.AddRange(new object[] {
            " H 00",
            " H 01",
            " H 02",
            " H 03",
            " H 04",
            " H 05",
            " H 06",
            " H 07",
            " H 08",
            " H 09",
            " H 10",
            " H 11",
            " H 12",
            " H 13",
            " H 14",
            " H 15",
            " H 16",
            " H 17",
            " H 18",
            " H 19",
            " H 20"});
            this.comH01.Location = new System.Drawing.Point(159, 46);
            this.comH01.Margin = new System.Windows.Forms.Padding(2);
            this.comH01.Name = "comH01";
            this.comH01.Size = new System.Drawing.Size(67, 23);
            this.comH01.TabIndex = 50;
            this.comH01.Text = " H 999";
            this.comH01.SelectedIndexChanged += new System.EventHandler(this.comH01_SelectedIndexChanged);
            this.comH01.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comH01_KeyPress);
            // 
            // comG54
            // 
            this.comG54.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comG54.FormattingEnabled = true;
            this.comG54.Items.AddRange(new object[] {
            " G 54",
            " G 55",
            " G 56",
            " G 57",
            " G 58",
            " G 59"});
            this.comG54.Location = new System.Drawing.Point(11, 15);
            this.comG54.Margin = new System.Windows.Forms.Padding(2);
            this.comG54.Name = "comG54";
            this.comG54.Size = new System.Drawing.Size(67, 23);
            this.comG54.TabIndex = 44;
            this.comG54.Text = " G 54";
            this.comG54.SelectedIndexChanged += new System.EventHandler(this.comG54_SelectedIndexChanged);
            this.comG54.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comG54_KeyPress);
            // 
            // comM03
            // 
            this.comM03.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comM03.FormattingEnabled = true;
            this.comM03.Items.AddRange(new object[] {
            " M 03",
            " M 04",
            " M 05"});
            this.comM03.Location = new System.Drawing.Point(310, 17);
            this.comM03.Margin = new System.Windows.Forms.Padding(2);
            this.comM03.Name = "comM03";
            this.comM03.Size = new System.Drawing.Size(71, 23);
            this.comM03.TabIndex = 51;
            this.comM03.Text = " M 03";
            this.comM03.SelectedIndexChanged += new System.EventHandler(this.comM03_SelectedIndexChanged);
            this.comM03.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comM03_KeyPress);
            // 
            // comO0001
            // 
            this.comO0001.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comO0001.FormattingEnabled = true;
            this.comO0001.Items.AddRange(new object[] {
            " O0000",
            " O0001"});
            this.comO0001.Location = new System.Drawing.Point(17, 9);
            this.comO0001.Margin = new System.Windows.Forms.Padding(2);
            this.comO0001.Name = "comO0001";
            this.comO0001.Size = new System.Drawing.Size(91, 23);
            this.comO0001.TabIndex = 49;
            this.comO0001.Text = " O000001";
            this.comO0001.SelectedIndexChanged += new System.EventHandler(this.comO0001_SelectedIndexChanged);
            this.comO0001.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comO0001_KeyPress);
            // 
            // comComment
            // 
            this.comComment.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comComment.FormattingEnabled = true;
            this.comComment.Location = new System.Drawing.Point(136, 9);
            this.comComment.Margin = new System.Windows.Forms.Padding(2);
            this.comComment.Name = "comComment";
            this.comComment.Size = new System.Drawing.Size(291, 23);
            this.comComment.TabIndex = 50;
            this.comComment.Text = " COMMENT";
            this.comComment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comComment_KeyPress);
            // 
            // comSafeZ
            // 
            this.comSafeZ.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comSafeZ.FormattingEnabled = true;
            this.comSafeZ.Items.AddRange(new object[] {
            " Z 1.0",
            " Z 5.0",
            " Z 10.0",
            " Z 20.0",
            " Z 50.0",
            " Z 100.0",
            "使用しない"});
            this.comSafeZ.Location = new System.Drawing.Point(11, 30);
            this.comSafeZ.Margin = new System.Windows.Forms.Padding(2);
            this.comSafeZ.Name = "comSafeZ";
            this.comSafeZ.Size = new System.Drawing.Size(84, 23);
            this.comSafeZ.TabIndex = 54;
            this.comSafeZ.Text = " Z 100.0";
            this.comSafeZ.SelectedIndexChanged += new System.EventHandler(this.comSafeZ_SelectedIndexChanged);
            this.comSafeZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comSafeZ_KeyPress);
            // 
            // comZpos1
            // 
            this.comZpos1.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comZpos1.FormattingEnabled = true;
            this.comZpos1.Items.AddRange(new object[] {
            " Z 0.5",
            " Z 1.0",
            " Z 2.5",
            " Z 5.0",
            " Z 10.0",
            " Z 15.0",
            " Z 20.0",
            " Z 25.0",
            " Z 50.0",
            " Z 100.0",
            "使用しない"});
            this.comZpos1.Location = new System.Drawing.Point(106, 29);
            this.comZpos1.Margin = new System.Windows.Forms.Padding(2);
            this.comZpos1.Name = "comZpos1";
            this.comZpos1.Size = new System.Drawing.Size(84, 23);
            this.comZpos1.TabIndex = 55;
            this.comZpos1.Text = " Z 10.0";
            this.comZpos1.SelectedIndexChanged += new System.EventHandler(this.comZpos1_SelectedIndexChanged);
            this.comZpos1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comZpos1_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(101, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 14);
            this.label1.TabIndex = 56;
            this.label1.Text = "第一Z座標値";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(9, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 14);
            this.label2.TabIndex = 57;
            this.label2.Text = "安全Z座標値";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comZfeed2);
            this.groupBox1.Controls.Add(this.comZfeed1);
            this.groupBox1.Controls.Add(this.comZpos2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comSafeZ);
            this.groupBox1.Controls.Add(this.comZpos1);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(7, 111);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(290, 90);
            this.groupBox1.TabIndex = 58;
            this.groupBox1.TabStop = false;
            // 
            // comZfeed2
            // 
            this.comZfeed2.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comZfeed2.FormattingEnabled = true;
            this.comZfeed2.Items.AddRange(new object[] {
            " F 20",
            " F 25",
            " F 32",
            " F 50",
            " F 63",
            " F 80",
            " F 100",
            " F 125",
            " F 160",
            " F 200",
            " F 250",
            " F 315",
            " F 500",
            " F 630",
            " F 800",
            " F 1000",
            " F 1250",
            " F 1600",
            " F 2000",
            " F 2500",
            " F 3150",
            " F 5000",
            " F 6300",
            " F 8000",
            " F10000"});
            this.comZfeed2.Location = new System.Drawing.Point(201, 61);
            this.comZfeed2.Margin = new System.Windows.Forms.Padding(2);
            this.comZfeed2.Name = "comZfeed2";
            this.comZfeed2.Size = new System.Drawing.Size(84, 23);
            this.comZfeed2.TabIndex = 61;
            this.comZfeed2.Text = " F 100";
            this.comZfeed2.SelectedIndexChanged += new System.EventHandler(this.comZfeed2_SelectedIndexChanged);
            this.comZfeed2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comZfeed2_KeyPress);
            // 
            // comZfeed1
            // 
            this.comZfeed1.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comZfeed1.FormattingEnabled = true;
            this.comZfeed1.Items.AddRange(new object[] {
            " F 20",
            " F 25",
            " F 32",
            " F 50",
            " F 63",
            " F 80",
            " F 100",
            " F 125",
            " F 160",
            " F 200",
            " F 250",
            " F 315",
            " F 500",
            " F 630",
            " F 800",
            " F 1000",
            " F 1250",
            " F 1600",
            " F 2000",
            " F 2500",
            " F 3150",
            " F 5000",
            " F 6300",
            " F 8000",
            " F10000"});
            this.comZfeed1.Location = new System.Drawing.Point(106, 60);
            this.comZfeed1.Margin = new System.Windows.Forms.Padding(2);
            this.comZfeed1.Name = "comZfeed1";
            this.comZfeed1.Size = new System.Drawing.Size(84, 23);
            this.comZfeed1.TabIndex = 60;
            this.comZfeed1.Text = " F 1000";
            this.comZfeed1.SelectedIndexChanged += new System.EventHandler(this.comZfeed1_SelectedIndexChanged);
            this.comZfeed1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comZfeed1_KeyPress);
            // 
            // comZpos2
            // 
            this.comZpos2.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comZpos2.FormattingEnabled = true;
            this.comZpos2.Location = new System.Drawing.Point(201, 28);
            this.comZpos2.Margin = new System.Windows.Forms.Padding(2);
            this.comZpos2.Name = "comZpos2";
            this.comZpos2.Size = new System.Drawing.Size(84, 23);
            this.comZpos2.TabIndex = 58;
            this.comZpos2.Text = " Z -10.0";
            this.comZpos2.SelectedIndexChanged += new System.EventHandler(this.comZpos2_SelectedIndexChanged);
            this.comZpos2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comZpos2_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(198, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 14);
            this.label3.TabIndex = 59;
            this.label3.Text = "最終Z座標値";
            // 
            // buInitializePPRM
            // 
            this.buInitializePPRM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buInitializePPRM.Location = new System.Drawing.Point(304, 224);
            this.buInitializePPRM.Name = "buInitializePPRM";
            this.buInitializePPRM.Size = new System.Drawing.Size(78, 30);
            this.buInitializePPRM.TabIndex = 59;
            this.buInitializePPRM.TabStop = false;
            this.buInitializePPRM.Text = "初期値戻し";
            this.buInitializePPRM.UseVisualStyleBackColor = true;
            this.buInitializePPRM.Click += new System.EventHandler(this.buInitializePPRM_Click);
            // 
            // buNcDataClear
            // 
            this.buNcDataClear.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buNcDataClear.Location = new System.Drawing.Point(391, 224);
            this.buNcDataClear.Name = "buNcDataClear";
            this.buNcDataClear.Size = new System.Drawing.Size(78, 30);
            this.buNcDataClear.TabIndex = 60;
            this.buNcDataClear.TabStop = false;
            this.buNcDataClear.Text = "変換取消";
            this.buNcDataClear.UseVisualStyleBackColor = true;
            this.buNcDataClear.Click += new System.EventHandler(this.buNcDataClear_Click);
            // 
            // comQ20
            // 
            this.comQ20.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comQ20.FormattingEnabled = true;
            this.comQ20.Items.AddRange(new object[] {
            " Q 0.5",
            " Q 1.0",
            " Q 1.5",
            " Q 2.0",
            " 使用しない"});
            this.comQ20.Location = new System.Drawing.Point(106, 25);
            this.comQ20.Margin = new System.Windows.Forms.Padding(2);
            this.comQ20.Name = "comQ20";
            this.comQ20.Size = new System.Drawing.Size(84, 23);
            this.comQ20.TabIndex = 64;
            this.comQ20.Text = " Q 2.0";
            this.comQ20.SelectedIndexChanged += new System.EventHandler(this.comQ20_SelectedIndexChanged);
            this.comQ20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comQ20_KeyPress);
            // 
            // comP200
            // 
            this.comP200.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comP200.FormattingEnabled = true;
            this.comP200.Items.AddRange(new object[] {
            " P 10",
            " P 20",
            " P 50",
            " P 100",
            " P 200",
            " 使用しない"});
            this.comP200.Location = new System.Drawing.Point(201, 25);
            this.comP200.Margin = new System.Windows.Forms.Padding(2);
            this.comP200.Name = "comP200";
            this.comP200.Size = new System.Drawing.Size(84, 23);
            this.comP200.TabIndex = 65;
            this.comP200.Text = " P 200";
            this.comP200.SelectedIndexChanged += new System.EventHandler(this.comP200_SelectedIndexChanged);
            this.comP200.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comP200_KeyPress);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comR10);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.comP200);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.comQ20);
            this.groupBox3.Location = new System.Drawing.Point(7, 202);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox3.Size = new System.Drawing.Size(290, 58);
            this.groupBox3.TabIndex = 62;
            this.groupBox3.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(212, 9);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 12);
            this.label5.TabIndex = 59;
            this.label5.Text = "ドウェル";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(116, 9);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.TabIndex = 56;
            this.label6.Text = "ステップﾟ量";
            // 
            // bConti
            // 
            this.bConti.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bConti.Location = new System.Drawing.Point(86, 26);
            this.bConti.Name = "bConti";
            this.bConti.Size = new System.Drawing.Size(70, 27);
            this.bConti.TabIndex = 63;
            this.bConti.TabStop = false;
            this.bConti.Text = "側面連続";
            this.bConti.UseVisualStyleBackColor = true;
            this.bConti.Click += new System.EventHandler(this.bConti_Click);
            // 
            // bHoleOpe
            // 
            this.bHoleOpe.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bHoleOpe.Location = new System.Drawing.Point(85, 58);
            this.bHoleOpe.Name = "bHoleOpe";
            this.bHoleOpe.Size = new System.Drawing.Size(70, 27);
            this.bHoleOpe.TabIndex = 64;
            this.bHoleOpe.TabStop = false;
            this.bHoleOpe.Text = "穴加工";
            this.bHoleOpe.UseVisualStyleBackColor = true;
            this.bHoleOpe.Click += new System.EventHandler(this.bHoleOpe_Click);
            // 
            // bCutFlat
            // 
            this.bCutFlat.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bCutFlat.Location = new System.Drawing.Point(6, 58);
            this.bCutFlat.Name = "bCutFlat";
            this.bCutFlat.Size = new System.Drawing.Size(70, 27);
            this.bCutFlat.TabIndex = 65;
            this.bCutFlat.TabStop = false;
            this.bCutFlat.Text = "平面切削";
            this.bCutFlat.UseVisualStyleBackColor = true;
            this.bCutFlat.Click += new System.EventHandler(this.bCutFlat_Click);
            // 
            // bSingle
            // 
            this.bSingle.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.bSingle.Location = new System.Drawing.Point(6, 27);
            this.bSingle.Name = "bSingle";
            this.bSingle.Size = new System.Drawing.Size(70, 27);
            this.bSingle.TabIndex = 66;
            this.bSingle.TabStop = false;
            this.bSingle.Text = "側面逐次";
            this.bSingle.UseVisualStyleBackColor = true;
            this.bSingle.Click += new System.EventHandler(this.bSingle_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.bHoleOpe);
            this.groupBox4.Controls.Add(this.bCutFlat);
            this.groupBox4.Controls.Add(this.bSingle);
            this.groupBox4.Controls.Add(this.bConti);
            this.groupBox4.Location = new System.Drawing.Point(306, 112);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(167, 89);
            this.groupBox4.TabIndex = 67;
            this.groupBox4.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 9.857143F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(49, 10);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 14);
            this.label7.TabIndex = 67;
            this.label7.Text = "加工指定";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(474, 260);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(14, 14);
            this.pictureBox1.TabIndex = 68;
            this.pictureBox1.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(28, 9);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 66;
            this.label8.Text = "R 点";
            // 
            // comR10
            // 
            this.comR10.Font = new System.Drawing.Font("MS UI Gothic", 11.14286F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comR10.FormattingEnabled = true;
            this.comR10.Items.AddRange(new object[] {
            " R 0.5",
            " R 1.0",
            " R 1.5",
            " R 2.0",
            "使用しない"});
            this.comR10.Location = new System.Drawing.Point(8, 25);
            this.comR10.Margin = new System.Windows.Forms.Padding(2);
            this.comR10.Name = "comR10";
            this.comR10.Size = new System.Drawing.Size(84, 23);
            this.comR10.TabIndex = 67;
            this.comR10.Text = " R 1.0";
            this.comR10.SelectedIndexChanged += new System.EventHandler(this.comR10_SelectedIndexChanged);
            this.comR10.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comR10_KeyPress);
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(478, 260);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.buNcDataClear);
            this.Controls.Add(this.buInitializePPRM);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.comComment);
            this.Controls.Add(this.comO0001);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form4";
            this.ShowIcon = false;
            this.Text = "NC変換";
            this.Load += new System.EventHandler(this.Form4_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox comS100;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comG43;
        private System.Windows.Forms.ComboBox comG41;
        private System.Windows.Forms.ComboBox comG80;
        private System.Windows.Forms.ComboBox comG54;
        private System.Windows.Forms.ComboBox comF100;
        private System.Windows.Forms.ComboBox comH01;
        private System.Windows.Forms.ComboBox comD01;
        private System.Windows.Forms.ComboBox comM08;
        private System.Windows.Forms.ComboBox comM03;
        private System.Windows.Forms.ComboBox comO0001;
        private System.Windows.Forms.ComboBox comComment;
        private System.Windows.Forms.ComboBox comR16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comZpos1;
        private System.Windows.Forms.ComboBox comSafeZ;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comZfeed2;
        private System.Windows.Forms.ComboBox comZfeed1;
        private System.Windows.Forms.ComboBox comZpos2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buInitializePPRM;
        private System.Windows.Forms.Button buNcDataClear;
        private System.Windows.Forms.ComboBox comT01;
        private System.Windows.Forms.ComboBox comQ20;
        private System.Windows.Forms.ComboBox comP200;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bConti;
        private System.Windows.Forms.Button bHoleOpe;
        private System.Windows.Forms.Button bCutFlat;
        private System.Windows.Forms.Button bSingle;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comR10;
    }
}
