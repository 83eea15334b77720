/*
 * Shows a keypad form that picks one of three modes, Locked, Linked or ZW, and edits the decimal
 * values Zr, Ur and ZRd. Choosing a mode moves the X mark, records the mode, enables the boxes
 * that mode uses, and zeroes and disables the others. On Shown the stored values fill the boxes
 * and the stored mode is applied; Load has already forced Locked for a center drill or chamfer
 * mill. The close area parses all three boxes, checks only Locked mode, then calls CloseFn. Clicks
 * and moves outside the form's own areas are shifted and passed to the keypad base.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CaldeVo.ZenvaTo
{
	/// <summary>
	/// Summary description for ZrUrInputFrm.
	/// </summary>
    public class ZrUrInputFrm : CaldeVo.Common.PadBaseForm
	{
        /// <summary>
        /// Small marks at the positions XMarkOnOffBttn is moved to, then the matching larger
        /// buttons, then close. myInitial keeps this order, giving indexes 0 to 2 for marks, 3 to 5
        /// for buttons and 6 for close.
        /// </summary>
        private MyRectangle setLockRect = new MyRectangle(46, 33, 34, 34);
        private MyRectangle setLinkRect = new MyRectangle(46, 266, 34, 34);
        private MyRectangle setUnLockRect = new MyRectangle(46, 394, 34, 34);
        private MyRectangle setLockBttnRect = new MyRectangle(92, 21, 60, 60);
        private MyRectangle setLinkBttnRect = new MyRectangle(92, 253, 60, 60);
        private MyRectangle setUnLockBttnRect = new MyRectangle(92, 381, 60, 60);
        private MyRectangle closeRect = new MyRectangle(356, 21, 90, 90);
        

		private System.ComponentModel.IContainer components;
        private CaldeVo.Common.TextBoxEx UrBoxEx;
        private CaldeVo.Common.TextBoxEx ZrBoxEx;
        private OnOffButton.OnOffButton XMarkOnOffBttn;
        private CaldeVo.Common.TextBoxEx ZRdBoxEx;
        
        #region Constructor
        public ZrUrInputFrm(bool isCenterDrillorChamfermill, bool isPrimaryTl, decimal Emax, decimal Zr, decimal Ur, decimal ZRd, RoutineFrm.LinkLockEnum LockLinkZW, bool toCheckEmax)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.isCenterDrillorChamfermill = isCenterDrillorChamfermill;
            this.isPrimaryTl = isPrimaryTl;
            this.Emax = Emax;
			myZr = Zr;
			myUr = Ur;
			myZRd = ZRd;
			myLockLinkZW = LockLinkZW;
            this.toCheckEmax = toCheckEmax;
		}
#endregion
		MyRectangle[] myRectArray;

		/// <summary>
		/// Caller flags: a center drill or chamfer mill is held in Locked, a primary tool may not
		/// be Linked, and toCheckEmax turns on the Emax limit for Zr - Ur.
		/// </summary>
		bool isPrimaryTl;
		decimal Emax;
		bool isCenterDrillorChamfermill;
        bool toCheckEmax;
		#region Variables-Data and Data Related Functions

		RoutineFrm.LinkLockEnum myLockLinkZW;
        /// <summary>
        /// Zr, Ur and ZRd are overwritten from the boxes on every click of the close area, even
        /// when the check then keeps the form open.
        /// </summary>
        public RoutineFrm.LinkLockEnum LockLinkZW
		{
			get {return myLockLinkZW; }
			set { myLockLinkZW = value; }
		}

		decimal myZr;
		public decimal Zr
		{
			get {return myZr;}
			set { myZr = value; }
		}
		decimal myUr;
		public decimal Ur
		{
			get {return myUr;}
			set { myUr = value; }
		}
		decimal myZRd;
		public decimal ZRd
		{
			get {return myZRd;}
			set { myZRd = value; }
		}




		private void myInitial()
		{
			myRectArray = new MyRectangle[] 
			{
				setLockRect,  setLinkRect,  setUnLockRect,
				setLockBttnRect, setLinkBttnRect, setUnLockBttnRect, 
				closeRect, 
			};
            CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}
		#endregion

		private void ZrUrInputFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				myInitial();
				if(isCenterDrillorChamfermill) 
				{
					// Setting Locked here, before Shown, makes SetSelLocation apply Locked
					// whatever mode was passed in.
					myLockLinkZW = RoutineFrm.LinkLockEnum.Locked;
				}
				StartPosition = FormStartPosition.Manual;
				// Aligns the form's right and bottom edges with the owner's. For an owner at 0, 0
				// sized 1024 by 768, a form 487 wide and 768 high goes to 537, 0. Without an owner
				// this throws, and the message goes to MsgLab.
				Location = new Point(Owner.Location.X + Owner.Width - Width,Owner.Location.Y + Owner.Height - Height);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
			finally
			{
				// Runs in finally, so the background is set even when positioning fails.
				SetBkgImage();
			}
		}

		private void SetSelLocation()
		{
			ZrBoxEx.Text = myZr.ToString();
			UrBoxEx.Text = myUr.ToString();
			ZRdBoxEx.Text = myZRd.ToString();

			// Applying the mode zeroes the values it disables. Locked replaces ZRd with 0, and
			// Linked or ZW replaces Zr and Ur with 0.
			if(myLockLinkZW == RoutineFrm.LinkLockEnum.Locked)
				setLockLocation();
			else if(myLockLinkZW == RoutineFrm.LinkLockEnum.Linked)
				setLinkLocation();
			else
				setZWLocation();

			// ZW mode focuses no box, so the cursor moves only if a box was focused before.
			if(myTxtBox != null)
				CaldeVo.Common.myFunctionModel.SetCursorToEnd(myTxtBox);
		}



        private void ZrUrInputFrm_Click(object sender, System.EventArgs e)
        {
            try
            {
                int X, Y;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                // Each mode can be picked from either its mark or its button.
                if (myRectArray[0].IsInside(X, Y) || myRectArray[3].IsInside(X, Y))
                {
                    setLockLocation();
                }
                else if (myRectArray[1].IsInside(X, Y) || myRectArray[4].IsInside(X, Y))
                {
                    // A refused mode leaves the current mode and values unchanged.
                    if(isCenterDrillorChamfermill)
                    {
                        MsgLab.Text = "The Center drill or chamfer mill has to be 'Locked'!";
                        return;
                    }
                    if(isPrimaryTl)
                    {
                        MsgLab.Text = "This feature is not suitable to primary tool!";
                        return;
                    }
                    setLinkLocation();
                }
                else if (myRectArray[2].IsInside(X, Y) || myRectArray[5].IsInside(X, Y))
                {
                    if(isCenterDrillorChamfermill)
                    {
                        MsgLab.Text = "The Center drill or chamfer mill has to be 'Locked'!";
                        return;
                    }
                    setZWLocation();
                }
                else if (myRectArray[6].IsInside(X, Y))
                {
                    myZr = CaldeVo.Common.myConvertor.ToDecimal(ZrBoxEx.Text);
                    myUr = CaldeVo.Common.myConvertor.ToDecimal(UrBoxEx.Text);
                    myZRd = CaldeVo.Common.myConvertor.ToDecimal(ZRdBoxEx.Text);
                    if (myLockLinkZW == RoutineFrm.LinkLockEnum.Locked)
                    {
                        // Checks Zr > 0, Zr >= Ur and, with toCheckEmax, Zr - Ur <= Emax. For
                        // example, Zr 5, Ur 2 and Emax 2.5 give 3 > 2.5, so the form stays open.
                        if (myZr <= 0)
                        {
                            MsgLab.Text = "Please input [Zr] value first!";
                            return;
                        }
                        if (myZr < myUr)
                        {
                            MsgLab.Text = "The [Zr] should be larger than [UR]!";
                            return;
                        }
                        if (toCheckEmax && (myZr - myUr) > Emax)
                        {
                            MsgLab.Text = "The [Zr-Ur] should not be larger than the Emax [" + Emax.ToString() + "]";
                            return;
                        }
                        CloseFn();
                    }
                    else if (myLockLinkZW == RoutineFrm.LinkLockEnum.Linked)
                    {
                        CloseFn();
                    }
                    else if (myLockLinkZW == RoutineFrm.LinkLockEnum.ZW)
                    {
                        CloseFn();
                    }

                }
                else
                {
                    // Adds the width and height difference so the point is measured from the
                    // owner's left and top. With the layout above, a click at 10, 500 becomes 547,
                    // 500.
                    X += Owner.Width - Width;
                    Y += Owner.Height - Height;
                    this.PadBaseClick(X, Y );
                }
            }
            catch (Exception err)
            {
                MsgLab.Text = err.Message;
            }
        }



		private void ZrUrInputFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try 
			{
				int X = e.X;
				int Y = e.Y;
				if ( myRectArray[0].IsInside(X, Y ) || myRectArray[1].IsInside(X, Y ) ||
					myRectArray[2].IsInside(X, Y ) || myRectArray[3].IsInside(X, Y ) ||
					myRectArray[4].IsInside(X, Y ) || myRectArray[5].IsInside(X, Y ) ||
					myRectArray[6].IsInside(X, Y ) ) 
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);							
				}
				else 
				{
					// Same shift as in the click handler, applied before forwarding to the keypad
					// base.
					X = e.X + Owner.Width - Width;
					Y = e.Y + Owner.Height - Height;
                    this.PadMouseMove(X, Y);
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}


		private void SetBkgImage()
		{
			try
			{
				this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-LockStk.jpg");
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void ZrUrInputFrm_Shown(object sender, System.EventArgs e)
		{
			SetSelLocation();

		}

		private void setLockLocation()
		{
			XMarkOnOffBttn.Location = new Point(46, 33);
			myLockLinkZW = RoutineFrm.LinkLockEnum.Locked;
			// Locked uses Zr and Ur; ZRd is cleared to 0 and disabled.
			SetZRdBoxExDisabled();
			SetUrBoxExEnabledTrue();
			SetZrBoxExEnabledTrue();
			SeTmyTxtBoxFocus(ZrBoxEx);
		}
		private void setLinkLocation()
		{
			XMarkOnOffBttn.Location = new Point(46, 266);
			myLockLinkZW = RoutineFrm.LinkLockEnum.Linked;
			// Linked uses only ZRd and puts focus on it.
			SetZRdBoxExEnabledTrue();
			SetUrBoxExDisabled();
			SetZrBoxExDisabled();
			SeTmyTxtBoxFocus(ZRdBoxEx);

		}
		private void SetUrBoxExEnabledTrue()
		{
			UrBoxEx.Enabled = true;
		}
		private void SetZrBoxExEnabledTrue()
		{
			ZrBoxEx.Enabled = true;
		}
		private void SetZRdBoxExEnabledTrue()
		{
			ZRdBoxEx.Enabled = true;
		}
		private void setZWLocation()
		{
			XMarkOnOffBttn.Location = new Point(46, 394);
			// ZW uses none of the values and changes no focus.
			myLockLinkZW = RoutineFrm.LinkLockEnum.ZW;
			SetUrBoxExDisabled();
			SetZrBoxExDisabled();
			SetZRdBoxExDisabled();
		}
		private void SetUrBoxExDisabled()
		{
			// Disabling writes 0 to both the field and the box, so switching modes discards the
			// old value.
			myUr = 0;
			UrBoxEx.Text = "0";
			UrBoxEx.Enabled = false;
		}
		private void SetZrBoxExDisabled()
		{
			myZr = 0;
			ZrBoxEx.Text = "0";
			ZrBoxEx.Enabled = false;
		}
		private void SetZRdBoxExDisabled()
		{
			myZRd = 0;
			ZRdBoxEx.Text = "0";
			ZRdBoxEx.Enabled = false;
		}

		private void EditBoxEx_Click(object sender, System.EventArgs e)
		{
			try
			{
				CaldeVo.Common.TextBoxEx tb = sender as CaldeVo.Common.TextBoxEx;

				// Touching a box empties it, clears the message, and records it in myTxtBox before
				// focusing it.
				tb.Text = "";
				MsgLab.Text = string.Empty;

				SeTmyTxtBoxFocus(tb);
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		private void SeTmyTxtBoxFocus(CaldeVo.Common.TextBoxEx tb)
		{
			myTxtBox = tb;
			myTxtBox.Focus();
		}
		protected override void No13BttnFn()
		{
			base.No13BttnFn ();
			// Key 13 of the keypad passes a decimal point to Input, and key 8 passes a minus sign.
			Input(".");
		}
		protected override void No13MouseMove()
		{
			base.No13MouseMove ();
			CaldeVo.Common.myFunctionModel.SetHandCursor(this);
		}
		protected override void No8BttnFn()
		{
			base.No8BttnFn ();
			Input("-");
		}
		protected override void No8MouseMove()
		{
			base.No8MouseMove ();
			CaldeVo.Common.myFunctionModel.SetHandCursor(this);
		}
		
		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.UrBoxEx = new CaldeVo.Common.TextBoxEx();
            this.ZrBoxEx = new CaldeVo.Common.TextBoxEx();
            this.XMarkOnOffBttn = new OnOffButton.OnOffButton();
            this.ZRdBoxEx = new CaldeVo.Common.TextBoxEx();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.MaximumSize = new System.Drawing.Size(487, 0);
            // 
            // UrBoxEx
            // 
            this.UrBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UrBoxEx.Location = new System.Drawing.Point(239, 64);
            this.UrBoxEx.Name = "UrBoxEx";
            this.UrBoxEx.Size = new System.Drawing.Size(88, 26);
            this.UrBoxEx.TabIndex = 2;
            this.UrBoxEx.TabStop = false;
            this.UrBoxEx.Text = "0";
            this.UrBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.UrBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // ZrBoxEx
            // 
            this.ZrBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZrBoxEx.Location = new System.Drawing.Point(239, 160);
            this.ZrBoxEx.Name = "ZrBoxEx";
            this.ZrBoxEx.Size = new System.Drawing.Size(88, 26);
            this.ZrBoxEx.TabIndex = 1;
            this.ZrBoxEx.TabStop = false;
            this.ZrBoxEx.Text = "0";
            this.ZrBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZrBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // XMarkOnOffBttn
            // 
            this.XMarkOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Left;
            this.XMarkOnOffBttn.AutoAlignText = false;
            this.XMarkOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.XMarkOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XMarkOnOffBttn.DrawHeigth = 33;
            this.XMarkOnOffBttn.DrawingX = 0;
            this.XMarkOnOffBttn.DrawingY = 0;
            this.XMarkOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Rectangle;
            this.XMarkOnOffBttn.DrawWidth = 33;
            this.XMarkOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.XMarkOnOffBttn.FlashOn = false;
            this.XMarkOnOffBttn.Location = new System.Drawing.Point(46, 394);
            this.XMarkOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.XMarkOnOffBttn.Name = "XMarkOnOffBttn";
            this.XMarkOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.XMarkOnOffBttn.OffText = "OFF";
            this.XMarkOnOffBttn.OffTextX = 35;
            this.XMarkOnOffBttn.OffTextY = 35;
            this.XMarkOnOffBttn.On = true;
            this.XMarkOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.XMarkOnOffBttn.OnText = "ON";
            this.XMarkOnOffBttn.OnTextX = 35;
            this.XMarkOnOffBttn.OnTextY = 35;
            this.XMarkOnOffBttn.ShowText = false;
            this.XMarkOnOffBttn.Size = new System.Drawing.Size(34, 34);
            this.XMarkOnOffBttn.TabIndex = 52;
            this.XMarkOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.XMarkOnOffBttn.Thickness = 0F;
            // 
            // ZRdBoxEx
            // 
            this.ZRdBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZRdBoxEx.Location = new System.Drawing.Point(60, 323);
            this.ZRdBoxEx.Name = "ZRdBoxEx";
            this.ZRdBoxEx.Size = new System.Drawing.Size(90, 26);
            this.ZRdBoxEx.TabIndex = 54;
            this.ZRdBoxEx.TabStop = false;
            this.ZRdBoxEx.Text = "0";
            this.ZRdBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZRdBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // ZrUrInputFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(487, 768);
            this.Controls.Add(this.ZRdBoxEx);
            this.Controls.Add(this.XMarkOnOffBttn);
            this.Controls.Add(this.UrBoxEx);
            this.Controls.Add(this.ZrBoxEx);
            this.Name = "ZrUrInputFrm";
            this.Text = "ZrUrInputFrm";
            this.Load += new System.EventHandler(this.ZrUrInputFrm_Load);
            this.Shown += new System.EventHandler(this.ZrUrInputFrm_Shown);
            this.Click += new System.EventHandler(this.ZrUrInputFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ZrUrInputFrm_MouseMove);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.ZrBoxEx, 0);
            this.Controls.SetChildIndex(this.UrBoxEx, 0);
            this.Controls.SetChildIndex(this.XMarkOnOffBttn, 0);
            this.Controls.SetChildIndex(this.ZRdBoxEx, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

}
}
