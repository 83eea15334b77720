/*
 * Lets the user pick one of eight machine slots and then opens either tool placement or a tool
 * view for that machine. Clicks on the form are hit-tested against the RectArray regions, and
 * clicks on the logo pictures go the same way; both paths end in CallMachine. CallMachine checks
 * the slot's label and ChkMachReady, then uses the machine's RunOn flag and the user's
 * ToolTransfer right to choose TlPlacement or ViewTlInMach. When MachFrmSAM is positive, only that
 * machine is accepted and the chosen form is shown modally. Otherwise the choice is stored in
 * TWformObject.Run and this form closes. Each handler catches its exceptions and shows the message
 * in MsgLab.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CaldeVo.ToolTransfer;
using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.ToolTransfer
{
	/// <summary>
	/// RectArray, MNoLabArray, FirstMNo, MsgLab, the MNoLab labels and MachFrmSAM are not declared
	/// in this class, so they come from MachSelBaseFrm.
	/// </summary>
	public class TlTranMainFrm : MachSelBaseFrm
	{
		private System.ComponentModel.IContainer components = null;
		private PictureBox LogoPic8;
		private PictureBox LogoPic7;
		private PictureBox LogoPic6;
		private PictureBox LogoPic5;
		private PictureBox LogoPic4;
		private PictureBox LogoPic3;
		private PictureBox LogoPic2;
		private PictureBox LogoPic1;
		private PictureBox notesPic;
		/// <summary>
		/// Stays -1 when the parameterless constructor is used; CallMachine passes it unchanged to
		/// the TlPlacement and ViewTlInMach constructors.
		/// </summary>
		private int PnFrmSAM = -1;	
		/*========================================================================*/		
		public TlTranMainFrm()
		{
			InitializeComponent();
		}
		/*========================================================================*/
		public TlTranMainFrm(int MachNoFrmSAM, int PnFrmSAM)
		{
			InitializeComponent();
			// A positive value here puts CallMachine into the branch that accepts only this
			// machine number.
			base.MachFrmSAM = MachNoFrmSAM;
			this.PnFrmSAM = PnFrmSAM;
		}
		/*========================================================================*/
		protected override CreateParams CreateParams
		{
			get{
				CreateParams MyCP = base.CreateParams;
				// Composited painting double-buffers the form together with its child controls,
				// which reduces flicker when the background image and the transparent logo
				// pictures redraw.
				MyCP.ExStyle |= 0x02000000; 	// Turn on WS_EX_COMPOSITED
				return MyCP;
			}
		}		
		/*========================================================================*/	
		private void SetBkgImage(){
			try{
				// The path is relative, so it is resolved against the process's current directory;
				// if loading fails, the error appears in MsgLab and the form keeps its default
				// background.
				this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TT8-C.jpg");
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void TlTranMainFrm_Load(object sender, EventArgs e)
		{
			try{
				// The notes picture is shown only in the advanced version, and its image is loaded
				// only then.
				if (myStaticVar.AdvancedVer){
					notesPic.Visible = true;
					notesPic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ToolTransfer\TT8-Stk.jpg");
				}else{
					notesPic.Visible = false;
				}
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}finally{
				// Runs from finally, so the background is still set when loading the notes image
				// throws.
				SetBkgImage();
			}
		}
		/*========================================================================*/
		private void TlTranMainFrm_Click(object sender, EventArgs e){
			try{
				int x, y;
				// Regions are tested in order and the first match wins. RectArray indices 4 to 11
				// map to slots 0 to 7, counted from FirstMNo. For example, with FirstMNo = 9, a
				// click inside RectArray[6] calls CallMachine(11). Regions 0, 2 and 3 trigger
				// nothing on a click here.
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
								
				if      (RectArray[ 1].IsInside(x, y)){		//tutorial
					myFunctionModel.TutorialVideo();
				}
				else if (RectArray[ 4].IsInside(x, y)){		//Machine 1
					CallMachine(FirstMNo + 0);
				}				
				else if (RectArray[ 5].IsInside(x, y)){		//Machine 2
					CallMachine(FirstMNo + 1);
				}				
				else if (RectArray[ 6].IsInside(x, y)){		//Machine 3
					CallMachine(FirstMNo + 2);
				}				
				else if (RectArray[ 7].IsInside(x, y)){		//Machine 4
					CallMachine(FirstMNo + 3);
				}				
				else if (RectArray[ 8].IsInside(x, y)){		//Machine 5
					CallMachine(FirstMNo + 4);
				}				
				else if (RectArray[ 9].IsInside(x, y)){		//Machine 6
					CallMachine(FirstMNo + 5);
				}				
				else if (RectArray[10].IsInside(x, y)){		//Machine 7
					CallMachine(FirstMNo + 6);
				}				
				else if (RectArray[11].IsInside(x, y)){		//Machine 8
					CallMachine(FirstMNo + 7);
				}				
			}catch(Exception ex){
				MsgLab.Text = ex.Message;
			}
		}//end function
		/*========================================================================*/
		private void CallMachine(int MachNo){
			// Runs first on every call, before any of the checks below.
			CleanUpMsg();			
			// Restricted mode: only the machine passed to the constructor may be chosen, and the
			// target form opens modally over this one.
			if(MachFrmSAM > 0){							//call from SAM
				if(MachFrmSAM != MachNo){				//not correct machine
					// The prompt joins the chosen tool-type prefix with the required machine
					// number.
					MsgLab.Text = "Please select machine [" + myStaticVar.MachTlTypeChosen + MachFrmSAM.ToString() + "]!";
				}else{						//correct machine
					// The slot index is MachNo - FirstMNo, from 0 to 7. For example, MachNo 11
					// with FirstMNo 9 gives index 2. An empty label text is treated as a machine
					// that has not been expanded.
					if (MNoLabArray[MachNo - FirstMNo].Text != ""){		//machine is expanded
						if (myFunctionModel.ChkMachReady(MachNo)){						
							// machine[] is indexed with MachNo - 1, so machine numbers are
							// 1-based. Placement opens only when the machine is not running and
							// the user has the ToolTransfer right; every other case falls through
							// to the view-only form.
							if (!TWformObject.Instance.machine[MachNo - 1].RunOn && TWformObject.Instance.user.ToolTransfer){
								// Records this form's type name before the child form is created.
								TTBaseFrm.CallClassType = this.GetType().Name;
								TlPlacement PlacementFrm = new TlPlacement(MachNo, PnFrmSAM);
								// Blocks until the placement dialog closes; SetOricurrPage runs
								// only after that.
								ShowDialogForm(PlacementFrm);
							}else{			//not a Admin-user
								TTBaseFrm.MachNo = MachNo;
								TTBaseFrm.CallClassType = this.GetType().Name;
								ViewTlInMach TlViewFrm	 = new ViewTlInMach(MachNo, PnFrmSAM);
								ShowDialogForm(TlViewFrm);
							}
							SetOricurrPage();
						}else{
							// The advanced version requires more setup fields, so its message
							// lists them.
							if (myStaticVar.AdvancedVer) {
								MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
							} else {
								MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
							}
						}
					}else{												//machine not expanded
						MsgLab.Text = "Expand machine first from \"Settings\" module!";
					}//end if (MNoLabArray[MachNo-FirstMNo].Text != "")
				}
				
			}else{							//not call from SAM
				// Normal mode: the same checks apply, but this form does not create the next form
				// itself.
				if (MNoLabArray[MachNo - FirstMNo].Text != ""){		//machine is expanded
					if (myFunctionModel.ChkMachReady(MachNo)){						
						if (!TWformObject.Instance.machine[MachNo - 1].RunOn && TWformObject.Instance.user.ToolTransfer){
							TTBaseFrm.MachNo = MachNo;
							TTBaseFrm.CallClassType = this.GetType().Name;
							
							// The next form is requested by type name through TWformObject.Run,
							// and this form then closes.
							TWformObject.Run = typeof(TlPlacement).Name;
							Close();
						}else{			//ready, run and not a Admin-user
							TTBaseFrm.CallClassType = this.GetType().Name;					
							TTBaseFrm.MachNo = MachNo;
							TWformObject.Run = typeof(ViewTlInMach).Name;
							Close();
						}
						// Still runs after Close() has been called on this form.
						SetOricurrPage();
					}else{
						if (myStaticVar.AdvancedVer) {
							MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset ,Controller, Tool Changer Pocket Spacing and Maximum Tool Length!";
						} else {
							MsgLab.Text = "Machine setup is not completed! Please setup these values in Machine Status: Name, Pocket Number, Z-Offset!";
						}
					}
				}else{												//not expanded
					MsgLab.Text = "Expand machine first from \"Settings\" module!";
				}//end if (MNoLabArray[MachNo-FirstMNo].Text != "")
			}			
		}//end function
		/*========================================================================*/
		private void ShowSelMachTips(){
			myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select this machine");		
		}
		/*========================================================================*/
		private void TlTranMainFrm_MouseMove(object sender, MouseEventArgs e){
			try{
				int x = e.X;
				int y = e.Y;						
				// Uses the event coordinates directly, while the click handlers get them through
				// GetCursoXY.
				if      (RectArray[0].IsInside(x, y)){	//select more mach
					myFunctionModel.ShowToolTipMsg(toolTip1, this, "Click here to select more machines");					
					myFunctionModel.SetHandCursor(this);
				}
				else if (RectArray[1].IsInside(x, y)){	//tutorial
					myFunctionModel.SetHandCursor(this);
				}			
				else if (RectArray[2].IsInside(x, y)){
					myFunctionModel.SetHandCursor(this);
				}			
				else if (IsActiveRect(x, y)){	//any active rect
					ShowSelMachTips();
					myFunctionModel.SetHandCursor(this);
				}
				else {			//inactive rect
					// Cursor is outside every active region; the base class decides what happens.
					MachSelBaseFrmMouseMove(x, y);
				}				
			}catch(Exception ex){
				MsgLab.Text = ex.Message;
			}		
		}//end function
		/*========================================================================*/
		private bool IsActiveRect(int cursorX, int cursorY){
			if (RectArray[0].IsInside(cursorX, cursorY)){	//go machine select option
				return true;
			}
			else if (RectArray[1].IsInside(cursorX, cursorY)){	//tutorial
				return true;
			}
			else if (RectArray[2].IsInside(cursorX, cursorY)){
				return true;
			}
			else if (RectArray[4].IsInside(cursorX, cursorY)){	//Machine 1
				return true;
			}
			else if (RectArray[5].IsInside(cursorX, cursorY)){	//Machine 2
				return true;
			}
			else if (RectArray[6].IsInside(cursorX, cursorY)){	//Machine 3
				return true;
			}
			else if (RectArray[7].IsInside(cursorX, cursorY)){	//Machine 4
				return true;
			}
			else if (RectArray[8].IsInside(cursorX, cursorY)){	//Machine 5
				return true;
			}
			else if (RectArray[9].IsInside(cursorX, cursorY)){	//Machine 6
				return true;
			}
			else if (RectArray[10].IsInside(cursorX, cursorY)){	//Machine 7
				return true;
			}
			else if (RectArray[11].IsInside(cursorX, cursorY)){	//Machine 8
				return true;
			}			
			else {
				return false;
			}
		}//end function
		/*========================================================================*/
		private void TlTranMainFrm_DoubleClick(object sender, EventArgs e){
			try{
				int x, y;
				myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);							
				// A double-click on an active region does nothing, so the same double-click that
				// reaches a machine does not also minimize the form.
				if (IsActiveRect(x, y)){		//click  on active rect
					return;
				}else{							//click inactive rect
					this.WindowState = FormWindowState.Minimized;	//minimize current frm
				}
			}catch(Exception ex){
				MsgLab.Text = ex.Message;
			}		
		}//end function
		/*========================================================================*/
		private void TlTranMainFrm_Activated(object sender, EventArgs e)
		{
			try{
				// Re-syncs all eight logos on each activation, because machine labels may have
				// changed while another form was in front.
				MachStatusFrm.ShowMachLogo(MNoLab1, LogoPic1);
				MachStatusFrm.ShowMachLogo(MNoLab2, LogoPic2);
				MachStatusFrm.ShowMachLogo(MNoLab3, LogoPic3);
				MachStatusFrm.ShowMachLogo(MNoLab4, LogoPic4);
				MachStatusFrm.ShowMachLogo(MNoLab5, LogoPic5);
				MachStatusFrm.ShowMachLogo(MNoLab6, LogoPic6);
				MachStatusFrm.ShowMachLogo(MNoLab7, LogoPic7);
				MachStatusFrm.ShowMachLogo(MNoLab8, LogoPic8);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab1_TextChanged(object sender, EventArgs e)
		{
			try{
				// Keeps logo 1 in step whenever its label text changes, including while the form
				// is active. The other seven handlers do the same for their own slot.
				MachStatusFrm.ShowMachLogo(MNoLab1, LogoPic1);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab2_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab2, LogoPic2);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab3_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab3, LogoPic3);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab4_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab4, LogoPic4);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab5_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab5, LogoPic5);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab6_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab6, LogoPic6);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab7_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab7, LogoPic7);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void MNoLab8_TextChanged(object sender, EventArgs e)
		{
			try{
				MachStatusFrm.ShowMachLogo(MNoLab8, LogoPic8);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic1_Click(object sender, EventArgs e)
		{
			try{
				// Clicking a logo gives the same result as clicking machine region 4 for this
				// slot; each logo adds its own offset from FirstMNo, from 0 to 7.
				CallMachine(FirstMNo + 0);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic2_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 1);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic3_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 2);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic4_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 3);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic5_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 4);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic6_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 5);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic7_Click(object sender, EventArgs e)
		{
			try{
				CallMachine(FirstMNo + 6);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		private void LogoPic8_Click(object sender, EventArgs e)
		{
			try{
				// The last slot uses offset 7, matching RectArray[11] in the click handler.
				CallMachine(FirstMNo + 7);
			}catch (Exception ex){
				MsgLab.Text = ex.Message;
			}
		}
		/*========================================================================*/
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose and not from a finalizer; the
			// base class then releases the form itself.
			if( disposing ){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/*========================================================================*/
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.LogoPic8 = new System.Windows.Forms.PictureBox();
			this.LogoPic7 = new System.Windows.Forms.PictureBox();
			this.LogoPic6 = new System.Windows.Forms.PictureBox();
			this.LogoPic5 = new System.Windows.Forms.PictureBox();
			this.LogoPic4 = new System.Windows.Forms.PictureBox();
			this.LogoPic3 = new System.Windows.Forms.PictureBox();
			this.LogoPic2 = new System.Windows.Forms.PictureBox();
			this.LogoPic1 = new System.Windows.Forms.PictureBox();
			this.notesPic = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.notesPic)).BeginInit();
			this.SuspendLayout();
			//
			//MNoLab8
			//
			this.MNoLab8.TextChanged += new System.EventHandler(this.MNoLab8_TextChanged);
			//
			//MNoLab7
			//
			this.MNoLab7.TextChanged += new System.EventHandler(this.MNoLab7_TextChanged);
			//
			//MNoLab6
			//
			this.MNoLab6.TextChanged += new System.EventHandler(this.MNoLab6_TextChanged);
			//
			//MNoLab5
			//
			this.MNoLab5.TextChanged += new System.EventHandler(this.MNoLab5_TextChanged);
			//
			//MNoLab4
			//
			this.MNoLab4.TextChanged += new System.EventHandler(this.MNoLab4_TextChanged);
			//
			//MNoLab3
			//
			this.MNoLab3.TextChanged += new System.EventHandler(this.MNoLab3_TextChanged);
			//
			//MNoLab2
			//
			this.MNoLab2.TextChanged += new System.EventHandler(this.MNoLab2_TextChanged);
			//
			//MNoLab1
			//
			this.MNoLab1.TextChanged += new System.EventHandler(this.MNoLab1_TextChanged);
			//
			//TlTypepic
			//
			this.TlTypepic.Location = new System.Drawing.Point(27, 110);
			//
			//NameNo1
			//
			this.NameNo1.BackColor = System.Drawing.Color.White;
			//
			//NameNo2
			//
			this.NameNo2.BackColor = System.Drawing.Color.White;
			//
			//NameNo3
			//
			this.NameNo3.BackColor = System.Drawing.Color.White;
			//
			//NameNo4
			//
			this.NameNo4.BackColor = System.Drawing.Color.White;
			//
			//NameNo5
			//
			this.NameNo5.BackColor = System.Drawing.Color.White;
			//
			//NameNo6
			//
			this.NameNo6.BackColor = System.Drawing.Color.White;
			//
			//NameNo7
			//
			this.NameNo7.BackColor = System.Drawing.Color.White;
			//
			//NameNo8
			//
			this.NameNo8.BackColor = System.Drawing.Color.White;
			//
			//LogoPic8
			//
			this.LogoPic8.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic8.Location = new System.Drawing.Point(900, 511);
			this.LogoPic8.Name = "LogoPic8";
			this.LogoPic8.Size = new System.Drawing.Size(87, 50);
			this.LogoPic8.TabIndex = 212;
			this.LogoPic8.TabStop = false;
			this.LogoPic8.Click += new System.EventHandler(this.LogoPic8_Click);
			//
			//LogoPic7
			//
			this.LogoPic7.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic7.Location = new System.Drawing.Point(778, 511);
			this.LogoPic7.Name = "LogoPic7";
			this.LogoPic7.Size = new System.Drawing.Size(87, 50);
			this.LogoPic7.TabIndex = 211;
			this.LogoPic7.TabStop = false;
			this.LogoPic7.Click += new System.EventHandler(this.LogoPic7_Click);
			//
			//LogoPic6
			//
			this.LogoPic6.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic6.Location = new System.Drawing.Point(655, 511);
			this.LogoPic6.Name = "LogoPic6";
			this.LogoPic6.Size = new System.Drawing.Size(87, 50);
			this.LogoPic6.TabIndex = 210;
			this.LogoPic6.TabStop = false;
			this.LogoPic6.Click += new System.EventHandler(this.LogoPic6_Click);
			//
			//LogoPic5
			//
			this.LogoPic5.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic5.Location = new System.Drawing.Point(533, 511);
			this.LogoPic5.Name = "LogoPic5";
			this.LogoPic5.Size = new System.Drawing.Size(87, 50);
			this.LogoPic5.TabIndex = 209;
			this.LogoPic5.TabStop = false;
			this.LogoPic5.Click += new System.EventHandler(this.LogoPic5_Click);
			//
			//LogoPic4
			//
			this.LogoPic4.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic4.Location = new System.Drawing.Point(410, 511);
			this.LogoPic4.Name = "LogoPic4";
			this.LogoPic4.Size = new System.Drawing.Size(87, 50);
			this.LogoPic4.TabIndex = 208;
			this.LogoPic4.TabStop = false;
			this.LogoPic4.Click += new System.EventHandler(this.LogoPic4_Click);
			//
			//LogoPic3
			//
			this.LogoPic3.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic3.Location = new System.Drawing.Point(287, 511);
			this.LogoPic3.Name = "LogoPic3";
			this.LogoPic3.Size = new System.Drawing.Size(87, 50);
			this.LogoPic3.TabIndex = 207;
			this.LogoPic3.TabStop = false;
			this.LogoPic3.Click += new System.EventHandler(this.LogoPic3_Click);
			//
			//LogoPic2
			//
			this.LogoPic2.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic2.Location = new System.Drawing.Point(165, 511);
			this.LogoPic2.Name = "LogoPic2";
			this.LogoPic2.Size = new System.Drawing.Size(87, 50);
			this.LogoPic2.TabIndex = 206;
			this.LogoPic2.TabStop = false;
			this.LogoPic2.Click += new System.EventHandler(this.LogoPic2_Click);
			//
			//LogoPic1
			//
			this.LogoPic1.BackColor = System.Drawing.Color.Transparent;
			this.LogoPic1.Location = new System.Drawing.Point(42, 511);
			this.LogoPic1.Name = "LogoPic1";
			this.LogoPic1.Size = new System.Drawing.Size(87, 50);
			this.LogoPic1.TabIndex = 205;
			this.LogoPic1.TabStop = false;
			this.LogoPic1.Click += new System.EventHandler(this.LogoPic1_Click);
			//
			//notesPic
			//
			this.notesPic.Location = new System.Drawing.Point(30, 190);
			this.notesPic.Name = "notesPic";
			this.notesPic.Size = new System.Drawing.Size(216, 60);
			this.notesPic.TabIndex = 213;
			this.notesPic.TabStop = false;
			//
			//TlTranMainFrm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.LogoPic8);
			this.Controls.Add(this.LogoPic7);
			this.Controls.Add(this.LogoPic6);
			this.Controls.Add(this.LogoPic5);
			this.Controls.Add(this.LogoPic4);
			this.Controls.Add(this.LogoPic3);
			this.Controls.Add(this.LogoPic2);
			this.Controls.Add(this.LogoPic1);
			this.Controls.Add(this.notesPic);
			this.Name = "TlTranMainFrm";
			this.Text = "ToolTransferMainForm";
			this.Load += new System.EventHandler(this.TlTranMainFrm_Load);
			this.DoubleClick += new System.EventHandler(this.TlTranMainFrm_DoubleClick);
			this.Activated += new System.EventHandler(this.TlTranMainFrm_Activated);
			this.Click += new System.EventHandler(this.TlTranMainFrm_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TlTranMainFrm_MouseMove);
			this.Controls.SetChildIndex(this.notesPic, 0);
			this.Controls.SetChildIndex(this.LogoPic1, 0);
			this.Controls.SetChildIndex(this.LogoPic2, 0);
			this.Controls.SetChildIndex(this.LogoPic3, 0);
			this.Controls.SetChildIndex(this.LogoPic4, 0);
			this.Controls.SetChildIndex(this.LogoPic5, 0);
			this.Controls.SetChildIndex(this.LogoPic6, 0);
			this.Controls.SetChildIndex(this.LogoPic7, 0);
			this.Controls.SetChildIndex(this.LogoPic8, 0);
			this.Controls.SetChildIndex(this.TlTypepic, 0);
			this.Controls.SetChildIndex(this.MNoLab1, 0);
			this.Controls.SetChildIndex(this.MNoLab2, 0);
			this.Controls.SetChildIndex(this.MNoLab3, 0);
			this.Controls.SetChildIndex(this.MNoLab4, 0);
			this.Controls.SetChildIndex(this.MNoLab5, 0);
			this.Controls.SetChildIndex(this.MNoLab6, 0);
			this.Controls.SetChildIndex(this.MNoLab7, 0);
			this.Controls.SetChildIndex(this.MNoLab8, 0);
			this.Controls.SetChildIndex(this.MachBttn1, 0);
			this.Controls.SetChildIndex(this.MachBttn2, 0);
			this.Controls.SetChildIndex(this.MachBttn3, 0);
			this.Controls.SetChildIndex(this.MachBttn4, 0);
			this.Controls.SetChildIndex(this.MachBttn5, 0);
			this.Controls.SetChildIndex(this.MachBttn6, 0);
			this.Controls.SetChildIndex(this.NameNo1, 0);
			this.Controls.SetChildIndex(this.MachBttn7, 0);
			this.Controls.SetChildIndex(this.MachBttn8, 0);
			this.Controls.SetChildIndex(this.NameNo2, 0);
			this.Controls.SetChildIndex(this.NameNo3, 0);
			this.Controls.SetChildIndex(this.NameNo4, 0);
			this.Controls.SetChildIndex(this.NameNo5, 0);
			this.Controls.SetChildIndex(this.NameNo6, 0);
			this.Controls.SetChildIndex(this.NameNo7, 0);
			this.Controls.SetChildIndex(this.NameNo8, 0);
			this.Controls.SetChildIndex(this.MsgLab, 0);
			((System.ComponentModel.ISupportInitialize)(this.TlTypepic)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoPic1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.notesPic)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
