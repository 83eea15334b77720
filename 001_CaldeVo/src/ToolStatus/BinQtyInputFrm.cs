/*
 * Shows a small form for changing a tool's quantity, either by typing in the text box or by
 * clicking increase and decrease areas on the background image. Both paths end in
 * textBox1_TextChanged, which re-derives QtyAvailable as the original available count plus the
 * change in Qty. Only users whose type is Master may change the value. Decreases stop before the
 * available count goes below zero, and closing at Qty 0 first asks for confirmation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo.ToolStatus
{
	/// <summary>
	/// Summary description for BinQtyInputFrm.
	/// </summary>
    public class BinQtyInputFrm : CaldeVo.Common.MyBaseForm
    {
        /// <summary>
        /// Click areas for close, increase and decrease. myInitial stores them in this order, which
        /// gives the indexes 0, 1 and 2 tested by the click and move handlers.
        /// </summary>
        private MyRectangle CloseRect = new MyRectangle(10, 330, 205, 99);
        private MyRectangle IncRect = new MyRectangle(107, 71, 110, 117);
        private MyRectangle DecRect = new MyRectangle(107, 191, 110, 112);
		#region Variable
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		MyRectangle[] myRectArray;
		/// <summary>
		/// Offsets added to the fixed screen point 440, 220 when the form loads; for example X 20
		/// and Y 10 place it at 460, 230.
		/// </summary>
		int X, Y;
		public int Qty;
		/// <summary>
		/// OriQty and OriQtyAvail keep the constructor values, so QtyAvailable is recomputed from
		/// the starting point on each change instead of being adjusted step by step.
		/// </summary>
		int OriQty;
		public int QtyAvailable;
		int OriQtyAvail;
		bool IsCMTool;
        
    #endregion
		
    #region Constructor
        public BinQtyInputFrm(bool IsCMTool, int X, int Y, int Qty, int QtyAvailable)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.IsCMTool = IsCMTool;
			this.X = X;
			this.Y = Y;
			this.Qty = Qty;
			this.OriQty = Qty;
			this.QtyAvailable = QtyAvailable;
			this.OriQtyAvail = QtyAvailable;
		}
	#endregion
    #region Basic Function

		private void myInitial()
		{
			myRectArray = new MyRectangle[]	{ CloseRect, IncRect, DecRect };

            CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref myRectArray);
		}

		private void SetBackGround()
		{
			try
			{
				this.BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(@".\TW-Pictures\ToolStatus\XTOOL-Stk.jpg");
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void BinQtyInputFrm_Load(object sender, System.EventArgs e)
		{
			try
			{
				myInitial();
				SetQtyTextBox();
				StartPosition = FormStartPosition.Manual;
				Location = new Point(440 + X, 220 + Y);
				SetBackGround();

			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}
		#endregion

		private void BinQtyInputFrm_Click(object sender, System.EventArgs e)
		{
			try
			{
				int X , Y;
                CaldeVo.Common.myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
				if(myRectArray[0].IsInside(X, Y))
				{
					// Closing at zero quantity asks for confirmation; answering No shows this form
					// again and keeps it open.
					if(Qty == 0)
					{
						string str = "Do you really want to delete this tool?";
						WarnForm warnFm = new WarnForm(str, "", "");
						this.Hide();
						warnFm.ShowDialog(this);
						if(warnFm.dialogResult == DialogResult.No)
						{
							this.Show();
							warnFm.Dispose();
							return;
						}
						this.Show();
						warnFm.Dispose();
					}
					Close();
				}
				else if(myRectArray[1].IsInside(X, Y))
				{
					if(TWformObject.Instance.user.UserType != "Master")
					{
						MsgLab.Text = "Only Master can adjust Qty of the tool!";
						return;
					}
					// Setting the text raises textBox1_TextChanged, which finds the text equal to
					// Qty and only refreshes QtyAvailable.
					Qty ++;
					SetQtyTextBox();
				}
				else if(myRectArray[2].IsInside(X, Y))
				{
					if(TWformObject.Instance.user.UserType != "Master")
					{
						MsgLab.Text = "Only Master can adjust Qty of the tool!";
						return;
					}
		
					// A click decreases only while some quantity is still available. For example,
					// starting from Qty 3 with 1 available, one click gives Qty 2 and QtyAvailable
					// 1 + (2 - 3) = 0, and the next click shows the holders message instead.
					if(QtyAvailable > 0)
					{
						if(IsCMTool)
						{
							// Tools flagged IsCMTool cannot go below 1 by clicking.
							if(Qty == 1)
							{
								MsgLab.Text = "Common tools can not be set to Qty=0. To delete a Common tool go to Settings.";
							}
							else
							{
								Qty--;
								SetQtyTextBox();
							}

						}
						else
						{
							Qty--;
							SetQtyTextBox();
						}
					}
					else if(Qty > 0)
					{
						MessageBox.Show("Not allowed to decrease any more, as the tool has been assigned to holders!");
					}
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

		private void BinQtyInputFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try 
			{
				Int32 X = e.X;
				Int32 Y = e.Y;
				if ( myRectArray[0].IsInside(X, Y ) || myRectArray[1].IsInside(X, Y ) || myRectArray[2].IsInside(X, Y ) ) 
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);							
				}
				else 
				{
                    CaldeVo.Common.myFunctionModel.SetArrowCursor(this);							
				}
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}

	#region Data Related
		private void SetQtyTextBox()
		{
			textBox1.Text = Qty.ToString();
		}
		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				int newQty = CaldeVo.Common.myConvertor.ToInt32(textBox1.Text);
				if(newQty != Qty)
				{
					if(TWformObject.Instance.user.UserType != "Master")
					{
						MsgLab.Text = "Only Master can adjust Qty of the tool!";
						// Restoring the text re-enters this handler with an equal value, which
						// passes straight through.
						SetQtyTextBox();
						return;
					}
					// A refused value returns before Qty is assigned, so Qty and QtyAvailable keep
					// their old values while the box still shows the typed text.
					if(newQty < Qty && IsCMTool && newQty < 1)
					{
						MsgLab.Text = "Common tools can not be set to Qty=0. To delete a Common tool go to Settings.";
						return;
					}
					// With OriQty 5 and OriQtyAvail 2, typing 3 gives 2 + (3 - 5) = 0 and is
					// accepted, while typing 2 gives -1 and is refused.
					if(newQty < Qty && OriQtyAvail + (newQty - OriQty) < 0)
					{
						MsgLab.Text = "Not allowed to decrease any more, as the tool has been assigned to holders!";
						return;
					}
				}
				Qty = newQty;
				int a = Qty - OriQty;
				QtyAvailable = OriQtyAvail + a;
			}
			catch(Exception err)
			{
				MsgLab.Text = err.Message;
			}
		}


	#endregion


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
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// MsgLab
			// 
			this.MsgLab.BackColor = System.Drawing.Color.Yellow;
			this.MsgLab.Location = new System.Drawing.Point(3, 409);
			this.MsgLab.MaximumSize = new System.Drawing.Size(227, 0);
			// 
			// textBox1
			// 
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(112, 16);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(97, 38);
			this.textBox1.TabIndex = 24;
			this.textBox1.Text = "1";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// BinQtyInputFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(229, 440);
			this.Controls.Add(this.textBox1);
			this.Name = "BinQtyInputFrm";
			this.Text = "BinQtyInputFrm";
			this.Load += new System.EventHandler(this.BinQtyInputFrm_Load);
			this.Click += new System.EventHandler(this.BinQtyInputFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BinQtyInputFrm_MouseMove);
			this.Controls.SetChildIndex(this.textBox1, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
