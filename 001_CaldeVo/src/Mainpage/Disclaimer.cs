/*
 * Shows the start-up disclaimer screen, whose clickable areas are found by hit-testing rectangles
 * instead of using controls. On load, the form reads the licence state from myStaticVar and picks
 * the expired or not-expired page. It then sets up RectArray through myFunctionModel, followed by
 * the background images. The click, double-click and mouse-move events all branch on ShowPage to
 * page-specific handlers. The user must hit the agree area, which sets IAgree, before the enter
 * area closes the form and names the next form in TWformObject.Run; the exit areas clear Run and
 * end the application.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;


namespace CaldeVo.Mainpage
{
    public class Disclaimer : MyBaseForm
    {
        /// <summary>
        /// Hit areas for the pages; their order in RectArray fixes the indices 0 to 4 that every
        /// handler uses.
        /// </summary>
        private MyRectangle EnterRect = new MyRectangle(764, 610, 222, 96);
        private MyRectangle ExitRect = new MyRectangle(883, 51, 120, 88);
        private MyRectangle AgreeRect = new MyRectangle(439, 445, 149, 75);
        private MyRectangle HelpRect = new MyRectangle(93, 628, 85, 85);
		private MyRectangle ExpiredExit = new MyRectangle(810, 223, 209, 100);

		/// <summary>
		/// A days-left value at or below this adds the FST image to Daylabel; for example, 45 days
		/// shows it and 120 does not.
		/// </summary>
		const int WarningDays = 90;

		/// <summary>
		/// ShowPage values; ShowPage starts at 0, so ExpiredPage is in effect until Load sets it.
		/// </summary>
		const int ExpiredPage = 0;
		const int NotExpiredPage = 1;

		MyRectangle[] RectArray;
		/// <summary>
		/// Set to 1 only by a click in the agree area and never reset, so agreeing once lasts for
		/// the form's life.
		/// </summary>
		int IAgree;
		bool Expired;
		int ShowPage;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.Label Daylabel;
		System.Windows.Forms.Label Versionlabel;
		System.Windows.Forms.Label WarbLab;
		System.Windows.Forms.PictureBox Agreepic;
		System.Windows.Forms.Label ProgramTimerLab;
		System.Windows.Forms.Label DayLeftRenewLab;
		System.Windows.Forms.Label TrialLabel;

        public Disclaimer()
        {
			InitializeComponent();	
        }

		/// <summary>
		/// Composited painting draws the form and its children double-buffered, which keeps the
		/// transparent labels from flickering over the full-size background image.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED
				cp.ExStyle = cp.ExStyle | 0x02000000;
				return cp;
			}
		}

        private void myInitial()
        {
 			// The order must match the indices the handlers use: 0 enter, 1 exit, 2 agree, 3 help,
 			// 4 expired-page exit. The array is passed by ref, so the handlers read whatever array
 			// Co_ordinateInitial leaves behind.
 			RectArray = new MyRectangle[]{EnterRect, ExitRect, AgreeRect, HelpRect, ExpiredExit};
		    myFunctionModel.Co_ordinateInitial(ref RectArray);
        }

        private void SetBkgImage()
        {
			try
			{
				// Unlimited installs use the same images as a running licence but get no days-left
				// image.
				if (myStaticVar.TimeUnlimited)
				{
					this.WarbLab.Image = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\FS1.jpg");
					this.Agreepic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\check - sticker.jpg");
					this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\FS.jpg");
				}
				else
				{
					if (Expired)
					{ 
						this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\EXPIRED.jpg");
					}
					else
					{
						if (myStaticVar.dayLeft <= WarningDays)
						{
							this.Daylabel.Image = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\FST.jpg");
						}
						else
						{
							this.Daylabel.Image = null;
						}
						this.WarbLab.Image = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\FS1.jpg");
						this.Agreepic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\check - sticker.jpg");
						this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Common\FS.jpg");
					}
				}
			}
			catch (Exception ex)
			{
				// Image load failures show as text in MsgLab instead of stopping the form.
				this.MsgLab.Text = ex.Message;	
			}
        }

		/// <summary>
		/// Counts rows by reading the result set to its end; a query that returns no rows gives 0.
		/// </summary>
		private int GetRows(string cmdText)
		{			
			int rows = 0;
			using (System.Data.SqlClient.SqlConnection cn = new System.Data.SqlClient.SqlConnection(myStaticVar.ConnStrTWMDB))
			{
				System.Data.SqlClient.SqlCommand cmd = cn.CreateCommand();
				cmd.CommandText = cmdText;
				cn.Open();
				using (System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						rows ++;
					}
					dr.Close();
				}
				cn.Close();
			}
			return rows;
		}

		private bool CheckFourModDone()
		{
			// Each call runs one query per MiscBool flag; the method returns true only when all
			// three flags are true.
			bool Actived = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "ActMasterPwd"), myStaticVar.ConnStrTWMDB));
			bool BindedHDisk = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "ActCompName"), myStaticVar.ConnStrTWMDB));
			bool SetMetric = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "SetImperMetric"), myStaticVar.ConnStrTWMDB));
 

			if (Actived)
			{
				if (BindedHDisk)
				{
					if (SetMetric)
					{
						return true;
					}
				}
			}
			return false;
		}

		private void NotExpiredPageClick(int cursorX, int cursorY)
		{
			if (RectArray[0].IsInside(cursorX, cursorY))
			{
				if (IAgree == 1)
				{  
					// If any set-up flag is still false, the welcome form runs as the Master user;
					// once all three are set, the login form runs instead.
					if (!CheckFourModDone())
					{
						TWformObject.Run = typeof(WelcomeFrm).Name;
						TWformObject.Instance.user = LoginFrm.GetCrrtUserInfo("Master");
					}
					else
					{
						TWformObject.Run = typeof(LoginFrm).Name;
					}
					// Closing ends only this form; the next form to show is the one named in
					// TWformObject.Run.
					this.Close();
				}
				else
				{
					// Entering without agreeing first shows the warning label and keeps the form
					// open.
					WarbLab.Visible = true;
				}
			}
			else if (RectArray[1].IsInside(cursorX, cursorY))
			{
				// Clearing Run before exiting leaves no next form named.
				TWformObject.Run = string.Empty;
				Application.Exit();
			}
			else if (RectArray[2].IsInside(cursorX, cursorY))
			{
				if (IAgree != 1)
				{
					IAgree = 1;
					Agreepic.Visible = true;
					WarbLab.Visible = false;
				}
			}
			else if (RectArray[3].IsInside(cursorX, cursorY))
			{
				myFunctionModel.Help(this.GetType().Name, this);
			}
		}

		private void NotExpiredPageDoubleClick(int cursorX, int cursorY)
		{
			// Double-clicks on any hit area are ignored; anywhere else the form is minimized.
			if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[1].IsInside(cursorX, cursorY) 
				|| RectArray[2].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY))
			{
				return;
			}
			this.WindowState = FormWindowState.Minimized;
		}

		private void ExpiredPageClick(int cursorX, int cursorY)
		{
			if (RectArray[4].IsInside(cursorX, cursorY))
			{
				TWformObject.Run = string.Empty;
				Application.Exit();
			}
		}

		private void ExpiredPageDoubleClick(int cursorX, int cursorY)
		{
			try
			{
				if (RectArray[4].IsInside(cursorX, cursorY))
				{
					return;
				}
				this.WindowState = FormWindowState.Minimized;
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

        private void Disclaimer_Click(object sender, System.EventArgs e)
        {
			try
			{
				int cursorX, cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
				// ShowPage is a plain int, so any value other than the two constants does nothing
				// here.
				switch (ShowPage)
				{
					case NotExpiredPage:
						NotExpiredPageClick(cursorX, cursorY);
						break;
					case ExpiredPage:
						ExpiredPageClick(cursorX, cursorY);
						break;
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
        }

        private void Disclaimer_Load(object sender, System.EventArgs e)
        {
			try
			{ 			
				this.Versionlabel.Text = myStaticVar.Version;
				if (myStaticVar.TimeUnlimited)
				{
					Expired = false;
					ShowPage = NotExpiredPage;
					this.Daylabel.Text = "Unlimited";
					this.Daylabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
 				}
				else
				{
					this.Daylabel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
					// Zero or negative days count as expired: a dayLeft of 0 picks ExpiredPage and
					// hides the three day-related labels.
					if (myStaticVar.dayLeft > 0)
					{
						ShowPage = NotExpiredPage;
						this.Daylabel.Text = myStaticVar.dayLeft.ToString();
						Expired = false;
					}
					else
					{
						ShowPage = ExpiredPage;
						this.Daylabel.Visible = false;
						this.ProgramTimerLab.Visible = false;
						this.DayLeftRenewLab.Visible = false;
						Expired = true;
					}
				}
		        // Runs only after ShowPage and Expired are set; if anything above throws, it is
		        // skipped, RectArray stays null, and later hit tests throw into the handlers'
		        // catch blocks.
		        myInitial();		
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;	
			}
			finally
			{
				// Placed in finally so the background is set even when the steps above fail; it
				// reads Expired, so that field must already hold the page choice.
				SetBkgImage(); 
			}
        }
		
		private void ExpiredPageMouseMove(int cursorX, int cursorY)
		{
			if (RectArray[4].IsInside(cursorX, cursorY))
			{
				myFunctionModel.SetHandCursor(this);
			}
			else
			{
				myFunctionModel.SetArrowCursor(this);
			}
		}

		private void NotExpiredPageMouseMove(int cursorX, int cursorY)
		{
			if (RectArray[0].IsInside(cursorX, cursorY))
			{
				myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to continue");
				myFunctionModel.SetHandCursor(this);
			}
			else if(RectArray[1].IsInside(cursorX, cursorY))
			{
				myFunctionModel.SetHandCursor(this);
			}
			else if (RectArray[2].IsInside(cursorX, cursorY))
			{
				myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to agree the content of Disclaimer");
				myFunctionModel.SetHandCursor(this);
			}
			else if (RectArray[3].IsInside(cursorX, cursorY))
			{
				myFunctionModel.SetHandCursor(this);
				myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to view \"Help\"");
			}
			else
			{
				// Outside all areas, the tooltip text is cleared so it does not linger.
				toolTip1.SetToolTip(this, "");
				myFunctionModel.SetArrowCursor(this);
			}
		}

        private void Disclaimer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				int cursorX = e.X;
				int cursorY = e.Y;
				switch (ShowPage)
				{
					case NotExpiredPage:
						NotExpiredPageMouseMove(cursorX, cursorY);
						break;
					case ExpiredPage:
						ExpiredPageMouseMove(cursorX, cursorY);
						break;
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
        }

        private void Disclaimer_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int cursorX, cursorY;
				myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
				switch (ShowPage)
				{
					case NotExpiredPage:
						NotExpiredPageDoubleClick(cursorX, cursorY);
						break;
					case ExpiredPage:
						ExpiredPageDoubleClick(cursorX, cursorY);
						break;
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
        }
		
		/// <summary>
		/// Releases the designer components, then lets the base form dispose the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds and places the labels and the tick picture. Each SetChildIndex(…, 0) call moves a
		/// control to the front, so MsgLab, moved last, ends up above all the others.
		/// </summary>
		private void InitializeComponent()
		{
            this.Daylabel = new System.Windows.Forms.Label();
            this.Versionlabel = new System.Windows.Forms.Label();
            this.WarbLab = new System.Windows.Forms.Label();
            this.Agreepic = new System.Windows.Forms.PictureBox();
            this.ProgramTimerLab = new System.Windows.Forms.Label();
            this.DayLeftRenewLab = new System.Windows.Forms.Label();
            this.TrialLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Agreepic)).BeginInit();
            this.SuspendLayout();
            // 
            // Daylabel
            // 
            this.Daylabel.BackColor = System.Drawing.Color.Transparent;
            this.Daylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Daylabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Daylabel.Location = new System.Drawing.Point(213, 646);
            this.Daylabel.Name = "Daylabel";
            this.Daylabel.Size = new System.Drawing.Size(114, 71);
            this.Daylabel.TabIndex = 2;
            this.Daylabel.Text = "365";
            this.Daylabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Versionlabel
            // 
            this.Versionlabel.BackColor = System.Drawing.Color.White;
            this.Versionlabel.Location = new System.Drawing.Point(451, 669);
            this.Versionlabel.Name = "Versionlabel";
            this.Versionlabel.Size = new System.Drawing.Size(103, 19);
            this.Versionlabel.TabIndex = 37;
            this.Versionlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WarbLab
            // 
            this.WarbLab.Location = new System.Drawing.Point(592, 589);
            this.WarbLab.Name = "WarbLab";
            this.WarbLab.Size = new System.Drawing.Size(427, 138);
            this.WarbLab.TabIndex = 39;
            this.WarbLab.Visible = false;
            // 
            // Agreepic
            // 
            this.Agreepic.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Agreepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Agreepic.Location = new System.Drawing.Point(540, 472);
            this.Agreepic.Name = "Agreepic";
            this.Agreepic.Size = new System.Drawing.Size(34, 23);
            this.Agreepic.TabIndex = 40;
            this.Agreepic.TabStop = false;
            this.Agreepic.Visible = false;
            // 
            // ProgramTimerLab
            // 
            this.ProgramTimerLab.AutoSize = true;
            this.ProgramTimerLab.BackColor = System.Drawing.Color.Transparent;
            this.ProgramTimerLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramTimerLab.ForeColor = System.Drawing.Color.DarkSeaGreen;
            this.ProgramTimerLab.Location = new System.Drawing.Point(224, 625);
            this.ProgramTimerLab.Name = "ProgramTimerLab";
            this.ProgramTimerLab.Size = new System.Drawing.Size(98, 16);
            this.ProgramTimerLab.TabIndex = 41;
            this.ProgramTimerLab.Text = "Program Timer";
            // 
            // DayLeftRenewLab
            // 
            this.DayLeftRenewLab.AutoSize = true;
            this.DayLeftRenewLab.BackColor = System.Drawing.Color.Transparent;
            this.DayLeftRenewLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DayLeftRenewLab.ForeColor = System.Drawing.Color.DarkSeaGreen;
            this.DayLeftRenewLab.Location = new System.Drawing.Point(214, 718);
            this.DayLeftRenewLab.Name = "DayLeftRenewLab";
            this.DayLeftRenewLab.Size = new System.Drawing.Size(113, 16);
            this.DayLeftRenewLab.TabIndex = 42;
            this.DayLeftRenewLab.Text = "Days left to renew";
            // 
            // TrialLabel
            // 
            this.TrialLabel.AutoSize = true;
            this.TrialLabel.BackColor = System.Drawing.Color.Transparent;
            this.TrialLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TrialLabel.ForeColor = System.Drawing.Color.Lime;
            this.TrialLabel.Location = new System.Drawing.Point(478, 694);
            this.TrialLabel.Name = "TrialLabel";
            this.TrialLabel.Size = new System.Drawing.Size(46, 24);
            this.TrialLabel.TabIndex = 53;
            this.TrialLabel.Text = "Trial";
            this.TrialLabel.Visible = false;
            // 
            // Disclaimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.DayLeftRenewLab);
            this.Controls.Add(this.TrialLabel);
            this.Controls.Add(this.ProgramTimerLab);
            this.Controls.Add(this.Agreepic);
            this.Controls.Add(this.Versionlabel);
            this.Controls.Add(this.WarbLab);
            this.Controls.Add(this.Daylabel);
            this.MinimizeBox = false;
            this.Name = "Disclaimer";
            this.Text = "Disclaimer";
            this.Load += new System.EventHandler(this.Disclaimer_Load);
            this.DoubleClick += new System.EventHandler(this.Disclaimer_DoubleClick);
            this.Click += new System.EventHandler(this.Disclaimer_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Disclaimer_MouseMove);
            this.Controls.SetChildIndex(this.Daylabel, 0);
            this.Controls.SetChildIndex(this.WarbLab, 0);
            this.Controls.SetChildIndex(this.Versionlabel, 0);
            this.Controls.SetChildIndex(this.Agreepic, 0);
            this.Controls.SetChildIndex(this.ProgramTimerLab, 0);
            this.Controls.SetChildIndex(this.TrialLabel, 0);
            this.Controls.SetChildIndex(this.DayLeftRenewLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Agreepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
    }
}
