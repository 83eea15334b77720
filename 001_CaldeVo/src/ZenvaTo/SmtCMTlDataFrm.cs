/*
 * Displays one common tool's record in a full-screen form. From it the user can go back, read why
 * smart-tool data is not ready, or open the holder status dialog. The constructor only stores the
 * tool, and all filling happens on Load. In the advanced version Load first reads material, feed
 * and speed from the database; otherwise it hides those labels and both stickers. It then fills
 * labels, status, picture, no-data reasons and stickers in that order, so a later step's text in
 * MsgLab replaces an earlier one. Click and mouse-move test two areas: RectArray[3] from the base
 * form and the one rectangle in myRectArray, which Load builds first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
	public class SmtCMTlDataFrm : CaldeVo.my16BttnForm
	{		
		private System.Windows.Forms.Label TlStatusLabel;
		private OnOffButton.OnOffButton TlDiaBttn;
		private System.Windows.Forms.RichTextBox ToolDisc;
		private System.Windows.Forms.Label TlName;
		private System.Windows.Forms.Label Feed;
		private System.Windows.Forms.Label TlWallNum;
		private System.Windows.Forms.Label Material;
		private System.Windows.Forms.PictureBox ToolTypePic;
		private decimal FeedVal;
		private int SpeedVal;
		private CMTool tool;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label ToolUserLabel;
		private System.Windows.Forms.Label Speed;
		private System.Windows.Forms.PictureBox ProfPicBox;
		private string SmtTlDataNotOKmsg;
		/// <summary>
		/// Covers the same 354,89 35x45 area as SmtOKPicBox, so a click where the OK sticker would
		/// be can show why smart data is not ready.
		/// </summary>
		private MyRectangle NoSmtDataRect = new MyRectangle(354,89,35,45);
		private PictureBox SmtOKPicBox;
		private MyRectangle[] myRectArray;
	
		public SmtCMTlDataFrm(CMTool comTl)
		{	
			InitializeComponent();
			tool=comTl;
		}

		private void myInitial()
		{
			myRectArray = new MyRectangle[]{NoSmtDataRect};
			// The array is passed by ref so the helper can adjust or replace it; this has to run
			// before any handler reads myRectArray[0], which is why Load calls it first.
			myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}

		#region Using Shade Behind Query Dialog Box
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get {
				CreateParams parent = base.CreateParams;
				// ORs one extended-style bit into the base form's parameters, keeping the flags
				// the base already set.
				parent.ExStyle |= 0x02000000;
				return parent;
			}
		}
		#endregion

		private void SmtCMTlDataFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				myInitial();

				//於高級和通用版, 唔同form processing
				if (myStaticVar.AdvancedVer)
				{	
					//loading Data from Machine
					SQLFunctions.ReadMaterialData();
					//update record & Show data 要seperate loading position
					GetFeedSpeed();
				}
				else
				{
					// In the basic version FeedVal and SpeedVal stay 0 and are never read from the
					// database, so these labels are hidden instead of showing zeros.
					Material.Visible = false;	Speed.Visible =false;	Feed.Visible =false;
					ProfPicBox.Visible = false;
					SmtOKPicBox.Visible = false;
				}
				//and update form input
				UpdateFormValue();						
				//Show St.tl mode
				ShowTlStatus();
				//show tool pic
				GetToolPic();
				//Show No Data Reason
				ReasonOfNoData();
				//Show Prof Sticker
				ShowProfSticker();
			}
			catch(Exception ex)
			{
				// A failing step skips all the steps after it; the finally block still sets the
				// background.
				MsgLab.Text=ex.Message;
			}
			finally {
				//set background image
				SetBackGround();
			}
		}

		private void SetBackGround(){
			try
			{
				if(myStaticVar.AdvancedVer)
					this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Comm.jpg");
				else
					this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Comm-B.jpg");

				this.ProfPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Prof9-Stk.jpg");
				this.SmtOKPicBox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTOk-Stk.jpg");
			}
			catch(Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
				
		private void ShowTlStatus()
		{
			// A tool assigned to a holder gets a fixed image with its number; otherwise the shared
			// helper picks the picture from UseStatus.
			if(tool.AssignTlHd)			//core - Tl 引用
			{
				TlStatusLabel.Image = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CMAS2.jpg");
				TlStatusLabel.Text = tool.ToolNum.ToString();
			}
			else						//common tl 無core 
			{
				CaldeVo.ToolStatus.TWPanelFn.UpdateCMTlStatusPic(tool.UseStatus,TlStatusLabel,tool.ToolNum);
			}	
		}
		private void UpdateFormValue()
		{
			// For example, ToolNum 12 shows as C12.
			TlWallNum.Text = "C"+tool.ToolNum.ToString();
			this.TlName.Text=tool.TlName;
			myFunctionModel.SetDecimalFormat(TlDiaBttn,tool.Dia);
			// Appends instead of replacing, so this must run once per form; the designer starts
			// the box empty.
			ToolDisc.Text += tool.Description;
			// Runs again after GetFeedSpeed so the labels show FeedVal and SpeedVal whether or not
			// the database read happened.
			SetFdSpdMaterial();
			this.ToolUserLabel.Text = tool.Username;
		}
		private void SetFdSpdMaterial()
		{
			myFunctionModel.SetDecimalFormat(Feed,FeedVal);
			// The format prints a whole number: 1500 prints 1500 and 0 prints 0.
			Speed.Text = SpeedVal.ToString("#####0");
			Material.Text = myStaticVar.SelMaterialStr;
		}

		private void SmtCMTlDataFrm_Click(object sender, System.EventArgs e)
		{
			try
			{
				int X,Y;
				myFunctionModel.GetCursoXY(out X, out Y, e,MsgLab);
				// The return area is tested first, so it wins if the two areas ever overlap.
				if(RectArray[3].IsInside(X,Y))
					ReturnFn();
				else if(myRectArray[0].IsInside(X,Y))
					this.ShowSmtTlNotOkDetailMsg();
			}
			catch(Exception ex){
				MsgLab.Text = ex.Message;
			}
		}

		private void ShowSmtTlNotOkDetailMsg(){
			// Acts only while the OK sticker is hidden; the text is whatever ShowProfSticker
			// stored, and in the basic version that field is never assigned.
			if (SmtOKPicBox.Visible) return;
			MsgLab.Text = SmtTlDataNotOKmsg;
		}
		private void SmtCMTlDataFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Takes the coordinates straight from MouseEventArgs instead of going through
				// GetCursoXY as the click handlers do.
				int X = e.X;
				int Y = e.Y;
				if(RectArray[3].IsInside(X, Y) || myRectArray[0].IsInside(X, Y))	
					myFunctionModel.SetHandCursor(this);
				else 
					myFunctionModel.SetArrowCursor(this);
			}
			catch(Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}

		private void SmtCMTlDataFrm_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				int x,y;
				myFunctionModel.GetCursoXY(out x,out y,e,MsgLab);
				// The Click handler covers these two areas, so a double click on them must not
				// also minimize the form.
				if(RectArray[3].IsInside(x,y) || myRectArray[0].IsInside(x,y))	return;
				WindowState=FormWindowState.Minimized;
			}
			catch(Exception ex)
			{
				MsgLab.Text=ex.Message;
			}
		}

		private void GetToolPic()
		{
			myGetImage.GetTlBackgroundImage(ToolTypePic
				,myFunctionModel.GetTlImgPath(tool.Picture)
				,MsgLab
				);
		}
		private void GetFeedSpeed()
		{
			//Get Speed, Feed from SqlDB
			Material.Text = myStaticVar.SelMaterialStr;
			// Fills FeedVal and SpeedVal from the CMTlMachingData table, keyed by ToolID.
			SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.ToolID, out FeedVal, out SpeedVal);

			SetFdSpdMaterial();
		}

		private void ReasonOfNoData(){
			#region Prog ///沒 data 原因
			// Reasons are built only for a tool whose status is exactly No Data; if no check
			// applies the text is just "No Data: ".
			if (tool.UseStatus == "No Data"){	//沒料
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				sb.Append("No Data: ");	
				bool sndFlag = false;
				if (tool.Dia == 0)
					AddNoDataReason(sb, ref sndFlag, "Dia = 0");

				//2014.03.26:通用板唔需要籌碼/ Tap pitch
				if (myStaticVar.AdvancedVer == true)
				{
					if (!tool.AssignConsumable)
						AddNoDataReason(sb, ref sndFlag, "No consumable(s) assigned ");
					
					if (tool.ConsumableType == "Tap"){
						// The pitch is looked up in CMTlTapPitch by ToolID, and a converted value
						// of 0 counts as missing.
						decimal pitch = myConvertor.ToDecimal(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTlTapPitch","PitchValue","ToolID",tool.ToolID),myStaticVar.ConnStrTWMDB));
						if (pitch == 0)
							AddNoDataReason(sb, ref sndFlag, "No Pitch value assigned");
					}
				}
				// For example, Dia 0 with no consumable gives "No Data: Dia = 0, No consumable(s)
				// assigned ".
				MsgLab.Text = sb.ToString();
			}			
			#endregion
		}
		private void AddNoDataReason(System.Text.StringBuilder sb, ref bool sndFlag, string reason){
			// The flag puts ", " before every reason except the first.
			if (sndFlag)
				sb.Append(", ");
			else
				sndFlag = true;
			sb.Append(reason);			
		}

		private void ShowProfSticker(){
			if (myStaticVar.AdvancedVer)
			{
				if (tool.CheckTlProfileExist())	
				{
					ProfPicBox.Visible = true;
				}
				else
				{
					ProfPicBox.Visible = false;
				}
				//Check ZenvaTo data ready
				if (tool.CheckSmartTlDataReady(out SmtTlDataNotOKmsg))
				{
					SmtOKPicBox.Visible = true;
				}
				else
				{
					SmtOKPicBox.Visible = false;
					// Replaces any no-data reasons written earlier; the same text stays in
					// SmtTlDataNotOKmsg for later clicks on the sticker area.
					MsgLab.Text = SmtTlDataNotOKmsg;
				}
			}
			else
			{
				ProfPicBox.Visible = false;
				SmtOKPicBox.Visible = false;
			}
		}

		#region ToolTip
		private void TlStatusLabel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(tool.AssignTlHd){								//開 CoreTl StatusFrom						
					// The tooltip is cleared first; the modal dialog is placed from this form's
					// location and disposed once it closes.
					toolTip1.SetToolTip(TlStatusLabel,"");			//clear Tip before open stFrm
					CaldeVo.ToolStatus.CMTlStatusFrm st = new  CaldeVo.ToolStatus.CMTlStatusFrm(this.Location.X,this.Location.Y,tool);
					st.ShowDialog();
					st.Dispose();
				}
				else{
					MsgLab.Text = "This Common tool has not been assigned to any holder yet!";
				}
			}
			catch(Exception ex)
			{
				MsgLab.Text = ex.Message;
			}
		}
		#endregion

				#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.TlStatusLabel = new System.Windows.Forms.Label();
			this.TlDiaBttn = new OnOffButton.OnOffButton();
			this.ToolDisc = new System.Windows.Forms.RichTextBox();
			this.TlName = new System.Windows.Forms.Label();
			this.Feed = new System.Windows.Forms.Label();
			this.TlWallNum = new System.Windows.Forms.Label();
			this.Material = new System.Windows.Forms.Label();
			this.ToolTypePic = new System.Windows.Forms.PictureBox();
			this.ToolUserLabel = new System.Windows.Forms.Label();
			this.Speed = new System.Windows.Forms.Label();
			this.ProfPicBox = new System.Windows.Forms.PictureBox();
			this.SmtOKPicBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).BeginInit();
			this.SuspendLayout();
			// 
			// MsgLab
			// 
			this.MsgLab.BackColor = System.Drawing.Color.Yellow;
			// 
			// TlStatusLabel
			// 
			this.TlStatusLabel.BackColor = System.Drawing.Color.Black;
			this.TlStatusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.TlStatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TlStatusLabel.Location = new System.Drawing.Point(400, 245);
			this.TlStatusLabel.Margin = new System.Windows.Forms.Padding(0);
			this.TlStatusLabel.Name = "TlStatusLabel";
			this.TlStatusLabel.Size = new System.Drawing.Size(77, 69);
			this.TlStatusLabel.TabIndex = 196;
			this.TlStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.TlStatusLabel.Click += new System.EventHandler(this.TlStatusLabel_Click);
			// 
			// TlDiaBttn
			// 
			this.TlDiaBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.NoChange;
			this.TlDiaBttn.AutoAlignText = true;
			this.TlDiaBttn.BackColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.Cursor = System.Windows.Forms.Cursors.Default;
			this.TlDiaBttn.DrawHeigth = 28;
			this.TlDiaBttn.DrawingX = 12;
			this.TlDiaBttn.DrawingY = 36;
			this.TlDiaBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.RoundRectangle;
			this.TlDiaBttn.DrawWidth = 94;
			this.TlDiaBttn.EdgeColor = System.Drawing.Color.Black;
			this.TlDiaBttn.FlashOn = false;
			this.TlDiaBttn.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
			this.TlDiaBttn.ForeColor = System.Drawing.Color.Black;
			this.TlDiaBttn.Location = new System.Drawing.Point(26, 162);
			this.TlDiaBttn.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.TlDiaBttn.Name = "TlDiaBttn";
			this.TlDiaBttn.OffFillColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.OffText = "0.0000";
			this.TlDiaBttn.OffTextX = 15;
			this.TlDiaBttn.OffTextY = 38;
			this.TlDiaBttn.On = false;
			this.TlDiaBttn.OnFillColor = System.Drawing.Color.Transparent;
			this.TlDiaBttn.OnText = "ON";
			this.TlDiaBttn.OnTextX = 35;
			this.TlDiaBttn.OnTextY = 35;
			this.TlDiaBttn.ShowText = true;
			this.TlDiaBttn.Size = new System.Drawing.Size(133, 105);
			this.TlDiaBttn.TabIndex = 197;
			this.TlDiaBttn.TextColor = System.Drawing.Color.Black;
			this.TlDiaBttn.Thickness = 0F;
			// 
			// ToolDisc
			// 
			this.ToolDisc.BackColor = System.Drawing.Color.White;
			this.ToolDisc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ToolDisc.Cursor = System.Windows.Forms.Cursors.Default;
			this.ToolDisc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ToolDisc.Location = new System.Drawing.Point(516, 326);
			this.ToolDisc.Name = "ToolDisc";
			this.ToolDisc.ReadOnly = true;
			this.ToolDisc.Size = new System.Drawing.Size(264, 126);
			this.ToolDisc.TabIndex = 195;
			this.ToolDisc.Text = "";
			// 
			// TlName
			// 
			this.TlName.BackColor = System.Drawing.Color.Transparent;
			this.TlName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.TlName.Location = new System.Drawing.Point(415, 28);
			this.TlName.Name = "TlName";
			this.TlName.Size = new System.Drawing.Size(309, 36);
			this.TlName.TabIndex = 194;
			this.TlName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Feed
			// 
			this.Feed.BackColor = System.Drawing.Color.Transparent;
			this.Feed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.Feed.Location = new System.Drawing.Point(372, 395);
			this.Feed.Name = "Feed";
			this.Feed.Size = new System.Drawing.Size(113, 36);
			this.Feed.TabIndex = 193;
			this.Feed.Text = "0.000";
			this.Feed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TlWallNum
			// 
			this.TlWallNum.BackColor = System.Drawing.Color.White;
			this.TlWallNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TlWallNum.Location = new System.Drawing.Point(215, 343);
			this.TlWallNum.Name = "TlWallNum";
			this.TlWallNum.Size = new System.Drawing.Size(130, 35);
			this.TlWallNum.TabIndex = 191;
			this.TlWallNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Material
			// 
			this.Material.BackColor = System.Drawing.Color.Transparent;
			this.Material.Cursor = System.Windows.Forms.Cursors.Default;
			this.Material.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
			this.Material.Location = new System.Drawing.Point(201, 414);
			this.Material.Name = "Material";
			this.Material.Size = new System.Drawing.Size(154, 36);
			this.Material.TabIndex = 192;
			this.Material.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ToolTypePic
			// 
			this.ToolTypePic.BackColor = System.Drawing.Color.Transparent;
			this.ToolTypePic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ToolTypePic.Cursor = System.Windows.Forms.Cursors.Default;
			this.ToolTypePic.Location = new System.Drawing.Point(166, 137);
			this.ToolTypePic.Name = "ToolTypePic";
			this.ToolTypePic.Size = new System.Drawing.Size(220, 200);
			this.ToolTypePic.TabIndex = 190;
			this.ToolTypePic.TabStop = false;
			// 
			// ToolUserLabel
			// 
			this.ToolUserLabel.BackColor = System.Drawing.Color.Transparent;
			this.ToolUserLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.ToolUserLabel.Location = new System.Drawing.Point(29, 301);
			this.ToolUserLabel.Name = "ToolUserLabel";
			this.ToolUserLabel.Size = new System.Drawing.Size(113, 27);
			this.ToolUserLabel.TabIndex = 199;
			this.ToolUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Speed
			// 
			this.Speed.BackColor = System.Drawing.Color.Transparent;
			this.Speed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
			this.Speed.Location = new System.Drawing.Point(69, 395);
			this.Speed.Name = "Speed";
			this.Speed.Size = new System.Drawing.Size(113, 36);
			this.Speed.TabIndex = 198;
			this.Speed.Text = "0";
			this.Speed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ProfPicBox
			// 
			this.ProfPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ProfPicBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ProfPicBox.Location = new System.Drawing.Point(161, 89);
			this.ProfPicBox.Name = "ProfPicBox";
			this.ProfPicBox.Size = new System.Drawing.Size(35, 45);
			this.ProfPicBox.TabIndex = 257;
			this.ProfPicBox.TabStop = false;
			// 
			// SmtOKPicBox
			// 
			this.SmtOKPicBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.SmtOKPicBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.SmtOKPicBox.Location = new System.Drawing.Point(354, 89);
			this.SmtOKPicBox.Name = "SmtOKPicBox";
			this.SmtOKPicBox.Size = new System.Drawing.Size(35, 45);
			this.SmtOKPicBox.TabIndex = 262;
			this.SmtOKPicBox.TabStop = false;
			this.SmtOKPicBox.Visible = false;
			// 
			// SmtCMTlDataFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.SmtOKPicBox);
			this.Controls.Add(this.ProfPicBox);
			this.Controls.Add(this.ToolUserLabel);
			this.Controls.Add(this.Speed);
			this.Controls.Add(this.TlStatusLabel);
			this.Controls.Add(this.TlDiaBttn);
			this.Controls.Add(this.ToolDisc);
			this.Controls.Add(this.TlName);
			this.Controls.Add(this.Feed);
			this.Controls.Add(this.TlWallNum);
			this.Controls.Add(this.Material);
			this.Controls.Add(this.ToolTypePic);
			this.Name = "SmtCMTlDataFrm";
			this.Text = "SmtCMTlDataFrm";
			this.Load += new System.EventHandler(this.SmtCMTlDataFrm_Load);
			this.DoubleClick += new System.EventHandler(this.SmtCMTlDataFrm_DoubleClick);
			this.Click += new System.EventHandler(this.SmtCMTlDataFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SmtCMTlDataFrm_MouseMove);
			this.Controls.SetChildIndex(this.ToolTypePic, 0);
			this.Controls.SetChildIndex(this.Material, 0);
			this.Controls.SetChildIndex(this.TlWallNum, 0);
			this.Controls.SetChildIndex(this.Feed, 0);
			this.Controls.SetChildIndex(this.TlName, 0);
			this.Controls.SetChildIndex(this.ToolDisc, 0);
			this.Controls.SetChildIndex(this.TlDiaBttn, 0);
			this.Controls.SetChildIndex(this.TlStatusLabel, 0);
			this.Controls.SetChildIndex(this.Speed, 0);
			this.Controls.SetChildIndex(this.ToolUserLabel, 0);
			this.Controls.SetChildIndex(this.ProfPicBox, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.Controls.SetChildIndex(this.SmtOKPicBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.ToolTypePic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ProfPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SmtOKPicBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
