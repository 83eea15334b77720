/*
 * Switches the per-machine TlDuplicate flag in the Machine table with a pair of buttons that act
 * as one on/off choice. Load reads the flag for the machine's CNCID, lights exactly one button,
 * and sets the background even after a failure. Turning the flag on needs machine.TWIGsetup;
 * turning it off has no condition. Load errors go to MsgLab, while click errors go to the trace
 * output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public partial class TlDuplicateFrm : MyBaseForm
    {
        Machine machine;
        public TlDuplicateFrm(Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
        }
        private void TlDuplicateFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                // Docks the form 264 pixels left of the owner's right edge. For example, owner X
                // 0, owner width 1024 and form width 244 give X 516.
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width - 264, this.Owner.Location.Y);
                bool TlDuplicate = myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine" , "TlDuplicate" , "CNCID" , machine.CNCID) , myStaticVar.ConnStrTWMDB));
                // Any result other than true selects the Off button.
                if (TlDuplicate == true)
                {
                    OnBttn.On = true;
                    OffBttn.On = false;
                }
                else
                {
                    OffBttn.On = true;
                    OnBttn.On = false;
                }                
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBackgroundImg();
            }
        }
        private void SetBackgroundImg()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\Duplicates.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
    
        private void label1_Click(object sender , EventArgs e)
        {
            Close();
        }

        private void OnBttn_Click(object sender , EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Without TWIG setup, neither the buttons nor the database change.
                if (machine.TWIGsetup)
                {
                    OnBttn.On = true;
                    OffBttn.On = false;
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TlDuplicate", true , "CNCID", machine.CNCID));
                }
                else
                {
                    MsgLab.Text = "The 'Duplicated tool' feature supports only 'TWIG' setup!";
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        private void OffBttn_Click(object sender , EventArgs e)
        {
            try
            {
                CleanUpMsg();
                // Both buttons are always set, so exactly one stays lit.
                OnBttn.On = false;
                OffBttn.On = true;                
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("Machine", "TlDuplicate", false, "CNCID" , machine.CNCID));                
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
    }
}
