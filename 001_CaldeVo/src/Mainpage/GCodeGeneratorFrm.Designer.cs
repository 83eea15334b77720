using System.Windows.Forms;
using CaldeVo.Common;
namespace CaldeVo.Mainpage
{
	public partial class GCodeGeneratorFrm : CaldeVo.Common.MyBaseForm
	{
		#region 设计器方法
		// 注意:下面的方法是必须的,不能修改
		// 不要试图使用代码编辑器修改这个方法的内容。
		private void InitializeComponent()
		{
            this.machCombox = new System.Windows.Forms.ComboBox();
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.GenGcodeBttn = new System.Windows.Forms.Button();
            this.SaveBttn = new System.Windows.Forms.Button();
            this.NameTBEx = new CaldeVo.Common.TextBoxEx();
            this.JobName = new System.Windows.Forms.Label();
            this.planeCombox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.No = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Z = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CounterBoreDia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SpotFaceDP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Chamfer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.materialCombox = new System.Windows.Forms.ComboBox();
            this.OpenBttn = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.WCScombox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.XtxtBoxEx = new CaldeVo.Common.TextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.YtxtBoxEx = new CaldeVo.Common.TextBoxEx();
            this.label7 = new System.Windows.Forms.Label();
            this.ZtxtBoxEx = new CaldeVo.Common.TextBoxEx();
            this.ClockRotBttn = new System.Windows.Forms.Button();
            this.CounterClkRotBttn = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.piecesComboBox = new System.Windows.Forms.ComboBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.SaveGcodeBttn = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.radioButtonY = new System.Windows.Forms.RadioButton();
            this.radioButtonX = new System.Windows.Forms.RadioButton();
            this.groupDirection = new System.Windows.Forms.GroupBox();
            this.SunCavDataBttn = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sunCavSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.howToUseItToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.version10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupDirection.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(3, 734);
            // 
            // machCombox
            // 
            this.machCombox.FormattingEnabled = true;
            this.machCombox.Items.AddRange(new object[] {
            "HAAS",
            "Fanuc"});
            this.machCombox.Location = new System.Drawing.Point(94, 69);
            this.machCombox.Name = "machCombox";
            this.machCombox.Size = new System.Drawing.Size(120, 21);
            this.machCombox.TabIndex = 30;
            this.machCombox.Click += new System.EventHandler(this.machCombox_Click);
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.Location = new System.Drawing.Point(725, 34);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.Size = new System.Drawing.Size(463, 644);
            this.richTextBoxEx1.TabIndex = 31;
            this.richTextBoxEx1.Text = "";
            this.richTextBoxEx1.Click += new System.EventHandler(this.richTextBoxEx1_Click);
            // 
            // GenGcodeBttn
            // 
            this.GenGcodeBttn.Location = new System.Drawing.Point(866, 696);
            this.GenGcodeBttn.Name = "GenGcodeBttn";
            this.GenGcodeBttn.Size = new System.Drawing.Size(100, 36);
            this.GenGcodeBttn.TabIndex = 32;
            this.GenGcodeBttn.Text = "Generate Gcode";
            this.GenGcodeBttn.UseVisualStyleBackColor = true;
            this.GenGcodeBttn.Click += new System.EventHandler(this.GenGcodeBttn_Click);
            // 
            // SaveBttn
            // 
            this.SaveBttn.Location = new System.Drawing.Point(262, 696);
            this.SaveBttn.Name = "SaveBttn";
            this.SaveBttn.Size = new System.Drawing.Size(100, 36);
            this.SaveBttn.TabIndex = 33;
            this.SaveBttn.Text = "Save Data List";
            this.SaveBttn.UseVisualStyleBackColor = true;
            this.SaveBttn.Click += new System.EventHandler(this.SaveBttn_Click);
            // 
            // NameTBEx
            // 
            this.NameTBEx.Location = new System.Drawing.Point(94, 36);
            this.NameTBEx.Name = "NameTBEx";
            this.NameTBEx.Size = new System.Drawing.Size(120, 20);
            this.NameTBEx.TabIndex = 34;
            // 
            // JobName
            // 
            this.JobName.AutoSize = true;
            this.JobName.Location = new System.Drawing.Point(28, 40);
            this.JobName.Name = "JobName";
            this.JobName.Size = new System.Drawing.Size(60, 13);
            this.JobName.TabIndex = 35;
            this.JobName.Text = "Part Name:";
            // 
            // planeCombox
            // 
            this.planeCombox.FormattingEnabled = true;
            this.planeCombox.Items.AddRange(new object[] {
            "P1",
            "P2",
            "P3",
            "P4",
            "P5",
            "P6"});
            this.planeCombox.Location = new System.Drawing.Point(465, 69);
            this.planeCombox.Name = "planeCombox";
            this.planeCombox.Size = new System.Drawing.Size(61, 21);
            this.planeCombox.TabIndex = 36;
            this.planeCombox.Click += new System.EventHandler(this.planeCombox_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(427, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 37;
            this.label1.Text = "Plane:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Controller:";
            // 
            // dgv1
            // 
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.No,
            this.Dia,
            this.X,
            this.Y,
            this.Z,
            this.Description,
            this.CounterBoreDia,
            this.SpotFaceDP,
            this.LS,
            this.Chamfer});
            this.dgv1.Location = new System.Drawing.Point(2, 137);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(717, 541);
            this.dgv1.TabIndex = 40;
            this.dgv1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv1_CellMouseUp);
            this.dgv1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellEndEdit);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv1_DataError);
            // 
            // No
            // 
            this.No.Frozen = true;
            this.No.HeaderText = "No.";
            this.No.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59",
            "60",
            "61",
            "62",
            "63",
            "64",
            "65",
            "66",
            "67",
            "68",
            "69",
            "70",
            "71",
            "72",
            "73",
            "74",
            "75",
            "76",
            "77",
            "78",
            "79",
            "80",
            "81",
            "82",
            "83",
            "84",
            "85",
            "86",
            "87",
            "88",
            "89",
            "90",
            "91",
            "92",
            "93",
            "94",
            "95",
            "96",
            "97",
            "98",
            "99",
            "100",
            "101",
            "102",
            "103",
            "104",
            "105",
            "106",
            "107",
            "108",
            "109",
            "100",
            "110",
            "111",
            "112",
            "113",
            "114",
            "115",
            "116",
            "117",
            "118",
            "119",
            "120",
            "121",
            "122",
            "123",
            "124",
            "125",
            "126",
            "127",
            "128",
            "129",
            "130",
            "131",
            "132",
            "133",
            "134",
            "135",
            "136",
            "137",
            "138",
            "139",
            "140",
            "141",
            "142",
            "143",
            "144",
            "145",
            "146",
            "147",
            "148",
            "149",
            "150",
            "151",
            "152",
            "153",
            "154",
            "155",
            "156",
            "157",
            "158",
            "159",
            "160",
            "161",
            "162",
            "163",
            "164",
            "165",
            "166",
            "167",
            "168",
            "169",
            "170",
            "171",
            "172",
            "173",
            "174",
            "175",
            "176",
            "177",
            "178",
            "179",
            "180",
            "181",
            "182",
            "183",
            "184",
            "185",
            "186",
            "187",
            "188",
            "189",
            "190",
            "191",
            "192",
            "193",
            "194",
            "195",
            "196",
            "197",
            "198",
            "199",
            "200"});
            this.No.Name = "No";
            this.No.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.No.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.No.Width = 50;
            // 
            // Dia
            // 
            this.Dia.Frozen = true;
            this.Dia.HeaderText = "Dia";
            this.Dia.Name = "Dia";
            this.Dia.Width = 50;
            // 
            // X
            // 
            this.X.Frozen = true;
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.Width = 50;
            // 
            // Y
            // 
            this.Y.Frozen = true;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.Width = 50;
            // 
            // Z
            // 
            this.Z.Frozen = true;
            this.Z.HeaderText = "Z";
            this.Z.Name = "Z";
            this.Z.Width = 50;
            // 
            // Description
            // 
            this.Description.Frozen = true;
            this.Description.HeaderText = "Form";
            this.Description.Items.AddRange(new object[] {
            "------",
            "C-4-2",
            "C-8-2",
            "C2-8-2 (Parker C09-2)",
            "C-8-3",
            "C-8-4",
            "C-10-2",
            "C-10-3",
            "C-10-3S",
            "C-10-4",
            "C-12-2 (COM)",
            "C-12-2 (Nose:0.875 Dia)",
            "C-12-2 (Nose:0.937 Dia)",
            "C-12-3",
            "C-12-3S",
            "C-16-2",
            "C-16-3",
            "C-16-3S",
            "C-20-2",
            "SAE-2 ORB",
            "SAE-3 ORB",
            "SAE-4 ORB",
            "SAE-5 ORB",
            "SAE-6 ORB",
            "SAE-8 ORB",
            "SAE-10 ORB",
            "SAE-12 ORB",
            "SAE-14 ORB",
            "SAE-16 ORB",
            "SAE-20 ORB",
            "SAE-24 ORB",
            "SAE-32 ORB",
            "SUN T-2A",
            "SUN T-3A",
            "SUN T-5A",
            "SUN T-8A",
            "SUN T-9A",
            "SUN T-10A",
            "SUN T-11A",
            "SUN T-13A",
            "SUN T-16A",
            "SUN T-17A",
            "SUN T-18A",
            "SUN T-19A",
            "SUN T-21A",
            "SUN T-22A",
            "SUN T-23A",
            "SUN T-24A",
            "SUN T-32A",
            "SUN T-33A",
            "SUN T-34A",
            "SUN T-52A",
            "SUN T-53A",
            "SUN T-54A",
            "SUN T-61A",
            "SUN T-62A",
            "SUN T-63A",
            "SUN T-64A",
            "SUN T-162A",
            "SUN T-163A",
            "TAP 1/16-27 NPT",
            "TAP 1/8-27 NPT",
            "TAP 1/4-18 NPT",
            "TAP 1/4-20 NC",
            "TAP 1/4 BSPP",
            "TAP 5/16-18 NC",
            "TAP 5/16-24 NF",
            "TAP 3/8-16 NC",
            "TAP 3/8-18 NPT",
            "TAP 3/8-24 NF",
            "TAP 3/8 BSPP",
            "TAP 7/16-14 NC",
            "TAP 7/16-20 NF",
            "TAP 1/2-13 NC",
            "TAP 1/2-14 NPT",
            "TAP 1/2-20 NF",
            "TAP 1/2 BSPP",
            "TAP 9/16-18 NF",
            "TAP 3/4-10 NC",
            "TAP 3/4-16 NF",
            "TAP 5/8-11 NC",
            "TAP 7/8-14 NF",
            "TAP 7/8-14S NF",
            "TAP 1-14 NF",
            "TAP #10-24 NC",
            "TAP M5-0.8",
            "TAP M6-1.0",
            "TAP M8-1.25",
            "TAP M10-1.5",
            "TAP M12-1.75",
            "TAP M16-2.0",
            "TAP M20-1.5"});
            this.Description.Name = "Description";
            this.Description.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Description.Width = 150;
            // 
            // CounterBoreDia
            // 
            this.CounterBoreDia.Frozen = true;
            this.CounterBoreDia.HeaderText = "C.B. Dia";
            this.CounterBoreDia.Name = "CounterBoreDia";
            this.CounterBoreDia.Width = 50;
            // 
            // SpotFaceDP
            // 
            this.SpotFaceDP.Frozen = true;
            this.SpotFaceDP.HeaderText = "CB Depth";
            this.SpotFaceDP.Name = "SpotFaceDP";
            this.SpotFaceDP.Width = 50;
            // 
            // LS
            // 
            this.LS.Frozen = true;
            this.LS.HeaderText = "Sun Cav.  LS or Tap Dp";
            this.LS.Name = "LS";
            // 
            // Chamfer
            // 
            this.Chamfer.Frozen = true;
            this.Chamfer.HeaderText = "Chamfer";
            this.Chamfer.Name = "Chamfer";
            this.Chamfer.Width = 50;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(41, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Material:";
            // 
            // materialCombox
            // 
            this.materialCombox.FormattingEnabled = true;
            this.materialCombox.Items.AddRange(new object[] {
            "Alum 6061T6",
            "Steel 44W"});
            this.materialCombox.Location = new System.Drawing.Point(94, 103);
            this.materialCombox.Name = "materialCombox";
            this.materialCombox.Size = new System.Drawing.Size(120, 21);
            this.materialCombox.TabIndex = 41;
            this.materialCombox.Click += new System.EventHandler(this.materialCombox_Click);
            // 
            // OpenBttn
            // 
            this.OpenBttn.Location = new System.Drawing.Point(220, 34);
            this.OpenBttn.Name = "OpenBttn";
            this.OpenBttn.Size = new System.Drawing.Size(86, 24);
            this.OpenBttn.TabIndex = 43;
            this.OpenBttn.Text = "Open Data List ";
            this.OpenBttn.UseVisualStyleBackColor = true;
            this.OpenBttn.Click += new System.EventHandler(this.OpenBttn_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(429, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "WCS:";
            // 
            // WCScombox
            // 
            this.WCScombox.FormattingEnabled = true;
            this.WCScombox.Items.AddRange(new object[] {
            "G54",
            "G55",
            "G56",
            "G57",
            "G58",
            "G59",
            "G110",
            "G111",
            "G112",
            "G113",
            "G114",
            "G115",
            "G116",
            "G117",
            "G118",
            "G119",
            "G120",
            "G121",
            "G122",
            "G123",
            "G124",
            "G125",
            "G126",
            "G127",
            "G128",
            "G129",
            "G130",
            "G131",
            "G132",
            "G133",
            "G134",
            "G135",
            "G136",
            "G137",
            "G138",
            "G139",
            "G140",
            "G141",
            "G142",
            "G143",
            "G144",
            "G145",
            "G146",
            "G147",
            "G148",
            "G149",
            "G150",
            "G151",
            "G152",
            "G153",
            "G154",
            "G155",
            "G156",
            "G157",
            "G158",
            "G159",
            "G160",
            "",
            "",
            ""});
            this.WCScombox.Location = new System.Drawing.Point(465, 36);
            this.WCScombox.Name = "WCScombox";
            this.WCScombox.Size = new System.Drawing.Size(61, 21);
            this.WCScombox.TabIndex = 45;
            this.WCScombox.Click += new System.EventHandler(this.WCScombox_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(311, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 47;
            this.label5.Text = "Dim X:";
            // 
            // XtxtBoxEx
            // 
            this.XtxtBoxEx.Location = new System.Drawing.Point(355, 36);
            this.XtxtBoxEx.Name = "XtxtBoxEx";
            this.XtxtBoxEx.Size = new System.Drawing.Size(61, 20);
            this.XtxtBoxEx.TabIndex = 46;
            this.XtxtBoxEx.Click += new System.EventHandler(this.XtxtBoxEx_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(311, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(38, 13);
            this.label6.TabIndex = 49;
            this.label6.Text = "Dim Y:";
            // 
            // YtxtBoxEx
            // 
            this.YtxtBoxEx.Location = new System.Drawing.Point(355, 69);
            this.YtxtBoxEx.Name = "YtxtBoxEx";
            this.YtxtBoxEx.Size = new System.Drawing.Size(61, 20);
            this.YtxtBoxEx.TabIndex = 48;
            this.YtxtBoxEx.Click += new System.EventHandler(this.YtxtBoxEx_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(311, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 51;
            this.label7.Text = "Dim Z:";
            // 
            // ZtxtBoxEx
            // 
            this.ZtxtBoxEx.Location = new System.Drawing.Point(355, 103);
            this.ZtxtBoxEx.Name = "ZtxtBoxEx";
            this.ZtxtBoxEx.Size = new System.Drawing.Size(61, 20);
            this.ZtxtBoxEx.TabIndex = 50;
            this.ZtxtBoxEx.Click += new System.EventHandler(this.ZtxtBoxEx_Click);
            // 
            // ClockRotBttn
            // 
            this.ClockRotBttn.Location = new System.Drawing.Point(6, 696);
            this.ClockRotBttn.Name = "ClockRotBttn";
            this.ClockRotBttn.Size = new System.Drawing.Size(100, 36);
            this.ClockRotBttn.TabIndex = 54;
            this.ClockRotBttn.Text = "Clockwise Rotate";
            this.ClockRotBttn.UseVisualStyleBackColor = true;
            this.ClockRotBttn.Click += new System.EventHandler(this.ClockRotBttn_Click);
            // 
            // CounterClkRotBttn
            // 
            this.CounterClkRotBttn.Location = new System.Drawing.Point(134, 696);
            this.CounterClkRotBttn.Name = "CounterClkRotBttn";
            this.CounterClkRotBttn.Size = new System.Drawing.Size(100, 36);
            this.CounterClkRotBttn.TabIndex = 55;
            this.CounterClkRotBttn.Text = "CounterClockwise Rotate";
            this.CounterClkRotBttn.UseVisualStyleBackColor = true;
            this.CounterClkRotBttn.Click += new System.EventHandler(this.CounterClkRotBttn_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(422, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(42, 13);
            this.label8.TabIndex = 57;
            this.label8.Text = "Pieces:";
            // 
            // piecesComboBox
            // 
            this.piecesComboBox.FormattingEnabled = true;
            this.piecesComboBox.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.piecesComboBox.Location = new System.Drawing.Point(465, 103);
            this.piecesComboBox.Name = "piecesComboBox";
            this.piecesComboBox.Size = new System.Drawing.Size(61, 21);
            this.piecesComboBox.TabIndex = 56;
            this.piecesComboBox.TextChanged += new System.EventHandler(this.piecesComboBox_TextChanged);
            this.piecesComboBox.Click += new System.EventHandler(this.piecesComboBox_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "JPG files(*.jpg)|*.jpg|All files|*.*";
            // 
            // SaveGcodeBttn
            // 
            this.SaveGcodeBttn.Location = new System.Drawing.Point(1043, 696);
            this.SaveGcodeBttn.Name = "SaveGcodeBttn";
            this.SaveGcodeBttn.Size = new System.Drawing.Size(100, 34);
            this.SaveGcodeBttn.TabIndex = 58;
            this.SaveGcodeBttn.Text = "Save GCodes";
            this.SaveGcodeBttn.UseVisualStyleBackColor = true;
            this.SaveGcodeBttn.Click += new System.EventHandler(this.SaveGcodeBttn_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(519, 689);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(238, 52);
            this.label9.TabIndex = 61;
            this.label9.Text = "Note:\r\nNo need input C.B Dia and Deep (default = 0.03)\r\nfor Common Cavities and OR" +
    "B,except they have \r\nspecial requirements.\r\n";
            // 
            // radioButtonY
            // 
            this.radioButtonY.Location = new System.Drawing.Point(16, 34);
            this.radioButtonY.Name = "radioButtonY";
            this.radioButtonY.Size = new System.Drawing.Size(53, 17);
            this.radioButtonY.TabIndex = 65;
            this.radioButtonY.TabStop = true;
            this.radioButtonY.Text = "Y";
            this.radioButtonY.UseVisualStyleBackColor = true;
            this.radioButtonY.Click += new System.EventHandler(this.radioButtonY_Click);
            // 
            // radioButtonX
            // 
            this.radioButtonX.Location = new System.Drawing.Point(16, 16);
            this.radioButtonX.Name = "radioButtonX";
            this.radioButtonX.Size = new System.Drawing.Size(53, 17);
            this.radioButtonX.TabIndex = 64;
            this.radioButtonX.TabStop = true;
            this.radioButtonX.Text = "X";
            this.radioButtonX.UseVisualStyleBackColor = true;
            this.radioButtonX.Click += new System.EventHandler(this.radioButtonX_Click);
            // 
            // groupDirection
            // 
            this.groupDirection.Controls.Add(this.radioButtonX);
            this.groupDirection.Controls.Add(this.radioButtonY);
            this.groupDirection.Location = new System.Drawing.Point(557, 37);
            this.groupDirection.Name = "groupDirection";
            this.groupDirection.Size = new System.Drawing.Size(78, 53);
            this.groupDirection.TabIndex = 66;
            this.groupDirection.TabStop = false;
            this.groupDirection.Text = "Group Dir.";
            this.groupDirection.Visible = false;
            // 
            // SunCavDataBttn
            // 
            this.SunCavDataBttn.Location = new System.Drawing.Point(390, 696);
            this.SunCavDataBttn.Name = "SunCavDataBttn";
            this.SunCavDataBttn.Size = new System.Drawing.Size(100, 36);
            this.SunCavDataBttn.TabIndex = 67;
            this.SunCavDataBttn.Text = "Set Sun Cav. Drill/Reamer Data";
            this.SunCavDataBttn.UseVisualStyleBackColor = true;
            this.SunCavDataBttn.Click += new System.EventHandler(this.SunCavDataBttn_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.sunCavSettingToolStripMenuItem,
            this.sToolStripMenuItem,
            this.helpToolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1196, 27);
            this.menuStrip1.TabIndex = 68;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(120, 23);
            this.helpToolStripMenuItem.Text = "Save Data List";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.SaveBttn_Click);
            // 
            // sunCavSettingToolStripMenuItem
            // 
            this.sunCavSettingToolStripMenuItem.Name = "sunCavSettingToolStripMenuItem";
            this.sunCavSettingToolStripMenuItem.Size = new System.Drawing.Size(143, 23);
            this.sunCavSettingToolStripMenuItem.Text = "Sun Cav. Setting ";
            this.sunCavSettingToolStripMenuItem.Click += new System.EventHandler(this.SunCavDataBttn_Click);
            // 
            // sToolStripMenuItem
            // 
            this.sToolStripMenuItem.Name = "sToolStripMenuItem";
            this.sToolStripMenuItem.Size = new System.Drawing.Size(106, 23);
            this.sToolStripMenuItem.Text = "Save GCode";
            this.sToolStripMenuItem.Click += new System.EventHandler(this.SaveGcodeBttn_Click);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howToUseItToolStripMenuItem,
            this.version10ToolStripMenuItem});
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            this.helpToolStripMenuItem1.Size = new System.Drawing.Size(53, 23);
            this.helpToolStripMenuItem1.Text = "Help";
            // 
            // howToUseItToolStripMenuItem
            // 
            this.howToUseItToolStripMenuItem.Name = "howToUseItToolStripMenuItem";
            this.howToUseItToolStripMenuItem.Size = new System.Drawing.Size(172, 24);
            this.howToUseItToolStripMenuItem.Text = "How to use it";
            this.howToUseItToolStripMenuItem.Click += new System.EventHandler(this.howToUseItToolStripMenuItem_Click);
            // 
            // version10ToolStripMenuItem
            // 
            this.version10ToolStripMenuItem.Name = "version10ToolStripMenuItem";
            this.version10ToolStripMenuItem.Size = new System.Drawing.Size(172, 24);
            this.version10ToolStripMenuItem.Text = "Version 1.0";
            // 
            // GCodeGeneratorFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1196, 759);
            this.Controls.Add(this.SunCavDataBttn);
            this.Controls.Add(this.groupDirection);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.SaveGcodeBttn);
            this.Controls.Add(this.richTextBoxEx1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.piecesComboBox);
            this.Controls.Add(this.CounterClkRotBttn);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.ClockRotBttn);
            this.Controls.Add(this.WCScombox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.ZtxtBoxEx);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.YtxtBoxEx);
            this.Controls.Add(this.XtxtBoxEx);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.OpenBttn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.planeCombox);
            this.Controls.Add(this.materialCombox);
            this.Controls.Add(this.GenGcodeBttn);
            this.Controls.Add(this.SaveBttn);
            this.Controls.Add(this.JobName);
            this.Controls.Add(this.machCombox);
            this.Controls.Add(this.NameTBEx);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "GCodeGeneratorFrm";
            this.Text = "GCodeGenerator for Northwind Tooling Inc.  By Sam Rivers";
            this.Load += new System.EventHandler(this.GCodeGeneratorFrm_Load);
            this.Click += new System.EventHandler(this.GCodeGeneratorFrm_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GCodeGeneratorFrm_FormClosing);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.NameTBEx, 0);
            this.Controls.SetChildIndex(this.machCombox, 0);
            this.Controls.SetChildIndex(this.JobName, 0);
            this.Controls.SetChildIndex(this.SaveBttn, 0);
            this.Controls.SetChildIndex(this.GenGcodeBttn, 0);
            this.Controls.SetChildIndex(this.materialCombox, 0);
            this.Controls.SetChildIndex(this.planeCombox, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.OpenBttn, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.XtxtBoxEx, 0);
            this.Controls.SetChildIndex(this.YtxtBoxEx, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.ZtxtBoxEx, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.WCScombox, 0);
            this.Controls.SetChildIndex(this.ClockRotBttn, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.CounterClkRotBttn, 0);
            this.Controls.SetChildIndex(this.piecesComboBox, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.richTextBoxEx1, 0);
            this.Controls.SetChildIndex(this.SaveGcodeBttn, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.groupDirection, 0);
            this.Controls.SetChildIndex(this.SunCavDataBttn, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupDirection.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		private System.Windows.Forms.DataGridViewCheckBoxColumn Chamfer;
		private System.Windows.Forms.DataGridViewTextBoxColumn LS;
		private System.Windows.Forms.DataGridViewTextBoxColumn SpotFaceDP;
		private System.Windows.Forms.DataGridViewTextBoxColumn CounterBoreDia;
		private System.Windows.Forms.DataGridViewComboBoxColumn Description;
		private System.Windows.Forms.DataGridViewTextBoxColumn Z;
		private System.Windows.Forms.DataGridViewTextBoxColumn Y;
		private System.Windows.Forms.DataGridViewTextBoxColumn X;
		private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
		private System.Windows.Forms.DataGridViewComboBoxColumn No;
		private System.Windows.Forms.DataGridView dgv1;
		private System.Windows.Forms.ComboBox machCombox;
		private Common.RichTextBoxEx richTextBoxEx1;
		private Button GenGcodeBttn;
		private Button SaveBttn;
		private Common.TextBoxEx NameTBEx;
		private Label JobName;
		private ComboBox planeCombox;
		private Label label1;
		private Label label2;
		private Label label3;
		private ComboBox materialCombox;
		private Button OpenBttn;
		private Label label4;
		private ComboBox WCScombox;
		private Common.TextBoxEx XtxtBoxEx;
		private Label label5;
		private Label label6;
		private Common.TextBoxEx YtxtBoxEx;
		private Label label7;
		private Common.TextBoxEx ZtxtBoxEx;
		private Button ClockRotBttn;
		private Button CounterClkRotBttn;
		private Label label8;
		private ComboBox piecesComboBox;
		private OpenFileDialog openFileDialog1;
        private SaveFileDialog saveFileDialog1;
        private Button SaveGcodeBttn;
        private Label label9;
        private RadioButton radioButtonY;
        private RadioButton radioButtonX;
        private GroupBox groupDirection;
        private Button SunCavDataBttn;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem sunCavSettingToolStripMenuItem;
        private ToolStripMenuItem sToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem1;
        private ToolStripMenuItem howToUseItToolStripMenuItem;
        private ToolStripMenuItem version10ToolStripMenuItem;
		#endregion
	}
}
