/*
 * Lets a Master user choose the system unit type, inch or mm, once, and store it in the database.
 * Load reads the MiscBool flag "SetImperMetric". If the flag is set, it loads UnitType and the
 * matching number format into myStaticVar, and the page then only shows the current choice.
 * Clicking the inch or mm area sets myStaticVar at once. Clicking the save area confirms, writes
 * both values, sets the flag and returns to the page named by CallClassType. The hit regions come
 * from the inherited RectArray.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using CaldeVo.Common;

namespace CaldeVo.Settings
{
	/// <summary>
	/// Summary description for ImperMetric.
	/// </summary>
	public class ImperMetric : my16BttnForm
	{
		/// <summary>
		/// Static so the calling form can set it before this one opens; it is passed to ReturnFn on
		/// Return and after a successful save.
		/// </summary>
		public static string CallClassType=String.Empty;
		/// <summary>
		/// Once true, the unit choice is locked: the save area and the inch and mm areas stop
		/// taking effect.
		/// </summary>
		private bool SetImperMetric;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox NSavepic;
		private System.Windows.Forms.PictureBox pictureBox2;
		
		public ImperMetric()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				// 0x02000000 is WS_EX_COMPOSITED, so Windows paints the form and its child
				// controls together with double buffering, which reduces flicker.
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}
		private void SetBkgImage()
		{
			try
			{
				BackgroundImage =(Image) myGetImage.GetImage(".\\TW-Pictures\\Settings\\INME-C.jpg");
				// When set, the page shows the OK banner and the sticker for the stored unit, and
				// NSavepic is hidden. Any value other than "inch" shows the mm sticker.
				if(SetImperMetric)
				{
					pictureBox2.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\INMEOK.jpg");
					pictureBox1.Visible = true;
					pictureBox2.Visible = true;
					NSavepic.Visible = false;
					if(myStaticVar.UnitType=="inch")
						pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\IMsticker.jpg");
					else 
						pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\MMsticker.jpg");
				}
				else
				{
					pictureBox1.Visible = false;
					pictureBox2.Visible = false;
					NSavepic.Visible = true;
				}
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private void ImperMetric_Load(object sender, System.EventArgs e)
		{
			try
			{
				string Cmd = SQLFunctions.CmdSelect("MiscBool","Value","Name","SetImperMetric");
				SetImperMetric = myConvertor.ToBool(SQLFunctions.SelectOneField(Cmd,
																				myStaticVar.ConnStrTWMDB));
				if(SetImperMetric)//如果设置了单位
				{
					Cmd = SQLFunctions.CmdSelect("MiscString","Value","Name","UnitType");
					myStaticVar.UnitType = myConvertor.ToString(SQLFunctions.SelectOneField(Cmd,
																							myStaticVar.ConnStrTWMDB));
					// The "mm" format gives 1-3 decimals and the inch format gives 1-4, so 1.23456
					// shows as "1.235" in mm and "1.2346" in inch.
					if(myStaticVar.UnitType=="mm")
					{
						myStaticVar.MyFormat = "###0.0##";
					}
					else
					{
						myStaticVar.MyFormat = "#0.0###";
					}
				}
				// This runs whether or not the flag is set; if the flag is unset, UnitType keeps
				// whatever value myStaticVar already held.
				myFunctionModel.GetNSavePic(NSavepic);
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
			finally
			{
				SetBkgImage();
			}
		}

		private bool Save()
		{
			string[] Cmd = {
							   SQLFunctions.CmdUpdateOneVal("MiscBool","Value",true,"Name","SetImperMetric"),
							   SQLFunctions.CmdUpdateOneVal("MiscString","Value",myStaticVar.UnitType,"Name","UnitType")
						   };
			// An update that touches 0 rows means the row is missing, so it is inserted instead;
			// this lets the first save work on an empty table.
			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,Cmd[0])==0)
			{
				SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,"MiscBool","Name","Value",
											"SetImperMetric","True");
			}
			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,Cmd[1])==0)
			{
				SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,"MiscString","Name","Value",
							"UnitType",myStaticVar.UnitType);
			}
			SetImperMetric = true;
			
			System.Text.StringBuilder LogName = new System.Text.StringBuilder();
			LogName.Append("Set system Unit type to [");
			LogName.Append(myStaticVar.UnitType);
			LogName.Append("]");
			myFunctionModel.SaveEventLog(LogName.ToString(),"");
			// This always returns true; a database error throws instead and lands in the Click
			// handler's MsgLab.
			return true;
		}

		private void ImperMetric_Click(object sender, System.EventArgs e)
		{
			try
			{
				int X,Y;
				myFunctionModel.GetCursoXY(out X,out Y,e,MsgLab);
				if(RectArray[0].IsInside(X,Y))
				{
					// To save, four things must hold: the unit is not yet locked, a unit has been
					// picked, the user is Master, and the user answers Yes. Each failed check
					// leaves the form open.
					if(!SetImperMetric)
					{
						if(myStaticVar.UnitType!="")
						{
							if(TWformObject.Instance.user.UserType=="Master")
							{
								if(YesNoForm.Show()==DialogResult.Yes)
								{
									if(Save())
									{
										ReturnFn(CallClassType);
									}
								}
							}
							else
								MsgLab.Text = "Only Master is allowed to set the system unit type!";
						}
						else
						{
							MsgLab.Text = "Please select \"inch\" or \"mm\" first!";
						}
					}
				}
				else if(RectArray[3].IsInside(X,Y))
				{
					ReturnFn(CallClassType);
				}
				else if(RectArray[12].IsInside(X,Y))
				{
					if(!SetImperMetric)
					{
						// This changes the global unit and format right away, before Save. Leaving
						// via Return keeps them for the session, but they are not stored.
						myStaticVar.UnitType = "inch";
						myStaticVar.MyFormat = "#0.0###";
						pictureBox1.Visible = true;
						pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\IMsticker.jpg");
						NSavepic.Visible = false;
					}
					else
					{
						MsgLab.Text = "The system unit type has already been setup!";
					}
				}
				else if(RectArray[19].IsInside(X,Y))
				{
					if(!SetImperMetric)
					{
						myStaticVar.UnitType = "mm";
						myStaticVar.MyFormat = "###0.0##";
						pictureBox1.Visible = true;
						pictureBox1.BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\Settings\\MMsticker.jpg");
						NSavepic.Visible = false;
					}
					else
					{
						MsgLab.Text = "The system unit type has already been setup!";
					}
				}
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private void ImperMetric_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int X = e.X;
				int Y = e.Y;
				// && binds tighter than ||, so the save area shows a hand cursor only while
				// unlocked, while Return, inch and mm always do.
				if(RectArray[0].IsInside(X,Y)&& !SetImperMetric||
					RectArray[3].IsInside(X,Y)||
					RectArray[12].IsInside(X,Y)||
					RectArray[19].IsInside(X,Y))
				{
					myFunctionModel.SetHandCursor(this);
				}
				else
					myFunctionModel.SetArrowCursor(this);
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		private void ImperMetric_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int X,Y;
				myFunctionModel.GetCursoXY(out X,out Y,e,MsgLab);
				// Double-clicks on any clickable area are ignored here because Click has already
				// handled them; only a double-click on the background minimizes.
				if(RectArray[0].IsInside(X,Y)||RectArray[3].IsInside(X,Y)||
					RectArray[12].IsInside(X,Y)||RectArray[19].IsInside(X,Y))
					return;
				else
					this.WindowState = FormWindowState.Minimized;
			}
			catch(System.Exception msg)
			{
				MsgLab.Text = msg.Message;
			}
		}

		#region Windows Form Desginer codes
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(141, 107);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(386, 275);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // NSavepic
            // 
            this.NSavepic.Location = new System.Drawing.Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 47;
            this.NSavepic.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(637, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(387, 164);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // ImperMetric
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.pictureBox2);
            this.DoubleBuffered = true;
            this.Name = "ImperMetric";
            this.Text = "ImperMetric";
            this.Load += new System.EventHandler(this.ImperMetric_Load);

            this.DoubleClick += new System.EventHandler(this.ImperMetric_DoubleClick);
            this.Click += new System.EventHandler(this.ImperMetric_Click);

            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ImperMetric_MouseMove);
            this.Controls.SetChildIndex(this.pictureBox2, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion

	}
}
