/*
 * Calculates spindle speed and feed for three tool kinds, "Drill", "Tap" and Other, from diameter,
 * surface speed and either chip load or TPI, in inch or mm units. On load it reads the last saved
 * values for each tool kind from the FSCalData table and the last chosen kind from MiscString,
 * then shows that kind or falls back to defaults. TextChanged handlers chain the arithmetic:
 * diameter and surface speed fill Speed, Speed sets RPM, and chip load, cutter count or TPI then
 * refresh Feed. EditTypeValue records which box is being edited; it drives the highlight, the dot
 * key and which of Speed and surface speed is derived from the other. Form clicks are hit-tested
 * against base-form rectangles and four unit regions of this form, and the save region writes the
 * current kind's values back before closing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Text;
using System.Drawing;

namespace CaldeVo.Mainpage
{
	/// <summary>
	/// FSCalcuFrm 的摘要说明。
	/// </summary>
	public class FSCalcuFrm : CaldeVo.Common.PadBaseForm
	{
		/// <summary>
		/// Which input the user is editing. Speed and Cutedge are integer-only (the dot key is
		/// ignored for them), and Speed versus SurfSpd decides which of the two boxes is
		/// recalculated from the other.
		/// </summary>
		private enum EditType { Speed=0,Feed,Pitch,Cutedge,Chipload,Dia,SurfSpd,None}

		/// <summary>
		/// Stored as the TlType key in FSCalData, as the MiscString value for the last tool, and
		/// shown as the tool caption, so these three must stay in step.
		/// </summary>
		private const string Other = "Other";
		/// <summary>
		/// MiscString Name under which the last selected tool kind is saved and read back on load.
		/// </summary>
		private const string FSCalLastTl = "FSCalLastTl";
		private const string IntegerMsg = "Please input an integer number!";

		/// <summary>
		/// Hit regions in form coordinates: index 0 and 2 switch to inch, 1 and 3 to mm, in the
		/// order they are placed in myRectArray by myInitial. The tick button is moved onto the
		/// Tick rectangle of the active unit.
		/// </summary>
		private MyRectangle TickInRect = new MyRectangle(445,508,56,56);
		private MyRectangle TickmmRect = new MyRectangle(445,655,56,56);
		private MyRectangle ChipTPIInRect = new MyRectangle(518,452,142,142);
		private MyRectangle ChipTPImmRect = new MyRectangle(518,604,142,142);
		private MyRectangle[] myRectArray;
	
		/// <summary>
		/// Cutter count multiplied into the drill/Other feed. ShowDrill forces the box to "1", so a
		/// drill's feed is chip load times RPM.
		/// </summary>
		private int    Flut=1;

		/// <summary>
		/// Starts at the enum default Speed until FSCalcuFrm_Load sets it to SurfSpd.
		/// </summary>
		private EditType EditTypeValue;

		private string SelectTlType;
		/// <summary>
		/// Holds "inch" or a unit string read from the database. Every branch tests only for "inch"
		/// (or "mm" when deciding to reset), so any other value is handled as metric.
		/// </summary>
		private string UnitType;

		/// <summary>
		/// Parsed copies of the box texts, kept so Feed and Save need not re-parse. RPM is written
		/// only by Speed_TextChanged and ResetZero.
		/// </summary>
		private decimal TPI;
		private decimal Dia;
		private decimal ChipLd;
		private decimal RPM;

		/// <summary>
		/// One row of FSCalData per tool kind, loaded by ReadDataFrmDB. HasDataF tells the
		/// tool-switch code whether to restore these values or start blank.
		/// </summary>
		private struct DrillData
		{
			public bool    HasDataF;
			public decimal Dia;
			public int     SurfSp;
			public decimal ChipLoad;
			public string  Unit;
		}

		private struct TapData
		{
			public bool    HasDataF;
			public decimal Dia;
			public int     SurfSp;
			public decimal TPI;
			public string  Unit;
		}

		private struct OtherTlData
		{
			public bool    HasDataF;
			public decimal Dia;
			public int     SurfSp;
			public decimal ChipLoad;
			public int     Cutters;
			public string  Unit;
		}

		#region private var
		DrillData lastDrill = new DrillData();
		TapData   lastTap = new TapData();
		OtherTlData lastOthTl = new OtherTlData();
		#endregion var

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox ToolTypePic;
		private System.Windows.Forms.PictureBox FlutePic;
		private DoubleBufferPanel panel1;
		private CaldeVo.Common.TextBoxEx FluttextBoxEx;
		private CaldeVo.Common.TextBoxEx Speed;
		private CaldeVo.Common.TextBoxEx Feed;
		private System.Windows.Forms.PictureBox TPIpic;
		private CaldeVo.Common.TextBoxEx TPIBox;
		private System.Windows.Forms.Label ToolName;
		private CaldeVo.Common.TextBoxEx ChipLoadBox;
		private CaldeVo.Common.TextBoxEx DiaBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label DiaUnitlab;
		private CaldeVo.Common.TextBoxEx SurfSpdTxtBoxEx;
		private OnOffButton.OnOffButton TickOnOffBttn;
		/// <summary>
		/// Value read from MiscString on load. It only chooses which tool kind is shown first.
		/// </summary>
		string LastTlType = string.Empty;

		public FSCalcuFrm()
		{
			InitializeComponent();
		}

		// add for no flicker on picturebox
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		/// <summary>
		/// Disposes the designer container when disposing is true, then lets the base form release
		/// its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.ToolTypePic = new System.Windows.Forms.PictureBox();
			this.FlutePic = new System.Windows.Forms.PictureBox();
			this.panel1 = new DoubleBufferPanel();
			this.FluttextBoxEx = new CaldeVo.Common.TextBoxEx();
			this.Speed = new CaldeVo.Common.TextBoxEx();
			this.Feed = new CaldeVo.Common.TextBoxEx();
			this.TPIpic = new System.Windows.Forms.PictureBox();
			this.TPIBox = new CaldeVo.Common.TextBoxEx();
			this.ToolName = new System.Windows.Forms.Label();
			this.ChipLoadBox = new CaldeVo.Common.TextBoxEx();
			this.DiaBox = new CaldeVo.Common.TextBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.DiaUnitlab = new System.Windows.Forms.Label();
			this.SurfSpdTxtBoxEx = new CaldeVo.Common.TextBoxEx();
			this.TickOnOffBttn = new OnOffButton.OnOffButton();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FlutePic)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TPIpic)).BeginInit();
			this.SuspendLayout();
			// 
			// ToolTypePic
			// 
			this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
			this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ToolTypePic.Location = new System.Drawing.Point(167, 119);
			this.ToolTypePic.Name = "ToolTypePic";
			this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePic.TabIndex = 33;
			this.ToolTypePic.TabStop = false;
			this.ToolTypePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ToolTypePic_MouseMove);
			this.ToolTypePic.Click += new System.EventHandler(this.ToolTypePic_Click);
			// 
			// FlutePic
			// 
			this.FlutePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.FlutePic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.FlutePic.Location = new System.Drawing.Point(0, 0);
			this.FlutePic.Name = "FlutePic";
			this.FlutePic.Size = new System.Drawing.Size(129, 78);
			this.FlutePic.TabIndex = 35;
			this.FlutePic.TabStop = false;
			this.FlutePic.Click += new System.EventHandler(this.FlutePic_Click);
			// 
			// panel1
			// 
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panel1.Controls.Add(this.FluttextBoxEx);
			this.panel1.Controls.Add(this.FlutePic);
			this.panel1.Location = new System.Drawing.Point(211, 375);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(129, 78);
			this.panel1.TabIndex = 36;
			// 
			// FluttextBoxEx
			// 
			this.FluttextBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.FluttextBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FluttextBoxEx.Location = new System.Drawing.Point(52, 33);
			this.FluttextBoxEx.Name = "FluttextBoxEx";
			this.FluttextBoxEx.Size = new System.Drawing.Size(65, 22);
			this.FluttextBoxEx.TabIndex = 37;
			this.FluttextBoxEx.Text = "1";
			this.FluttextBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.FluttextBoxEx.TextChanged += new System.EventHandler(this.FluttextBoxEx_TextChanged);
			this.FluttextBoxEx.Click += new System.EventHandler(this.FluttextBoxEx_Click);
			// 
			// Speed
			// 
			this.Speed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Speed.Location = new System.Drawing.Point(72, 399);
			this.Speed.Name = "Speed";
			this.Speed.Size = new System.Drawing.Size(109, 22);
			this.Speed.TabIndex = 38;
			this.Speed.Text = "0";
			this.Speed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Speed.TextChanged += new System.EventHandler(this.Speed_TextChanged);
			this.Speed.Click += new System.EventHandler(this.Speed_Click);
			// 
			// Feed
			// 
			this.Feed.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Feed.Location = new System.Drawing.Point(374, 400);
			this.Feed.Name = "Feed";
			this.Feed.Size = new System.Drawing.Size(109, 22);
			this.Feed.TabIndex = 39;
			this.Feed.Text = "0";
			this.Feed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// TPIpic
			// 
			this.TPIpic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.TPIpic.Location = new System.Drawing.Point(509, 440);
			this.TPIpic.Name = "TPIpic";
			this.TPIpic.Size = new System.Drawing.Size(162, 320);
			this.TPIpic.TabIndex = 42;
			this.TPIpic.TabStop = false;
			this.TPIpic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TPIpic_MouseMove);
			this.TPIpic.Click += new System.EventHandler(this.TPIpic_Click);
			// 
			// TPIBox
			// 
			this.TPIBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.TPIBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TPIBox.Location = new System.Drawing.Point(536, 545);
			this.TPIBox.Name = "TPIBox";
			this.TPIBox.Size = new System.Drawing.Size(108, 19);
			this.TPIBox.TabIndex = 42;
			this.TPIBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.TPIBox.TextChanged += new System.EventHandler(this.TPIBox_TextChanged);
			this.TPIBox.Click += new System.EventHandler(this.TPIBox_Click);
			// 
			// ToolName
			// 
			this.ToolName.BackColor = System.Drawing.Color.Transparent;
			this.ToolName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ToolName.Location = new System.Drawing.Point(416, 27);
			this.ToolName.Name = "ToolName";
			this.ToolName.Size = new System.Drawing.Size(309, 36);
			this.ToolName.TabIndex = 137;
			this.ToolName.Text = "Drill";
			this.ToolName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ChipLoadBox
			// 
			this.ChipLoadBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ChipLoadBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ChipLoadBox.Location = new System.Drawing.Point(535, 536);
			this.ChipLoadBox.Name = "ChipLoadBox";
			this.ChipLoadBox.Size = new System.Drawing.Size(109, 19);
			this.ChipLoadBox.TabIndex = 146;
			this.ChipLoadBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ChipLoadBox.TextChanged += new System.EventHandler(this.ChipLoadBox_TextChanged);
			this.ChipLoadBox.Click += new System.EventHandler(this.ChipLoadBox_Click);
			// 
			// DiaBox
			// 
			this.DiaBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DiaBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DiaBox.Location = new System.Drawing.Point(33, 201);
			this.DiaBox.Name = "DiaBox";
			this.DiaBox.Size = new System.Drawing.Size(91, 26);
			this.DiaBox.TabIndex = 141;
			this.DiaBox.Text = "0";
			this.DiaBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.DiaBox.TextChanged += new System.EventHandler(this.DiaBox_TextChanged);
			this.DiaBox.Click += new System.EventHandler(this.DiaBox_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(34, 169);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 13);
			this.label1.TabIndex = 143;
			this.label1.Text = "Input data";
			// 
			// DiaUnitlab
			// 
			this.DiaUnitlab.AutoSize = true;
			this.DiaUnitlab.BackColor = System.Drawing.Color.Transparent;
			this.DiaUnitlab.Location = new System.Drawing.Point(34, 183);
			this.DiaUnitlab.Name = "DiaUnitlab";
			this.DiaUnitlab.Size = new System.Drawing.Size(34, 13);
			this.DiaUnitlab.TabIndex = 144;
			this.DiaUnitlab.Text = "in mm";
			// 
			// SurfSpdTxtBoxEx
			// 
			this.SurfSpdTxtBoxEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.SurfSpdTxtBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SurfSpdTxtBoxEx.Location = new System.Drawing.Point(219, 80);
			this.SurfSpdTxtBoxEx.Name = "SurfSpdTxtBoxEx";
			this.SurfSpdTxtBoxEx.Size = new System.Drawing.Size(120, 22);
			this.SurfSpdTxtBoxEx.TabIndex = 1;
			this.SurfSpdTxtBoxEx.Text = "0";
			this.SurfSpdTxtBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SurfSpdTxtBoxEx.TextChanged += new System.EventHandler(this.SurfSpdTxtBoxEx_TextChanged);
			this.SurfSpdTxtBoxEx.Click += new System.EventHandler(this.SurfSpdTxtBoxEx_Click);
			// 
			// TickOnOffBttn
			// 
			this.TickOnOffBttn.AlignText = default(OnOffButton.OnOffButton.EnumAlignText);
			this.TickOnOffBttn.AutoAlignText = false;
			this.TickOnOffBttn.BackColor = System.Drawing.Color.Transparent;
			this.TickOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TickOnOffBttn.DrawHeigth = 54;
			this.TickOnOffBttn.DrawingX = 0;
			this.TickOnOffBttn.DrawingY = 0;
			this.TickOnOffBttn.DrawType = default(OnOffButton.OnOffButton.EnumDrawType);
			this.TickOnOffBttn.DrawWidth = 54;
			this.TickOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
			this.TickOnOffBttn.Location = new System.Drawing.Point(447, 654);
			this.TickOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
			this.TickOnOffBttn.Name = "TickOnOffBttn";
			this.TickOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
			this.TickOnOffBttn.OffText = "OFF";
			this.TickOnOffBttn.OffTextX = 35;
			this.TickOnOffBttn.OffTextY = 35;
			this.TickOnOffBttn.On = true;
			this.TickOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
			this.TickOnOffBttn.OnText = "ON";
			this.TickOnOffBttn.OnTextX = 35;
			this.TickOnOffBttn.OnTextY = 35;
			this.TickOnOffBttn.ShowText = false;
			this.TickOnOffBttn.Size = new System.Drawing.Size(56, 56);
			this.TickOnOffBttn.TabIndex = 147;
			this.TickOnOffBttn.TextColor = System.Drawing.Color.Yellow;
			this.TickOnOffBttn.Thickness = 0F;
			// 
			// FSCalcuFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.TickOnOffBttn);
			this.Controls.Add(this.SurfSpdTxtBoxEx);
			this.Controls.Add(this.TPIBox);
			this.Controls.Add(this.DiaUnitlab);
			this.Controls.Add(this.TPIpic);
			this.Controls.Add(this.DiaBox);
			this.Controls.Add(this.ToolName);
			this.Controls.Add(this.Feed);
			this.Controls.Add(this.Speed);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ToolTypePic);
			this.Controls.Add(this.ChipLoadBox);
			this.Name = "FSCalcuFrm";
			this.Text = "FSCalcuFrm";
			this.Load += new System.EventHandler(this.FSCalcuFrm_Load);
			this.DoubleClick += new System.EventHandler(this.FSCalcuFrm_DoubleClick);
			this.Click += new System.EventHandler(this.FSCalcuFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FSCalcuFrm_MouseMove);
			this.Controls.SetChildIndex(this.ChipLoadBox, 0);
			this.Controls.SetChildIndex(this.ToolTypePic, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.Speed, 0);
			this.Controls.SetChildIndex(this.Feed, 0);
			this.Controls.SetChildIndex(this.ToolName, 0);
			this.Controls.SetChildIndex(this.DiaBox, 0);
			this.Controls.SetChildIndex(this.TPIpic, 0);
			this.Controls.SetChildIndex(this.DiaUnitlab, 0);
			this.Controls.SetChildIndex(this.TPIBox, 0);
			this.Controls.SetChildIndex(this.SurfSpdTxtBoxEx, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.TickOnOffBttn, 0);
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FlutePic)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TPIpic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Initial Frm

		/// <summary>
		/// Must run before any click or mouse-move handler reads myRectArray. The rectangles are
		/// passed by ref to a shared helper, so the array may be adjusted in place.
		/// </summary>
		private void myInitial()
		{
			myRectArray = new MyRectangle[] { TickInRect, TickmmRect, ChipTPIInRect, ChipTPImmRect };
			CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}


		/// <summary>
		/// Image load errors are shown in MsgLab instead of stopping the form. Load calls this from
		/// its finally block, so the backgrounds are attempted even when the data load fails.
		/// </summary>
		private void SetBkgImage()
		{
			try
			{
				#region TP-Pictures
				FlutePic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FLTS-st.jpg");
				TPIpic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FSCalcTP.jpg");
				this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\FSCalc.jpg");
				#endregion
			}
			catch (Exception Err)
			{
				MsgLab.Text= Err.Message;
			}
		}

		/// <summary>
		/// The file name is appended to a relative folder, so the images resolve against the
		/// process working directory.
		/// </summary>
		private void SetTlTic(string filename)
		{
			ToolTypePic.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\TlPicUsing\"+filename);
		}

		#region Visible SetSurfSpeed TP FCalc

		private void SetTPIInvisible()
		{
			TPIpic.Visible = false;
			TPIBox.Visible = false;
		}

		private void SetTPIVisible()
		{
			TPIpic.Visible = true;
			TPIBox.Visible = true;
		}

		private void SetFlutPicVis()
		{
			panel1.Visible = true;
		}

		private void SetFlutPicInVis()
		{
			panel1.Visible = false;
		}

		private void SetFlutBoxEnable()
		{
			FluttextBoxEx.Enabled = true;
		}

		private void SetFlutBoxUnEnable()
		{
			FluttextBoxEx.Enabled = false;
		}
		#endregion
		#region Process Point

		/// <summary>
		/// The pad's dot key adds "." only when editing a decimal field. Speed and Cutedge hold
		/// integers, so the key does nothing for them.
		/// </summary>
		protected override void No13BttnFn()
		{
			if(EditTypeValue!=EditType.Speed)
			{
				if(EditTypeValue==EditType.Cutedge) return;
				Input(".");
			}
		}

		/// <summary>
		/// Keeps the cursor consistent with No13BttnFn: an arrow where the dot key does nothing, a
		/// hand where it inserts a dot.
		/// </summary>
		protected override void No13MouseMove()
		{
			if(EditTypeValue==EditType.Speed || EditTypeValue==EditType.Cutedge)
			{
				CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
			}
			else
			{
				CaldeVo.Common.myFunctionModel.SetHandCursor(this);
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// Clears all three HasDataF flags first, so a tool kind with no row in the table starts
		/// empty. If a kind appears in several rows, the last row read wins. Rows with any other
		/// TlType are ignored.
		/// </summary>
		private void ReadDataFrmDB()
		{
			// initial data
			lastDrill.HasDataF = false;
			lastOthTl.HasDataF = false;
			lastTap.HasDataF = false;

			using(SqlConnection myConn = new SqlConnection(CaldeVo.Common.myStaticVar.ConnStrTWMDB))
			{
				// Column order fixes the reader indexes below: 0 TlType, 1 Unit, 2 Dia, 3 SurfSpd,
				// 4 Chipload, 5 TPI, 6 Cutedge. Drill skips TPI and Cutedge, Tap skips Chipload
				// and Cutedge.
				StringBuilder mySql = new StringBuilder();
				mySql.Append("SELECT [TlType],[Unit],[Dia],[SurfSpd],[Chipload],[TPI],[Cutedge] FROM [dbo].[");
				mySql.Append("FSCalData");
				mySql.Append("]");
				
				SqlCommand myCmd = myConn.CreateCommand();
				myCmd.CommandText = mySql.ToString();
				myConn.Open();
				using (SqlDataReader myReader = myCmd.ExecuteReader()) 
				{
					while (myReader.Read()) 
					{
						string tlType = CaldeVo.Common.myConvertor.ToString(myReader[0]);

						if(tlType=="Drill")
						{
							lastDrill.HasDataF = true;
							lastDrill.Unit     = CaldeVo.Common.myConvertor.ToString(myReader[1]);
							lastDrill.Dia      = CaldeVo.Common.myConvertor.ToDecimal(myReader[2]);
							lastDrill.SurfSp   = CaldeVo.Common.myConvertor.ToInt32(myReader[3]);
							lastDrill.ChipLoad = CaldeVo.Common.myConvertor.ToDecimal(myReader[4]);
						}
						else if(tlType=="Tap")
						{
							lastTap.HasDataF = true;
							lastTap.Unit     = CaldeVo.Common.myConvertor.ToString(myReader[1]);
							lastTap.Dia      = CaldeVo.Common.myConvertor.ToDecimal(myReader[2]);
							lastTap.SurfSp   = CaldeVo.Common.myConvertor.ToInt32(myReader[3]);
							lastTap.TPI      = CaldeVo.Common.myConvertor.ToDecimal(myReader[5]);
						}
						else if(tlType==Other)
						{
							lastOthTl.HasDataF = true;
							lastOthTl.Unit     = CaldeVo.Common.myConvertor.ToString(myReader[1]);
							lastOthTl.Dia      = CaldeVo.Common.myConvertor.ToDecimal(myReader[2]);
							lastOthTl.SurfSp   = CaldeVo.Common.myConvertor.ToInt32(myReader[3]);
							lastOthTl.ChipLoad = CaldeVo.Common.myConvertor.ToDecimal(myReader[4]);
							lastOthTl.Cutters  = CaldeVo.Common.myConvertor.ToInt32(myReader[6]);
						}
					}
					myReader.Close();
				}
				myConn.Close();
			}
		}

		/// <summary>
		/// Sets the box to "1" and disables it, which through FluttextBoxEx_TextChanged makes Flut
		/// 1 for drills. SelectTlType is set first because later handlers branch on it.
		/// </summary>
		private void ShowDrill()
		{
			SelectTlType = "Drill";
			FluttextBoxEx.Text = "1";
			SetTPIInvisible();
			SetToolName("Drill");
			SetFlutPicVis();
			SetFlutBoxUnEnable();
			#region SetTlTic
			SetTlTic("Dr_1.jpg");
			#endregion
		}

		/// <summary>
		/// Hides the flute panel and shows the TPI picture and box. Tap feed comes from speed and
		/// TPI, not from the cutter count.
		/// </summary>
		private void ShowTap()
		{
			SelectTlType = "Tap";
			SetTPIVisible();
			SetToolName("Tap");
			SetFlutPicInVis();
			#region SetTlTic
			SetTlTic("Tht_3.jpg");
			#endregion
		}

		/// <summary>
		/// Shows the cutter count box enabled, so Flut can be edited for this kind.
		/// </summary>
		private void ShowOtherTl()
		{
			SelectTlType = Other;
			SetTPIInvisible();
			SetToolName(Other);
			SetFlutPicVis();
			SetFlutBoxEnable();
			#region SetTlTic
			SetTlTic("Mf_2.jpg");
			#endregion
		}

		/// <summary>
		/// Default setup when no saved data exists for the last tool. The global unit setting picks
		/// inch, with diameter "1", or metric, with diameter "10". SetImperial or SetMetric changes
		/// EditTypeValue, so it is set back to SurfSpd at the end to leave the surface speed box as
		/// the edit target.
		/// </summary>
		private void ShowFirstTimeData()
		{
			ShowDrill();

			string cmdUnitType = CaldeVo.Common.SQLFunctions.CmdSelect("MiscString","Value","Name","UnitType");
			try
			{
				// A failed read is only traced, so the unit previously held in
				// myStaticVar.UnitType decides the branch below.
				CaldeVo.Common.myStaticVar.UnitType=CaldeVo.Common.myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(cmdUnitType,CaldeVo.Common.myStaticVar.ConnStrTWMDB));
			}
			catch(Exception er)
			{
				CaldeVo.Common.myFunctionModel.TraceLineMsg(er.Message);
			}
			
			if(CaldeVo.Common.myStaticVar.UnitType=="inch")
			{
				CaldeVo.Common.myStaticVar.MyFormat = "#0.0###";
				UnitType = "inch";
				#region Set Imperial
				SetImperial();
				#endregion
				DiaBox.Text = "1";
			}
			else
			{
				CaldeVo.Common.myStaticVar.MyFormat = "###0.0##";
				UnitType = "mm";
				#region Set Metric
				SetMetric();
				#endregion
				DiaBox.Text = "10";
			}
			ChipLoadBox.Text = "0.005";
			SurfSpdTxtBoxEx.Text="";

			myTxtBox  = SurfSpdTxtBoxEx;
			CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
			EditTypeValue = EditType.SurfSpd;
		}

		/// <summary>
		/// Order matters: rectangles are set up and saved data read before the tool is shown.
		/// EditTypeValue is SurfSpd before ShowData, so assigning the saved surface speed text
		/// recalculates Speed and then Feed.
		/// </summary>
		private void FSCalcuFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				#region  Initial
				myInitial();
				#endregion
				#region Read DataFrom DB
				ReadDataFrmDB();
				#endregion
				EditTypeValue = EditType.SurfSpd;

				string cmdLastTlType = CaldeVo.Common.SQLFunctions.CmdSelect("MiscString","Value","Name",FSCalLastTl);
				LastTlType = CaldeVo.Common.myConvertor.ToString(CaldeVo.Common.SQLFunctions.SelectOneField(cmdLastTlType,CaldeVo.Common.myStaticVar.ConnStrTWMDB));

				// The saved kind is restored only when its FSCalData row exists. Otherwise
				// ShowFirstTimeData starts the Drill defaults.
				if(LastTlType=="Drill" && lastDrill.HasDataF)
				{
					ShowDrill();
					ChipLoadBox.Text = lastDrill.ChipLoad.ToString();
					ShowData(lastDrill.Dia.ToString(),lastDrill.Unit,lastDrill.SurfSp.ToString());
				}
				else if(LastTlType=="Tap" && lastTap.HasDataF)
				{
					ShowTap();
					TPIBox.Text = lastTap.TPI.ToString();
					ShowData(lastTap.Dia.ToString(),lastTap.Unit,lastTap.SurfSp.ToString());
				}
				else if(LastTlType==Other && lastOthTl.HasDataF)
				{
					ShowOtherTl();
					ChipLoadBox.Text = lastOthTl.ChipLoad.ToString();
					FluttextBoxEx.Text = lastOthTl.Cutters.ToString();
					ShowData(lastOthTl.Dia.ToString(),lastOthTl.Unit,lastOthTl.SurfSp.ToString());
				}
				else
				{
					ShowFirstTimeData();
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
			finally
			{
				SetBkgImage();
			}
		}


		/// <summary>
		/// Writing DiaBox first sets Dia through DiaBox_TextChanged, so the later surface speed
		/// assignment can compute Speed. Unlike SetImperial and SetMetric, it keeps the chip load
		/// and TPI texts and does not reset values when the unit changes.
		/// </summary>
		private void ShowData(string dia,string unit,string surfsp)
		{
			DiaBox.Text   = dia;
			UnitType = unit;
			if(UnitType=="inch")
			{
				CaldeVo.Common.myStaticVar.MyFormat = "#0.0###";
				#region Set Imperial
				SetTickLabIn();
				SetTPITxtBoxIn();
				SetChipLdTxtBoxIn();
				SetUnitIn();
				#endregion
			}
			else
			{
				CaldeVo.Common.myStaticVar.MyFormat = "###0.0##";
				#region Set Metric
				SetTickLabmm();
				SetTPITxtBoxmm();
				SetChipLdTxtBoxmm();
				SetUnitmm();
				#endregion
			}
			SurfSpdTxtBoxEx.Text = surfsp;	
			
			myTxtBox  = SurfSpdTxtBoxEx;
			CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
		}

		#region Init Last Action
		/// <summary>
		/// The inch and mm positions place the tick button over TickInRect or TickmmRect
		/// respectively.
		/// </summary>
		private void SetTickLabIn()
		{
			TickOnOffBttn.Location = new Point(445,507);
		}
		private void SetTickLabmm()
		{
			TickOnOffBttn.Location = new Point(447,654);
		}

		private void SetToolName(string name)
		{
			ToolName.Text = name;
		}
		#endregion

		private void SetTPITxtBoxIn()
		{
			#region ChipTPIInRect
			TPIBox.Location = new Point(536,545);
			#endregion
		}

		private void SetTPITxtBoxmm()
		{
			#region ChipTPImmRect
			TPIBox.Location = new Point(536,691);
			#endregion
		}

		private void SetChipLdTxtBoxIn()
		{
			#region ChipTPIInRect
			ChipLoadBox.Location = new Point(536,543);
			#endregion
		}

		private void SetChipLdTxtBoxmm()
		{
			#region ChipTPImmRect
			ChipLoadBox.Location = new Point(536,687);
			#endregion
		}

		/// <summary>
		/// Makes the box the base form's active edit target and focuses it, so pad input goes
		/// there.
		/// </summary>
		private void SetMyTxtBox(CaldeVo.Common.TextBoxEx tbe)
		{
			myTxtBox = tbe;
			myTxtBox.Focus();
			editTxtType = CaldeVo.Common.EditTextType.TextBox;
		}
		#region SetEditBox
		/// <summary>
		/// Blanks the chip load box for Drill and Other, or the TPI box for Tap, and makes it the
		/// edit target. Nothing happens while SelectTlType is unset.
		/// </summary>
		private void SetEditBox()
		{
			switch(SelectTlType)
			{
				#region SetEditBox
				case "Drill":
					ChipLoadBox.Text= "";
					SetMyTxtBox(ChipLoadBox);
					break;
				case "Tap":
					TPIBox.Text="";
					SetMyTxtBox(TPIBox);
					break;
				case Other:
					ChipLoadBox.Text="";
					SetMyTxtBox(ChipLoadBox);
					break;
				#endregion
			}
		}
		#endregion
		#region Unit In/mm
		private void SetUnitIn()
		{
			CaldeVo.Common.myStaticVar.MyFormat = "#0.0###";
			UnitType = "inch";
			DiaUnitlab.Text="in inch";
		}

		private void SetUnitmm()
		{
			CaldeVo.Common.myStaticVar.MyFormat = "###0.0##";
			UnitType = "mm";
			DiaUnitlab.Text="in mm";
		}

		/// <summary>
		/// UnitType is tested before SetUnitIn changes it, so values are zeroed only on a real
		/// mm-to-inch switch. For example, clicking inch while already in inch keeps diameter and
		/// speeds.
		/// </summary>
		private void SetImperial()
		{
			if(UnitType=="mm") 
				ResetZero();
			TPIBox.Text = string.Empty;
			ChipLoadBox.Text = string.Empty;
			#region Set Imperial
			SetTickLabIn();
			SetTPITxtBoxIn();
			SetChipLdTxtBoxIn();
			SetEditBox();
			#endregion
			SetUnitIn(); 
			if(SelectTlType=="Tap")
				EditTypeValue = EditType.Pitch;
			else
				EditTypeValue = EditType.Chipload;

			SetEditTextBkColor();
		}

		/// <summary>
		/// Clears the unit-dependent values so a diameter in one unit is not reused as the other.
		/// Dia and RPM are zeroed directly, as well as through the box texts.
		/// </summary>
		private void ResetZero()
		{
			DiaBox.Text = "0";
			SurfSpdTxtBoxEx.Text = "0";
			Speed.Text = "0";
			Feed.Text = "0";
			Dia = 0;
			RPM = 0;
		}

		/// <summary>
		/// Mirror of SetImperial. The inch check also runs before SetUnitmm overwrites UnitType.
		/// </summary>
		private void SetMetric()
		{
			if(SelectTlType=="Tap")
				EditTypeValue = EditType.Pitch;
			else
				EditTypeValue = EditType.Chipload;

			if(UnitType=="inch")
			{
				ResetZero();
			}
			TPIBox.Text = string.Empty;
			ChipLoadBox.Text = string.Empty;
			#region Set Metric
			SetTickLabmm();
			SetTPITxtBoxmm();
			SetChipLdTxtBoxmm();
			SetEditBox();
			#endregion
			SetUnitmm();

			SetEditTextBkColor();
		}
		#endregion
		#region Data IO

		/// <summary>
		/// Shared parameterized runner for the FSCalData update and insert. Both statements use all
		/// seven parameters. Null strings become empty strings, and it returns the affected row
		/// count.
		/// </summary>
		private int ExecFSCalSql(string sql, string tlType, decimal dia, int surfSpd, decimal chipload, decimal tpi, int cutedge, string unit)
		{
			using(SqlConnection myConn = new SqlConnection(CaldeVo.Common.myStaticVar.ConnStrTWMDB))
			{
				SqlCommand myCmd = myConn.CreateCommand();
				myCmd.CommandText = sql;
				myCmd.Parameters.AddWithValue("@TlType", tlType ?? string.Empty);
				myCmd.Parameters.AddWithValue("@Dia", dia);
				myCmd.Parameters.AddWithValue("@SurfSpd", surfSpd);
				myCmd.Parameters.AddWithValue("@Chipload", chipload);
				myCmd.Parameters.AddWithValue("@TPI", tpi);
				myCmd.Parameters.AddWithValue("@Cutedge", cutedge);
				myCmd.Parameters.AddWithValue("@Unit", unit ?? string.Empty);
				myConn.Open();
				return myCmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Upsert by tool kind: the UPDATE is keyed on TlType, and when it reports any count other
		/// than one an INSERT follows. The last tool kind is saved after either path.
		/// </summary>
		private void SaveData(string tlType, decimal dia, int surfSpd, decimal chipload, decimal tpi, int cutedge, string unit)
		{
			StringBuilder mySql = new StringBuilder();
			mySql.Append("UPDATE [dbo].[");
			mySql.Append("FSCalData");
			mySql.Append("] SET [Dia]=@Dia,[SurfSpd]=@SurfSpd,[Chipload]=@Chipload,[TPI]=@TPI,[Cutedge]=@Cutedge,[Unit]=@Unit WHERE [TlType]=@TlType");

			int result=ExecFSCalSql(mySql.ToString(), tlType, dia, surfSpd, chipload, tpi, cutedge, unit);
			if(result!=1)
			{
				InsertData(tlType, dia, surfSpd, chipload, tpi, cutedge,  unit);
			}
			SaveFSlastTltype();
	}

		/// <summary>
		/// Same update-then-insert pattern for the MiscString row named FSCalLastTl. It stores
		/// SelectTlType, not the tlType argument.
		/// </summary>
		private void SaveFSlastTltype()
		{
			if (CaldeVo.Common.SQLFunctions.UpdateTables(CaldeVo.Common.myStaticVar.ConnStrTWMDB,CaldeVo.Common.SQLFunctions.CmdUpdateOneVal("MiscString","Value",SelectTlType,"Name",FSCalLastTl))!=1)
			{
				CaldeVo.Common.SQLFunctions.InsertTwoCols(CaldeVo.Common.myStaticVar.ConnStrTWMDB,"MiscString","Name","Value",FSCalLastTl,SelectTlType);
			}
		}

		private void InsertData(string tlType, decimal dia, int surfSpd, decimal chipload, decimal tpi, int cutedge, string unit)
		{
			StringBuilder mySql = new StringBuilder();
			mySql.Append("INSERT INTO [dbo].[");
			mySql.Append("FSCalData");
			mySql.Append("] ([TlType],[Dia],[SurfSpd],[Chipload],[TPI],[Cutedge],[Unit]) VALUES (@TlType,@Dia,@SurfSpd,@Chipload,@TPI,@Cutedge,@Unit)");

			ExecFSCalSql(mySql.ToString(), tlType, dia, surfSpd, chipload, tpi, cutedge, unit);
		}

		/// <summary>
		/// Writes only when every input the kind needs is positive. Unused columns get fixed
		/// values: Drill stores TPI 0 and cutedge 1, Tap stores chip load 0 and cutedge 0.
		/// </summary>
		private void Save()
		{
			int spd =CaldeVo.Common.myConvertor.ToInt32(SurfSpdTxtBoxEx.Text);
			if(SelectTlType=="Drill")
			{
				if(Dia>0 && spd>0 && ChipLd > 0)
				{
					SaveData("Drill",Dia,spd,ChipLd,0,1,UnitType);
				}
			}
			else if(SelectTlType=="Tap")
			{
				if(Dia>0 && spd>0 && TPI > 0)
				{
					SaveData("Tap",Dia,spd,0,TPI,0,UnitType);
				}
			}
			else if(SelectTlType==Other)
			{
				if(Dia>0 && spd>0 && ChipLd > 0 && Flut > 0)
				{
					SaveData(Other,Dia,spd,ChipLd,0,Flut,UnitType);
				}
			}
		}
		#endregion
		#region Event
		#region FSCalcuFrm_Click
		/// <summary>
		/// The first rectangle that contains the point wins. Base-form rectangles 3 and 4 are save
		/// and chart, 12 to 14 switch to Drill, Tap and Other, and this form's four unit regions
		/// come next. Anything else goes to the base pad handler.
		/// </summary>
		private void FSCalcuFrm_Click(object sender, System.EventArgs e)
		{
			try
			{
				int ptX,ptY;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out ptX,out ptY,e,MsgLab);
				if (RectArray[3].IsInside(ptX,ptY)) // alSave
				{
					// Values are saved before the form closes. Save is skipped silently when an
					// input is not positive.
					Save();
					TWformObject.Run = "LoginFrm";
					Close();
				}
				else if (RectArray[4].IsInside(ptX,ptY)) // alChart
				{
					CaldeVo.Common.myFunctionModel.myTableFrm("TM4",this);
				}
				else if(RectArray[12].IsInside(ptX,ptY))
				{
					if(lastDrill.HasDataF)
					{
						// EditTypeValue is SurfSpd before ShowData, so the restored surface speed
						// recalculates Speed.
						EditTypeValue = EditType.SurfSpd;
						ShowDrill();
						ChipLoadBox.Text = lastDrill.ChipLoad.ToString();
						ShowData(lastDrill.Dia.ToString(),lastDrill.Unit,lastDrill.SurfSp.ToString());
					}
					else 
					{
						ShowDrill();
						EditTypeValue = EditType.SurfSpd;
						myTxtBox  = SurfSpdTxtBoxEx;
						CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
					}
					// Feed is refreshed explicitly because switching kinds can change the formula
					// without any box text changing.
					ReFreshFeed();
				}
				else if(RectArray[13].IsInside(ptX,ptY))
				{
					if(lastTap.HasDataF)
					{
						EditTypeValue = EditType.SurfSpd;
						ShowTap();
						TPIBox.Text = lastTap.TPI.ToString();
						ShowData(lastTap.Dia.ToString(),lastTap.Unit,lastTap.SurfSp.ToString());
					}
					else 
					{
						ShowTap();
						EditTypeValue = EditType.SurfSpd;
						myTxtBox  = SurfSpdTxtBoxEx;
						CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
					}
					ReFreshFeed();
				}
				else if(RectArray[14].IsInside(ptX,ptY))
				{
					if(lastOthTl.HasDataF)
					{
						EditTypeValue = EditType.SurfSpd;
						ShowOtherTl();
						ChipLoadBox.Text = lastOthTl.ChipLoad.ToString();
						FluttextBoxEx.Text = lastOthTl.Cutters.ToString();
						ShowData(lastOthTl.Dia.ToString(),lastOthTl.Unit,lastOthTl.SurfSp.ToString());
					}
					else 
					{
						ShowOtherTl();
						EditTypeValue = EditType.SurfSpd;
						myTxtBox  = SurfSpdTxtBoxEx;
						CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
					}
					ReFreshFeed();
				}
				else if(myRectArray[0].IsInside(ptX,ptY))
				{
					SetImperial();
				}
				else if(myRectArray[1].IsInside(ptX,ptY))
				{
					SetMetric();
				}
				else if(myRectArray[2].IsInside(ptX,ptY))
				{
					SetImperial();
				}
				else if(myRectArray[3].IsInside(ptX,ptY))
				{
					SetMetric();
				}
				else
				{
					PadBaseClick(ptX,ptY);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region FSCalcuFrm_MouseMove
		private void FSCalcuFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int cursorX,cursorY;
				// Cursor coordinates come straight from the event, so they are relative to the
				// form itself.
				cursorX = ((MouseEventArgs)e).X;
				cursorY = ((MouseEventArgs)e).Y;
				if (IsActiveRect(cursorX,cursorY))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
				}
				else
				{
					PadMouseMove(cursorX,cursorY);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region FlutePic_Click
		private void FlutePic_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetFlute();
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region TPIBox_Click
		/// <summary>
		/// Clearing the text first lets the user type a new TPI from scratch. The empty text also
		/// passes through TPIBox_TextChanged.
		/// </summary>
		private void TPIBox_Click(object sender, System.EventArgs e)
		{
			try
			{
				TPIBox.Text = string.Empty;
				EditTypeValue = EditType.Pitch;
				SetEditTextBkColor();
				SetMyTxtBox(TPIBox);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#region TPIBox_TextChanged
		private void TPIBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                // When the shared dot check returns true, or the comma check fails, the text is
                // left unparsed and TPI keeps its previous value.
                if (CaldeVo.Common.myFunctionModel.ChkDotTextBoxEx(sender))
                    return;
                if (!CaldeVo.Common.myFunctionModel.ChkCommaInputForDecimal(TPIBox)) return;
				TPI = CaldeVo.Common.myConvertor.ToDecimal(TPIBox.Text);
				ReFreshFeed();
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		/// <summary>
		/// Resets the six editable boxes to white, then highlights the one named by EditTypeValue.
		/// SurfSpd and None highlight nothing, and the surface speed box is never recoloured here.
		/// </summary>
		private void SetEditTextBkColor()
		{
			DiaBox.BackColor     = Color.White;
			Feed.BackColor       = Color.White;
			Speed.BackColor      = Color.White;
			TPIBox.BackColor     = Color.White;
			FluttextBoxEx.BackColor  = Color.White;
			ChipLoadBox.BackColor= Color.White;

			switch(EditTypeValue)
			{
				case EditType.Speed:
					Speed.BackColor      = Color.Khaki;
					break;
				case EditType.Feed:
					Feed.BackColor       = Color.Khaki;
					break;
				case EditType.Pitch:
					TPIBox.BackColor     = Color.Khaki;
					break;
				case EditType.Cutedge:
					FluttextBoxEx.BackColor  = Color.Khaki;
					break;
				case EditType.Chipload:
					ChipLoadBox.BackColor= Color.Khaki;
					break;
				case EditType.Dia:
					DiaBox.BackColor     = Color.Khaki;
					break;
			}
		}

		/// <summary>
		/// Speed is derived from the surface speed text, UnitType and the Dia field. Writing into
		/// Speed then runs Speed_TextChanged, which updates RPM and Feed.
		/// </summary>
		private void SetSpeedBySurfSp()
		{
			CaldeVo.Common.myFunctionModel.SetIntFormat(Speed,CaldeVo.Common.myFunctionModel.CalSpeedBySurfaceSpd(
				UnitType,
				CaldeVo.Common.myConvertor.ToDecimal(SurfSpdTxtBoxEx.Text),
				Dia));
		}

		#region DiaBox_TextChanged
		private void DiaBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                if (CaldeVo.Common.myFunctionModel.ChkDotTextBoxEx(sender))
                    return;
                if (!CaldeVo.Common.myFunctionModel.ChkCommaInputForDecimal(DiaBox)) return;
				Dia = CaldeVo.Common.myConvertor.ToDecimal(DiaBox.Text);
				// A zero diameter skips the speed calculation, so Speed keeps its last value.
				if(Dia!=0)
				{
					SetSpeedBySurfSp();
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#region DiaBox_Click
		private void DiaBox_Click(object sender, System.EventArgs e)
		{
			try
			{
				DiaBox.Text = string.Empty;
				EditTypeValue = EditType.Dia;
				SetEditTextBkColor();
				SetMyTxtBox(DiaBox);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region DoubleFormat
		/// <summary>
		/// Inch shows one to four decimals and mm one to three; for example 0.25 becomes "0.25" and
		/// 12 becomes "12.0" in both.
		/// </summary>
		private void SetDoubleFormat(Label lb,decimal Value)
		{
			if(UnitType=="inch")
			{
				lb.Text = Value.ToString("#0.0###");
			}
			else
			{
				lb.Text = Value.ToString("###0.0##");
			}
		}
		/// <summary>
		/// Same formats for a text box, with the cursor moved to the end so typing continues after
		/// the value.
		/// </summary>
		private void SetDoubleFormat(TextBox tb,decimal Value)
		{
			if(UnitType=="inch")
			{
				tb.Text = Value.ToString("#0.0###");
			}
			else
			{
				tb.Text = Value.ToString("###0.0##");
			}
			CaldeVo.Common.myFunctionModel.SetCursorToEnd(tb);
		}
		#endregion

		/// <summary>
		/// Opens a modal size dialog for the current tool and picture, only in inch mode. A
		/// returned Dia of 0 leaves the diameter box unchanged, and the dialog is disposed
		/// afterwards.
		/// </summary>
		private void ToolTypePic_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(UnitType=="inch")
				{
					EditTypeValue = EditType.Dia;
					SetEditTextBkColor();
					ToolStatus.TlSizeFrm tlSizeF = new CaldeVo.ToolStatus.TlSizeFrm(ToolName.Text,ToolTypePic.BackgroundImage);
					tlSizeF.ShowDialog();
					if(tlSizeF.Dia != 0)
					{
						SetDoubleFormat(DiaBox,tlSizeF.Dia);
					}
					SetMyTxtBox(DiaBox);
					tlSizeF.Dispose();
				}
				else
				{
					MsgLab.Text = "Chart is only for Imperial!";
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#region FluttextBoxEx_TextChanged
		/// <summary>
		/// Integer parse of the cutter count. A conversion exception shows the integer message and
		/// blanks the box, which raises this handler again with empty text.
		/// </summary>
		private void FluttextBoxEx_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				Flut = CaldeVo.Common.myConvertor.ToInt32(FluttextBoxEx.Text);
				if(Flut>0)
				{
					MsgLab.Text = string.Empty;
				}
				ReFreshFeed();
			}
			catch
			{
				MsgLab.Text = IntegerMsg;
				FluttextBoxEx.Text = string.Empty;
			}
		}
		#endregion
		#region Speed_TextChanged
		private void Speed_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// RPM is refreshed on every change. Surface speed is recomputed only while Speed
				// is being edited, and SurfSpdTxtBoxEx_TextChanged recomputes Speed only while
				// SurfSpd is edited, so the two boxes never drive each other in a loop.
				RPM = CaldeVo.Common.myConvertor.ToInt32(Speed.Text);
				if(EditTypeValue==EditType.Speed)
				{
					MsgLab.Text = string.Empty;
					CaldeVo.Common.myFunctionModel.SetIntFormat(SurfSpdTxtBoxEx,CaldeVo.Common.myFunctionModel.CalSurfaceSpd(
						UnitType,
						RPM,
						Dia));
				}
				ReFreshFeed();
			}
			catch
			{
				MsgLab.Text = IntegerMsg;
			}
		}
		#endregion

		#region TPIpic_Click
		private void TPIpic_Click(object sender, System.EventArgs e)
		{
			try
			{
				int ptX,ptY;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out ptX,out ptY,e,MsgLab);
				// The click point is shifted by the picture's location so it can be tested against
				// the same form-coordinate rectangles as form clicks.
				ptX += TPIpic.Location.X;
				ptY += TPIpic.Location.Y;

				// Same effect as SetImperial or SetMetric, but without blanking both boxes first:
				// SetEditBox blanks only the box of the current tool kind.
				if(this.myRectArray[2].IsInside(ptX,ptY))
				{
					if(UnitType=="mm")
						ResetZero();

					#region Set Imperial
					SetTickLabIn();
					SetTPITxtBoxIn();
					SetChipLdTxtBoxIn();
					SetEditBox();
					#endregion
					if(SelectTlType=="Tap")
						EditTypeValue = EditType.Pitch;
					else
						EditTypeValue = EditType.Chipload;
					SetEditTextBkColor();

					SetUnitIn(); 
				}
				else if(myRectArray[3].IsInside(ptX,ptY))
				{
					if(UnitType=="inch")
					{
						ResetZero();
					}

					#region Set Metric
					SetTickLabmm();
					SetTPITxtBoxmm();
					SetChipLdTxtBoxmm();
					SetEditBox();
					#endregion
					if(SelectTlType=="Tap")
						EditTypeValue = EditType.Pitch;
					else
						EditTypeValue = EditType.Chipload;
					SetEditTextBkColor();
					
					SetUnitmm();
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#region TPIpic_MouseMove
		private void TPIpic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int ptX,ptY;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out ptX,out ptY,e,MsgLab);
				// Converted to form coordinates as in TPIpic_Click. Outside the unit regions the
				// cursor is left unchanged.
				ptX += TPIpic.Location.X;
				ptY += TPIpic.Location.Y;
                if (this.myRectArray[2].IsInside(ptX, ptY) || myRectArray[3].IsInside(ptX, ptY))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region Speed_Click
		private void Speed_Click(object sender, System.EventArgs e)
		{
			try
			{
				Speed.Text = string.Empty;
				EditTypeValue = EditType.Speed;
				SetEditTextBkColor();
				SetMyTxtBox(Speed);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#region FluttextBoxEx_Click
		/// <summary>
		/// Only Other has an editable cutter count. For Drill and Tap, a click on the flute picture
		/// or box is ignored.
		/// </summary>
		private void SetFlute()
		{
			if(SelectTlType==Other)
			{
				FluttextBoxEx.Text = string.Empty;
				EditTypeValue = EditType.Cutedge;
				SetEditTextBkColor();
				SetMyTxtBox(FluttextBoxEx);
			}
		}
		private void FluttextBoxEx_Click(object sender, System.EventArgs e)
		{
			try
			{
				SetFlute();
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region ToolTypePic_MouseMove
		private void ToolTypePic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				if(UnitType=="inch")
				{
					ToolTypePic.Cursor = Cursors.Hand;
				}
				else
				{
					ToolTypePic.Cursor = Cursors.Arrow;
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region ChipLoadBox_Click
		/// <summary>
		/// Unlike the other click handlers, it keeps the current chip load text while making the
		/// box the edit target.
		/// </summary>
		private void ChipLoadBox_Click(object sender, System.EventArgs e)
		{
			try
			{
				EditTypeValue = EditType.Chipload;
				SetEditTextBkColor();
				SetMyTxtBox(ChipLoadBox);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#region ChipLoadBox_TextChanged
		private void ChipLoadBox_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
                if (CaldeVo.Common.myFunctionModel.ChkDotTextBoxEx(sender))
                    return;
                if (!CaldeVo.Common.myFunctionModel.ChkCommaInputForDecimal(ChipLoadBox)) return;
				ChipLd = CaldeVo.Common.myConvertor.ToDecimal(ChipLoadBox.Text);
				ReFreshFeed();
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		/// <summary>
		/// Tap feed uses the parsed Speed text and TPI. Drill and Other use chip load, RPM and
		/// cutters. While no tool kind is selected, Feed is not touched.
		/// </summary>
		private void ReFreshFeed()
		{
			if(SelectTlType=="Tap")
			{
                CaldeVo.Common.myFunctionModel.SetDecimalFormat(Feed, CalTapFeed(CaldeVo.Common.myConvertor.ToDecimal(Speed.Text), TPI));
			}
			else if(SelectTlType=="Drill" || SelectTlType==Other)
			{
				CalDrillMillFeed();
			}
		}

		/// <summary>
		/// The stored value is treated as threads per inch in inch mode and as a millimetre pitch
		/// otherwise, each through its own helper.
		/// </summary>
		private decimal CalTapFeed(decimal sp,decimal pitch)
		{
			decimal myFeed = 0;
			if(UnitType=="inch")
			{
				myFeed = CaldeVo.Common.myFunctionModel.FeedByTPI(sp,pitch);
			}
			else
			{
				myFeed = CaldeVo.Common.myFunctionModel.FeedBymmPitch(sp,pitch);
			}
			return myFeed;
		}

		private void CalDrillMillFeed()
		{
			// Chip load per edge times RPM times edges, for example 0.005 × 1000 × 2 = 10.
			decimal feed = ChipLd*RPM*Flut;
            CaldeVo.Common.myFunctionModel.SetDecimalFormat(Feed, feed);
		}

		#region IsActiveRect
		/// <summary>
		/// The same regions FSCalcuFrm_Click acts on, so the hand cursor appears exactly where a
		/// click does something.
		/// </summary>
		private bool IsActiveRect(int cursorX,int cursorY)
		{
			if (RectArray[3].IsInside(cursorX,cursorY) || // alSave
				RectArray[4].IsInside(cursorX,cursorY) || // alChart
				RectArray[12].IsInside(cursorX,cursorY) ||
				RectArray[13].IsInside(cursorX,cursorY) ||
				RectArray[14].IsInside(cursorX,cursorY) ||
				myRectArray[0].IsInside(cursorX,cursorY) ||
				myRectArray[1].IsInside(cursorX,cursorY) ||
				myRectArray[2].IsInside(cursorX,cursorY) ||
				myRectArray[3].IsInside(cursorX,cursorY)
				)
			{
				return true;
			}
			return false;
		}
		#endregion
		#region FSCalcuFrm_DoubleClick
		private void FSCalcuFrm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int ptX,ptY;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out ptX,out ptY,e,MsgLab);
				// Double-clicks on an active region or on pad rectangle 16 are ignored. Anywhere
				// else the form is minimized.
				if(IsActiveRect(ptX,ptY) || PadRect[16].IsInside(ptX,ptY))
					return;
				WindowState = System.Windows.Forms.FormWindowState.Minimized;
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		#region SurfSp
		#region SurfSpdTxtBoxEx_TextChanged
		private void SurfSpdTxtBoxEx_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(EditTypeValue==EditType.SurfSpd)
				{
					MsgLab.Text = string.Empty;
					// Without a diameter no speed can be derived, so the user is prompted and
					// Speed is left as is.
					if(Dia==0)
					{
						MsgLab.Text = "Input diameter first!";
						return;
					}
					SetSpeedBySurfSp();
				}
			}
			catch
			{
				MsgLab.Text = IntegerMsg;
			}
		}
		#endregion
		#region SurfSpdTxtBoxEx_Click
		private void SurfSpdTxtBoxEx_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clears the box and makes SurfSpd the edit mode, so typing drives Speed, and
				// Speed edits no longer write back here.
				SurfSpdTxtBoxEx.Text = string.Empty;
				EditTypeValue = EditType.SurfSpd;
				SetEditTextBkColor();
				SetMyTxtBox(SurfSpdTxtBoxEx);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion
		#endregion
		#endregion

	}
}
