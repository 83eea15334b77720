/*
 * Shows and toggles the CustomGCode flag stored in the Machine table row whose CNCID matches the
 * machine. On load the form docks to its owner, reads the flag into G173Bttn, and then sets its
 * background image whether or not the read worked. A click flips the button and writes the new
 * value back, but only for a Master user. Every failure in these handlers is shown as text in
 * MsgLab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OnOffButton;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public partial class G173Frm : MyBaseForm
    { 
        Machine machine;
        public G173Frm(Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
        }

        private void G173Frm_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                // Aligns the form's right edge with the owner's right edge, at the owner's top.
                // For example, owner X 100, owner width 1024 and form width 268 give X 856. A
                // missing Owner throws here and the message ends up in MsgLab.
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width, this.Owner.Location.Y);
                // Runs after positioning, so a failed read still leaves the form docked, with the
                // button at its designer default of off.
                ReadDataFromDB();             
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Kept in finally so the background still loads after a failed position or
                // database read.
                SetBkgImage();
            }
        }
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\Macros.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    
        private void CloseLab_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void G173Bttn_Click(object sender, EventArgs e)
        {            
            try
            {
                if (TWformObject.Instance.user.UserType == "Master")
                {
                    // The button's current state, not a fresh database read, decides which value
                    // is written.
                    if (G173Bttn.On == true)
                    {
                        G173Bttn.On = false;                        
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "CustomGCode", false, "CNCID", machine.CNCID));
                        MachSetup.EventLog("CustomGCode", false, MsgLab);
                    }
                    else
                    {
                        G173Bttn.On = true;                        
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "CustomGCode", true, "CNCID", machine.CNCID));
                        MachSetup.EventLog("CustomGCode", true, MsgLab);
                    }
                }
                else
                {
                    // A non-Master user gets only this message; the button and the database stay
                    // as they were.
                    MsgLab.Text = "Only master can change setting!";                    
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void ReadDataFromDB()
        {
            G173Bttn.On = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "CustomGCode", "CNCID", machine.CNCID), myStaticVar.ConnStrTWMDB));                     
        }
    }
}
