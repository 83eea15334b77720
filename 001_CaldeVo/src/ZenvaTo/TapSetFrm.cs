/*
 * Edits tap settings for one tool: Q, reverse time, reverse speed and repeat count. On load each
 * value is read from the tool or the database into a pair of fields, a current one and an "ori"
 * one. The text-change handlers update only the current value, and UpdateSavePic hides NSavepic
 * whenever any pair differs or the base form reports a change. Saving writes each value with an
 * update-then-insert pattern and copies current into ori, which shows NSavepic again. The
 * save-next picture either saves pending changes or, when nothing is pending, opens the execution
 * or routine form for the tool.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Text;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
	public partial class TapSetFrm : SmtTlSetBaseFrm
	{
		/// <summary>
		/// Each value has an "ori" copy holding the last loaded or saved value; UpdateSavePic
		/// compares every pair to decide whether unsaved edits exist.
		/// </summary>
		private decimal oriQ;
		private decimal Q;
		private decimal oriReverseTime;
		private decimal ReverseTime;
		private decimal oriReversSpeed;
		private decimal ReversSpeed;
		private int oriRepeat;
		private int Repeat;
		private Machine machineOfAliasTl;

		public TapSetFrm(BinTool binTl, bool FromRoutine) : base(binTl, FromRoutine)
		{
			InitializeComponent();
		}

		public TapSetFrm(CMTool comTl, bool FromRoutine) : base(comTl, FromRoutine)
		{
			InitializeComponent();
		}
		
		public TapSetFrm(Tool tool, bool FromRoutine) : base(tool,FromRoutine)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Chains to the Tool constructor and then keeps the given machine, which saveNextPic_Click
		/// uses instead of the tool's own machine.
		/// </summary>
		public TapSetFrm(Tool tool, Machine machineOfAliasTl, bool FromRoutine) : this(tool,FromRoutine)
		{
			this.machineOfAliasTl = machineOfAliasTl;
		}

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extended style bit onto whatever the base form requests, so the base
                // styles are kept.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        
        private void SetBackGround()
		{
			try
			{
				this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmT-Tht.jpg");
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
			}
		}

		private void TapSetFrm_Load(object sender, EventArgs e)
		{
			try
			{	
				// With no tool there is nothing to load, but the finally block still sets the
				// background.
				if(basicTl==null)
				{
					return;
				}
				
				CheckSmtTlDataMissing();
				
				// Setting the text boxes fires their TextChanged handlers, which call
				// UpdateSavePic while some ori values are not yet loaded. Calling UpdateSavePic
				// once all three loads have finished gives the correct starting state.
				GetRvsTimeSpdData();
				GetTapRepeatVal();				
				UpdateSavePic();
				
				myTxtBox = FeedBoxEx;
				myTxtBox.Focus();
				editTxtType=EditTextType.TextBox;
				myFunctionModel.SetCursorToEnd(myTxtBox);		
			}	
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
			finally
			{
				SetBackGround();
			}
		}

		private void GetTapRepeatVal()
		{
			 // A missing row is passed straight to myConvertor, so the shown value depends on how
			 // it converts that result.
			 Repeat=myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("TapRepeat","Repeat","ToolID",toolID),myStaticVar.ConnStrTWMDB));
			 oriRepeat=Repeat;
			 RepeatBoxEx.Text=Repeat.ToString();
		}

		private void TapSetFrm_Click(object sender, EventArgs e)
		{
			try
			{
				MouseEventArgs mea=(object)e as MouseEventArgs;
				int x = mea.X;
				int y = mea.Y;

				// RectArray[0] is the save area and RectArray[1] the exit area. A hidden NSavepic
				// means pending edits, so a save only runs then.
				if (RectArray[0].IsInside(x, y))	//save
				{
					CleanUpMsg();
					
					// save data
					if(!NSavepic.Visible)
					{
						Save();
						UpdateSavePic();
					
						CheckSmtTlDataMissing();
					}

					return;
				}
				// Exit here only clears the message label.
				if (RectArray[1].IsInside(x, y))	//Exit
				{
					CleanUpMsg();

					return;
				}
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		private void TapSetFrm_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int MDx=e.X;
				int MDy=e.Y;
			
				if(IsActiveRectBase(MDx,MDy))
				{
					myFunctionModel.SetHandCursor(this);
					return;
				}
				else
				{
					myFunctionModel.SetArrowCursor(this);
					return;
				}
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		private void TapSetFrm_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				int x,y;
				myFunctionModel.GetCursoXY(out x,out y,e,MsgLab);
				
				// A double-click inside an active area is ignored; anywhere else it minimizes the
				// form.
				if(IsActiveRectBase(x,y))
				{
					return;
				}
				else
				{
					this.WindowState = FormWindowState.Minimized;
				}
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
			}
		}
		
		protected override void CheckSmtTlDataMissing()
		{
			base.CheckSmtTlDataMissing();
			
			// Assembly tools are read through their Tool view. Both Q and oriQ are reset from the
			// tool, so after a save the box shows the stored value.
			if(IsBinAssmbly || IsComAssmbly)
				oriQ = ((Tool)basicTl).Get_Q_Val();
			else
				oriQ = basicTl.Get_Q_Val();
				
			Q=oriQ;
			QBoxEx.Text=Q.ToString();
			
			SetSaveNextPicVis();
		}

		private void GetRvsTimeSpdData()
		{
			// ReverseTime is assigned before the box text changes. As a result, the TextChanged
			// handler parses the same value back, and SetOriValues then aligns the ori copies.
			SQLFunctions.GetRvsTimeSpdData(out ReverseTime, out ReversSpeed, toolID);
			RvsTimeBoxEx.Text=ReverseTime.ToString();
			ShakeSpdBoxEx.Text=ReversSpeed.ToString();
			
			SetOriValues();
		}
		
		void SetOriValues()
		{
			oriReverseTime = ReverseTime;
			oriReversSpeed = ReversSpeed;
		}
 
		private void MyTextBoxEx_Click(object sender, EventArgs e)
		{
			try
			{
				MsgLab.Text = string.Empty;
				TextBoxEx tbx = sender as TextBoxEx;
				SetEditTxtBoxFn(tbx);
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		void SetEditTxtBoxFn(TextBoxEx tbx)
		{
			// Passes the clicked box together with each of the six edit boxes to SetZeroIfEmpty.
			// It then makes the clicked box the edit target and clears a zero in it for typing.
			myFunctionModel.SetZeroIfEmpty(tbx, ZmaxBoxEx);
			myFunctionModel.SetZeroIfEmpty(tbx, FeedBoxEx);
			myFunctionModel.SetZeroIfEmpty(tbx, RvsTimeBoxEx);
			myFunctionModel.SetZeroIfEmpty(tbx, ShakeSpdBoxEx);
			myFunctionModel.SetZeroIfEmpty(tbx, QBoxEx);
			myFunctionModel.SetZeroIfEmpty(tbx, RepeatBoxEx);
			myTxtBox = tbx;
			myTxtBox.Focus();
			editTxtType=EditTextType.TextBox;
			myFunctionModel.ZeroToEmpty(myTxtBox);
		}

		private void RvsTimeBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if(myFunctionModel.ChkDotTextBoxEx(sender))
				{
					return;
				}

				if(!myFunctionModel.ChkCommaInputForDecimal(RvsTimeBoxEx))
				{
					return;
				}

				// Empty text leaves ReverseTime at its last value, so clearing the box does not
				// mark the form as changed.
				if(RvsTimeBoxEx.Text!="")
					ReverseTime=myConvertor.ToDecimal(RvsTimeBoxEx.Text);
				
				UpdateSavePic();
				return;
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}
		
		private void ShakeSpdBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if(myFunctionModel.ChkDotTextBoxEx(sender))
				{
					return;
				}

				if(!myFunctionModel.ChkCommaInputForDecimal(ShakeSpdBoxEx))
				{
					return;
				}

				if(ShakeSpdBoxEx.Text!="" )
					ReversSpeed=myConvertor.ToDecimal(ShakeSpdBoxEx.Text);
				
				UpdateSavePic();
				return;
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		protected override void UpdateSavePic()
		{
			// Example: after loading Q = 2, typing 3 sets Q to 3 and hides NSavepic. Typing 2
			// again makes every pair equal, so NSavepic shows once more.
			if(chkBaseFormInputChanged() || (oriReverseTime!=ReverseTime || oriReversSpeed!=ReversSpeed || oriQ!=Q || oriRepeat!=Repeat))
			{
				NSavepic.Visible=false;
				return;
			}
			
			NSavepic.Visible=true;
			return;
		}
	
		private void saveNextPic_Click(object sender, EventArgs e)
		{
			try
			{
				// save data
				if(!NSavepic.Visible)
				{
					Save();
					UpdateSavePic();
					
					CheckSmtTlDataMissing();
					return;
				}
				
				if(!saveNextPic.Visible)
				{
					return;
				}

				Machine machine;
				
				// The machine passed to the constructor takes priority over the tool's own
				// machine.
				if(machineOfAliasTl==null)
					machine = ((Tool)basicTl).GetMachineInstance();
				else
					machine = machineOfAliasTl;
				
				if(IsBinAssmbly)
				{
					BinTlExecutionFrm frm = new BinTlExecutionFrm((Tool)basicTl,machine);
					ShowDialogForm(frm);					
				}
				else
				{
					RoutineFrm frm =new RoutineFrm((Tool)basicTl,machine);
					ShowDialogForm(frm);
				}

				return;
			}
			catch(Exception e1)
			{
				MsgLab.Text=e1.Message;
				return;
			}
		}
		
		string ConditionCmd()
        {            
            StringBuilder str = new StringBuilder();
      		str.Append(" [ToolID] ='");
      		// Single quotes in toolID are doubled so the value stays inside its SQL string
      		// literal.
      		str.Append((toolID + "").Replace("'", "''"));
      		str.Append("' AND [PMaterialID] ='");
      		str.Append(myStaticVar.SelMaterialID);
      		str.Append("'");
      		    		
      		return str.ToString();
        }

		private void SaveQVal()
		{
			// Because of ||, the insert runs only when the update does not report exactly one row.
			// oriQ advances only when one of them does, so a failed save keeps NSavepic hidden.
			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("DrillChipBreak", "Q", Q.ToString(),ConditionCmd()))==1 || 
			SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "DrillChipBreak", "ToolID", "PMaterialID", "Q", toolID, myStaticVar.SelMaterialID.ToString(), Q.ToString())==1 )
			{
				oriQ=Q;
			}
		}
		
		private void SaveTapRepeat()
		{
			// This uses the same update-then-insert pattern as SaveQVal, keyed on ToolID alone.
			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("TapRepeat", "Repeat", Repeat.ToString(),"ToolID",toolID))==1 || 
			SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB, "TapRepeat", "ToolID", "Repeat", toolID, Repeat.ToString())==1 )
			{
				oriRepeat=Repeat;
			}
		}

		void Save()
		{
			// Each step writes its own table. After all three, the tool records itself as the last
			// handled tool.
			SaveReverseTimeSpeedData();
			
			SaveQVal();
			
			SaveTapRepeat();
			
			basicTl.SaveLastUserHandleTl();
		}

		void SaveReverseTimeSpeedData()
		{			
			string cmd=UpdateRevTimeSpdCmd();

			if(SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd)!=1)
			{
				SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "TapRvsTimeSpd", "ToolID", "RevTime", "RevSpd",
				                                toolID, ReverseTime.ToString(), ReversSpeed.ToString());
			}
			
			// Unlike Q and Repeat, the ori values are reset here whatever the update or insert
			// returned.
			SetOriValues();
		}

		string UpdateRevTimeSpdCmd()
		{
            StringBuilder str = new StringBuilder();

            str.Append("UPDATE [dbo].[").Append("TapRvsTimeSpd").AppendLine("]");
         	str.Append("SET [RevTime] ='").Append(ReverseTime).Append("',");
         	str.Append("[RevSpd] ='").Append(ReversSpeed).AppendLine("'");
         	// Both values are quoted as string literals; toolID gets the same quote doubling as
         	// ConditionCmd.
         	str.Append("WHERE [ToolID]='").Append((toolID + "").Replace("'", "''")).Append("'");
      		
      		return str.ToString();
		}

		private void QBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if(myFunctionModel.ChkDotTextBoxEx(sender))
				{
					return;
				}

				if(!myFunctionModel.ChkCommaInputForDecimal(QBoxEx))
				{
					return;
				}

				// An empty box keeps the previous Q, but the check against ZmaxBoxEx still runs.
				if(QBoxEx.Text!="")
					Q=myConvertor.ToDecimal(QBoxEx.Text);

				decimal Emax=myConvertor.ToDecimal(ZmaxBoxEx.Text);

				// Example: with ZmaxBoxEx at 5, typing 7 sets Q to 5 and writes "5". That
				// re-enters this handler, where 5 is not above 5, so it stops.
				if(Q>Emax)
				{
					Q=Emax;
					QBoxEx.Text=Emax.ToString();
					MsgLab.Text="Q should be no larger than Emax!";
				}

				UpdateSavePic();
				return;
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		private void RepeatBoxEx_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// Unlike the decimal boxes, this box has no dot or comma checks. Text that fails
				// to convert goes to the catch, which shows the error and leaves Repeat unchanged.
				Repeat=myConvertor.ToInt16(RepeatBoxEx.Text);
				
				UpdateSavePic();
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		private void label2_Click(object sender, EventArgs e)
		{
			try
			{
				myFunctionModel.Help("NextVersion",this);
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}
	
	}
}
