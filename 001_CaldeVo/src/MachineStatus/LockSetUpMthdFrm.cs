     /*
      * Lets the user pick one lock setup method (Dual, Tradition or SAM) for the machine chosen by
      * MachSetup.MachNo, shown as three on/off buttons that behave as a radio group. On load the
      * stored LockSetupMthd is read from the Machine table and the matching button is switched on.
      * Clicking a button switches the other two off and writes LockSetupMthd and JobSetupMthd back
      * through SaveSetupMthd. Every handler shares the machine object fetched in the constructor
      * and shows any exception in MsgLab instead of letting it escape.
      */
     using System;
     using System.Windows.Forms;
     using CaldeVo.Common;
     using System.Drawing;
     using System.Text;
     
     namespace CaldeVo.MachineStatus
     {
         public partial class LockSetUpMthdFrm : my16BttnForm
         {
             /// <summary>
             /// Entry from the shared TWformObject machine list; it stays null if the constructor
             /// lookup fails, and each handler that then uses it throws into its own catch.
             /// </summary>
             private Machine machine;

             public LockSetUpMthdFrm()
             {
                 try
                 {
                     InitializeComponent();
                     // MachNo is 1-based, so machine 1 maps to element 0; an out-of-range number
                     // lands in the catch below and leaves machine null.
                     machine = TWformObject.Instance.machine[MachSetup.MachNo - 1];
                 }
                 catch (Exception ex)
                 { 
                     MsgLab.Text = ex.Message;
                 }
             }
     
             protected override System.Windows.Forms.CreateParams CreateParams
             {
                 get
                 {
                     CreateParams cp = base.CreateParams;
                     // WS_EX_COMPOSITED makes Windows paint the form and all its child controls
                     // double-buffered in one pass, which stops the buttons flickering over the
                     // background image when they redraw.
                     cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                     return cp;
                 }
             }     
     
             private void SetBkgImage()
             {
                 try
                 {
                     BackgroundImage = (System.Drawing.Image)myGetImage.GetImage(@".\TW-Pictures\MachineStatus\LCK.jpg");
                 }
                 catch (Exception ex)
                 { 
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void LockSetUpMthdFrm_Load(object sender, EventArgs e)
             {
                 try
                 {
                     // Reads the stored LockSetupMthd text for this machine's CNCID.
                     string temp = myConvertor.ToString(SQLFunctions.SelectOneField
                                    (SQLFunctions.CmdSelect("Machine", "LockSetupMthd", "CNCID", machine.CNCID),
                                    myStaticVar.ConnStrTWMDB));
     
                     // Any text other than the three names matches no case, so the buttons keep
                     // their designer states: TradBttn on, DualBttn and SAMBttn off.
                     switch (temp)
                     {
                         case "Dual":
                             DualBttn.On = true;
                             TradBttn.On = false;
                             SAMBttn.On = false;
                             break;
                         case "Tradition":
                             DualBttn.On = false;
                             TradBttn.On = true;
                             SAMBttn.On = false;
                             break;
                         case "SAM":
                             DualBttn.On = false;
                             TradBttn.On = false;
                             SAMBttn.On = true;
                             break;
                     }     
     
                 }
                 catch (Exception ex)
                 { 
                     MsgLab.Text = ex.Message;
                 }
                 finally
                 {
                     // Runs in finally so the background is set even when the query or the machine
                     // lookup failed.
                     SetBkgImage();
                 }
             }
     
             private void LockSetUpMthdFrm_Click(object sender, EventArgs e)
             {
                 try
                 {
                     int XPt, YPt;
                     myFunctionModel.GetCursoXY(out XPt, out YPt, e, MsgLab);
     
                     // The first matching area wins; area 2 sets Exit before closing, area 3
                     // closes without touching it.
                     if (RectArray[2].IsInside(XPt, YPt))   //Exit
                     {
                         Exit = true;
                         Close();
                     }
                     else if (RectArray[3].IsInside(XPt, YPt))
                     {
                         Close();
                     }
                 }
                 catch (Exception ex)
                 { 
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void LockSetUpMthdFrm_MouseMove(object sender, MouseEventArgs e)
             {
                 try
                 {
                     int X = e.X;
                     int Y = e.Y;
     
                     // Tests the same two areas Click reacts to, so the hand cursor marks where a
                     // click acts.
                     if (RectArray[2].IsInside(X, Y))    //Exit 
                     {
                         myFunctionModel.SetHandCursor(this);
                     }
                     else if (RectArray[3].IsInside(X, Y))   //Cancel 
                     {
                         myFunctionModel.SetHandCursor(this);
                     }
                     else
                     {
                         myFunctionModel.SetArrowCursor(this);
                     }
                 }
                 catch (Exception ex)
                 {
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void DualBttn_Click(object sender, EventArgs e)
             {
                 try
                 {
                     // Controllers of type 'Other' may only use Tradition, so Dual and SAM are
                     // refused with a message and neither the buttons nor the database change.
                     if (machine.Controller == "Other")
                     {
                         MsgLab.Text = "When machine controller type is 'Other', it has to be Traditional, TWig setup!";
                         return;
                     }
     
                     // The buttons switch before the save, so a failed update leaves the new
                     // choice on screen while the database keeps the old value until the form is
                     // loaded again.
                     DualBttn.On = true;
                     TradBttn.On = false;
                     SAMBttn.On = false;
     
                     // Dual locks with Dual but stores SAM as the job setup method, so
                     // machine.JobSetupMthd becomes "SAM".
                     SaveSetupMthd(machine, "Dual", "SAM");
                 }
                 catch (Exception ex)
                 {
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void TradBttn_Click(object sender, EventArgs e)
             {
                 try
                 {
                     // No controller check here, so Tradition is accepted for every controller
                     // type; it stores Tradition in both columns.
                     DualBttn.On = false;
                     TradBttn.On = true;
                     SAMBttn.On = false;
     
                     SaveSetupMthd(machine, "Tradition", "Tradition");
                 }
                 catch (Exception ex)
                 {
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void SAMBttn_Click(object sender, EventArgs e)
             {
                 try
                 {
                     if (machine.Controller == "Other")
                     {
                         MsgLab.Text = "When machine controller type is 'Other', it has to be Traditional, TWig setup!";
                         return;
                     }
     
                     DualBttn.On = false;
                     TradBttn.On = false;
                     SAMBttn.On = true;
     
                     SaveSetupMthd(machine, "SAM", "SAM");
                 }
                 catch (Exception ex)
                 { 
                     MsgLab.Text = ex.Message;
                 }
             }
             
             /// <summary>
             /// Builds one UPDATE on the Machine row whose CNCID matches, setting both method
             /// columns. Each value has single quotes doubled and null replaced by an empty string
             /// before being quoted, e.g. CNCID A'1 becomes 'A''1'. The in-memory machine changes
             /// only when UpdateTables returns 1; any other result leaves it untouched.
             /// </summary>
             public void SaveSetupMthd(Machine machine, string lockSetupMthd, string jobSetupMthd)
             {
                 try
                 {
                     StringBuilder Command = new StringBuilder();
                     Command.Append("UPDATE [dbo].[");
                     Command.Append("Machine");
                     Command.Append("] SET [");
                     Command.Append("LockSetupMthd");   //update LockSetupMthd field
                     Command.Append("] = '");
                     Command.Append((lockSetupMthd ?? "").Replace("'", "''"));
     
                     Command.Append("',[");
                     Command.Append("JobSetupMthd");   
                     Command.Append("] ='");
                     Command.Append((jobSetupMthd ?? "").Replace("'", "''"));
                     Command.Append("' WHERE [");
                     Command.Append("CNCID");   //where field
                     Command.Append("] = '");
                     Command.Append((machine.CNCID ?? "").Replace("'", "''"));   //condition
                     Command.Append("'");
     
                     if (1 == SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, Command.ToString()))
                     {
                         machine.JobSetupMthd = jobSetupMthd;   //only jobsetup method up date in the model was needed.
                     }
                 }
                 catch (Exception ex)
                 {
                     MsgLab.Text = ex.Message;
                 }
             }
     
             private void LockSetUpMthdFrm_DoubleClick(object sender, EventArgs e)
             {
                 try
                 {
                     int XPt, YPt;
                     myFunctionModel.GetCursoXY(out XPt, out YPt, e, MsgLab);
     
                     // Double-clicks on the Exit and Cancel areas are ignored here so those areas
                     // only act through Click; a double-click anywhere else minimizes the form.
                     if (RectArray[2].IsInside(XPt, YPt) || RectArray[3].IsInside(XPt, YPt))
                     {
                         return;
                     }
                     WindowState = FormWindowState.Minimized;
                 }
                 catch (Exception ex)
                 {
                     MsgLab.Text = ex.Message;
                 }
             }
         }
     }
