/*
 * Lets the user switch a machine's setup method between TWig and Faust, using two on/off buttons
 * that mirror the machine's TWIGsetup flag. The form opens at the screen point passed to the
 * constructor, and on load turns on exactly one button from that flag. A switch is refused while
 * the machine has a job. A confirmed switch updates the flag, the buttons and the Machine table
 * row for the machine's CNCID. Choosing Faust also opens the lock setup form, and any exception is
 * shown in the message label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public partial class TwigFaustOptionFrm : MyBaseForm
    {
        private Machine machine;
        private int startX;
        private int startY;

        public TwigFaustOptionFrm(Machine machine, int startX, int startY)
        {
            InitializeComponent();
            this.machine = machine;
            this.startX = startX;
            this.startY = startY;
        }

        private void TwigFaustOptionFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Manual start position is needed, or Windows would ignore the Location set from
                // the constructor's startX and startY.
                StartPosition = FormStartPosition.Manual;
                Location = new Point(startX, startY);
                BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\LCK-Stk.jpg");
                if (machine.TWIGsetup)
                {
                    TwigOnBttn.On = true;
                    FaustOnBttn.On = false;
                }
                else
                {
                    TwigOnBttn.On = false;
                    FaustOnBttn.On = true;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void TwigFaustOptionFrm_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clicking Faust while it is already chosen skips the confirmation and goes straight to
        /// the lock setup form.
        /// </summary>
        private void FaustOnBttn_Click(object sender, EventArgs e)
        {
            try
            {
                CleanUpMsg();
                if (CheckMachHasJob()) return;
                if (machine.Controller == "Other")
                {
                    MsgLab.Text = "Machines with 'Other' controller can use 'TWig' method only!";
                    return;
                }
                // Leaving TWig needs confirmation and also clears TlDuplicate in the database,
                // which the switch to TWig never sets back.
                if (machine.TWIGsetup)
                {
                    if (YesNoForm.Show() == DialogResult.Yes)
                    {
                        // The buttons and the in-memory flag change before the database writes, so
                        // if a write throws they stay changed and only the error text is shown.
                        FaustOnBttn.On = true;
                        TwigOnBttn.On = false;
                        machine.TWIGsetup = false;
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                            SQLFunctions.CmdUpdateOneVal("Machine", "TWIGsetup", false,
                                "CNCID", machine.CNCID));
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                            SQLFunctions.CmdUpdateOneVal("Machine", "TlDuplicate", false,
                                "CNCID", machine.CNCID));

                        LockSetUpMthdFrm lckFrm = new LockSetUpMthdFrm();
                        ShowDialogForm(lckFrm);
                    }
                    else
                        return;
                }
                else
                {
                    LockSetUpMthdFrm lckFrm = new LockSetUpMthdFrm();
                    ShowDialogForm(lckFrm);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        
        // check machine job and msg
        private bool CheckMachHasJob()
        {
            // A job counts as present when either the job number or the job folder is non-empty;
            // the handlers stop before any change and leave this message.
            if (machine.JobNo != "" || machine.JobFolder != "")
            {
                MsgLab.Text = "Terminate machine job first!";
                return true;
            }
            return false;
        }

      private void TwigOnBttn_Click(object sender, EventArgs e)
      {
         try
         {
            CleanUpMsg();
            if (CheckMachHasJob()) return;

            // For the "Other" controller this handler returns without changing anything and
            // without a message.
            if (machine.Controller == "Other")
                return;
            
            // Only a switch from Faust asks for confirmation; clicking TWig while it is already
            // set does nothing after the checks.
            if (!machine.TWIGsetup)
            {
                if (YesNoForm.Show() == DialogResult.Yes)
                {
                    TwigOnBttn.On = true;
                    FaustOnBttn.On = false;
                    machine.TWIGsetup = true;
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB,
                        SQLFunctions.CmdUpdateOneVal("Machine", "TWIGsetup", true,
                            "CNCID", machine.CNCID));
                                            
                }
                else
                    return;
            }
         }
         catch (Exception ex)
         {
            MsgLab.Text = ex.Message;
         }
      }

      /// <summary>
      /// The transparent label acts as the form's close area.
      /// </summary>
      private void label1_Click(object sender, EventArgs e)
      {
         Close();
      }
   }
}
