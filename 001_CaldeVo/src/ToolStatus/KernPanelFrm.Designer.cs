namespace CaldeVo.ToolStatus
{
    partial class KernPanelFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TWRightpanel = new DoubleBufferPanel();
            this.PanelNoLab = new System.Windows.Forms.Label();
            this.TlNoEndLab = new System.Windows.Forms.Label();
            this.TlNoStartLab = new System.Windows.Forms.Label();
            this.MachGrpName = new System.Windows.Forms.Label();
            this.SelTlNoLab = new System.Windows.Forms.Label();
            this.TWheadpanel = new DoubleBufferPanel();
            this.panel1 = new DoubleBufferPanel();
            this.holdTlImgPanel = new DoubleBufferPanel();
            this.CMTlLab = new System.Windows.Forms.Label();
            this.BinTlLab = new System.Windows.Forms.Label();
            this.TWlab7 = new System.Windows.Forms.Label();
            this.TWlab4 = new System.Windows.Forms.Label();
            this.TWlab1 = new System.Windows.Forms.Label();
            this.TN60 = new System.Windows.Forms.Button();
            this.TN59 = new System.Windows.Forms.Button();
            this.TN58 = new System.Windows.Forms.Button();
            this.TN57 = new System.Windows.Forms.Button();
            this.TN56 = new System.Windows.Forms.Button();
            this.TN55 = new System.Windows.Forms.Button();
            this.TN54 = new System.Windows.Forms.Button();
            this.TN53 = new System.Windows.Forms.Button();
            this.TN52 = new System.Windows.Forms.Button();
            this.TN51 = new System.Windows.Forms.Button();
            this.TN50 = new System.Windows.Forms.Button();
            this.TN49 = new System.Windows.Forms.Button();
            this.TN48 = new System.Windows.Forms.Button();
            this.TN47 = new System.Windows.Forms.Button();
            this.TN46 = new System.Windows.Forms.Button();
            this.TN45 = new System.Windows.Forms.Button();
            this.TN44 = new System.Windows.Forms.Button();
            this.TN43 = new System.Windows.Forms.Button();
            this.TN42 = new System.Windows.Forms.Button();
            this.TN41 = new System.Windows.Forms.Button();
            this.TN40 = new System.Windows.Forms.Button();
            this.TN39 = new System.Windows.Forms.Button();
            this.TN38 = new System.Windows.Forms.Button();
            this.TN37 = new System.Windows.Forms.Button();
            this.TN36 = new System.Windows.Forms.Button();
            this.TN35 = new System.Windows.Forms.Button();
            this.TN34 = new System.Windows.Forms.Button();
            this.TN33 = new System.Windows.Forms.Button();
            this.TN32 = new System.Windows.Forms.Button();
            this.TN31 = new System.Windows.Forms.Button();
            this.TN30 = new System.Windows.Forms.Button();
            this.TN29 = new System.Windows.Forms.Button();
            this.TN28 = new System.Windows.Forms.Button();
            this.TN27 = new System.Windows.Forms.Button();
            this.TN26 = new System.Windows.Forms.Button();
            this.TN25 = new System.Windows.Forms.Button();
            this.TN24 = new System.Windows.Forms.Button();
            this.TN23 = new System.Windows.Forms.Button();
            this.TN22 = new System.Windows.Forms.Button();
            this.TN21 = new System.Windows.Forms.Button();
            this.TN20 = new System.Windows.Forms.Button();
            this.TN19 = new System.Windows.Forms.Button();
            this.TN18 = new System.Windows.Forms.Button();
            this.TN17 = new System.Windows.Forms.Button();
            this.TN16 = new System.Windows.Forms.Button();
            this.TN15 = new System.Windows.Forms.Button();
            this.TN14 = new System.Windows.Forms.Button();
            this.TN13 = new System.Windows.Forms.Button();
            this.TN12 = new System.Windows.Forms.Button();
            this.TN11 = new System.Windows.Forms.Button();
            this.TN10 = new System.Windows.Forms.Button();
            this.TN9 = new System.Windows.Forms.Button();
            this.TN8 = new System.Windows.Forms.Button();
            this.TN7 = new System.Windows.Forms.Button();
            this.TN6 = new System.Windows.Forms.Button();
            this.TN5 = new System.Windows.Forms.Button();
            this.TN4 = new System.Windows.Forms.Button();
            this.TN3 = new System.Windows.Forms.Button();
            this.TN2 = new System.Windows.Forms.Button();
            this.TN1 = new System.Windows.Forms.Button();
            this.TWlab5 = new System.Windows.Forms.Label();
            this.TWlab2 = new System.Windows.Forms.Label();
            this.TWlab8 = new System.Windows.Forms.Label();
            this.TWlab3 = new System.Windows.Forms.Label();
            this.TWlab6 = new System.Windows.Forms.Label();
            this.TWlab9 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.TWRightpanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.holdTlImgPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TWRightpanel
            // 
            this.TWRightpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWRightpanel.Controls.Add(this.PanelNoLab);
            this.TWRightpanel.Controls.Add(this.TlNoEndLab);
            this.TWRightpanel.Controls.Add(this.TlNoStartLab);
            this.TWRightpanel.Controls.Add(this.MachGrpName);
            this.TWRightpanel.Controls.Add(this.SelTlNoLab);
            this.TWRightpanel.Location = new System.Drawing.Point(917, 0);
            this.TWRightpanel.Name = "TWRightpanel";
            this.TWRightpanel.Size = new System.Drawing.Size(108, 768);
            this.TWRightpanel.TabIndex = 25;
            this.TWRightpanel.DoubleClick += new System.EventHandler(this.TWRightpanel_DoubleClick);
            this.TWRightpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWRightpanel_MouseMove);
            this.TWRightpanel.Click += new System.EventHandler(this.TWRightpanel_Click);
            // 
            // PanelNoLab
            // 
            this.PanelNoLab.BackColor = System.Drawing.Color.White;
            this.PanelNoLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PanelNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanelNoLab.Location = new System.Drawing.Point(24, 52);
            this.PanelNoLab.Name = "PanelNoLab";
            this.PanelNoLab.Size = new System.Drawing.Size(70, 44);
            this.PanelNoLab.TabIndex = 9;
            this.PanelNoLab.Text = "1";
            this.PanelNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PanelNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // TlNoEndLab
            // 
            this.TlNoEndLab.BackColor = System.Drawing.Color.White;
            this.TlNoEndLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoEndLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoEndLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoEndLab.Location = new System.Drawing.Point(31, 162);
            this.TlNoEndLab.Name = "TlNoEndLab";
            this.TlNoEndLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoEndLab.TabIndex = 7;
            this.TlNoEndLab.Text = "60";
            this.TlNoEndLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoEndLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // TlNoStartLab
            // 
            this.TlNoStartLab.BackColor = System.Drawing.Color.White;
            this.TlNoStartLab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TlNoStartLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoStartLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoStartLab.Location = new System.Drawing.Point(31, 117);
            this.TlNoStartLab.Name = "TlNoStartLab";
            this.TlNoStartLab.Size = new System.Drawing.Size(62, 27);
            this.TlNoStartLab.TabIndex = 6;
            this.TlNoStartLab.Text = "1";
            this.TlNoStartLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoStartLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // MachGrpName
            // 
            this.MachGrpName.AutoSize = true;
            this.MachGrpName.BackColor = System.Drawing.Color.Transparent;
            this.MachGrpName.Font = new System.Drawing.Font("Borealis", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachGrpName.ForeColor = System.Drawing.Color.Yellow;
            this.MachGrpName.Location = new System.Drawing.Point(41, 9);
            this.MachGrpName.Name = "MachGrpName";
            this.MachGrpName.Size = new System.Drawing.Size(48, 24);
            this.MachGrpName.TabIndex = 4;
            this.MachGrpName.Text = "Mill";
            this.MachGrpName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MachGrpName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
            this.MachGrpName.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // SelTlNoLab
            // 
            this.SelTlNoLab.BackColor = System.Drawing.Color.Transparent;
            this.SelTlNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SelTlNoLab.Location = new System.Drawing.Point(1, 2);
            this.SelTlNoLab.Name = "SelTlNoLab";
            this.SelTlNoLab.Size = new System.Drawing.Size(104, 199);
            this.SelTlNoLab.TabIndex = 10;
            this.SelTlNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
            // 
            // TWheadpanel
            // 
            this.TWheadpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TWheadpanel.Location = new System.Drawing.Point(-1, 0);
            this.TWheadpanel.Name = "TWheadpanel";
            this.TWheadpanel.Size = new System.Drawing.Size(918, 92);
            this.TWheadpanel.TabIndex = 24;
            this.TWheadpanel.DoubleClick += new System.EventHandler(this.TWheadpanel_DoubleClick);
            this.TWheadpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWheadpanel_MouseMove);
            this.TWheadpanel.Click += new System.EventHandler(this.TWheadpanel_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Controls.Add(this.holdTlImgPanel);
            this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(-1, 92);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(918, 676);
            this.panel1.TabIndex = 26;
            // 
            // holdTlImgPanel
            // 
            this.holdTlImgPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.holdTlImgPanel.Controls.Add(this.CMTlLab);
            this.holdTlImgPanel.Controls.Add(this.BinTlLab);
            this.holdTlImgPanel.Controls.Add(this.TWlab7);
            this.holdTlImgPanel.Controls.Add(this.TWlab4);
            this.holdTlImgPanel.Controls.Add(this.TWlab1);
            this.holdTlImgPanel.Controls.Add(this.TN60);
            this.holdTlImgPanel.Controls.Add(this.TN59);
            this.holdTlImgPanel.Controls.Add(this.TN58);
            this.holdTlImgPanel.Controls.Add(this.TN57);
            this.holdTlImgPanel.Controls.Add(this.TN56);
            this.holdTlImgPanel.Controls.Add(this.TN55);
            this.holdTlImgPanel.Controls.Add(this.TN54);
            this.holdTlImgPanel.Controls.Add(this.TN53);
            this.holdTlImgPanel.Controls.Add(this.TN52);
            this.holdTlImgPanel.Controls.Add(this.TN51);
            this.holdTlImgPanel.Controls.Add(this.TN50);
            this.holdTlImgPanel.Controls.Add(this.TN49);
            this.holdTlImgPanel.Controls.Add(this.TN48);
            this.holdTlImgPanel.Controls.Add(this.TN47);
            this.holdTlImgPanel.Controls.Add(this.TN46);
            this.holdTlImgPanel.Controls.Add(this.TN45);
            this.holdTlImgPanel.Controls.Add(this.TN44);
            this.holdTlImgPanel.Controls.Add(this.TN43);
            this.holdTlImgPanel.Controls.Add(this.TN42);
            this.holdTlImgPanel.Controls.Add(this.TN41);
            this.holdTlImgPanel.Controls.Add(this.TN40);
            this.holdTlImgPanel.Controls.Add(this.TN39);
            this.holdTlImgPanel.Controls.Add(this.TN38);
            this.holdTlImgPanel.Controls.Add(this.TN37);
            this.holdTlImgPanel.Controls.Add(this.TN36);
            this.holdTlImgPanel.Controls.Add(this.TN35);
            this.holdTlImgPanel.Controls.Add(this.TN34);
            this.holdTlImgPanel.Controls.Add(this.TN33);
            this.holdTlImgPanel.Controls.Add(this.TN32);
            this.holdTlImgPanel.Controls.Add(this.TN31);
            this.holdTlImgPanel.Controls.Add(this.TN30);
            this.holdTlImgPanel.Controls.Add(this.TN29);
            this.holdTlImgPanel.Controls.Add(this.TN28);
            this.holdTlImgPanel.Controls.Add(this.TN27);
            this.holdTlImgPanel.Controls.Add(this.TN26);
            this.holdTlImgPanel.Controls.Add(this.TN25);
            this.holdTlImgPanel.Controls.Add(this.TN24);
            this.holdTlImgPanel.Controls.Add(this.TN23);
            this.holdTlImgPanel.Controls.Add(this.TN22);
            this.holdTlImgPanel.Controls.Add(this.TN21);
            this.holdTlImgPanel.Controls.Add(this.TN20);
            this.holdTlImgPanel.Controls.Add(this.TN19);
            this.holdTlImgPanel.Controls.Add(this.TN18);
            this.holdTlImgPanel.Controls.Add(this.TN17);
            this.holdTlImgPanel.Controls.Add(this.TN16);
            this.holdTlImgPanel.Controls.Add(this.TN15);
            this.holdTlImgPanel.Controls.Add(this.TN14);
            this.holdTlImgPanel.Controls.Add(this.TN13);
            this.holdTlImgPanel.Controls.Add(this.TN12);
            this.holdTlImgPanel.Controls.Add(this.TN11);
            this.holdTlImgPanel.Controls.Add(this.TN10);
            this.holdTlImgPanel.Controls.Add(this.TN9);
            this.holdTlImgPanel.Controls.Add(this.TN8);
            this.holdTlImgPanel.Controls.Add(this.TN7);
            this.holdTlImgPanel.Controls.Add(this.TN6);
            this.holdTlImgPanel.Controls.Add(this.TN5);
            this.holdTlImgPanel.Controls.Add(this.TN4);
            this.holdTlImgPanel.Controls.Add(this.TN3);
            this.holdTlImgPanel.Controls.Add(this.TN2);
            this.holdTlImgPanel.Controls.Add(this.TN1);
            this.holdTlImgPanel.Controls.Add(this.TWlab5);
            this.holdTlImgPanel.Controls.Add(this.TWlab2);
            this.holdTlImgPanel.Controls.Add(this.TWlab8);
            this.holdTlImgPanel.Controls.Add(this.TWlab3);
            this.holdTlImgPanel.Controls.Add(this.TWlab6);
            this.holdTlImgPanel.Controls.Add(this.TWlab9);
            this.holdTlImgPanel.Location = new System.Drawing.Point(0, 0);
            this.holdTlImgPanel.Name = "holdTlImgPanel";
            this.holdTlImgPanel.Size = new System.Drawing.Size(893, 725);
            this.holdTlImgPanel.TabIndex = 578;
            // 
            // CMTlLab
            // 
            this.CMTlLab.BackColor = System.Drawing.Color.Transparent;
            this.CMTlLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CMTlLab.Location = new System.Drawing.Point(48, 552);
            this.CMTlLab.Name = "CMTlLab";
            this.CMTlLab.Size = new System.Drawing.Size(393, 147);
            this.CMTlLab.TabIndex = 631;
            this.CMTlLab.Click += new System.EventHandler(this.CMTlLab_Click);
            // 
            // BinTlLab
            // 
            this.BinTlLab.BackColor = System.Drawing.Color.Transparent;
            this.BinTlLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BinTlLab.Location = new System.Drawing.Point(452, 552);
            this.BinTlLab.Name = "BinTlLab";
            this.BinTlLab.Size = new System.Drawing.Size(393, 147);
            this.BinTlLab.TabIndex = 630;
            this.BinTlLab.Click += new System.EventHandler(this.BinTlLab_Click);
            // 
            // TWlab7
            // 
            this.TWlab7.BackColor = System.Drawing.Color.Black;
            this.TWlab7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab7.ForeColor = System.Drawing.Color.White;
            this.TWlab7.Location = new System.Drawing.Point(1, 436);
            this.TWlab7.Name = "TWlab7";
            this.TWlab7.Size = new System.Drawing.Size(50, 60);
            this.TWlab7.TabIndex = 627;
            this.TWlab7.Text = "41";
            this.TWlab7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab4
            // 
            this.TWlab4.BackColor = System.Drawing.Color.Black;
            this.TWlab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab4.ForeColor = System.Drawing.Color.White;
            this.TWlab4.Location = new System.Drawing.Point(1, 269);
            this.TWlab4.Name = "TWlab4";
            this.TWlab4.Size = new System.Drawing.Size(50, 60);
            this.TWlab4.TabIndex = 624;
            this.TWlab4.Text = "21";
            this.TWlab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab1
            // 
            this.TWlab1.BackColor = System.Drawing.Color.Black;
            this.TWlab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab1.ForeColor = System.Drawing.Color.White;
            this.TWlab1.Location = new System.Drawing.Point(1, 102);
            this.TWlab1.Name = "TWlab1";
            this.TWlab1.Size = new System.Drawing.Size(50, 60);
            this.TWlab1.TabIndex = 621;
            this.TWlab1.Text = "1";
            this.TWlab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWlab1.TextChanged += new System.EventHandler(this.TWlab1_TextChanged);
            // 
            // TN60
            // 
            this.TN60.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN60.FlatAppearance.BorderSize = 0;
            this.TN60.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN60.Location = new System.Drawing.Point(816, 436);
            this.TN60.Name = "TN60";
            this.TN60.Size = new System.Drawing.Size(61, 61);
            this.TN60.TabIndex = 620;
            this.TN60.UseVisualStyleBackColor = true;
            this.TN60.Click += new System.EventHandler(this.TN_Click);
            this.TN60.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN59
            // 
            this.TN59.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN59.FlatAppearance.BorderSize = 0;
            this.TN59.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN59.Location = new System.Drawing.Point(775, 349);
            this.TN59.Name = "TN59";
            this.TN59.Size = new System.Drawing.Size(61, 61);
            this.TN59.TabIndex = 619;
            this.TN59.UseVisualStyleBackColor = true;
            this.TN59.Click += new System.EventHandler(this.TN_Click);
            this.TN59.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN58
            // 
            this.TN58.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN58.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN58.FlatAppearance.BorderSize = 0;
            this.TN58.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN58.Location = new System.Drawing.Point(736, 436);
            this.TN58.Name = "TN58";
            this.TN58.Size = new System.Drawing.Size(61, 61);
            this.TN58.TabIndex = 618;
            this.TN58.UseVisualStyleBackColor = true;
            this.TN58.Click += new System.EventHandler(this.TN_Click);
            this.TN58.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN57
            // 
            this.TN57.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN57.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN57.FlatAppearance.BorderSize = 0;
            this.TN57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN57.Location = new System.Drawing.Point(695, 349);
            this.TN57.Name = "TN57";
            this.TN57.Size = new System.Drawing.Size(61, 61);
            this.TN57.TabIndex = 617;
            this.TN57.UseVisualStyleBackColor = true;
            this.TN57.Click += new System.EventHandler(this.TN_Click);
            this.TN57.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN56
            // 
            this.TN56.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN56.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN56.FlatAppearance.BorderSize = 0;
            this.TN56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN56.Location = new System.Drawing.Point(655, 436);
            this.TN56.Name = "TN56";
            this.TN56.Size = new System.Drawing.Size(61, 61);
            this.TN56.TabIndex = 616;
            this.TN56.UseVisualStyleBackColor = true;
            this.TN56.Click += new System.EventHandler(this.TN_Click);
            this.TN56.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN55
            // 
            this.TN55.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN55.FlatAppearance.BorderSize = 0;
            this.TN55.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN55.Location = new System.Drawing.Point(614, 349);
            this.TN55.Name = "TN55";
            this.TN55.Size = new System.Drawing.Size(61, 61);
            this.TN55.TabIndex = 615;
            this.TN55.UseVisualStyleBackColor = true;
            this.TN55.Click += new System.EventHandler(this.TN_Click);
            this.TN55.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN54
            // 
            this.TN54.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN54.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN54.FlatAppearance.BorderSize = 0;
            this.TN54.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN54.Location = new System.Drawing.Point(575, 436);
            this.TN54.Name = "TN54";
            this.TN54.Size = new System.Drawing.Size(61, 61);
            this.TN54.TabIndex = 614;
            this.TN54.UseVisualStyleBackColor = true;
            this.TN54.Click += new System.EventHandler(this.TN_Click);
            this.TN54.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN53
            // 
            this.TN53.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN53.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN53.FlatAppearance.BorderSize = 0;
            this.TN53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN53.Location = new System.Drawing.Point(533, 349);
            this.TN53.Name = "TN53";
            this.TN53.Size = new System.Drawing.Size(61, 61);
            this.TN53.TabIndex = 613;
            this.TN53.UseVisualStyleBackColor = true;
            this.TN53.Click += new System.EventHandler(this.TN_Click);
            this.TN53.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN52
            // 
            this.TN52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN52.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN52.FlatAppearance.BorderSize = 0;
            this.TN52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN52.Location = new System.Drawing.Point(494, 436);
            this.TN52.Name = "TN52";
            this.TN52.Size = new System.Drawing.Size(61, 61);
            this.TN52.TabIndex = 612;
            this.TN52.UseVisualStyleBackColor = true;
            this.TN52.Click += new System.EventHandler(this.TN_Click);
            this.TN52.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN51
            // 
            this.TN51.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN51.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN51.FlatAppearance.BorderSize = 0;
            this.TN51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN51.Location = new System.Drawing.Point(452, 349);
            this.TN51.Name = "TN51";
            this.TN51.Size = new System.Drawing.Size(61, 61);
            this.TN51.TabIndex = 611;
            this.TN51.UseVisualStyleBackColor = true;
            this.TN51.Click += new System.EventHandler(this.TN_Click);
            this.TN51.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN50
            // 
            this.TN50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN50.FlatAppearance.BorderSize = 0;
            this.TN50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN50.Location = new System.Drawing.Point(380, 436);
            this.TN50.Name = "TN50";
            this.TN50.Size = new System.Drawing.Size(61, 61);
            this.TN50.TabIndex = 610;
            this.TN50.UseVisualStyleBackColor = true;
            this.TN50.Click += new System.EventHandler(this.TN_Click);
            this.TN50.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN49
            // 
            this.TN49.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN49.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN49.FlatAppearance.BorderSize = 0;
            this.TN49.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN49.Location = new System.Drawing.Point(340, 349);
            this.TN49.Name = "TN49";
            this.TN49.Size = new System.Drawing.Size(61, 61);
            this.TN49.TabIndex = 609;
            this.TN49.UseVisualStyleBackColor = true;
            this.TN49.Click += new System.EventHandler(this.TN_Click);
            this.TN49.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN48
            // 
            this.TN48.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN48.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN48.FlatAppearance.BorderSize = 0;
            this.TN48.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN48.Location = new System.Drawing.Point(301, 436);
            this.TN48.Name = "TN48";
            this.TN48.Size = new System.Drawing.Size(61, 61);
            this.TN48.TabIndex = 608;
            this.TN48.UseVisualStyleBackColor = true;
            this.TN48.Click += new System.EventHandler(this.TN_Click);
            this.TN48.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN47
            // 
            this.TN47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN47.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN47.FlatAppearance.BorderSize = 0;
            this.TN47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN47.Location = new System.Drawing.Point(261, 349);
            this.TN47.Name = "TN47";
            this.TN47.Size = new System.Drawing.Size(61, 61);
            this.TN47.TabIndex = 607;
            this.TN47.UseVisualStyleBackColor = true;
            this.TN47.Click += new System.EventHandler(this.TN_Click);
            this.TN47.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN46
            // 
            this.TN46.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN46.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN46.FlatAppearance.BorderSize = 0;
            this.TN46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN46.Location = new System.Drawing.Point(219, 436);
            this.TN46.Name = "TN46";
            this.TN46.Size = new System.Drawing.Size(61, 61);
            this.TN46.TabIndex = 606;
            this.TN46.UseVisualStyleBackColor = true;
            this.TN46.Click += new System.EventHandler(this.TN_Click);
            this.TN46.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN45
            // 
            this.TN45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN45.FlatAppearance.BorderSize = 0;
            this.TN45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN45.Location = new System.Drawing.Point(180, 349);
            this.TN45.Name = "TN45";
            this.TN45.Size = new System.Drawing.Size(61, 61);
            this.TN45.TabIndex = 605;
            this.TN45.UseVisualStyleBackColor = true;
            this.TN45.Click += new System.EventHandler(this.TN_Click);
            this.TN45.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN44
            // 
            this.TN44.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN44.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN44.FlatAppearance.BorderSize = 0;
            this.TN44.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN44.Location = new System.Drawing.Point(139, 436);
            this.TN44.Name = "TN44";
            this.TN44.Size = new System.Drawing.Size(61, 61);
            this.TN44.TabIndex = 604;
            this.TN44.UseVisualStyleBackColor = true;
            this.TN44.Click += new System.EventHandler(this.TN_Click);
            this.TN44.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN43
            // 
            this.TN43.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN43.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN43.FlatAppearance.BorderSize = 0;
            this.TN43.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN43.Location = new System.Drawing.Point(98, 349);
            this.TN43.Name = "TN43";
            this.TN43.Size = new System.Drawing.Size(61, 61);
            this.TN43.TabIndex = 603;
            this.TN43.UseVisualStyleBackColor = true;
            this.TN43.Click += new System.EventHandler(this.TN_Click);
            this.TN43.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN42
            // 
            this.TN42.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN42.FlatAppearance.BorderSize = 0;
            this.TN42.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN42.Location = new System.Drawing.Point(57, 436);
            this.TN42.Name = "TN42";
            this.TN42.Size = new System.Drawing.Size(61, 61);
            this.TN42.TabIndex = 602;
            this.TN42.UseVisualStyleBackColor = true;
            this.TN42.Click += new System.EventHandler(this.TN_Click);
            this.TN42.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN41
            // 
            this.TN41.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN41.FlatAppearance.BorderSize = 0;
            this.TN41.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN41.Location = new System.Drawing.Point(17, 349);
            this.TN41.Name = "TN41";
            this.TN41.Size = new System.Drawing.Size(61, 61);
            this.TN41.TabIndex = 601;
            this.TN41.UseVisualStyleBackColor = true;
            this.TN41.Click += new System.EventHandler(this.TN_Click);
            this.TN41.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN40
            // 
            this.TN40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN40.FlatAppearance.BorderSize = 0;
            this.TN40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN40.Location = new System.Drawing.Point(816, 269);
            this.TN40.Name = "TN40";
            this.TN40.Size = new System.Drawing.Size(61, 61);
            this.TN40.TabIndex = 600;
            this.TN40.UseVisualStyleBackColor = true;
            this.TN40.Click += new System.EventHandler(this.TN_Click);
            this.TN40.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN39
            // 
            this.TN39.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN39.FlatAppearance.BorderSize = 0;
            this.TN39.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN39.Location = new System.Drawing.Point(775, 182);
            this.TN39.Name = "TN39";
            this.TN39.Size = new System.Drawing.Size(61, 61);
            this.TN39.TabIndex = 599;
            this.TN39.UseVisualStyleBackColor = true;
            this.TN39.Click += new System.EventHandler(this.TN_Click);
            this.TN39.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN38
            // 
            this.TN38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN38.FlatAppearance.BorderSize = 0;
            this.TN38.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN38.Location = new System.Drawing.Point(736, 269);
            this.TN38.Name = "TN38";
            this.TN38.Size = new System.Drawing.Size(61, 61);
            this.TN38.TabIndex = 598;
            this.TN38.UseVisualStyleBackColor = true;
            this.TN38.Click += new System.EventHandler(this.TN_Click);
            this.TN38.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN37
            // 
            this.TN37.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN37.FlatAppearance.BorderSize = 0;
            this.TN37.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN37.Location = new System.Drawing.Point(695, 182);
            this.TN37.Name = "TN37";
            this.TN37.Size = new System.Drawing.Size(61, 61);
            this.TN37.TabIndex = 597;
            this.TN37.UseVisualStyleBackColor = true;
            this.TN37.Click += new System.EventHandler(this.TN_Click);
            this.TN37.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN36
            // 
            this.TN36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN36.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN36.FlatAppearance.BorderSize = 0;
            this.TN36.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN36.Location = new System.Drawing.Point(655, 269);
            this.TN36.Name = "TN36";
            this.TN36.Size = new System.Drawing.Size(61, 61);
            this.TN36.TabIndex = 596;
            this.TN36.UseVisualStyleBackColor = true;
            this.TN36.Click += new System.EventHandler(this.TN_Click);
            this.TN36.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN35
            // 
            this.TN35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN35.FlatAppearance.BorderSize = 0;
            this.TN35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN35.Location = new System.Drawing.Point(614, 182);
            this.TN35.Name = "TN35";
            this.TN35.Size = new System.Drawing.Size(61, 61);
            this.TN35.TabIndex = 595;
            this.TN35.UseVisualStyleBackColor = true;
            this.TN35.Click += new System.EventHandler(this.TN_Click);
            this.TN35.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN34
            // 
            this.TN34.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN34.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN34.FlatAppearance.BorderSize = 0;
            this.TN34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN34.Location = new System.Drawing.Point(575, 269);
            this.TN34.Name = "TN34";
            this.TN34.Size = new System.Drawing.Size(61, 61);
            this.TN34.TabIndex = 594;
            this.TN34.UseVisualStyleBackColor = true;
            this.TN34.Click += new System.EventHandler(this.TN_Click);
            this.TN34.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN33
            // 
            this.TN33.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN33.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN33.FlatAppearance.BorderSize = 0;
            this.TN33.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN33.Location = new System.Drawing.Point(533, 182);
            this.TN33.Name = "TN33";
            this.TN33.Size = new System.Drawing.Size(61, 61);
            this.TN33.TabIndex = 593;
            this.TN33.UseVisualStyleBackColor = true;
            this.TN33.Click += new System.EventHandler(this.TN_Click);
            this.TN33.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN32
            // 
            this.TN32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN32.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN32.FlatAppearance.BorderSize = 0;
            this.TN32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN32.Location = new System.Drawing.Point(494, 269);
            this.TN32.Name = "TN32";
            this.TN32.Size = new System.Drawing.Size(61, 61);
            this.TN32.TabIndex = 592;
            this.TN32.UseVisualStyleBackColor = true;
            this.TN32.Click += new System.EventHandler(this.TN_Click);
            this.TN32.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN31
            // 
            this.TN31.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN31.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN31.FlatAppearance.BorderSize = 0;
            this.TN31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN31.Location = new System.Drawing.Point(452, 182);
            this.TN31.Name = "TN31";
            this.TN31.Size = new System.Drawing.Size(61, 61);
            this.TN31.TabIndex = 591;
            this.TN31.UseVisualStyleBackColor = true;
            this.TN31.Click += new System.EventHandler(this.TN_Click);
            this.TN31.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN30
            // 
            this.TN30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN30.FlatAppearance.BorderSize = 0;
            this.TN30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN30.Location = new System.Drawing.Point(380, 269);
            this.TN30.Name = "TN30";
            this.TN30.Size = new System.Drawing.Size(61, 61);
            this.TN30.TabIndex = 590;
            this.TN30.UseVisualStyleBackColor = true;
            this.TN30.Click += new System.EventHandler(this.TN_Click);
            this.TN30.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN29
            // 
            this.TN29.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN29.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN29.FlatAppearance.BorderSize = 0;
            this.TN29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN29.Location = new System.Drawing.Point(340, 182);
            this.TN29.Name = "TN29";
            this.TN29.Size = new System.Drawing.Size(61, 61);
            this.TN29.TabIndex = 589;
            this.TN29.UseVisualStyleBackColor = true;
            this.TN29.Click += new System.EventHandler(this.TN_Click);
            this.TN29.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN28
            // 
            this.TN28.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN28.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN28.FlatAppearance.BorderSize = 0;
            this.TN28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN28.Location = new System.Drawing.Point(301, 269);
            this.TN28.Name = "TN28";
            this.TN28.Size = new System.Drawing.Size(61, 61);
            this.TN28.TabIndex = 588;
            this.TN28.UseVisualStyleBackColor = true;
            this.TN28.Click += new System.EventHandler(this.TN_Click);
            this.TN28.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN27
            // 
            this.TN27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN27.FlatAppearance.BorderSize = 0;
            this.TN27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN27.Location = new System.Drawing.Point(261, 182);
            this.TN27.Name = "TN27";
            this.TN27.Size = new System.Drawing.Size(61, 61);
            this.TN27.TabIndex = 587;
            this.TN27.UseVisualStyleBackColor = true;
            this.TN27.Click += new System.EventHandler(this.TN_Click);
            this.TN27.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN26
            // 
            this.TN26.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN26.FlatAppearance.BorderSize = 0;
            this.TN26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN26.Location = new System.Drawing.Point(219, 269);
            this.TN26.Name = "TN26";
            this.TN26.Size = new System.Drawing.Size(61, 61);
            this.TN26.TabIndex = 586;
            this.TN26.UseVisualStyleBackColor = true;
            this.TN26.Click += new System.EventHandler(this.TN_Click);
            this.TN26.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN25
            // 
            this.TN25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN25.FlatAppearance.BorderSize = 0;
            this.TN25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN25.Location = new System.Drawing.Point(180, 182);
            this.TN25.Name = "TN25";
            this.TN25.Size = new System.Drawing.Size(61, 61);
            this.TN25.TabIndex = 585;
            this.TN25.UseVisualStyleBackColor = true;
            this.TN25.Click += new System.EventHandler(this.TN_Click);
            this.TN25.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN24
            // 
            this.TN24.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN24.FlatAppearance.BorderSize = 0;
            this.TN24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN24.Location = new System.Drawing.Point(139, 269);
            this.TN24.Name = "TN24";
            this.TN24.Size = new System.Drawing.Size(61, 61);
            this.TN24.TabIndex = 584;
            this.TN24.UseVisualStyleBackColor = true;
            this.TN24.Click += new System.EventHandler(this.TN_Click);
            this.TN24.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN23
            // 
            this.TN23.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN23.FlatAppearance.BorderSize = 0;
            this.TN23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN23.Location = new System.Drawing.Point(98, 182);
            this.TN23.Name = "TN23";
            this.TN23.Size = new System.Drawing.Size(61, 61);
            this.TN23.TabIndex = 583;
            this.TN23.UseVisualStyleBackColor = true;
            this.TN23.Click += new System.EventHandler(this.TN_Click);
            this.TN23.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN22
            // 
            this.TN22.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN22.FlatAppearance.BorderSize = 0;
            this.TN22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN22.Location = new System.Drawing.Point(57, 269);
            this.TN22.Name = "TN22";
            this.TN22.Size = new System.Drawing.Size(61, 61);
            this.TN22.TabIndex = 582;
            this.TN22.UseVisualStyleBackColor = true;
            this.TN22.Click += new System.EventHandler(this.TN_Click);
            this.TN22.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN21
            // 
            this.TN21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN21.FlatAppearance.BorderSize = 0;
            this.TN21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN21.Location = new System.Drawing.Point(17, 182);
            this.TN21.Name = "TN21";
            this.TN21.Size = new System.Drawing.Size(61, 61);
            this.TN21.TabIndex = 581;
            this.TN21.UseVisualStyleBackColor = true;
            this.TN21.Click += new System.EventHandler(this.TN_Click);
            this.TN21.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN20
            // 
            this.TN20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN20.FlatAppearance.BorderSize = 0;
            this.TN20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN20.Location = new System.Drawing.Point(816, 102);
            this.TN20.Name = "TN20";
            this.TN20.Size = new System.Drawing.Size(61, 61);
            this.TN20.TabIndex = 580;
            this.TN20.UseVisualStyleBackColor = true;
            this.TN20.Click += new System.EventHandler(this.TN_Click);
            this.TN20.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN19
            // 
            this.TN19.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN19.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN19.FlatAppearance.BorderSize = 0;
            this.TN19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN19.Location = new System.Drawing.Point(775, 14);
            this.TN19.Name = "TN19";
            this.TN19.Size = new System.Drawing.Size(61, 61);
            this.TN19.TabIndex = 579;
            this.TN19.UseVisualStyleBackColor = true;
            this.TN19.Click += new System.EventHandler(this.TN_Click);
            this.TN19.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN18
            // 
            this.TN18.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN18.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN18.FlatAppearance.BorderSize = 0;
            this.TN18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN18.Location = new System.Drawing.Point(736, 102);
            this.TN18.Name = "TN18";
            this.TN18.Size = new System.Drawing.Size(61, 61);
            this.TN18.TabIndex = 578;
            this.TN18.UseVisualStyleBackColor = true;
            this.TN18.Click += new System.EventHandler(this.TN_Click);
            this.TN18.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN17
            // 
            this.TN17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN17.FlatAppearance.BorderSize = 0;
            this.TN17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN17.Location = new System.Drawing.Point(695, 14);
            this.TN17.Name = "TN17";
            this.TN17.Size = new System.Drawing.Size(61, 61);
            this.TN17.TabIndex = 577;
            this.TN17.UseVisualStyleBackColor = true;
            this.TN17.Click += new System.EventHandler(this.TN_Click);
            this.TN17.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN16
            // 
            this.TN16.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN16.FlatAppearance.BorderSize = 0;
            this.TN16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN16.Location = new System.Drawing.Point(655, 102);
            this.TN16.Name = "TN16";
            this.TN16.Size = new System.Drawing.Size(61, 61);
            this.TN16.TabIndex = 576;
            this.TN16.UseVisualStyleBackColor = true;
            this.TN16.Click += new System.EventHandler(this.TN_Click);
            this.TN16.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN15
            // 
            this.TN15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN15.FlatAppearance.BorderSize = 0;
            this.TN15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN15.Location = new System.Drawing.Point(614, 14);
            this.TN15.Name = "TN15";
            this.TN15.Size = new System.Drawing.Size(61, 61);
            this.TN15.TabIndex = 575;
            this.TN15.UseVisualStyleBackColor = true;
            this.TN15.Click += new System.EventHandler(this.TN_Click);
            this.TN15.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN14
            // 
            this.TN14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN14.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN14.FlatAppearance.BorderSize = 0;
            this.TN14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN14.Location = new System.Drawing.Point(575, 102);
            this.TN14.Name = "TN14";
            this.TN14.Size = new System.Drawing.Size(61, 61);
            this.TN14.TabIndex = 574;
            this.TN14.UseVisualStyleBackColor = true;
            this.TN14.Click += new System.EventHandler(this.TN_Click);
            this.TN14.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN13
            // 
            this.TN13.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN13.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN13.FlatAppearance.BorderSize = 0;
            this.TN13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN13.Location = new System.Drawing.Point(533, 14);
            this.TN13.Name = "TN13";
            this.TN13.Size = new System.Drawing.Size(61, 61);
            this.TN13.TabIndex = 573;
            this.TN13.UseVisualStyleBackColor = true;
            this.TN13.Click += new System.EventHandler(this.TN_Click);
            this.TN13.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN12
            // 
            this.TN12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN12.FlatAppearance.BorderSize = 0;
            this.TN12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN12.Location = new System.Drawing.Point(494, 102);
            this.TN12.Name = "TN12";
            this.TN12.Size = new System.Drawing.Size(61, 61);
            this.TN12.TabIndex = 572;
            this.TN12.UseVisualStyleBackColor = true;
            this.TN12.Click += new System.EventHandler(this.TN_Click);
            this.TN12.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN11
            // 
            this.TN11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN11.FlatAppearance.BorderSize = 0;
            this.TN11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN11.Location = new System.Drawing.Point(452, 14);
            this.TN11.Name = "TN11";
            this.TN11.Size = new System.Drawing.Size(61, 61);
            this.TN11.TabIndex = 571;
            this.TN11.UseVisualStyleBackColor = true;
            this.TN11.Click += new System.EventHandler(this.TN_Click);
            this.TN11.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN10
            // 
            this.TN10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN10.FlatAppearance.BorderSize = 0;
            this.TN10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN10.Location = new System.Drawing.Point(380, 102);
            this.TN10.Name = "TN10";
            this.TN10.Size = new System.Drawing.Size(61, 61);
            this.TN10.TabIndex = 570;
            this.TN10.UseVisualStyleBackColor = true;
            this.TN10.Click += new System.EventHandler(this.TN_Click);
            this.TN10.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN9
            // 
            this.TN9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN9.FlatAppearance.BorderSize = 0;
            this.TN9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN9.Location = new System.Drawing.Point(340, 14);
            this.TN9.Name = "TN9";
            this.TN9.Size = new System.Drawing.Size(61, 61);
            this.TN9.TabIndex = 569;
            this.TN9.UseVisualStyleBackColor = true;
            this.TN9.Click += new System.EventHandler(this.TN_Click);
            this.TN9.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN8
            // 
            this.TN8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN8.FlatAppearance.BorderSize = 0;
            this.TN8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN8.Location = new System.Drawing.Point(301, 102);
            this.TN8.Name = "TN8";
            this.TN8.Size = new System.Drawing.Size(61, 61);
            this.TN8.TabIndex = 568;
            this.TN8.UseVisualStyleBackColor = true;
            this.TN8.Click += new System.EventHandler(this.TN_Click);
            this.TN8.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN7
            // 
            this.TN7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN7.FlatAppearance.BorderSize = 0;
            this.TN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN7.Location = new System.Drawing.Point(261, 14);
            this.TN7.Name = "TN7";
            this.TN7.Size = new System.Drawing.Size(61, 61);
            this.TN7.TabIndex = 567;
            this.TN7.UseVisualStyleBackColor = true;
            this.TN7.Click += new System.EventHandler(this.TN_Click);
            this.TN7.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN6
            // 
            this.TN6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN6.FlatAppearance.BorderSize = 0;
            this.TN6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN6.Location = new System.Drawing.Point(219, 102);
            this.TN6.Name = "TN6";
            this.TN6.Size = new System.Drawing.Size(61, 61);
            this.TN6.TabIndex = 566;
            this.TN6.UseVisualStyleBackColor = true;
            this.TN6.Click += new System.EventHandler(this.TN_Click);
            this.TN6.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN5
            // 
            this.TN5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN5.FlatAppearance.BorderSize = 0;
            this.TN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN5.Location = new System.Drawing.Point(180, 14);
            this.TN5.Name = "TN5";
            this.TN5.Size = new System.Drawing.Size(61, 61);
            this.TN5.TabIndex = 565;
            this.TN5.UseVisualStyleBackColor = true;
            this.TN5.Click += new System.EventHandler(this.TN_Click);
            this.TN5.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN4
            // 
            this.TN4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN4.FlatAppearance.BorderSize = 0;
            this.TN4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN4.Location = new System.Drawing.Point(139, 102);
            this.TN4.Name = "TN4";
            this.TN4.Size = new System.Drawing.Size(61, 61);
            this.TN4.TabIndex = 564;
            this.TN4.UseVisualStyleBackColor = true;
            this.TN4.Click += new System.EventHandler(this.TN_Click);
            this.TN4.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN3
            // 
            this.TN3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN3.FlatAppearance.BorderSize = 0;
            this.TN3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN3.Location = new System.Drawing.Point(98, 14);
            this.TN3.Name = "TN3";
            this.TN3.Size = new System.Drawing.Size(61, 61);
            this.TN3.TabIndex = 563;
            this.TN3.UseVisualStyleBackColor = true;
            this.TN3.Click += new System.EventHandler(this.TN_Click);
            this.TN3.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN2
            // 
            this.TN2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN2.FlatAppearance.BorderSize = 0;
            this.TN2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN2.Location = new System.Drawing.Point(57, 102);
            this.TN2.Name = "TN2";
            this.TN2.Size = new System.Drawing.Size(61, 61);
            this.TN2.TabIndex = 562;
            this.TN2.UseVisualStyleBackColor = true;
            this.TN2.Click += new System.EventHandler(this.TN_Click);
            this.TN2.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TN1
            // 
            this.TN1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TN1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TN1.FlatAppearance.BorderSize = 0;
            this.TN1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TN1.Location = new System.Drawing.Point(17, 14);
            this.TN1.Name = "TN1";
            this.TN1.Size = new System.Drawing.Size(61, 61);
            this.TN1.TabIndex = 561;
            this.TN1.UseVisualStyleBackColor = true;
            this.TN1.Click += new System.EventHandler(this.TN_Click);
            this.TN1.MouseEnter += new System.EventHandler(this.TN_MouseEnter);
            // 
            // TWlab5
            // 
            this.TWlab5.BackColor = System.Drawing.Color.Black;
            this.TWlab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab5.ForeColor = System.Drawing.Color.White;
            this.TWlab5.Location = new System.Drawing.Point(442, 269);
            this.TWlab5.Name = "TWlab5";
            this.TWlab5.Size = new System.Drawing.Size(50, 60);
            this.TWlab5.TabIndex = 625;
            this.TWlab5.Text = "31";
            this.TWlab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab2
            // 
            this.TWlab2.BackColor = System.Drawing.Color.Black;
            this.TWlab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab2.ForeColor = System.Drawing.Color.White;
            this.TWlab2.Location = new System.Drawing.Point(442, 102);
            this.TWlab2.Name = "TWlab2";
            this.TWlab2.Size = new System.Drawing.Size(50, 60);
            this.TWlab2.TabIndex = 622;
            this.TWlab2.Text = "11";
            this.TWlab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab8
            // 
            this.TWlab8.BackColor = System.Drawing.Color.Black;
            this.TWlab8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab8.ForeColor = System.Drawing.Color.White;
            this.TWlab8.Location = new System.Drawing.Point(442, 436);
            this.TWlab8.Name = "TWlab8";
            this.TWlab8.Size = new System.Drawing.Size(50, 60);
            this.TWlab8.TabIndex = 628;
            this.TWlab8.Text = "51";
            this.TWlab8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab3
            // 
            this.TWlab3.BackColor = System.Drawing.Color.Black;
            this.TWlab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab3.ForeColor = System.Drawing.Color.White;
            this.TWlab3.Location = new System.Drawing.Point(841, 14);
            this.TWlab3.Name = "TWlab3";
            this.TWlab3.Size = new System.Drawing.Size(50, 60);
            this.TWlab3.TabIndex = 623;
            this.TWlab3.Text = "20";
            this.TWlab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab6
            // 
            this.TWlab6.BackColor = System.Drawing.Color.Black;
            this.TWlab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab6.ForeColor = System.Drawing.Color.White;
            this.TWlab6.Location = new System.Drawing.Point(841, 182);
            this.TWlab6.Name = "TWlab6";
            this.TWlab6.Size = new System.Drawing.Size(50, 60);
            this.TWlab6.TabIndex = 626;
            this.TWlab6.Text = "40";
            this.TWlab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TWlab9
            // 
            this.TWlab9.BackColor = System.Drawing.Color.Black;
            this.TWlab9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TWlab9.ForeColor = System.Drawing.Color.White;
            this.TWlab9.Location = new System.Drawing.Point(841, 349);
            this.TWlab9.Name = "TWlab9";
            this.TWlab9.Size = new System.Drawing.Size(50, 60);
            this.TWlab9.TabIndex = 629;
            this.TWlab9.Text = "60";
            this.TWlab9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWlab9.TextChanged += new System.EventHandler(this.TWlab9_TextChanged);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // KernPanelFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.TWRightpanel);
            this.Controls.Add(this.TWheadpanel);
            this.Name = "KernPanelFrm";
            this.Text = "KernPanelFrm";
            this.Load += new System.EventHandler(this.KernPanelFrm_Load);
            this.Activated += new System.EventHandler(this.KernPanelFrm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.KernPanelFrm_FormClosing);
            this.Controls.SetChildIndex(this.TWheadpanel, 0);
            this.Controls.SetChildIndex(this.TWRightpanel, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.TWRightpanel.ResumeLayout(false);
            this.TWRightpanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.holdTlImgPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DoubleBufferPanel TWRightpanel;
        private System.Windows.Forms.Label PanelNoLab;
        private System.Windows.Forms.Label TlNoEndLab;
        private System.Windows.Forms.Label TlNoStartLab;
        private System.Windows.Forms.Label MachGrpName;
        private System.Windows.Forms.Label SelTlNoLab;
        private DoubleBufferPanel TWheadpanel;
        private DoubleBufferPanel panel1;
        private DoubleBufferPanel holdTlImgPanel;
        private System.Windows.Forms.Label TWlab7;
        private System.Windows.Forms.Label TWlab4;
        private System.Windows.Forms.Label TWlab1;
        private System.Windows.Forms.Button TN60;
        private System.Windows.Forms.Button TN59;
        private System.Windows.Forms.Button TN58;
        private System.Windows.Forms.Button TN57;
        private System.Windows.Forms.Button TN56;
        private System.Windows.Forms.Button TN55;
        private System.Windows.Forms.Button TN54;
        private System.Windows.Forms.Button TN53;
        private System.Windows.Forms.Button TN52;
        private System.Windows.Forms.Button TN51;
        private System.Windows.Forms.Button TN50;
        private System.Windows.Forms.Button TN49;
        private System.Windows.Forms.Button TN48;
        private System.Windows.Forms.Button TN47;
        private System.Windows.Forms.Button TN46;
        private System.Windows.Forms.Button TN45;
        private System.Windows.Forms.Button TN44;
        private System.Windows.Forms.Button TN43;
        private System.Windows.Forms.Button TN42;
        private System.Windows.Forms.Button TN41;
        private System.Windows.Forms.Button TN40;
        private System.Windows.Forms.Button TN39;
        private System.Windows.Forms.Button TN38;
        private System.Windows.Forms.Button TN37;
        private System.Windows.Forms.Button TN36;
        private System.Windows.Forms.Button TN35;
        private System.Windows.Forms.Button TN34;
        private System.Windows.Forms.Button TN33;
        private System.Windows.Forms.Button TN32;
        private System.Windows.Forms.Button TN31;
        private System.Windows.Forms.Button TN30;
        private System.Windows.Forms.Button TN29;
        private System.Windows.Forms.Button TN28;
        private System.Windows.Forms.Button TN27;
        private System.Windows.Forms.Button TN26;
        private System.Windows.Forms.Button TN25;
        private System.Windows.Forms.Button TN24;
        private System.Windows.Forms.Button TN23;
        private System.Windows.Forms.Button TN22;
        private System.Windows.Forms.Button TN21;
        private System.Windows.Forms.Button TN20;
        private System.Windows.Forms.Button TN19;
        private System.Windows.Forms.Button TN18;
        private System.Windows.Forms.Button TN17;
        private System.Windows.Forms.Button TN16;
        private System.Windows.Forms.Button TN15;
        private System.Windows.Forms.Button TN14;
        private System.Windows.Forms.Button TN13;
        private System.Windows.Forms.Button TN12;
        private System.Windows.Forms.Button TN11;
        private System.Windows.Forms.Button TN10;
        private System.Windows.Forms.Button TN9;
        private System.Windows.Forms.Button TN8;
        private System.Windows.Forms.Button TN7;
        private System.Windows.Forms.Button TN6;
        private System.Windows.Forms.Button TN5;
        private System.Windows.Forms.Button TN4;
        private System.Windows.Forms.Button TN3;
        private System.Windows.Forms.Button TN2;
        private System.Windows.Forms.Button TN1;
        private System.Windows.Forms.Label TWlab5;
        private System.Windows.Forms.Label TWlab2;
        private System.Windows.Forms.Label TWlab8;
        private System.Windows.Forms.Label TWlab3;
        private System.Windows.Forms.Label TWlab6;
        private System.Windows.Forms.Label TWlab9;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label BinTlLab;
        private System.Windows.Forms.Label CMTlLab;
    }
}
