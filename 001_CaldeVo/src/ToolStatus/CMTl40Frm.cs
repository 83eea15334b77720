/*
 * Shows one page of a common-tool wall as 160 picture buttons and sends a chosen tool number to
 * whichever action mode is active. A tool number reaches ToolDataEvent in three ways: a button
 * click gives a page slot that is mapped to a global number, InputTlNoFrm returns a typed number,
 * and the serial scanner sends a barcode line that is handed back to the UI thread. The current
 * page lives in a static field, so reopening the form returns to the page last shown. Changing the
 * page rewrites TWlab1, whose TextChanged handler renumbers every row label, and FreshTW then
 * redraws the buttons for that range. Header and right-panel clicks are hit-tested against
 * RectArray, which Load builds.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

using CaldeVo.Common;
using CaldeVo.Settings;

namespace CaldeVo.ToolStatus
{
	/// <summary>
	/// The form covers 160 tools per page, numbered from (page - 1) * 160 + 1, and shows MsgLab for
	/// every error instead of raising it.
	/// </summary>
	public class CMTl40Frm : MyBaseForm
	{
		/// <summary>
		/// Builds the layout. Each 20-tool block spans two staggered rows, with odd slots on the
		/// upper row and even slots on the lower one. All 160 buttons share TN_Click, so a button's
		/// number comes only from its Name. Only TWlab1 and TWlab24 have TextChanged handlers, so
		/// those two labels drive the start and end number boxes on the right panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.TWheadpanel = new CaldeVo.DoubleBufferPanel();
			this.TWRightpanel = new CaldeVo.DoubleBufferPanel();
			this.PanelNoLab = new System.Windows.Forms.Label();
			this.TlNoEndLab = new System.Windows.Forms.Label();
			this.TlNoStartLab = new System.Windows.Forms.Label();
			this.SelTlNoLab = new System.Windows.Forms.Label();
			this.panel1 = new CaldeVo.DoubleBufferPanel();
			this.holdTlImgPanel = new CaldeVo.DoubleBufferPanel();
			this.TWlab22 = new System.Windows.Forms.Label();
			this.TWlab19 = new System.Windows.Forms.Label();
			this.TWlab16 = new System.Windows.Forms.Label();
			this.TWlab13 = new System.Windows.Forms.Label();
			this.TWlab10 = new System.Windows.Forms.Label();
			this.TWlab7 = new System.Windows.Forms.Label();
			this.TWlab4 = new System.Windows.Forms.Label();
			this.TWlab1 = new System.Windows.Forms.Label();
			this.TN160 = new System.Windows.Forms.Button();
			this.TN159 = new System.Windows.Forms.Button();
			this.TN158 = new System.Windows.Forms.Button();
			this.TN157 = new System.Windows.Forms.Button();
			this.TN156 = new System.Windows.Forms.Button();
			this.TN155 = new System.Windows.Forms.Button();
			this.TN154 = new System.Windows.Forms.Button();
			this.TN153 = new System.Windows.Forms.Button();
			this.TN152 = new System.Windows.Forms.Button();
			this.TN151 = new System.Windows.Forms.Button();
			this.TN150 = new System.Windows.Forms.Button();
			this.TN149 = new System.Windows.Forms.Button();
			this.TN148 = new System.Windows.Forms.Button();
			this.TN147 = new System.Windows.Forms.Button();
			this.TN146 = new System.Windows.Forms.Button();
			this.TN145 = new System.Windows.Forms.Button();
			this.TN144 = new System.Windows.Forms.Button();
			this.TN143 = new System.Windows.Forms.Button();
			this.TN141 = new System.Windows.Forms.Button();
			this.TN140 = new System.Windows.Forms.Button();
			this.TN139 = new System.Windows.Forms.Button();
			this.TN138 = new System.Windows.Forms.Button();
			this.TN137 = new System.Windows.Forms.Button();
			this.TN136 = new System.Windows.Forms.Button();
			this.TN135 = new System.Windows.Forms.Button();
			this.TN134 = new System.Windows.Forms.Button();
			this.TN133 = new System.Windows.Forms.Button();
			this.TN132 = new System.Windows.Forms.Button();
			this.TN131 = new System.Windows.Forms.Button();
			this.TN130 = new System.Windows.Forms.Button();
			this.TN129 = new System.Windows.Forms.Button();
			this.TN128 = new System.Windows.Forms.Button();
			this.TN127 = new System.Windows.Forms.Button();
			this.TN126 = new System.Windows.Forms.Button();
			this.TN125 = new System.Windows.Forms.Button();
			this.TN124 = new System.Windows.Forms.Button();
			this.TN123 = new System.Windows.Forms.Button();
			this.TN122 = new System.Windows.Forms.Button();
			this.TN121 = new System.Windows.Forms.Button();
			this.TN120 = new System.Windows.Forms.Button();
			this.TN119 = new System.Windows.Forms.Button();
			this.TN118 = new System.Windows.Forms.Button();
			this.TN117 = new System.Windows.Forms.Button();
			this.TN116 = new System.Windows.Forms.Button();
			this.TN115 = new System.Windows.Forms.Button();
			this.TN114 = new System.Windows.Forms.Button();
			this.TN113 = new System.Windows.Forms.Button();
			this.TN112 = new System.Windows.Forms.Button();
			this.TN111 = new System.Windows.Forms.Button();
			this.TN110 = new System.Windows.Forms.Button();
			this.TN109 = new System.Windows.Forms.Button();
			this.TN108 = new System.Windows.Forms.Button();
			this.TN107 = new System.Windows.Forms.Button();
			this.TN106 = new System.Windows.Forms.Button();
			this.TN105 = new System.Windows.Forms.Button();
			this.TN104 = new System.Windows.Forms.Button();
			this.TN103 = new System.Windows.Forms.Button();
			this.TN102 = new System.Windows.Forms.Button();
			this.TN101 = new System.Windows.Forms.Button();
			this.TN100 = new System.Windows.Forms.Button();
			this.TN99 = new System.Windows.Forms.Button();
			this.TN98 = new System.Windows.Forms.Button();
			this.TN97 = new System.Windows.Forms.Button();
			this.TN96 = new System.Windows.Forms.Button();
			this.TN95 = new System.Windows.Forms.Button();
			this.TN94 = new System.Windows.Forms.Button();
			this.TN93 = new System.Windows.Forms.Button();
			this.TN92 = new System.Windows.Forms.Button();
			this.TN91 = new System.Windows.Forms.Button();
			this.TN90 = new System.Windows.Forms.Button();
			this.TN89 = new System.Windows.Forms.Button();
			this.TN88 = new System.Windows.Forms.Button();
			this.TN87 = new System.Windows.Forms.Button();
			this.TN86 = new System.Windows.Forms.Button();
			this.TN85 = new System.Windows.Forms.Button();
			this.TN84 = new System.Windows.Forms.Button();
			this.TN83 = new System.Windows.Forms.Button();
			this.TN82 = new System.Windows.Forms.Button();
			this.TN81 = new System.Windows.Forms.Button();
			this.TN80 = new System.Windows.Forms.Button();
			this.TN79 = new System.Windows.Forms.Button();
			this.TN78 = new System.Windows.Forms.Button();
			this.TN77 = new System.Windows.Forms.Button();
			this.TN76 = new System.Windows.Forms.Button();
			this.TN75 = new System.Windows.Forms.Button();
			this.TN74 = new System.Windows.Forms.Button();
			this.TN73 = new System.Windows.Forms.Button();
			this.TN72 = new System.Windows.Forms.Button();
			this.TN71 = new System.Windows.Forms.Button();
			this.TN70 = new System.Windows.Forms.Button();
			this.TN69 = new System.Windows.Forms.Button();
			this.TN68 = new System.Windows.Forms.Button();
			this.TN67 = new System.Windows.Forms.Button();
			this.TN66 = new System.Windows.Forms.Button();
			this.TN65 = new System.Windows.Forms.Button();
			this.TN64 = new System.Windows.Forms.Button();
			this.TN63 = new System.Windows.Forms.Button();
			this.TN62 = new System.Windows.Forms.Button();
			this.TN61 = new System.Windows.Forms.Button();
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
			this.TN142 = new System.Windows.Forms.Button();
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
			this.TWlab11 = new System.Windows.Forms.Label();
			this.TWlab14 = new System.Windows.Forms.Label();
			this.TWlab17 = new System.Windows.Forms.Label();
			this.TWlab20 = new System.Windows.Forms.Label();
			this.TWlab23 = new System.Windows.Forms.Label();
			this.TWlab3 = new System.Windows.Forms.Label();
			this.TWlab6 = new System.Windows.Forms.Label();
			this.TWlab9 = new System.Windows.Forms.Label();
			this.TWlab12 = new System.Windows.Forms.Label();
			this.TWlab15 = new System.Windows.Forms.Label();
			this.TWlab18 = new System.Windows.Forms.Label();
			this.TWlab21 = new System.Windows.Forms.Label();
			this.TWlab24 = new System.Windows.Forms.Label();
			this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
			this.TWRightpanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.holdTlImgPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// TWtoolTip
			// 
			this.TWtoolTip.AutomaticDelay = 500;
			// 
			// TWheadpanel
			// 
			this.TWheadpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TWheadpanel.Location = new System.Drawing.Point(0, 0);
			this.TWheadpanel.Name = "TWheadpanel";
			this.TWheadpanel.Size = new System.Drawing.Size(918, 92);
			this.TWheadpanel.TabIndex = 24;
			this.TWheadpanel.DoubleClick += new System.EventHandler(this.TWheadpanel_DoubleClick);
			this.TWheadpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TWheadpanel_MouseMove);
			this.TWheadpanel.Click += new System.EventHandler(this.TWheadpanel_Click);
			// 
			// TWRightpanel
			// 
			this.TWRightpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.TWRightpanel.Controls.Add(this.PanelNoLab);
			this.TWRightpanel.Controls.Add(this.TlNoEndLab);
			this.TWRightpanel.Controls.Add(this.TlNoStartLab);
			this.TWRightpanel.Controls.Add(this.SelTlNoLab);
			this.TWRightpanel.Location = new System.Drawing.Point(918, 0);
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
			this.PanelNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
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
			this.TlNoEndLab.Text = "160";
			this.TlNoEndLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TlNoEndLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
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
			this.TlNoStartLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
			this.TlNoStartLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
			// 
			// SelTlNoLab
			// 
			this.SelTlNoLab.BackColor = System.Drawing.Color.Transparent;
			this.SelTlNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
			this.SelTlNoLab.Location = new System.Drawing.Point(1, 2);
			this.SelTlNoLab.Name = "SelTlNoLab";
			this.SelTlNoLab.Size = new System.Drawing.Size(104, 199);
			this.SelTlNoLab.TabIndex = 11;
			this.SelTlNoLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SelTlNoLab_MouseMove);
			this.SelTlNoLab.Click += new System.EventHandler(this.SelTlNoLab_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.panel1.Controls.Add(this.holdTlImgPanel);
			this.panel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panel1.Location = new System.Drawing.Point(0, 92);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(918, 676);
			this.panel1.TabIndex = 26;
			// 
			// holdTlImgPanel
			// 
			this.holdTlImgPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.holdTlImgPanel.Controls.Add(this.TWlab22);
			this.holdTlImgPanel.Controls.Add(this.TWlab19);
			this.holdTlImgPanel.Controls.Add(this.TWlab16);
			this.holdTlImgPanel.Controls.Add(this.TWlab13);
			this.holdTlImgPanel.Controls.Add(this.TWlab10);
			this.holdTlImgPanel.Controls.Add(this.TWlab7);
			this.holdTlImgPanel.Controls.Add(this.TWlab4);
			this.holdTlImgPanel.Controls.Add(this.TWlab1);
			this.holdTlImgPanel.Controls.Add(this.TN160);
			this.holdTlImgPanel.Controls.Add(this.TN159);
			this.holdTlImgPanel.Controls.Add(this.TN158);
			this.holdTlImgPanel.Controls.Add(this.TN157);
			this.holdTlImgPanel.Controls.Add(this.TN156);
			this.holdTlImgPanel.Controls.Add(this.TN155);
			this.holdTlImgPanel.Controls.Add(this.TN154);
			this.holdTlImgPanel.Controls.Add(this.TN153);
			this.holdTlImgPanel.Controls.Add(this.TN152);
			this.holdTlImgPanel.Controls.Add(this.TN151);
			this.holdTlImgPanel.Controls.Add(this.TN150);
			this.holdTlImgPanel.Controls.Add(this.TN149);
			this.holdTlImgPanel.Controls.Add(this.TN148);
			this.holdTlImgPanel.Controls.Add(this.TN147);
			this.holdTlImgPanel.Controls.Add(this.TN146);
			this.holdTlImgPanel.Controls.Add(this.TN145);
			this.holdTlImgPanel.Controls.Add(this.TN144);
			this.holdTlImgPanel.Controls.Add(this.TN143);
			this.holdTlImgPanel.Controls.Add(this.TN141);
			this.holdTlImgPanel.Controls.Add(this.TN140);
			this.holdTlImgPanel.Controls.Add(this.TN139);
			this.holdTlImgPanel.Controls.Add(this.TN138);
			this.holdTlImgPanel.Controls.Add(this.TN137);
			this.holdTlImgPanel.Controls.Add(this.TN136);
			this.holdTlImgPanel.Controls.Add(this.TN135);
			this.holdTlImgPanel.Controls.Add(this.TN134);
			this.holdTlImgPanel.Controls.Add(this.TN133);
			this.holdTlImgPanel.Controls.Add(this.TN132);
			this.holdTlImgPanel.Controls.Add(this.TN131);
			this.holdTlImgPanel.Controls.Add(this.TN130);
			this.holdTlImgPanel.Controls.Add(this.TN129);
			this.holdTlImgPanel.Controls.Add(this.TN128);
			this.holdTlImgPanel.Controls.Add(this.TN127);
			this.holdTlImgPanel.Controls.Add(this.TN126);
			this.holdTlImgPanel.Controls.Add(this.TN125);
			this.holdTlImgPanel.Controls.Add(this.TN124);
			this.holdTlImgPanel.Controls.Add(this.TN123);
			this.holdTlImgPanel.Controls.Add(this.TN122);
			this.holdTlImgPanel.Controls.Add(this.TN121);
			this.holdTlImgPanel.Controls.Add(this.TN120);
			this.holdTlImgPanel.Controls.Add(this.TN119);
			this.holdTlImgPanel.Controls.Add(this.TN118);
			this.holdTlImgPanel.Controls.Add(this.TN117);
			this.holdTlImgPanel.Controls.Add(this.TN116);
			this.holdTlImgPanel.Controls.Add(this.TN115);
			this.holdTlImgPanel.Controls.Add(this.TN114);
			this.holdTlImgPanel.Controls.Add(this.TN113);
			this.holdTlImgPanel.Controls.Add(this.TN112);
			this.holdTlImgPanel.Controls.Add(this.TN111);
			this.holdTlImgPanel.Controls.Add(this.TN110);
			this.holdTlImgPanel.Controls.Add(this.TN109);
			this.holdTlImgPanel.Controls.Add(this.TN108);
			this.holdTlImgPanel.Controls.Add(this.TN107);
			this.holdTlImgPanel.Controls.Add(this.TN106);
			this.holdTlImgPanel.Controls.Add(this.TN105);
			this.holdTlImgPanel.Controls.Add(this.TN104);
			this.holdTlImgPanel.Controls.Add(this.TN103);
			this.holdTlImgPanel.Controls.Add(this.TN102);
			this.holdTlImgPanel.Controls.Add(this.TN101);
			this.holdTlImgPanel.Controls.Add(this.TN100);
			this.holdTlImgPanel.Controls.Add(this.TN99);
			this.holdTlImgPanel.Controls.Add(this.TN98);
			this.holdTlImgPanel.Controls.Add(this.TN97);
			this.holdTlImgPanel.Controls.Add(this.TN96);
			this.holdTlImgPanel.Controls.Add(this.TN95);
			this.holdTlImgPanel.Controls.Add(this.TN94);
			this.holdTlImgPanel.Controls.Add(this.TN93);
			this.holdTlImgPanel.Controls.Add(this.TN92);
			this.holdTlImgPanel.Controls.Add(this.TN91);
			this.holdTlImgPanel.Controls.Add(this.TN90);
			this.holdTlImgPanel.Controls.Add(this.TN89);
			this.holdTlImgPanel.Controls.Add(this.TN88);
			this.holdTlImgPanel.Controls.Add(this.TN87);
			this.holdTlImgPanel.Controls.Add(this.TN86);
			this.holdTlImgPanel.Controls.Add(this.TN85);
			this.holdTlImgPanel.Controls.Add(this.TN84);
			this.holdTlImgPanel.Controls.Add(this.TN83);
			this.holdTlImgPanel.Controls.Add(this.TN82);
			this.holdTlImgPanel.Controls.Add(this.TN81);
			this.holdTlImgPanel.Controls.Add(this.TN80);
			this.holdTlImgPanel.Controls.Add(this.TN79);
			this.holdTlImgPanel.Controls.Add(this.TN78);
			this.holdTlImgPanel.Controls.Add(this.TN77);
			this.holdTlImgPanel.Controls.Add(this.TN76);
			this.holdTlImgPanel.Controls.Add(this.TN75);
			this.holdTlImgPanel.Controls.Add(this.TN74);
			this.holdTlImgPanel.Controls.Add(this.TN73);
			this.holdTlImgPanel.Controls.Add(this.TN72);
			this.holdTlImgPanel.Controls.Add(this.TN71);
			this.holdTlImgPanel.Controls.Add(this.TN70);
			this.holdTlImgPanel.Controls.Add(this.TN69);
			this.holdTlImgPanel.Controls.Add(this.TN68);
			this.holdTlImgPanel.Controls.Add(this.TN67);
			this.holdTlImgPanel.Controls.Add(this.TN66);
			this.holdTlImgPanel.Controls.Add(this.TN65);
			this.holdTlImgPanel.Controls.Add(this.TN64);
			this.holdTlImgPanel.Controls.Add(this.TN63);
			this.holdTlImgPanel.Controls.Add(this.TN62);
			this.holdTlImgPanel.Controls.Add(this.TN61);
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
			this.holdTlImgPanel.Controls.Add(this.TN142);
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
			this.holdTlImgPanel.Controls.Add(this.TWlab11);
			this.holdTlImgPanel.Controls.Add(this.TWlab14);
			this.holdTlImgPanel.Controls.Add(this.TWlab17);
			this.holdTlImgPanel.Controls.Add(this.TWlab20);
			this.holdTlImgPanel.Controls.Add(this.TWlab23);
			this.holdTlImgPanel.Controls.Add(this.TWlab3);
			this.holdTlImgPanel.Controls.Add(this.TWlab6);
			this.holdTlImgPanel.Controls.Add(this.TWlab9);
			this.holdTlImgPanel.Controls.Add(this.TWlab12);
			this.holdTlImgPanel.Controls.Add(this.TWlab15);
			this.holdTlImgPanel.Controls.Add(this.TWlab18);
			this.holdTlImgPanel.Controls.Add(this.TWlab21);
			this.holdTlImgPanel.Controls.Add(this.TWlab24);
			this.holdTlImgPanel.Location = new System.Drawing.Point(0, 0);
			this.holdTlImgPanel.Name = "holdTlImgPanel";
			this.holdTlImgPanel.Size = new System.Drawing.Size(894, 1410);
			this.holdTlImgPanel.TabIndex = 578;
			// 
			// TWlab22
			// 
			this.TWlab22.BackColor = System.Drawing.Color.Black;
			this.TWlab22.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab22.ForeColor = System.Drawing.Color.White;
			this.TWlab22.Location = new System.Drawing.Point(2, 1271);
			this.TWlab22.Name = "TWlab22";
			this.TWlab22.Size = new System.Drawing.Size(50, 60);
			this.TWlab22.TabIndex = 758;
			this.TWlab22.Text = "141";
			this.TWlab22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab19
			// 
			this.TWlab19.BackColor = System.Drawing.Color.Black;
			this.TWlab19.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab19.ForeColor = System.Drawing.Color.White;
			this.TWlab19.Location = new System.Drawing.Point(2, 1104);
			this.TWlab19.Name = "TWlab19";
			this.TWlab19.Size = new System.Drawing.Size(50, 60);
			this.TWlab19.TabIndex = 756;
			this.TWlab19.Text = "121";
			this.TWlab19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab16
			// 
			this.TWlab16.BackColor = System.Drawing.Color.Black;
			this.TWlab16.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab16.ForeColor = System.Drawing.Color.White;
			this.TWlab16.Location = new System.Drawing.Point(2, 937);
			this.TWlab16.Name = "TWlab16";
			this.TWlab16.Size = new System.Drawing.Size(50, 60);
			this.TWlab16.TabIndex = 754;
			this.TWlab16.Text = "101";
			this.TWlab16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab13
			// 
			this.TWlab13.BackColor = System.Drawing.Color.Black;
			this.TWlab13.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab13.ForeColor = System.Drawing.Color.White;
			this.TWlab13.Location = new System.Drawing.Point(2, 770);
			this.TWlab13.Name = "TWlab13";
			this.TWlab13.Size = new System.Drawing.Size(50, 60);
			this.TWlab13.TabIndex = 748;
			this.TWlab13.Text = "81";
			this.TWlab13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab10
			// 
			this.TWlab10.BackColor = System.Drawing.Color.Black;
			this.TWlab10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab10.ForeColor = System.Drawing.Color.White;
			this.TWlab10.Location = new System.Drawing.Point(2, 603);
			this.TWlab10.Name = "TWlab10";
			this.TWlab10.Size = new System.Drawing.Size(50, 60);
			this.TWlab10.TabIndex = 745;
			this.TWlab10.Text = "61";
			this.TWlab10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab7
			// 
			this.TWlab7.BackColor = System.Drawing.Color.Black;
			this.TWlab7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab7.ForeColor = System.Drawing.Color.White;
			this.TWlab7.Location = new System.Drawing.Point(2, 436);
			this.TWlab7.Name = "TWlab7";
			this.TWlab7.Size = new System.Drawing.Size(50, 60);
			this.TWlab7.TabIndex = 742;
			this.TWlab7.Text = "41";
			this.TWlab7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab4
			// 
			this.TWlab4.BackColor = System.Drawing.Color.Black;
			this.TWlab4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab4.ForeColor = System.Drawing.Color.White;
			this.TWlab4.Location = new System.Drawing.Point(2, 269);
			this.TWlab4.Name = "TWlab4";
			this.TWlab4.Size = new System.Drawing.Size(50, 60);
			this.TWlab4.TabIndex = 739;
			this.TWlab4.Text = "21";
			this.TWlab4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab1
			// 
			this.TWlab1.BackColor = System.Drawing.Color.Black;
			this.TWlab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab1.ForeColor = System.Drawing.Color.White;
			this.TWlab1.Location = new System.Drawing.Point(2, 102);
			this.TWlab1.Name = "TWlab1";
			this.TWlab1.Size = new System.Drawing.Size(50, 60);
			this.TWlab1.TabIndex = 736;
			this.TWlab1.Text = "1";
			this.TWlab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TWlab1.TextChanged += new System.EventHandler(this.TWlab1_TextChanged);
			// 
			// TN160
			// 
			this.TN160.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN160.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN160.FlatAppearance.BorderSize = 0;
			this.TN160.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN160.Location = new System.Drawing.Point(816, 1271);
			this.TN160.Name = "TN160";
			this.TN160.Size = new System.Drawing.Size(61, 61);
			this.TN160.TabIndex = 735;
			this.TN160.UseVisualStyleBackColor = true;
			this.TN160.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN159
			// 
			this.TN159.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN159.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN159.FlatAppearance.BorderSize = 0;
			this.TN159.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN159.Location = new System.Drawing.Point(775, 1184);
			this.TN159.Name = "TN159";
			this.TN159.Size = new System.Drawing.Size(61, 61);
			this.TN159.TabIndex = 734;
			this.TN159.UseVisualStyleBackColor = true;
			this.TN159.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN158
			// 
			this.TN158.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN158.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN158.FlatAppearance.BorderSize = 0;
			this.TN158.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN158.Location = new System.Drawing.Point(736, 1271);
			this.TN158.Name = "TN158";
			this.TN158.Size = new System.Drawing.Size(61, 61);
			this.TN158.TabIndex = 733;
			this.TN158.UseVisualStyleBackColor = true;
			this.TN158.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN157
			// 
			this.TN157.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN157.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN157.FlatAppearance.BorderSize = 0;
			this.TN157.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN157.Location = new System.Drawing.Point(695, 1184);
			this.TN157.Name = "TN157";
			this.TN157.Size = new System.Drawing.Size(61, 61);
			this.TN157.TabIndex = 732;
			this.TN157.UseVisualStyleBackColor = true;
			this.TN157.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN156
			// 
			this.TN156.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN156.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN156.FlatAppearance.BorderSize = 0;
			this.TN156.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN156.Location = new System.Drawing.Point(655, 1271);
			this.TN156.Name = "TN156";
			this.TN156.Size = new System.Drawing.Size(61, 61);
			this.TN156.TabIndex = 731;
			this.TN156.UseVisualStyleBackColor = true;
			this.TN156.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN155
			// 
			this.TN155.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN155.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN155.FlatAppearance.BorderSize = 0;
			this.TN155.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN155.Location = new System.Drawing.Point(614, 1184);
			this.TN155.Name = "TN155";
			this.TN155.Size = new System.Drawing.Size(61, 61);
			this.TN155.TabIndex = 730;
			this.TN155.UseVisualStyleBackColor = true;
			this.TN155.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN154
			// 
			this.TN154.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN154.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN154.FlatAppearance.BorderSize = 0;
			this.TN154.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN154.Location = new System.Drawing.Point(575, 1271);
			this.TN154.Name = "TN154";
			this.TN154.Size = new System.Drawing.Size(61, 61);
			this.TN154.TabIndex = 729;
			this.TN154.UseVisualStyleBackColor = true;
			this.TN154.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN153
			// 
			this.TN153.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN153.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN153.FlatAppearance.BorderSize = 0;
			this.TN153.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN153.Location = new System.Drawing.Point(533, 1184);
			this.TN153.Name = "TN153";
			this.TN153.Size = new System.Drawing.Size(61, 61);
			this.TN153.TabIndex = 728;
			this.TN153.UseVisualStyleBackColor = true;
			this.TN153.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN152
			// 
			this.TN152.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN152.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN152.FlatAppearance.BorderSize = 0;
			this.TN152.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN152.Location = new System.Drawing.Point(493, 1271);
			this.TN152.Name = "TN152";
			this.TN152.Size = new System.Drawing.Size(61, 61);
			this.TN152.TabIndex = 727;
			this.TN152.UseVisualStyleBackColor = true;
			this.TN152.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN151
			// 
			this.TN151.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN151.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN151.FlatAppearance.BorderSize = 0;
			this.TN151.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN151.Location = new System.Drawing.Point(452, 1184);
			this.TN151.Name = "TN151";
			this.TN151.Size = new System.Drawing.Size(61, 61);
			this.TN151.TabIndex = 726;
			this.TN151.UseVisualStyleBackColor = true;
			this.TN151.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN150
			// 
			this.TN150.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN150.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN150.FlatAppearance.BorderSize = 0;
			this.TN150.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN150.Location = new System.Drawing.Point(381, 1271);
			this.TN150.Name = "TN150";
			this.TN150.Size = new System.Drawing.Size(61, 61);
			this.TN150.TabIndex = 725;
			this.TN150.UseVisualStyleBackColor = true;
			this.TN150.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN149
			// 
			this.TN149.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN149.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN149.FlatAppearance.BorderSize = 0;
			this.TN149.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN149.Location = new System.Drawing.Point(340, 1184);
			this.TN149.Name = "TN149";
			this.TN149.Size = new System.Drawing.Size(61, 61);
			this.TN149.TabIndex = 724;
			this.TN149.UseVisualStyleBackColor = true;
			this.TN149.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN148
			// 
			this.TN148.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN148.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN148.FlatAppearance.BorderSize = 0;
			this.TN148.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN148.Location = new System.Drawing.Point(301, 1271);
			this.TN148.Name = "TN148";
			this.TN148.Size = new System.Drawing.Size(61, 61);
			this.TN148.TabIndex = 723;
			this.TN148.UseVisualStyleBackColor = true;
			this.TN148.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN147
			// 
			this.TN147.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN147.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN147.FlatAppearance.BorderSize = 0;
			this.TN147.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN147.Location = new System.Drawing.Point(260, 1184);
			this.TN147.Name = "TN147";
			this.TN147.Size = new System.Drawing.Size(61, 61);
			this.TN147.TabIndex = 722;
			this.TN147.UseVisualStyleBackColor = true;
			this.TN147.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN146
			// 
			this.TN146.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN146.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN146.FlatAppearance.BorderSize = 0;
			this.TN146.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN146.Location = new System.Drawing.Point(219, 1271);
			this.TN146.Name = "TN146";
			this.TN146.Size = new System.Drawing.Size(61, 61);
			this.TN146.TabIndex = 721;
			this.TN146.UseVisualStyleBackColor = true;
			this.TN146.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN145
			// 
			this.TN145.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN145.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN145.FlatAppearance.BorderSize = 0;
			this.TN145.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN145.Location = new System.Drawing.Point(179, 1184);
			this.TN145.Name = "TN145";
			this.TN145.Size = new System.Drawing.Size(61, 61);
			this.TN145.TabIndex = 720;
			this.TN145.UseVisualStyleBackColor = true;
			this.TN145.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN144
			// 
			this.TN144.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN144.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN144.FlatAppearance.BorderSize = 0;
			this.TN144.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN144.Location = new System.Drawing.Point(139, 1271);
			this.TN144.Name = "TN144";
			this.TN144.Size = new System.Drawing.Size(61, 61);
			this.TN144.TabIndex = 719;
			this.TN144.UseVisualStyleBackColor = true;
			this.TN144.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN143
			// 
			this.TN143.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN143.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN143.FlatAppearance.BorderSize = 0;
			this.TN143.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN143.Location = new System.Drawing.Point(98, 1184);
			this.TN143.Name = "TN143";
			this.TN143.Size = new System.Drawing.Size(61, 61);
			this.TN143.TabIndex = 718;
			this.TN143.UseVisualStyleBackColor = true;
			this.TN143.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN141
			// 
			this.TN141.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN141.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN141.FlatAppearance.BorderSize = 0;
			this.TN141.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN141.Location = new System.Drawing.Point(17, 1184);
			this.TN141.Name = "TN141";
			this.TN141.Size = new System.Drawing.Size(61, 61);
			this.TN141.TabIndex = 717;
			this.TN141.UseVisualStyleBackColor = true;
			this.TN141.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN140
			// 
			this.TN140.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN140.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN140.FlatAppearance.BorderSize = 0;
			this.TN140.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN140.Location = new System.Drawing.Point(816, 1104);
			this.TN140.Name = "TN140";
			this.TN140.Size = new System.Drawing.Size(61, 61);
			this.TN140.TabIndex = 716;
			this.TN140.UseVisualStyleBackColor = true;
			this.TN140.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN139
			// 
			this.TN139.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN139.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN139.FlatAppearance.BorderSize = 0;
			this.TN139.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN139.Location = new System.Drawing.Point(775, 1017);
			this.TN139.Name = "TN139";
			this.TN139.Size = new System.Drawing.Size(61, 61);
			this.TN139.TabIndex = 715;
			this.TN139.UseVisualStyleBackColor = true;
			this.TN139.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN138
			// 
			this.TN138.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN138.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN138.FlatAppearance.BorderSize = 0;
			this.TN138.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN138.Location = new System.Drawing.Point(736, 1104);
			this.TN138.Name = "TN138";
			this.TN138.Size = new System.Drawing.Size(61, 61);
			this.TN138.TabIndex = 714;
			this.TN138.UseVisualStyleBackColor = true;
			this.TN138.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN137
			// 
			this.TN137.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN137.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN137.FlatAppearance.BorderSize = 0;
			this.TN137.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN137.Location = new System.Drawing.Point(695, 1017);
			this.TN137.Name = "TN137";
			this.TN137.Size = new System.Drawing.Size(61, 61);
			this.TN137.TabIndex = 713;
			this.TN137.UseVisualStyleBackColor = true;
			this.TN137.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN136
			// 
			this.TN136.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN136.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN136.FlatAppearance.BorderSize = 0;
			this.TN136.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN136.Location = new System.Drawing.Point(655, 1104);
			this.TN136.Name = "TN136";
			this.TN136.Size = new System.Drawing.Size(61, 61);
			this.TN136.TabIndex = 712;
			this.TN136.UseVisualStyleBackColor = true;
			this.TN136.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN135
			// 
			this.TN135.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN135.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN135.FlatAppearance.BorderSize = 0;
			this.TN135.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN135.Location = new System.Drawing.Point(614, 1017);
			this.TN135.Name = "TN135";
			this.TN135.Size = new System.Drawing.Size(61, 61);
			this.TN135.TabIndex = 711;
			this.TN135.UseVisualStyleBackColor = true;
			this.TN135.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN134
			// 
			this.TN134.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN134.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN134.FlatAppearance.BorderSize = 0;
			this.TN134.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN134.Location = new System.Drawing.Point(575, 1104);
			this.TN134.Name = "TN134";
			this.TN134.Size = new System.Drawing.Size(61, 61);
			this.TN134.TabIndex = 710;
			this.TN134.UseVisualStyleBackColor = true;
			this.TN134.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN133
			// 
			this.TN133.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN133.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN133.FlatAppearance.BorderSize = 0;
			this.TN133.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN133.Location = new System.Drawing.Point(533, 1017);
			this.TN133.Name = "TN133";
			this.TN133.Size = new System.Drawing.Size(61, 61);
			this.TN133.TabIndex = 709;
			this.TN133.UseVisualStyleBackColor = true;
			this.TN133.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN132
			// 
			this.TN132.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN132.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN132.FlatAppearance.BorderSize = 0;
			this.TN132.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN132.Location = new System.Drawing.Point(493, 1104);
			this.TN132.Name = "TN132";
			this.TN132.Size = new System.Drawing.Size(61, 61);
			this.TN132.TabIndex = 708;
			this.TN132.UseVisualStyleBackColor = true;
			this.TN132.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN131
			// 
			this.TN131.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN131.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN131.FlatAppearance.BorderSize = 0;
			this.TN131.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN131.Location = new System.Drawing.Point(452, 1017);
			this.TN131.Name = "TN131";
			this.TN131.Size = new System.Drawing.Size(61, 61);
			this.TN131.TabIndex = 707;
			this.TN131.UseVisualStyleBackColor = true;
			this.TN131.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN130
			// 
			this.TN130.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN130.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN130.FlatAppearance.BorderSize = 0;
			this.TN130.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN130.Location = new System.Drawing.Point(381, 1104);
			this.TN130.Name = "TN130";
			this.TN130.Size = new System.Drawing.Size(61, 61);
			this.TN130.TabIndex = 706;
			this.TN130.UseVisualStyleBackColor = true;
			this.TN130.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN129
			// 
			this.TN129.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN129.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN129.FlatAppearance.BorderSize = 0;
			this.TN129.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN129.Location = new System.Drawing.Point(340, 1017);
			this.TN129.Name = "TN129";
			this.TN129.Size = new System.Drawing.Size(61, 61);
			this.TN129.TabIndex = 705;
			this.TN129.UseVisualStyleBackColor = true;
			this.TN129.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN128
			// 
			this.TN128.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN128.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN128.FlatAppearance.BorderSize = 0;
			this.TN128.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN128.Location = new System.Drawing.Point(301, 1104);
			this.TN128.Name = "TN128";
			this.TN128.Size = new System.Drawing.Size(61, 61);
			this.TN128.TabIndex = 704;
			this.TN128.UseVisualStyleBackColor = true;
			this.TN128.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN127
			// 
			this.TN127.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN127.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN127.FlatAppearance.BorderSize = 0;
			this.TN127.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN127.Location = new System.Drawing.Point(260, 1017);
			this.TN127.Name = "TN127";
			this.TN127.Size = new System.Drawing.Size(61, 61);
			this.TN127.TabIndex = 703;
			this.TN127.UseVisualStyleBackColor = true;
			this.TN127.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN126
			// 
			this.TN126.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN126.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN126.FlatAppearance.BorderSize = 0;
			this.TN126.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN126.Location = new System.Drawing.Point(219, 1104);
			this.TN126.Name = "TN126";
			this.TN126.Size = new System.Drawing.Size(61, 61);
			this.TN126.TabIndex = 702;
			this.TN126.UseVisualStyleBackColor = true;
			this.TN126.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN125
			// 
			this.TN125.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN125.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN125.FlatAppearance.BorderSize = 0;
			this.TN125.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN125.Location = new System.Drawing.Point(179, 1017);
			this.TN125.Name = "TN125";
			this.TN125.Size = new System.Drawing.Size(61, 61);
			this.TN125.TabIndex = 701;
			this.TN125.UseVisualStyleBackColor = true;
			this.TN125.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN124
			// 
			this.TN124.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN124.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN124.FlatAppearance.BorderSize = 0;
			this.TN124.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN124.Location = new System.Drawing.Point(139, 1104);
			this.TN124.Name = "TN124";
			this.TN124.Size = new System.Drawing.Size(61, 61);
			this.TN124.TabIndex = 700;
			this.TN124.UseVisualStyleBackColor = true;
			this.TN124.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN123
			// 
			this.TN123.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN123.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN123.FlatAppearance.BorderSize = 0;
			this.TN123.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN123.Location = new System.Drawing.Point(98, 1017);
			this.TN123.Name = "TN123";
			this.TN123.Size = new System.Drawing.Size(61, 61);
			this.TN123.TabIndex = 699;
			this.TN123.UseVisualStyleBackColor = true;
			this.TN123.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN122
			// 
			this.TN122.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN122.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN122.FlatAppearance.BorderSize = 0;
			this.TN122.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN122.Location = new System.Drawing.Point(57, 1104);
			this.TN122.Name = "TN122";
			this.TN122.Size = new System.Drawing.Size(61, 61);
			this.TN122.TabIndex = 698;
			this.TN122.UseVisualStyleBackColor = true;
			this.TN122.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN121
			// 
			this.TN121.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN121.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN121.FlatAppearance.BorderSize = 0;
			this.TN121.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN121.Location = new System.Drawing.Point(17, 1017);
			this.TN121.Name = "TN121";
			this.TN121.Size = new System.Drawing.Size(61, 61);
			this.TN121.TabIndex = 697;
			this.TN121.UseVisualStyleBackColor = true;
			this.TN121.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN120
			// 
			this.TN120.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN120.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN120.FlatAppearance.BorderSize = 0;
			this.TN120.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN120.Location = new System.Drawing.Point(816, 937);
			this.TN120.Name = "TN120";
			this.TN120.Size = new System.Drawing.Size(61, 61);
			this.TN120.TabIndex = 696;
			this.TN120.UseVisualStyleBackColor = true;
			this.TN120.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN119
			// 
			this.TN119.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN119.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN119.FlatAppearance.BorderSize = 0;
			this.TN119.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN119.Location = new System.Drawing.Point(775, 850);
			this.TN119.Name = "TN119";
			this.TN119.Size = new System.Drawing.Size(61, 61);
			this.TN119.TabIndex = 695;
			this.TN119.UseVisualStyleBackColor = true;
			this.TN119.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN118
			// 
			this.TN118.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN118.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN118.FlatAppearance.BorderSize = 0;
			this.TN118.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN118.Location = new System.Drawing.Point(736, 937);
			this.TN118.Name = "TN118";
			this.TN118.Size = new System.Drawing.Size(61, 61);
			this.TN118.TabIndex = 694;
			this.TN118.UseVisualStyleBackColor = true;
			this.TN118.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN117
			// 
			this.TN117.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN117.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN117.FlatAppearance.BorderSize = 0;
			this.TN117.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN117.Location = new System.Drawing.Point(695, 850);
			this.TN117.Name = "TN117";
			this.TN117.Size = new System.Drawing.Size(61, 61);
			this.TN117.TabIndex = 693;
			this.TN117.UseVisualStyleBackColor = true;
			this.TN117.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN116
			// 
			this.TN116.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN116.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN116.FlatAppearance.BorderSize = 0;
			this.TN116.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN116.Location = new System.Drawing.Point(655, 937);
			this.TN116.Name = "TN116";
			this.TN116.Size = new System.Drawing.Size(61, 61);
			this.TN116.TabIndex = 692;
			this.TN116.UseVisualStyleBackColor = true;
			this.TN116.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN115
			// 
			this.TN115.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN115.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN115.FlatAppearance.BorderSize = 0;
			this.TN115.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN115.Location = new System.Drawing.Point(614, 850);
			this.TN115.Name = "TN115";
			this.TN115.Size = new System.Drawing.Size(61, 61);
			this.TN115.TabIndex = 691;
			this.TN115.UseVisualStyleBackColor = true;
			this.TN115.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN114
			// 
			this.TN114.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN114.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN114.FlatAppearance.BorderSize = 0;
			this.TN114.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN114.Location = new System.Drawing.Point(575, 937);
			this.TN114.Name = "TN114";
			this.TN114.Size = new System.Drawing.Size(61, 61);
			this.TN114.TabIndex = 690;
			this.TN114.UseVisualStyleBackColor = true;
			this.TN114.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN113
			// 
			this.TN113.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN113.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN113.FlatAppearance.BorderSize = 0;
			this.TN113.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN113.Location = new System.Drawing.Point(533, 850);
			this.TN113.Name = "TN113";
			this.TN113.Size = new System.Drawing.Size(61, 61);
			this.TN113.TabIndex = 689;
			this.TN113.UseVisualStyleBackColor = true;
			this.TN113.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN112
			// 
			this.TN112.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN112.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN112.FlatAppearance.BorderSize = 0;
			this.TN112.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN112.Location = new System.Drawing.Point(493, 937);
			this.TN112.Name = "TN112";
			this.TN112.Size = new System.Drawing.Size(61, 61);
			this.TN112.TabIndex = 688;
			this.TN112.UseVisualStyleBackColor = true;
			this.TN112.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN111
			// 
			this.TN111.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN111.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN111.FlatAppearance.BorderSize = 0;
			this.TN111.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN111.Location = new System.Drawing.Point(452, 850);
			this.TN111.Name = "TN111";
			this.TN111.Size = new System.Drawing.Size(61, 61);
			this.TN111.TabIndex = 687;
			this.TN111.UseVisualStyleBackColor = true;
			this.TN111.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN110
			// 
			this.TN110.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN110.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN110.FlatAppearance.BorderSize = 0;
			this.TN110.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN110.Location = new System.Drawing.Point(381, 937);
			this.TN110.Name = "TN110";
			this.TN110.Size = new System.Drawing.Size(61, 61);
			this.TN110.TabIndex = 686;
			this.TN110.UseVisualStyleBackColor = true;
			this.TN110.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN109
			// 
			this.TN109.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN109.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN109.FlatAppearance.BorderSize = 0;
			this.TN109.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN109.Location = new System.Drawing.Point(340, 850);
			this.TN109.Name = "TN109";
			this.TN109.Size = new System.Drawing.Size(61, 61);
			this.TN109.TabIndex = 685;
			this.TN109.UseVisualStyleBackColor = true;
			this.TN109.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN108
			// 
			this.TN108.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN108.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN108.FlatAppearance.BorderSize = 0;
			this.TN108.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN108.Location = new System.Drawing.Point(301, 937);
			this.TN108.Name = "TN108";
			this.TN108.Size = new System.Drawing.Size(61, 61);
			this.TN108.TabIndex = 684;
			this.TN108.UseVisualStyleBackColor = true;
			this.TN108.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN107
			// 
			this.TN107.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN107.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN107.FlatAppearance.BorderSize = 0;
			this.TN107.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN107.Location = new System.Drawing.Point(260, 850);
			this.TN107.Name = "TN107";
			this.TN107.Size = new System.Drawing.Size(61, 61);
			this.TN107.TabIndex = 683;
			this.TN107.UseVisualStyleBackColor = true;
			this.TN107.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN106
			// 
			this.TN106.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN106.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN106.FlatAppearance.BorderSize = 0;
			this.TN106.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN106.Location = new System.Drawing.Point(219, 937);
			this.TN106.Name = "TN106";
			this.TN106.Size = new System.Drawing.Size(61, 61);
			this.TN106.TabIndex = 682;
			this.TN106.UseVisualStyleBackColor = true;
			this.TN106.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN105
			// 
			this.TN105.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN105.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN105.FlatAppearance.BorderSize = 0;
			this.TN105.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN105.Location = new System.Drawing.Point(179, 850);
			this.TN105.Name = "TN105";
			this.TN105.Size = new System.Drawing.Size(61, 61);
			this.TN105.TabIndex = 681;
			this.TN105.UseVisualStyleBackColor = true;
			this.TN105.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN104
			// 
			this.TN104.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN104.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN104.FlatAppearance.BorderSize = 0;
			this.TN104.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN104.Location = new System.Drawing.Point(139, 937);
			this.TN104.Name = "TN104";
			this.TN104.Size = new System.Drawing.Size(61, 61);
			this.TN104.TabIndex = 680;
			this.TN104.UseVisualStyleBackColor = true;
			this.TN104.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN103
			// 
			this.TN103.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN103.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN103.FlatAppearance.BorderSize = 0;
			this.TN103.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN103.Location = new System.Drawing.Point(98, 850);
			this.TN103.Name = "TN103";
			this.TN103.Size = new System.Drawing.Size(61, 61);
			this.TN103.TabIndex = 679;
			this.TN103.UseVisualStyleBackColor = true;
			this.TN103.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN102
			// 
			this.TN102.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN102.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN102.FlatAppearance.BorderSize = 0;
			this.TN102.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN102.Location = new System.Drawing.Point(57, 937);
			this.TN102.Name = "TN102";
			this.TN102.Size = new System.Drawing.Size(61, 61);
			this.TN102.TabIndex = 678;
			this.TN102.UseVisualStyleBackColor = true;
			this.TN102.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN101
			// 
			this.TN101.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN101.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN101.FlatAppearance.BorderSize = 0;
			this.TN101.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN101.Location = new System.Drawing.Point(17, 850);
			this.TN101.Name = "TN101";
			this.TN101.Size = new System.Drawing.Size(61, 61);
			this.TN101.TabIndex = 677;
			this.TN101.UseVisualStyleBackColor = true;
			this.TN101.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN100
			// 
			this.TN100.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN100.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN100.FlatAppearance.BorderSize = 0;
			this.TN100.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN100.Location = new System.Drawing.Point(816, 770);
			this.TN100.Name = "TN100";
			this.TN100.Size = new System.Drawing.Size(61, 61);
			this.TN100.TabIndex = 676;
			this.TN100.UseVisualStyleBackColor = true;
			this.TN100.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN99
			// 
			this.TN99.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN99.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN99.FlatAppearance.BorderSize = 0;
			this.TN99.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN99.Location = new System.Drawing.Point(775, 683);
			this.TN99.Name = "TN99";
			this.TN99.Size = new System.Drawing.Size(61, 61);
			this.TN99.TabIndex = 675;
			this.TN99.UseVisualStyleBackColor = true;
			this.TN99.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN98
			// 
			this.TN98.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN98.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN98.FlatAppearance.BorderSize = 0;
			this.TN98.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN98.Location = new System.Drawing.Point(736, 770);
			this.TN98.Name = "TN98";
			this.TN98.Size = new System.Drawing.Size(61, 61);
			this.TN98.TabIndex = 674;
			this.TN98.UseVisualStyleBackColor = true;
			this.TN98.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN97
			// 
			this.TN97.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN97.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN97.FlatAppearance.BorderSize = 0;
			this.TN97.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN97.Location = new System.Drawing.Point(695, 683);
			this.TN97.Name = "TN97";
			this.TN97.Size = new System.Drawing.Size(61, 61);
			this.TN97.TabIndex = 673;
			this.TN97.UseVisualStyleBackColor = true;
			this.TN97.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN96
			// 
			this.TN96.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN96.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN96.FlatAppearance.BorderSize = 0;
			this.TN96.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN96.Location = new System.Drawing.Point(655, 770);
			this.TN96.Name = "TN96";
			this.TN96.Size = new System.Drawing.Size(61, 61);
			this.TN96.TabIndex = 672;
			this.TN96.UseVisualStyleBackColor = true;
			this.TN96.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN95
			// 
			this.TN95.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN95.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN95.FlatAppearance.BorderSize = 0;
			this.TN95.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN95.Location = new System.Drawing.Point(614, 683);
			this.TN95.Name = "TN95";
			this.TN95.Size = new System.Drawing.Size(61, 61);
			this.TN95.TabIndex = 671;
			this.TN95.UseVisualStyleBackColor = true;
			this.TN95.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN94
			// 
			this.TN94.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN94.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN94.FlatAppearance.BorderSize = 0;
			this.TN94.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN94.Location = new System.Drawing.Point(575, 770);
			this.TN94.Name = "TN94";
			this.TN94.Size = new System.Drawing.Size(61, 61);
			this.TN94.TabIndex = 670;
			this.TN94.UseVisualStyleBackColor = true;
			this.TN94.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN93
			// 
			this.TN93.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN93.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN93.FlatAppearance.BorderSize = 0;
			this.TN93.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN93.Location = new System.Drawing.Point(533, 683);
			this.TN93.Name = "TN93";
			this.TN93.Size = new System.Drawing.Size(61, 61);
			this.TN93.TabIndex = 669;
			this.TN93.UseVisualStyleBackColor = true;
			this.TN93.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN92
			// 
			this.TN92.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN92.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN92.FlatAppearance.BorderSize = 0;
			this.TN92.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN92.Location = new System.Drawing.Point(493, 770);
			this.TN92.Name = "TN92";
			this.TN92.Size = new System.Drawing.Size(61, 61);
			this.TN92.TabIndex = 668;
			this.TN92.UseVisualStyleBackColor = true;
			this.TN92.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN91
			// 
			this.TN91.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN91.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN91.FlatAppearance.BorderSize = 0;
			this.TN91.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN91.Location = new System.Drawing.Point(452, 683);
			this.TN91.Name = "TN91";
			this.TN91.Size = new System.Drawing.Size(61, 61);
			this.TN91.TabIndex = 667;
			this.TN91.UseVisualStyleBackColor = true;
			this.TN91.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN90
			// 
			this.TN90.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN90.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN90.FlatAppearance.BorderSize = 0;
			this.TN90.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN90.Location = new System.Drawing.Point(381, 770);
			this.TN90.Name = "TN90";
			this.TN90.Size = new System.Drawing.Size(61, 61);
			this.TN90.TabIndex = 666;
			this.TN90.UseVisualStyleBackColor = true;
			this.TN90.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN89
			// 
			this.TN89.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN89.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN89.FlatAppearance.BorderSize = 0;
			this.TN89.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN89.Location = new System.Drawing.Point(340, 683);
			this.TN89.Name = "TN89";
			this.TN89.Size = new System.Drawing.Size(61, 61);
			this.TN89.TabIndex = 665;
			this.TN89.UseVisualStyleBackColor = true;
			this.TN89.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN88
			// 
			this.TN88.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN88.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN88.FlatAppearance.BorderSize = 0;
			this.TN88.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN88.Location = new System.Drawing.Point(301, 770);
			this.TN88.Name = "TN88";
			this.TN88.Size = new System.Drawing.Size(61, 61);
			this.TN88.TabIndex = 664;
			this.TN88.UseVisualStyleBackColor = true;
			this.TN88.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN87
			// 
			this.TN87.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN87.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN87.FlatAppearance.BorderSize = 0;
			this.TN87.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN87.Location = new System.Drawing.Point(260, 683);
			this.TN87.Name = "TN87";
			this.TN87.Size = new System.Drawing.Size(61, 61);
			this.TN87.TabIndex = 663;
			this.TN87.UseVisualStyleBackColor = true;
			this.TN87.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN86
			// 
			this.TN86.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN86.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN86.FlatAppearance.BorderSize = 0;
			this.TN86.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN86.Location = new System.Drawing.Point(219, 770);
			this.TN86.Name = "TN86";
			this.TN86.Size = new System.Drawing.Size(61, 61);
			this.TN86.TabIndex = 662;
			this.TN86.UseVisualStyleBackColor = true;
			this.TN86.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN85
			// 
			this.TN85.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN85.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN85.FlatAppearance.BorderSize = 0;
			this.TN85.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN85.Location = new System.Drawing.Point(179, 683);
			this.TN85.Name = "TN85";
			this.TN85.Size = new System.Drawing.Size(61, 61);
			this.TN85.TabIndex = 661;
			this.TN85.UseVisualStyleBackColor = true;
			this.TN85.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN84
			// 
			this.TN84.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN84.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN84.FlatAppearance.BorderSize = 0;
			this.TN84.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN84.Location = new System.Drawing.Point(139, 770);
			this.TN84.Name = "TN84";
			this.TN84.Size = new System.Drawing.Size(61, 61);
			this.TN84.TabIndex = 660;
			this.TN84.UseVisualStyleBackColor = true;
			this.TN84.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN83
			// 
			this.TN83.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN83.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN83.FlatAppearance.BorderSize = 0;
			this.TN83.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN83.Location = new System.Drawing.Point(98, 683);
			this.TN83.Name = "TN83";
			this.TN83.Size = new System.Drawing.Size(61, 61);
			this.TN83.TabIndex = 659;
			this.TN83.UseVisualStyleBackColor = true;
			this.TN83.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN82
			// 
			this.TN82.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN82.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN82.FlatAppearance.BorderSize = 0;
			this.TN82.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN82.Location = new System.Drawing.Point(57, 770);
			this.TN82.Name = "TN82";
			this.TN82.Size = new System.Drawing.Size(61, 61);
			this.TN82.TabIndex = 658;
			this.TN82.UseVisualStyleBackColor = true;
			this.TN82.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN81
			// 
			this.TN81.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN81.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN81.FlatAppearance.BorderSize = 0;
			this.TN81.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN81.Location = new System.Drawing.Point(17, 683);
			this.TN81.Name = "TN81";
			this.TN81.Size = new System.Drawing.Size(61, 61);
			this.TN81.TabIndex = 657;
			this.TN81.UseVisualStyleBackColor = true;
			this.TN81.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN80
			// 
			this.TN80.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN80.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN80.FlatAppearance.BorderSize = 0;
			this.TN80.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN80.Location = new System.Drawing.Point(816, 603);
			this.TN80.Name = "TN80";
			this.TN80.Size = new System.Drawing.Size(61, 61);
			this.TN80.TabIndex = 656;
			this.TN80.UseVisualStyleBackColor = true;
			this.TN80.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN79
			// 
			this.TN79.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN79.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN79.FlatAppearance.BorderSize = 0;
			this.TN79.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN79.Location = new System.Drawing.Point(775, 516);
			this.TN79.Name = "TN79";
			this.TN79.Size = new System.Drawing.Size(61, 61);
			this.TN79.TabIndex = 655;
			this.TN79.UseVisualStyleBackColor = true;
			this.TN79.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN78
			// 
			this.TN78.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN78.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN78.FlatAppearance.BorderSize = 0;
			this.TN78.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN78.Location = new System.Drawing.Point(736, 603);
			this.TN78.Name = "TN78";
			this.TN78.Size = new System.Drawing.Size(61, 61);
			this.TN78.TabIndex = 654;
			this.TN78.UseVisualStyleBackColor = true;
			this.TN78.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN77
			// 
			this.TN77.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN77.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN77.FlatAppearance.BorderSize = 0;
			this.TN77.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN77.Location = new System.Drawing.Point(695, 516);
			this.TN77.Name = "TN77";
			this.TN77.Size = new System.Drawing.Size(61, 61);
			this.TN77.TabIndex = 653;
			this.TN77.UseVisualStyleBackColor = true;
			this.TN77.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN76
			// 
			this.TN76.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN76.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN76.FlatAppearance.BorderSize = 0;
			this.TN76.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN76.Location = new System.Drawing.Point(655, 603);
			this.TN76.Name = "TN76";
			this.TN76.Size = new System.Drawing.Size(61, 61);
			this.TN76.TabIndex = 652;
			this.TN76.UseVisualStyleBackColor = true;
			this.TN76.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN75
			// 
			this.TN75.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN75.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN75.FlatAppearance.BorderSize = 0;
			this.TN75.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN75.Location = new System.Drawing.Point(614, 516);
			this.TN75.Name = "TN75";
			this.TN75.Size = new System.Drawing.Size(61, 61);
			this.TN75.TabIndex = 651;
			this.TN75.UseVisualStyleBackColor = true;
			this.TN75.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN74
			// 
			this.TN74.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN74.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN74.FlatAppearance.BorderSize = 0;
			this.TN74.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN74.Location = new System.Drawing.Point(575, 603);
			this.TN74.Name = "TN74";
			this.TN74.Size = new System.Drawing.Size(61, 61);
			this.TN74.TabIndex = 650;
			this.TN74.UseVisualStyleBackColor = true;
			this.TN74.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN73
			// 
			this.TN73.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN73.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN73.FlatAppearance.BorderSize = 0;
			this.TN73.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN73.Location = new System.Drawing.Point(533, 516);
			this.TN73.Name = "TN73";
			this.TN73.Size = new System.Drawing.Size(61, 61);
			this.TN73.TabIndex = 649;
			this.TN73.UseVisualStyleBackColor = true;
			this.TN73.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN72
			// 
			this.TN72.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN72.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN72.FlatAppearance.BorderSize = 0;
			this.TN72.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN72.Location = new System.Drawing.Point(493, 603);
			this.TN72.Name = "TN72";
			this.TN72.Size = new System.Drawing.Size(61, 61);
			this.TN72.TabIndex = 648;
			this.TN72.UseVisualStyleBackColor = true;
			this.TN72.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN71
			// 
			this.TN71.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN71.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN71.FlatAppearance.BorderSize = 0;
			this.TN71.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN71.Location = new System.Drawing.Point(452, 516);
			this.TN71.Name = "TN71";
			this.TN71.Size = new System.Drawing.Size(61, 61);
			this.TN71.TabIndex = 647;
			this.TN71.UseVisualStyleBackColor = true;
			this.TN71.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN70
			// 
			this.TN70.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN70.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN70.FlatAppearance.BorderSize = 0;
			this.TN70.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN70.Location = new System.Drawing.Point(381, 603);
			this.TN70.Name = "TN70";
			this.TN70.Size = new System.Drawing.Size(61, 61);
			this.TN70.TabIndex = 646;
			this.TN70.UseVisualStyleBackColor = true;
			this.TN70.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN69
			// 
			this.TN69.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN69.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN69.FlatAppearance.BorderSize = 0;
			this.TN69.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN69.Location = new System.Drawing.Point(340, 516);
			this.TN69.Name = "TN69";
			this.TN69.Size = new System.Drawing.Size(61, 61);
			this.TN69.TabIndex = 645;
			this.TN69.UseVisualStyleBackColor = true;
			this.TN69.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN68
			// 
			this.TN68.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN68.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN68.FlatAppearance.BorderSize = 0;
			this.TN68.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN68.Location = new System.Drawing.Point(301, 603);
			this.TN68.Name = "TN68";
			this.TN68.Size = new System.Drawing.Size(61, 61);
			this.TN68.TabIndex = 644;
			this.TN68.UseVisualStyleBackColor = true;
			this.TN68.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN67
			// 
			this.TN67.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN67.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN67.FlatAppearance.BorderSize = 0;
			this.TN67.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN67.Location = new System.Drawing.Point(260, 516);
			this.TN67.Name = "TN67";
			this.TN67.Size = new System.Drawing.Size(61, 61);
			this.TN67.TabIndex = 643;
			this.TN67.UseVisualStyleBackColor = true;
			this.TN67.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN66
			// 
			this.TN66.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN66.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN66.FlatAppearance.BorderSize = 0;
			this.TN66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN66.Location = new System.Drawing.Point(219, 603);
			this.TN66.Name = "TN66";
			this.TN66.Size = new System.Drawing.Size(61, 61);
			this.TN66.TabIndex = 642;
			this.TN66.UseVisualStyleBackColor = true;
			this.TN66.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN65
			// 
			this.TN65.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN65.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN65.FlatAppearance.BorderSize = 0;
			this.TN65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN65.Location = new System.Drawing.Point(179, 516);
			this.TN65.Name = "TN65";
			this.TN65.Size = new System.Drawing.Size(61, 61);
			this.TN65.TabIndex = 641;
			this.TN65.UseVisualStyleBackColor = true;
			this.TN65.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN64
			// 
			this.TN64.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN64.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN64.FlatAppearance.BorderSize = 0;
			this.TN64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN64.Location = new System.Drawing.Point(139, 603);
			this.TN64.Name = "TN64";
			this.TN64.Size = new System.Drawing.Size(61, 61);
			this.TN64.TabIndex = 640;
			this.TN64.UseVisualStyleBackColor = true;
			this.TN64.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN63
			// 
			this.TN63.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN63.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN63.FlatAppearance.BorderSize = 0;
			this.TN63.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN63.Location = new System.Drawing.Point(98, 516);
			this.TN63.Name = "TN63";
			this.TN63.Size = new System.Drawing.Size(61, 61);
			this.TN63.TabIndex = 639;
			this.TN63.UseVisualStyleBackColor = true;
			this.TN63.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN62
			// 
			this.TN62.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN62.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN62.FlatAppearance.BorderSize = 0;
			this.TN62.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN62.Location = new System.Drawing.Point(57, 603);
			this.TN62.Name = "TN62";
			this.TN62.Size = new System.Drawing.Size(61, 61);
			this.TN62.TabIndex = 638;
			this.TN62.UseVisualStyleBackColor = true;
			this.TN62.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN61
			// 
			this.TN61.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN61.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN61.FlatAppearance.BorderSize = 0;
			this.TN61.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN61.Location = new System.Drawing.Point(17, 516);
			this.TN61.Name = "TN61";
			this.TN61.Size = new System.Drawing.Size(61, 61);
			this.TN61.TabIndex = 637;
			this.TN61.UseVisualStyleBackColor = true;
			this.TN61.Click += new System.EventHandler(this.TN_Click);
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
			this.TN60.TabIndex = 636;
			this.TN60.UseVisualStyleBackColor = true;
			this.TN60.Click += new System.EventHandler(this.TN_Click);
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
			this.TN59.TabIndex = 635;
			this.TN59.UseVisualStyleBackColor = true;
			this.TN59.Click += new System.EventHandler(this.TN_Click);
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
			this.TN58.TabIndex = 634;
			this.TN58.UseVisualStyleBackColor = true;
			this.TN58.Click += new System.EventHandler(this.TN_Click);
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
			this.TN57.TabIndex = 633;
			this.TN57.UseVisualStyleBackColor = true;
			this.TN57.Click += new System.EventHandler(this.TN_Click);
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
			this.TN56.TabIndex = 632;
			this.TN56.UseVisualStyleBackColor = true;
			this.TN56.Click += new System.EventHandler(this.TN_Click);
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
			this.TN55.TabIndex = 631;
			this.TN55.UseVisualStyleBackColor = true;
			this.TN55.Click += new System.EventHandler(this.TN_Click);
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
			this.TN54.TabIndex = 630;
			this.TN54.UseVisualStyleBackColor = true;
			this.TN54.Click += new System.EventHandler(this.TN_Click);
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
			this.TN53.TabIndex = 629;
			this.TN53.UseVisualStyleBackColor = true;
			this.TN53.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN52
			// 
			this.TN52.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN52.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN52.FlatAppearance.BorderSize = 0;
			this.TN52.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN52.Location = new System.Drawing.Point(493, 436);
			this.TN52.Name = "TN52";
			this.TN52.Size = new System.Drawing.Size(61, 61);
			this.TN52.TabIndex = 628;
			this.TN52.UseVisualStyleBackColor = true;
			this.TN52.Click += new System.EventHandler(this.TN_Click);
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
			this.TN51.TabIndex = 627;
			this.TN51.UseVisualStyleBackColor = true;
			this.TN51.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN50
			// 
			this.TN50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN50.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN50.FlatAppearance.BorderSize = 0;
			this.TN50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN50.Location = new System.Drawing.Point(381, 436);
			this.TN50.Name = "TN50";
			this.TN50.Size = new System.Drawing.Size(61, 61);
			this.TN50.TabIndex = 626;
			this.TN50.UseVisualStyleBackColor = true;
			this.TN50.Click += new System.EventHandler(this.TN_Click);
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
			this.TN49.TabIndex = 625;
			this.TN49.UseVisualStyleBackColor = true;
			this.TN49.Click += new System.EventHandler(this.TN_Click);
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
			this.TN48.TabIndex = 624;
			this.TN48.UseVisualStyleBackColor = true;
			this.TN48.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN47
			// 
			this.TN47.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN47.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN47.FlatAppearance.BorderSize = 0;
			this.TN47.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN47.Location = new System.Drawing.Point(260, 349);
			this.TN47.Name = "TN47";
			this.TN47.Size = new System.Drawing.Size(61, 61);
			this.TN47.TabIndex = 623;
			this.TN47.UseVisualStyleBackColor = true;
			this.TN47.Click += new System.EventHandler(this.TN_Click);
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
			this.TN46.TabIndex = 622;
			this.TN46.UseVisualStyleBackColor = true;
			this.TN46.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN45
			// 
			this.TN45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN45.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN45.FlatAppearance.BorderSize = 0;
			this.TN45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN45.Location = new System.Drawing.Point(179, 349);
			this.TN45.Name = "TN45";
			this.TN45.Size = new System.Drawing.Size(61, 61);
			this.TN45.TabIndex = 621;
			this.TN45.UseVisualStyleBackColor = true;
			this.TN45.Click += new System.EventHandler(this.TN_Click);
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
			this.TN44.TabIndex = 620;
			this.TN44.UseVisualStyleBackColor = true;
			this.TN44.Click += new System.EventHandler(this.TN_Click);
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
			this.TN43.TabIndex = 619;
			this.TN43.UseVisualStyleBackColor = true;
			this.TN43.Click += new System.EventHandler(this.TN_Click);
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
			this.TN42.TabIndex = 618;
			this.TN42.UseVisualStyleBackColor = true;
			this.TN42.Click += new System.EventHandler(this.TN_Click);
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
			this.TN41.TabIndex = 617;
			this.TN41.UseVisualStyleBackColor = true;
			this.TN41.Click += new System.EventHandler(this.TN_Click);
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
			this.TN40.TabIndex = 616;
			this.TN40.UseVisualStyleBackColor = true;
			this.TN40.Click += new System.EventHandler(this.TN_Click);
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
			this.TN39.TabIndex = 615;
			this.TN39.UseVisualStyleBackColor = true;
			this.TN39.Click += new System.EventHandler(this.TN_Click);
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
			this.TN38.TabIndex = 614;
			this.TN38.UseVisualStyleBackColor = true;
			this.TN38.Click += new System.EventHandler(this.TN_Click);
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
			this.TN37.TabIndex = 613;
			this.TN37.UseVisualStyleBackColor = true;
			this.TN37.Click += new System.EventHandler(this.TN_Click);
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
			this.TN36.TabIndex = 612;
			this.TN36.UseVisualStyleBackColor = true;
			this.TN36.Click += new System.EventHandler(this.TN_Click);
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
			this.TN35.TabIndex = 611;
			this.TN35.UseVisualStyleBackColor = true;
			this.TN35.Click += new System.EventHandler(this.TN_Click);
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
			this.TN34.TabIndex = 610;
			this.TN34.UseVisualStyleBackColor = true;
			this.TN34.Click += new System.EventHandler(this.TN_Click);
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
			this.TN33.TabIndex = 609;
			this.TN33.UseVisualStyleBackColor = true;
			this.TN33.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN32
			// 
			this.TN32.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN32.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN32.FlatAppearance.BorderSize = 0;
			this.TN32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN32.Location = new System.Drawing.Point(493, 269);
			this.TN32.Name = "TN32";
			this.TN32.Size = new System.Drawing.Size(61, 61);
			this.TN32.TabIndex = 608;
			this.TN32.UseVisualStyleBackColor = true;
			this.TN32.Click += new System.EventHandler(this.TN_Click);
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
			this.TN31.TabIndex = 607;
			this.TN31.UseVisualStyleBackColor = true;
			this.TN31.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN30
			// 
			this.TN30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN30.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN30.FlatAppearance.BorderSize = 0;
			this.TN30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN30.Location = new System.Drawing.Point(381, 269);
			this.TN30.Name = "TN30";
			this.TN30.Size = new System.Drawing.Size(61, 61);
			this.TN30.TabIndex = 606;
			this.TN30.UseVisualStyleBackColor = true;
			this.TN30.Click += new System.EventHandler(this.TN_Click);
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
			this.TN29.TabIndex = 605;
			this.TN29.UseVisualStyleBackColor = true;
			this.TN29.Click += new System.EventHandler(this.TN_Click);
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
			this.TN28.TabIndex = 604;
			this.TN28.UseVisualStyleBackColor = true;
			this.TN28.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN27
			// 
			this.TN27.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN27.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN27.FlatAppearance.BorderSize = 0;
			this.TN27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN27.Location = new System.Drawing.Point(260, 182);
			this.TN27.Name = "TN27";
			this.TN27.Size = new System.Drawing.Size(61, 61);
			this.TN27.TabIndex = 603;
			this.TN27.UseVisualStyleBackColor = true;
			this.TN27.Click += new System.EventHandler(this.TN_Click);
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
			this.TN26.TabIndex = 602;
			this.TN26.UseVisualStyleBackColor = true;
			this.TN26.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN25
			// 
			this.TN25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN25.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN25.FlatAppearance.BorderSize = 0;
			this.TN25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN25.Location = new System.Drawing.Point(179, 182);
			this.TN25.Name = "TN25";
			this.TN25.Size = new System.Drawing.Size(61, 61);
			this.TN25.TabIndex = 601;
			this.TN25.UseVisualStyleBackColor = true;
			this.TN25.Click += new System.EventHandler(this.TN_Click);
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
			this.TN24.TabIndex = 600;
			this.TN24.UseVisualStyleBackColor = true;
			this.TN24.Click += new System.EventHandler(this.TN_Click);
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
			this.TN23.TabIndex = 599;
			this.TN23.UseVisualStyleBackColor = true;
			this.TN23.Click += new System.EventHandler(this.TN_Click);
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
			this.TN22.TabIndex = 598;
			this.TN22.UseVisualStyleBackColor = true;
			this.TN22.Click += new System.EventHandler(this.TN_Click);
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
			this.TN21.TabIndex = 597;
			this.TN21.UseVisualStyleBackColor = true;
			this.TN21.Click += new System.EventHandler(this.TN_Click);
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
			this.TN20.TabIndex = 596;
			this.TN20.UseVisualStyleBackColor = true;
			this.TN20.Click += new System.EventHandler(this.TN_Click);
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
			this.TN19.TabIndex = 595;
			this.TN19.UseVisualStyleBackColor = true;
			this.TN19.Click += new System.EventHandler(this.TN_Click);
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
			this.TN18.TabIndex = 594;
			this.TN18.UseVisualStyleBackColor = true;
			this.TN18.Click += new System.EventHandler(this.TN_Click);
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
			this.TN17.TabIndex = 593;
			this.TN17.UseVisualStyleBackColor = true;
			this.TN17.Click += new System.EventHandler(this.TN_Click);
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
			this.TN16.TabIndex = 592;
			this.TN16.UseVisualStyleBackColor = true;
			this.TN16.Click += new System.EventHandler(this.TN_Click);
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
			this.TN15.TabIndex = 591;
			this.TN15.UseVisualStyleBackColor = true;
			this.TN15.Click += new System.EventHandler(this.TN_Click);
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
			this.TN14.TabIndex = 590;
			this.TN14.UseVisualStyleBackColor = true;
			this.TN14.Click += new System.EventHandler(this.TN_Click);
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
			this.TN13.TabIndex = 589;
			this.TN13.UseVisualStyleBackColor = true;
			this.TN13.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN12
			// 
			this.TN12.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN12.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN12.FlatAppearance.BorderSize = 0;
			this.TN12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN12.Location = new System.Drawing.Point(493, 102);
			this.TN12.Name = "TN12";
			this.TN12.Size = new System.Drawing.Size(61, 61);
			this.TN12.TabIndex = 588;
			this.TN12.UseVisualStyleBackColor = true;
			this.TN12.Click += new System.EventHandler(this.TN_Click);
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
			this.TN11.TabIndex = 587;
			this.TN11.UseVisualStyleBackColor = true;
			this.TN11.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN10
			// 
			this.TN10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN10.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN10.FlatAppearance.BorderSize = 0;
			this.TN10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN10.Location = new System.Drawing.Point(381, 102);
			this.TN10.Name = "TN10";
			this.TN10.Size = new System.Drawing.Size(61, 61);
			this.TN10.TabIndex = 586;
			this.TN10.UseVisualStyleBackColor = true;
			this.TN10.Click += new System.EventHandler(this.TN_Click);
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
			this.TN9.TabIndex = 585;
			this.TN9.UseVisualStyleBackColor = true;
			this.TN9.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN142
			// 
			this.TN142.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN142.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN142.FlatAppearance.BorderSize = 0;
			this.TN142.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN142.Location = new System.Drawing.Point(57, 1271);
			this.TN142.Name = "TN142";
			this.TN142.Size = new System.Drawing.Size(61, 61);
			this.TN142.TabIndex = 584;
			this.TN142.UseVisualStyleBackColor = true;
			this.TN142.Click += new System.EventHandler(this.TN_Click);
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
			this.TN8.TabIndex = 583;
			this.TN8.UseVisualStyleBackColor = true;
			this.TN8.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN7
			// 
			this.TN7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN7.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN7.FlatAppearance.BorderSize = 0;
			this.TN7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN7.Location = new System.Drawing.Point(260, 14);
			this.TN7.Name = "TN7";
			this.TN7.Size = new System.Drawing.Size(61, 61);
			this.TN7.TabIndex = 582;
			this.TN7.UseVisualStyleBackColor = true;
			this.TN7.Click += new System.EventHandler(this.TN_Click);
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
			this.TN6.TabIndex = 581;
			this.TN6.UseVisualStyleBackColor = true;
			this.TN6.Click += new System.EventHandler(this.TN_Click);
			// 
			// TN5
			// 
			this.TN5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TN5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TN5.FlatAppearance.BorderSize = 0;
			this.TN5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.TN5.Location = new System.Drawing.Point(179, 14);
			this.TN5.Name = "TN5";
			this.TN5.Size = new System.Drawing.Size(61, 61);
			this.TN5.TabIndex = 580;
			this.TN5.UseVisualStyleBackColor = true;
			this.TN5.Click += new System.EventHandler(this.TN_Click);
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
			this.TN4.TabIndex = 579;
			this.TN4.UseVisualStyleBackColor = true;
			this.TN4.Click += new System.EventHandler(this.TN_Click);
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
			this.TN3.TabIndex = 578;
			this.TN3.UseVisualStyleBackColor = true;
			this.TN3.Click += new System.EventHandler(this.TN_Click);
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
			this.TN2.TabIndex = 577;
			this.TN2.UseVisualStyleBackColor = true;
			this.TN2.Click += new System.EventHandler(this.TN_Click);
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
			this.TN1.TabIndex = 576;
			this.TN1.UseVisualStyleBackColor = true;
			this.TN1.Click += new System.EventHandler(this.TN_Click);
			// 
			// TWlab5
			// 
			this.TWlab5.BackColor = System.Drawing.Color.Black;
			this.TWlab5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab5.ForeColor = System.Drawing.Color.White;
			this.TWlab5.Location = new System.Drawing.Point(443, 269);
			this.TWlab5.Name = "TWlab5";
			this.TWlab5.Size = new System.Drawing.Size(50, 60);
			this.TWlab5.TabIndex = 740;
			this.TWlab5.Text = "31";
			this.TWlab5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab2
			// 
			this.TWlab2.BackColor = System.Drawing.Color.Black;
			this.TWlab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab2.ForeColor = System.Drawing.Color.White;
			this.TWlab2.Location = new System.Drawing.Point(443, 102);
			this.TWlab2.Name = "TWlab2";
			this.TWlab2.Size = new System.Drawing.Size(50, 60);
			this.TWlab2.TabIndex = 737;
			this.TWlab2.Text = "11";
			this.TWlab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab8
			// 
			this.TWlab8.BackColor = System.Drawing.Color.Black;
			this.TWlab8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab8.ForeColor = System.Drawing.Color.White;
			this.TWlab8.Location = new System.Drawing.Point(443, 436);
			this.TWlab8.Name = "TWlab8";
			this.TWlab8.Size = new System.Drawing.Size(50, 60);
			this.TWlab8.TabIndex = 743;
			this.TWlab8.Text = "51";
			this.TWlab8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab11
			// 
			this.TWlab11.BackColor = System.Drawing.Color.Black;
			this.TWlab11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab11.ForeColor = System.Drawing.Color.White;
			this.TWlab11.Location = new System.Drawing.Point(443, 603);
			this.TWlab11.Name = "TWlab11";
			this.TWlab11.Size = new System.Drawing.Size(50, 60);
			this.TWlab11.TabIndex = 746;
			this.TWlab11.Text = "71";
			this.TWlab11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab14
			// 
			this.TWlab14.BackColor = System.Drawing.Color.Black;
			this.TWlab14.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab14.ForeColor = System.Drawing.Color.White;
			this.TWlab14.Location = new System.Drawing.Point(443, 770);
			this.TWlab14.Name = "TWlab14";
			this.TWlab14.Size = new System.Drawing.Size(50, 60);
			this.TWlab14.TabIndex = 749;
			this.TWlab14.Text = "91";
			this.TWlab14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab17
			// 
			this.TWlab17.BackColor = System.Drawing.Color.Black;
			this.TWlab17.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab17.ForeColor = System.Drawing.Color.White;
			this.TWlab17.Location = new System.Drawing.Point(443, 937);
			this.TWlab17.Name = "TWlab17";
			this.TWlab17.Size = new System.Drawing.Size(50, 60);
			this.TWlab17.TabIndex = 755;
			this.TWlab17.Text = "111";
			this.TWlab17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab20
			// 
			this.TWlab20.BackColor = System.Drawing.Color.Black;
			this.TWlab20.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab20.ForeColor = System.Drawing.Color.White;
			this.TWlab20.Location = new System.Drawing.Point(443, 1104);
			this.TWlab20.Name = "TWlab20";
			this.TWlab20.Size = new System.Drawing.Size(50, 60);
			this.TWlab20.TabIndex = 757;
			this.TWlab20.Text = "131";
			this.TWlab20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab23
			// 
			this.TWlab23.BackColor = System.Drawing.Color.Black;
			this.TWlab23.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab23.ForeColor = System.Drawing.Color.White;
			this.TWlab23.Location = new System.Drawing.Point(443, 1271);
			this.TWlab23.Name = "TWlab23";
			this.TWlab23.Size = new System.Drawing.Size(50, 60);
			this.TWlab23.TabIndex = 759;
			this.TWlab23.Text = "151";
			this.TWlab23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab3
			// 
			this.TWlab3.BackColor = System.Drawing.Color.Black;
			this.TWlab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab3.ForeColor = System.Drawing.Color.White;
			this.TWlab3.Location = new System.Drawing.Point(842, 14);
			this.TWlab3.Name = "TWlab3";
			this.TWlab3.Size = new System.Drawing.Size(50, 60);
			this.TWlab3.TabIndex = 738;
			this.TWlab3.Text = "20";
			this.TWlab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab6
			// 
			this.TWlab6.BackColor = System.Drawing.Color.Black;
			this.TWlab6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab6.ForeColor = System.Drawing.Color.White;
			this.TWlab6.Location = new System.Drawing.Point(842, 182);
			this.TWlab6.Name = "TWlab6";
			this.TWlab6.Size = new System.Drawing.Size(50, 60);
			this.TWlab6.TabIndex = 741;
			this.TWlab6.Text = "40";
			this.TWlab6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab9
			// 
			this.TWlab9.BackColor = System.Drawing.Color.Black;
			this.TWlab9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab9.ForeColor = System.Drawing.Color.White;
			this.TWlab9.Location = new System.Drawing.Point(842, 349);
			this.TWlab9.Name = "TWlab9";
			this.TWlab9.Size = new System.Drawing.Size(50, 60);
			this.TWlab9.TabIndex = 744;
			this.TWlab9.Text = "60";
			this.TWlab9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab12
			// 
			this.TWlab12.BackColor = System.Drawing.Color.Black;
			this.TWlab12.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab12.ForeColor = System.Drawing.Color.White;
			this.TWlab12.Location = new System.Drawing.Point(842, 516);
			this.TWlab12.Name = "TWlab12";
			this.TWlab12.Size = new System.Drawing.Size(50, 60);
			this.TWlab12.TabIndex = 747;
			this.TWlab12.Text = "80";
			this.TWlab12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab15
			// 
			this.TWlab15.BackColor = System.Drawing.Color.Black;
			this.TWlab15.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab15.ForeColor = System.Drawing.Color.White;
			this.TWlab15.Location = new System.Drawing.Point(842, 683);
			this.TWlab15.Name = "TWlab15";
			this.TWlab15.Size = new System.Drawing.Size(50, 60);
			this.TWlab15.TabIndex = 750;
			this.TWlab15.Text = "100";
			this.TWlab15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab18
			// 
			this.TWlab18.BackColor = System.Drawing.Color.Black;
			this.TWlab18.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab18.ForeColor = System.Drawing.Color.White;
			this.TWlab18.Location = new System.Drawing.Point(842, 850);
			this.TWlab18.Name = "TWlab18";
			this.TWlab18.Size = new System.Drawing.Size(50, 60);
			this.TWlab18.TabIndex = 751;
			this.TWlab18.Text = "120";
			this.TWlab18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab21
			// 
			this.TWlab21.BackColor = System.Drawing.Color.Black;
			this.TWlab21.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab21.ForeColor = System.Drawing.Color.White;
			this.TWlab21.Location = new System.Drawing.Point(842, 1017);
			this.TWlab21.Name = "TWlab21";
			this.TWlab21.Size = new System.Drawing.Size(50, 60);
			this.TWlab21.TabIndex = 752;
			this.TWlab21.Text = "140";
			this.TWlab21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TWlab24
			// 
			this.TWlab24.BackColor = System.Drawing.Color.Black;
			this.TWlab24.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TWlab24.ForeColor = System.Drawing.Color.White;
			this.TWlab24.Location = new System.Drawing.Point(842, 1184);
			this.TWlab24.Name = "TWlab24";
			this.TWlab24.Size = new System.Drawing.Size(50, 60);
			this.TWlab24.TabIndex = 753;
			this.TWlab24.Text = "160";
			this.TWlab24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TWlab24.TextChanged += new System.EventHandler(this.TWlab24_TextChanged);
			// 
			// serialPort1
			// 
			this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
			// 
			// CMTl40Frm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.TWRightpanel);
			this.Controls.Add(this.TWheadpanel);
			this.Name = "CMTl40Frm";
			this.Text = "CMTl40Frm";
			this.Load += new System.EventHandler(this.CMTl40Frm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMTl40Frm_FormClosing);
			this.Controls.SetChildIndex(this.TWheadpanel, 0);
			this.Controls.SetChildIndex(this.TWRightpanel, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.TWRightpanel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.holdTlImgPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Tools per page; it is also the size of BttnArray and the page stride in SetTWLab1Val and
		/// SelTlNoLab_Click.
		/// </summary>
		private const int TlCount = 160;
		/// <summary>
		/// Passed to ReturnFn when the exit area is clicked.
		/// </summary>
		public static String CallClassType = "ToolStatus.CMTl";

		/// <summary>
		/// Hotspots on the header panel, in that panel's coordinates; they are used only through
		/// RectArray once myInitial has run.
		/// </summary>
		private MyRectangle TlShowRect = new MyRectangle(5, 4, 104, 80);
		private MyRectangle HelpRect = new MyRectangle(139, 8, 73, 74);
		private MyRectangle PicTgleRect = new MyRectangle(675, 12, 94, 64);
		private MyRectangle TlSrchRect = new MyRectangle(803, 4, 112, 80);

        /// <summary>
        /// Hotspots on the right panel, also reached only through RectArray.
        /// </summary>
        private MyRectangle NextRect = new MyRectangle(26, 207, 70, 92);
        private MyRectangle PrevRect = new MyRectangle(26, 308, 70, 92);
        private MyRectangle ExitRect = new MyRectangle (28, 423, 74, 141);
        private MyRectangle UpRect = new MyRectangle(28, 585, 70, 80);
        private MyRectangle DnRect = new MyRectangle(28, 670, 70, 80);
		private MyRectangle TlWallRect = new MyRectangle(241, 7, 404, 77);

		/// <summary>
		/// BttnArray[i] holds button TN(i+1), filled by IniBttnArray; TWPanelFn.CMTlStatusFlag
		/// paints the pictures through this array.
		/// </summary>
		private Button[] BttnArray = new Button[TlCount];
		/// <summary>
		/// Static, so every instance shares the current page; it is 1-based and kept between 1 and
		/// myStaticVar.CMTlmaxPanel by NextFn and PrevFn.
		/// </summary>
		private static int CurCMTPanel = 1;
        /// <summary>
        /// Stays 0 unless AssgnCTFn finds free quantity for a tool; it is then set to that tool
        /// number just before the form closes.
        /// </summary>
        public int AssgnCMTn = 0;
		/// <summary>
		/// Holds the page across form instances: FormClosing saves it and Load copies it back into
		/// CurCMTPanel.
		/// </summary>
		private static int oriCurCMTPage = 1;
		/// <summary>
		/// Stays null until Load calls myInitial, so a hit test that ran before Load would throw
		/// and end up in the handler's catch.
		/// </summary>
		private MyRectangle[] RectArray;

		/// <summary>
		/// When true, a tool click assigns the tool and closes the form, and this check comes
		/// before every settings mode in TlEvent.
		/// </summary>
		private bool AssgnToHd = false;


		private System.ComponentModel.IContainer components;
		private DoubleBufferPanel TWheadpanel;
		private DoubleBufferPanel TWRightpanel;
		private DoubleBufferPanel panel1;
		private Label PanelNoLab;
		private Label TlNoEndLab;
		private Label TlNoStartLab;
        private System.IO.Ports.SerialPort serialPort1;
        private Label SelTlNoLab;
        private Label TWlab22;
        private Label TWlab19;
        private Label TWlab16;
        private Label TWlab13;
        private Label TWlab10;
        private Label TWlab7;
        private Label TWlab4;
        private Label TWlab1;
        private Button TN160;
        private Button TN159;
        private Button TN158;
        private Button TN157;
        private Button TN156;
        private Button TN155;
        private Button TN154;
        private Button TN153;
        private Button TN152;
        private Button TN151;
        private Button TN150;
        private Button TN149;
        private Button TN148;
        private Button TN147;
        private Button TN146;
        private Button TN145;
        private Button TN144;
        private Button TN143;
        private Button TN141;
        private Button TN140;
        private Button TN139;
        private Button TN138;
        private Button TN137;
        private Button TN136;
        private Button TN135;
        private Button TN134;
        private Button TN133;
        private Button TN132;
        private Button TN131;
        private Button TN130;
        private Button TN129;
        private Button TN128;
        private Button TN127;
        private Button TN126;
        private Button TN125;
        private Button TN124;
        private Button TN123;
        private Button TN122;
        private Button TN121;
        private Button TN120;
        private Button TN119;
        private Button TN118;
        private Button TN117;
        private Button TN116;
        private Button TN115;
        private Button TN114;
        private Button TN113;
        private Button TN112;
        private Button TN111;
        private Button TN110;
        private Button TN109;
        private Button TN108;
        private Button TN107;
        private Button TN106;
        private Button TN105;
        private Button TN104;
        private Button TN103;
        private Button TN102;
        private Button TN101;
        private Button TN100;
        private Button TN99;
        private Button TN98;
        private Button TN97;
        private Button TN96;
        private Button TN95;
        private Button TN94;
        private Button TN93;
        private Button TN92;
        private Button TN91;
        private Button TN90;
        private Button TN89;
        private Button TN88;
        private Button TN87;
        private Button TN86;
        private Button TN85;
        private Button TN84;
        private Button TN83;
        private Button TN82;
        private Button TN81;
        private Button TN80;
        private Button TN79;
        private Button TN78;
        private Button TN77;
        private Button TN76;
        private Button TN75;
        private Button TN74;
        private Button TN73;
        private Button TN72;
        private Button TN71;
        private Button TN70;
        private Button TN69;
        private Button TN68;
        private Button TN67;
        private Button TN66;
        private Button TN65;
        private Button TN64;
        private Button TN63;
        private Button TN62;
        private Button TN61;
        private Button TN60;
        private Button TN59;
        private Button TN58;
        private Button TN57;
        private Button TN56;
        private Button TN55;
        private Button TN54;
        private Button TN53;
        private Button TN52;
        private Button TN51;
        private Button TN50;
        private Button TN49;
        private Button TN48;
        private Button TN47;
        private Button TN46;
        private Button TN45;
        private Button TN44;
        private Button TN43;
        private Button TN42;
        private Button TN41;
        private Button TN40;
        private Button TN39;
        private Button TN38;
        private Button TN37;
        private Button TN36;
        private Button TN35;
        private Button TN34;
        private Button TN33;
        private Button TN32;
        private Button TN31;
        private Button TN30;
        private Button TN29;
        private Button TN28;
        private Button TN27;
        private Button TN26;
        private Button TN25;
        private Button TN24;
        private Button TN23;
        private Button TN22;
        private Button TN21;
        private Button TN20;
        private Button TN19;
        private Button TN18;
        private Button TN17;
        private Button TN16;
        private Button TN15;
        private Button TN14;
        private Button TN13;
        private Button TN12;
        private Button TN11;
        private Button TN10;
        private Button TN9;
        private Button TN142;
        private Button TN8;
        private Button TN7;
        private Button TN6;
        private Button TN5;
        private Button TN4;
        private Button TN3;
        private Button TN2;
        private Button TN1;
        private Label TWlab5;
        private Label TWlab2;
        private Label TWlab8;
        private Label TWlab11;
        private Label TWlab14;
        private Label TWlab17;
        private Label TWlab20;
        private Label TWlab23;
        private Label TWlab3;
        private Label TWlab6;
        private Label TWlab9;
        private Label TWlab12;
        private Label TWlab15;
        private Label TWlab18;
        private Label TWlab21;
        private Label TWlab24;
        private DoubleBufferPanel holdTlImgPanel;

		/// <summary>
		/// Default mode: clicks follow the myStaticVar settings flags or fall through to the common
		/// tool action.
		/// </summary>
		public CMTl40Frm()
		{
			try
			{
				InitializeComponent();

				// Prevents crossthreads issue in messagebox I/O 
				CheckForIllegalCrossThreadCalls = false; 

				// Must run after InitializeComponent, because it copies the button references that
				// InitializeComponent creates.
				IniBttnArray();
			}
			catch(Exception err)
			{
				// A failure here is only shown in MsgLab, so the form can still open with some
				// buttons missing from BttnArray.
				MsgLab.Text = err.Message;
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{

				CreateParams cp = base.CreateParams;
				// ORs one more extended window style bit into the creation parameters for this
				// form and each of its handles.
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		/// <summary>
		/// Assignment mode: with AssgToHd true, picking a tool runs AssgnCTFn instead of the
		/// settings or common actions.
		/// </summary>
		public CMTl40Frm(bool AssgToHd)
		{
			try
			{
				InitializeComponent();
				AssgnToHd=AssgToHd;
				CheckForIllegalCrossThreadCalls = false; 

				IniBttnArray();
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Maps each slot index to its button, TN1 to index 0 through TN160 to index 159, so
		/// BttnArray's order follows the slot numbers and not the designer's order.
		/// </summary>
		private void IniBttnArray()
		{
			BttnArray[0] = this.TN1;
			BttnArray[1] = this.TN2;
			BttnArray[2] = this.TN3;
			BttnArray[3] = this.TN4;
			BttnArray[4] = this.TN5;
			BttnArray[5] = this.TN6;
			BttnArray[6] = this.TN7;
			BttnArray[7] = this.TN8;
			BttnArray[8] = this.TN9;
			BttnArray[9] = this.TN10;
			BttnArray[10] = this.TN11;
			BttnArray[11] = this.TN12;
			BttnArray[12] = this.TN13;
			BttnArray[13] = this.TN14;
			BttnArray[14] = this.TN15;
			BttnArray[15] = this.TN16;
			BttnArray[16] = this.TN17;
			BttnArray[17] = this.TN18;
			BttnArray[18] = this.TN19;
			BttnArray[19] = this.TN20;
			BttnArray[20] = this.TN21;
			BttnArray[21] = this.TN22;
			BttnArray[22] = this.TN23;
			BttnArray[23] = this.TN24;
			BttnArray[24] = this.TN25;
			BttnArray[25] = this.TN26;
			BttnArray[26] = this.TN27;
			BttnArray[27] = this.TN28;
			BttnArray[28] = this.TN29;
			BttnArray[29] = this.TN30;
			BttnArray[30] = this.TN31;
			BttnArray[31] = this.TN32;
			BttnArray[32] = this.TN33;
			BttnArray[33] = this.TN34;
			BttnArray[34] = this.TN35;
			BttnArray[35] = this.TN36;
			BttnArray[36] = this.TN37;
			BttnArray[37] = this.TN38;
			BttnArray[38] = this.TN39;
			BttnArray[39] = this.TN40;
			BttnArray[40] = this.TN41;
			BttnArray[41] = this.TN42;
			BttnArray[42] = this.TN43;
			BttnArray[43] = this.TN44;
			BttnArray[44] = this.TN45;
			BttnArray[45] = this.TN46;
			BttnArray[46] = this.TN47;
			BttnArray[47] = this.TN48;
			BttnArray[48] = this.TN49;
			BttnArray[49] = this.TN50;
			BttnArray[50] = this.TN51;
			BttnArray[51] = this.TN52;
			BttnArray[52] = this.TN53;
			BttnArray[53] = this.TN54;
			BttnArray[54] = this.TN55;
			BttnArray[55] = this.TN56;
			BttnArray[56] = this.TN57;
			BttnArray[57] = this.TN58;
			BttnArray[58] = this.TN59;
			BttnArray[59] = this.TN60;
			BttnArray[60] = this.TN61;
			BttnArray[61] = this.TN62;
			BttnArray[62] = this.TN63;
			BttnArray[63] = this.TN64;
			BttnArray[64] = this.TN65;
			BttnArray[65] = this.TN66;
			BttnArray[66] = this.TN67;
			BttnArray[67] = this.TN68;
			BttnArray[68] = this.TN69;
			BttnArray[69] = this.TN70;
			BttnArray[70] = this.TN71;
			BttnArray[71] = this.TN72;
			BttnArray[72] = this.TN73;
			BttnArray[73] = this.TN74;
			BttnArray[74] = this.TN75;
			BttnArray[75] = this.TN76;
			BttnArray[76] = this.TN77;
			BttnArray[77] = this.TN78;
			BttnArray[78] = this.TN79;
			BttnArray[79] = this.TN80;
			BttnArray[80] = this.TN81;
			BttnArray[81] = this.TN82;
			BttnArray[82] = this.TN83;
			BttnArray[83] = this.TN84;
			BttnArray[84] = this.TN85;
			BttnArray[85] = this.TN86;
			BttnArray[86] = this.TN87;
			BttnArray[87] = this.TN88;
			BttnArray[88] = this.TN89;
			BttnArray[89] = this.TN90;
			BttnArray[90] = this.TN91;
			BttnArray[91] = this.TN92;
			BttnArray[92] = this.TN93;
			BttnArray[93] = this.TN94;
			BttnArray[94] = this.TN95;
			BttnArray[95] = this.TN96;
			BttnArray[96] = this.TN97;
			BttnArray[97] = this.TN98;
			BttnArray[98] = this.TN99;
			BttnArray[99] = this.TN100;
			BttnArray[100] = this.TN101;
			BttnArray[101] = this.TN102;
			BttnArray[102] = this.TN103;
			BttnArray[103] = this.TN104;
			BttnArray[104] = this.TN105;
			BttnArray[105] = this.TN106;
			BttnArray[106] = this.TN107;
			BttnArray[107] = this.TN108;
			BttnArray[108] = this.TN109;
			BttnArray[109] = this.TN110;
			BttnArray[110] = this.TN111;
			BttnArray[111] = this.TN112;
			BttnArray[112] = this.TN113;
			BttnArray[113] = this.TN114;
			BttnArray[114] = this.TN115;
			BttnArray[115] = this.TN116;
			BttnArray[116] = this.TN117;
			BttnArray[117] = this.TN118;
			BttnArray[118] = this.TN119;
			BttnArray[119] = this.TN120;
			BttnArray[120] = this.TN121;
			BttnArray[121] = this.TN122;
			BttnArray[122] = this.TN123;
			BttnArray[123] = this.TN124;
			BttnArray[124] = this.TN125;
			BttnArray[125] = this.TN126;
			BttnArray[126] = this.TN127;
			BttnArray[127] = this.TN128;
			BttnArray[128] = this.TN129;
			BttnArray[129] = this.TN130;
			BttnArray[130] = this.TN131;
			BttnArray[131] = this.TN132;
			BttnArray[132] = this.TN133;
			BttnArray[133] = this.TN134;
			BttnArray[134] = this.TN135;
			BttnArray[135] = this.TN136;
			BttnArray[136] = this.TN137;
			BttnArray[137] = this.TN138;
			BttnArray[138] = this.TN139;
			BttnArray[139] = this.TN140;
			BttnArray[140] = this.TN141;
			BttnArray[141] = this.TN142;
			BttnArray[142] = this.TN143;
			BttnArray[143] = this.TN144;
			BttnArray[144] = this.TN145;
			BttnArray[145] = this.TN146;
			BttnArray[146] = this.TN147;
			BttnArray[147] = this.TN148;
			BttnArray[148] = this.TN149;
			BttnArray[149] = this.TN150;
			BttnArray[150] = this.TN151;
			BttnArray[151] = this.TN152;
			BttnArray[152] = this.TN153;
			BttnArray[153] = this.TN154;
			BttnArray[154] = this.TN155;
			BttnArray[155] = this.TN156;
			BttnArray[156] = this.TN157;
			BttnArray[157] = this.TN158;
			BttnArray[158] = this.TN159;
			BttnArray[159] = this.TN160;
		}

		private void myInitial()
		{
			// The order of this array must match the numeric values of PRect, because every hit
			// test indexes it as RectArray[(int)PRect.X].
			RectArray = new MyRectangle[] {TlShowRect,HelpRect,PicTgleRect,
											  TlSrchRect,NextRect,PrevRect,
											  ExitRect,UpRect,DnRect,TlWallRect};
			// Passed by ref, so Co_ordinateInitial may adjust the entries or replace the array
			// before any hit test reads it.
			myFunctionModel.Co_ordinateInitial(ref RectArray);
		}

		private void CMTl40Frm_Load(object sender, System.EventArgs e)
		{
			try
			{
				myInitial();
				// Keeps the message label above the three panels, which are added after it.
				this.MsgLab.BringToFront();
				myStaticVar.TWView = SetMainFrm.GetTWViewVal();
				// Restores the page saved by the last FormClosing before the first refresh.
				CurCMTPanel = oriCurCMTPage;
				// Runs before the scanner port is opened, so a port failure still leaves the wall
				// drawn.
				FreshTW();

				//Initialize Serial port
                myFunctionModel.IniScannerPort(serialPort1, MsgLab);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
			finally
			{
				// Runs in finally, so the backgrounds are loaded even when the earlier setup
				// throws.
				SetBkgImage();
			}
		}

		/// <summary>
		/// Loads the header, right-panel and wall images from fixed relative paths, so the current
		/// directory must contain TW-Pictures.
		/// </summary>
		private void SetBkgImage()
		{
			try
			{
                TWheadpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\COMMhead.jpg");
                TWRightpanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW-C.jpg");
                this.holdTlImgPanel.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TW40.jpg");
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// The order matters: SetTWLab1Val rewrites TWlab1, and its TextChanged cascade updates
		/// TWlab24 before both are read here. Page 2 gives TWlab1 = 161 and TWlab24 = 320, so
		/// CMTlStatusFlag receives 160 and 320.
		/// </summary>
		private void FreshTW()
		{
			TWPanelFn.SetPanelNo(PanelNoLab, CurCMTPanel);
			SetTWLab1Val();
			
			//buttons pic presentation depending on TWView flag
			TWPanelFn.CMTlStatusFlag(myConvertor.ToInt32(TWlab1.Text)-1, myConvertor.ToInt32(TWlab24.Text),
				TWformObject.Instance.comTool, BttnArray, MsgLab);
		}

		private void SetTWLab1Val()
		{
			// Page 1 gives 1, page 2 gives 161 and page 3 gives 321.
			int tlNo = (CurCMTPanel-1)*TlCount + 1;
			TWlab1.Text = tlNo.ToString();
		}

		private void CMTl40Frm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Saves the page so the next instance reopens on it; the port is closed so the next
			// form can open it again.
			oriCurCMTPage = CurCMTPanel;
            serialPort1.Close();
		}

		private void TWRightpanel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The areas are tested in a fixed order and only the first match acts; a click
				// outside all of them does nothing.
				int x;
				int y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
				

				if (RectArray[(int)PRect.NextRect].IsInside(x,y))
				{
					NextFn();
				}
				else if (RectArray[(int)PRect.PrevRect].IsInside(x,y))
				{
					PrevFn();
				}
				else if (RectArray[(int)PRect.ExitRect].IsInside(x,y))
				{
					ReturnFn(CallClassType);
				}
				else if (RectArray[(int)PRect.UpRect].IsInside(x,y))
				{
					WinAPI.ScrollPageUp(panel1);
				}
				else if (RectArray[(int)PRect.DnRect].IsInside(x,y))
				{
					WinAPI.ScrollPageDown(panel1);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void NextFn()
		{
			// Moves forward only while the page is below myStaticVar.CMTlmaxPanel; on the last
			// page it shows a message and changes nothing.
			if (myStaticVar.CMTlmaxPanel > CurCMTPanel)
			{
				CurCMTPanel++;
				FreshTW();
			}
			else
			{
				MsgLab.Text = "It's already the last panel!";
			}
		}

		private void PrevFn()
		{
			// Page 1 is the floor; pages are never 0 or negative.
			if (CurCMTPanel > 1)
			{
				CurCMTPanel--;
				FreshTW();
			}
			else
			{
				MsgLab.Text = "It's already the first panel!";
			}
		}

		/// <summary>
		/// Uses the raw e.X and e.Y of the panel, while the click handlers get coordinates through
		/// GetCursoXY.
		/// </summary>
		private void TWRightpanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int x=e.X;
				int y=e.Y;

				if (RectArray[(int)PRect.NextRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to next panel");
				}
				else if (RectArray[(int)PRect.PrevRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Go to previous panel");
				}
				else if (RectArray[(int)PRect.ExitRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Close this window");
				}
				else if (RectArray[(int)PRect.UpRect].IsInside(x, y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page up");
				}
				else if (RectArray[(int)PRect.DnRect].IsInside(x, y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWRightpanel, "Move page down");
				}
				else
				{
					// Outside every area the tooltip is cleared, so an old hint does not stay
					// shown.
					myFunctionModel.SetArrowCursor(this);
					toolTip1.SetToolTip(TWRightpanel, "");
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		#region Set TW and all event here
		/// <summary>
		/// Derives every row label from the first tool number on the page. In each 20-tool block
		/// the labels show the block's first, eleventh and twentieth tool, so offsets go +0, +10,
		/// +19, then +20, +30, +39 and so on. With n1 = 161, TWlab2 = 171, TWlab3 = 180 and TWlab24
		/// = 320.
		/// </summary>
		private void TWlab1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				TWPanelFn.SetLabVal(TlNoStartLab, TWlab1);
				int n1 = myConvertor.ToInt32(TWlab1.Text);
				int n2=  n1+10;
				TWlab2.Text = n2.ToString(); 
				n2=  n1+19;
				TWlab3.Text = n2.ToString(); 
				n2=  n1+20;
				TWlab4.Text = n2.ToString(); 
				n2=  n1+30;
				TWlab5.Text = n2.ToString(); 
				n2=  n1+39;
				TWlab6.Text = n2.ToString(); 
				n2=  n1+40;
				TWlab7.Text = n2.ToString(); 
				n2=  n1+50;
				TWlab8.Text = n2.ToString(); 
				n2=  n1+59;
				TWlab9.Text = n2.ToString(); 
				n2=  n1+60;
				TWlab10.Text = n2.ToString(); 
				n2=  n1+70;
				TWlab11.Text = n2.ToString(); 
				n2=  n1+79;
				TWlab12.Text = n2.ToString(); 
				n2=  n1+80;
				TWlab13.Text = n2.ToString(); 
				n2=  n1+90;
				TWlab14.Text = n2.ToString(); 
				n2=  n1+99;
				TWlab15.Text = n2.ToString(); 
				n2=  n1+100;
				TWlab16.Text = n2.ToString(); 
				n2=  n1+110;
				TWlab17.Text = n2.ToString(); 
				n2=  n1+119;
				TWlab18.Text = n2.ToString(); 
				n2=  n1+120;
				TWlab19.Text = n2.ToString(); 
				n2=  n1+130;
				TWlab20.Text = n2.ToString(); 
				n2=  n1+139;
				TWlab21.Text = n2.ToString(); 
				n2=  n1+140;
				TWlab22.Text = n2.ToString(); 
				n2=  n1+150;
				TWlab23.Text = n2.ToString(); 
				n2=  n1+159;
				// Setting this text fires TWlab24_TextChanged, which copies the last number on the
				// page into TlNoEndLab.
				TWlab24.Text = n2.ToString(); 
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void TN_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clears the last message so an old error is not taken for the result of this
				// click.
				MsgLab.Text = string.Empty;
				Button bt1=sender as Button;
				// The slot number is the button Name after its first two characters, so TN37 gives
				// 37; renaming a button breaks this mapping.
				int strT1 = myConvertor.ToInt32(bt1.Name.Substring(2, bt1.Name.Length-2));
				// Passes true because 37 is a slot on the page, not yet a global tool number.
				ToolDataEvent(true, strT1, TWformObject.Instance.comTool);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Shared entry point for clicks, typed numbers and scanned barcodes. Only page slots need
		/// RecalTnFlag set; typed and scanned numbers are already global.
		/// </summary>
		private void ToolDataEvent
			(bool RecalTnFlag, int number, CMTool[] tool)
		{
			if (RecalTnFlag)
			{
				// The page offset comes from the number in TlNoStartLab, so this depends on
				// FreshTW having updated that label.
				number = TWPanelFn.CalculateToolNumber(number, TlNoStartLab);
			}

			CleanUpMsg();
			// Records the chosen tool globally before any mode handler runs, so those handlers can
			// read it.
			myStaticVar.CMTlNumChosen=number;
			TlEvent(number,  tool);
		}

		/// <summary>
		/// Modes are tried in a fixed priority order and only the first match runs: assignment,
		/// move-select, move-to-empty, delete, SAM-code conversion, then assign-for-changed-tool.
		/// Only when no mode is set does CommonTl run, with the serial port and this form's type
		/// name.
		/// </summary>
		private void TlEvent(int number, CMTool[] tool)
		{
			// The number is 1-based, so tool 1 is at index 0.
			CMTool ToolSelected = tool[number-1];

            if (AssgnToHd)
			{
				AssgnCTFn(number);
			}

            else if (myStaticVar.SettMvCMTlSelTn)
            {
                TWPanelFn.SelCMTlToMove(number, ToolSelected, this, MsgLab);
            }

            else if (myStaticVar.SettMvCMTlSelEmpTn)
            {
                TWPanelFn.SelEmptyCMTl(number, ToolSelected, this, MsgLab);
            }

            else if (myStaticVar.SettDelCMTool)
            {
                TWPanelFn.SettingsDelCMTl(number, ToolSelected, this, MsgLab);
            }

            else if (myStaticVar.CnvtCMTlCodeSAMSel)
            {
                TWPanelFn.SelCMTlCvtToSAMCode(number, ToolSelected, this, MsgLab);
            }
            else if (myStaticVar.AsgnCMTn4ChgdTlSel)
            {
                TWPanelFn.SelCMTlAsgn4ChgdTlFrm(number, ToolSelected, this, MsgLab);
            }
            else
            {
                TWPanelFn.CommonTl(number, ToolSelected, serialPort1, this, MsgLab, this.GetType().Name);
            }
		}

		/// <summary>
		/// Each area opens one feature. Clicks outside every area are ignored.
		/// </summary>
		private void TWheadpanel_Click(object sender, System.EventArgs e)
		{
			try
			{
				int x;
				int y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
			
				if(RectArray[(int)PRect.TlShowRect].IsInside(x,y))
				{	
					myFunctionModel.ToolShow(this, this.GetType().Name);
				}

				else if (RectArray[(int)PRect.HelpRect].IsInside(x,y))
				{
                    myFunctionModel.Help("Common-Hlp", this);
				}

				else if (RectArray[(int)PRect.PicTgleRect].IsInside(x,y))
				{
					ToggleFn();
				}

				else if (RectArray[(int)PRect.TlSrchRect].IsInside(x,y))
				{					
					TWPanelFn.SearchBinCMTool(this, this.GetType().Name);
				}

				else if (RectArray[(int)PRect.TlWallRect].IsInside(x,y))
				{
                    // The selector opens modal at this form's position with the page size and
                    // current page, and its chosen page is read back after it closes. It is
                    // disposed before the redraw.
                    CMSelPanelFrm tmpCMSelPanelFrm = new CMSelPanelFrm(this.Location.X, this.Location.Y, TlCount, CurCMTPanel, "CM40");
					tmpCMSelPanelFrm.ShowDialog(this);
					CurCMTPanel = tmpCMSelPanelFrm.CurrPage;
					tmpCMSelPanelFrm.Dispose();
					FreshTW();
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Shows the same hover hints as the header click areas, in the same test order.
		/// </summary>
		private void TWheadpanel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int x=e.X;
				int y=e.Y;

				if (RectArray[(int)PRect.TlShowRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Preview tool images");
				}
				else if (RectArray[(int)PRect.HelpRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See help page");
				}
				else if (RectArray[(int)PRect.PicTgleRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Toggle between tool picture and tool status");
				}
				else if (RectArray[(int)PRect.TlSrchRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "Go to tool search tool center");
				}
				else if (RectArray[(int)PRect.TlWallRect].IsInside(x,y))
				{
					myFunctionModel.SetHandCursor(this);
					myFunctionModel.ShowToolTipMsg(toolTip1, TWheadpanel, "See tool wall panels and tool statistic information");
				}
				else
				{
					toolTip1.SetToolTip(TWheadpanel, "");
					myFunctionModel.SetArrowCursor(this);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Any TWView value other than IconView, including an unset one, turns into IconView. It
		/// then repaints the current page range only, without renumbering.
		/// </summary>
		private void ToggleFn()
		{
            if (myStaticVar.TWView == "IconView")
                myStaticVar.TWView = "RealView";
            else
                myStaticVar.TWView = "IconView";

            TWPanelFn.CMTlStatusFlag(myConvertor.ToInt32(TWlab1.Text) - 1, myConvertor.ToInt32(TWlab24.Text),
                TWformObject.Instance.comTool, BttnArray, MsgLab);
		}

		/// <summary>
		/// Assignment needs UseStatus "OK" and free quantity. Free quantity is the Qty stored for
		/// ToolID "C" + number minus the total already assigned. For example, Qty 5 with 3 assigned
		/// leaves 2 and the form closes with AssgnCMTn set; with 5 assigned it leaves 0 and only
		/// the message is shown.
		/// </summary>
		private void AssgnCTFn(int number)
		{
			if (TWformObject.Instance.comTool[number-1].UseStatus.Equals("OK"))
			{
				string strDes="C"+number.ToString();
                int tlAssgndQty = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Qty", "ToolID", strDes), myStaticVar.ConnStrTWMDB));
                int totalAssgndBinQty = SQLFunctions.TotalAssgndBinOrCMTlNo(strDes);
                int availableCT = tlAssgndQty - totalAssgndBinQty;
                if(availableCT > 0)
                {
                    AssgnCMTn = number;
                    this.Close();
                }
                else
                {
                    MsgLab.Text = "Available Qty is zero!";
                }	
			}
			else
			{
                MsgLab.Text = "Please choose a tool with \"OK\" status!";
			}
		}
		#endregion

		/// <summary>
		/// Builds the hover text for slot btt from the tool's record. An "Empty" tool gets one
		/// line, and any other status gets name, diameter and status lines.
		/// </summary>
		private void ShowTips(Button btt, int tn)
		{
			CMTool currCMT = TWformObject.Instance.comTool[tn-1];
			StringBuilder str1 = new StringBuilder();

			if (currCMT.UseStatus == "Empty")
			{
				str1.Append("TW");
				str1.Append(tn.ToString());
				str1.Append(": ");
				str1.Append("Empty Tool");
			}
			else
			{
				str1.Append("TW");
				str1.Append(tn.ToString());
				str1.AppendLine(": Common Tool");
				str1.Append("Name: ");
				str1.AppendLine(currCMT.TlName);
				str1.Append("Dia = ");
				str1.AppendLine(currCMT.Dia.ToString());
				str1.Append("Status: ");
				str1.Append(currCMT.UseStatus);
			}

			string targetStr = str1.ToString();
			// The tooltip is set only when its text differs, so repeated mouse moves over one
			// button do not keep resetting it.
			if (string.Compare(TWtoolTip.GetToolTip(btt), targetStr)!=0)
				TWtoolTip.SetToolTip(btt, targetStr);
		}

		/// <summary>
		/// Maps the slot to a global tool number the same way TN_Click does before building the
		/// tip.
		/// </summary>
		private void TN_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				Button bt1=sender as Button;
				int strT1 = myConvertor.ToInt32(bt1.Name.Substring(2, bt1.Name.Length-2));
				int tn = TWPanelFn.CalculateToolNumber(strT1, TlNoStartLab);
				ShowTips(bt1, tn);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

        /// <summary>
        /// Runs on the serial port's worker thread, not the UI thread, so the scan and any error
        /// are both passed through RunOnUI before they touch controls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            try
            {
                // Forces en-US on the serial worker thread before the scanned text is read, so
                // number handling does not depend on the machine's culture.
                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
                // ReadLine waits for the port's line terminator; the trim removes spaces and a
                // leftover carriage return before the data is checked.
                string data = serialPort1.ReadLine().Trim();
                RunOnUI(() => HandleScanData(data));
                
            }
            catch (Exception err)
            {
                RunOnUI(delegate { MsgLab.Text = err.Message; });
            }
        }

        /// <summary>
        /// A valid scan has one letter prefix followed by the tool number. "C25" selects common
        /// tool 25, "c25" works too because the prefix is upper-cased, and "B25" is refused as
        /// another wall's tool. A number of 0 or less counts as a format error.
        /// </summary>
        private void HandleScanData(string data)
        {
            int ctnn = -1;
            if (myFunctionModel.ScannerDataEvaliating(data) == true)
            {
                string prefix = data.Substring(0, 1);
                ctnn = myConvertor.ToInt32(data.Substring(1));
                if (ctnn > 0)
                {
                    if (prefix.ToUpper().Equals("C"))
                    {
                        // Passes false because a scanned number is already a global tool number,
                        // not a page slot.
                        this.ToolDataEvent(false, ctnn, TWformObject.Instance.comTool);
                    }
                    else
                    {
                        MsgLab.Text = "This tool doesn't belong to this Tool Wall!";
                    }
                    
                }
                else
                {
                    MsgLab.Text = "Tool barcode format is wrong!";
                }
            }
            else
            {
                MsgLab.Text = "Tool barcode format is wrong!";
            }
        }

		#region Identify Mouse event on several Rects with their tool tips

		/// <summary>
		/// A double-click on an empty part of the header minimizes the form; double-clicks on any
		/// hotspot are ignored so they do not undo the click action.
		/// </summary>
		private void TWheadpanel_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int x;
				int y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

				if (RectArray[(int)PRect.TlShowRect].IsInside(x,y)  
					|| RectArray[(int)PRect.HelpRect].IsInside(x,y) || RectArray[(int)PRect.PicTgleRect].IsInside(x,y) 
					|| RectArray[(int)PRect.TlSrchRect].IsInside(x,y)  || RectArray[(int)PRect.TlWallRect].IsInside(x,y) )
				{
				}
				else
					WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void TWRightpanel_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int x;
				int y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

				if (RectArray[(int)PRect.NextRect].IsInside(x,y)  
					||RectArray[(int)PRect.PrevRect].IsInside(x,y)  || RectArray[(int)PRect.ExitRect].IsInside(x,y) 
					||RectArray[(int)PRect.UpRect].IsInside(x,y)  || RectArray[(int)PRect.DnRect].IsInside(x,y) )
				{
					//needn't this to take effect minimized window which will make the original parent form
					//user cannot see any thiing but the icon
				}
				else
					WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		/// <summary>
		/// The entered number must fall within 1 to CMTlmaxPanel * 160. With 3 pages, 480 is
		/// accepted and 481 gets the out-of-range message. A number of 0 or less is ignored without
		/// a message.
		/// </summary>
		private void SelTlNoLab_Click(object sender, System.EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;

				int number = InputTlNoFrm.Show(this.Location.X, this.Location.Y);
					int totalCMTNo=myStaticVar.CMTlmaxPanel*TlCount;
				if (number>0 && number<= totalCMTNo)	
					ToolDataEvent(false, number, TWformObject.Instance.comTool);
				else if (number>totalCMTNo)
					MsgLab.Text = "The tool number is out of range!";
			}
			catch (Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// All three number labels and the clear overlay label share this hint, since each opens
		/// the same number prompt on click.
		/// </summary>
		private void SelTlNoLab_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				Label currLab = sender as Label;
				myFunctionModel.ShowToolTipMsg(toolTip1, currLab, "Select a tool by entering a tool number");
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Triggered by the cascade from TWlab1_TextChanged, so TlNoEndLab always follows the last
		/// label on the page.
		/// </summary>
		private void TWlab24_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				TWPanelFn.SetLabVal(TlNoEndLab, TWlab24);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		/// <summary>
		/// Frees the designer container, which holds the serial port; the controls are freed
		/// through the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
