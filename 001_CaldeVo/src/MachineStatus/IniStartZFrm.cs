/*
 * Edits the machine's initial starting Z value through the inherited on-screen pad and saves it
 * when the form is closed. Load docks the form to the owner's right edge, remembers the current
 * value in VarOld and points the pad at ZBox. Clicks and mouse moves on the form are shifted by
 * Xconst before they reach the pad handlers. Closing calls Save, which updates the existing
 * Machine row. If the update does not report 1, Save inserts a full default row instead and then
 * logs the change.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.MachineStatus
{
    public partial class IniStartZFrm : PadBaseForm
    {
        Machine machine;
        /// <summary>
        /// Offset of the form's left edge from the owner's left edge. It stays 0 if Load fails
        /// before it is set.
        /// </summary>
        int Xconst;        
        /// <summary>
        /// Text of the value at load time. Save compares strings, so "5" and "5.0" count as a
        /// change.
        /// </summary>
        string VarOld;
        public IniStartZFrm(Machine machine)
        {
            InitializeComponent();
            this.machine = machine;
        }
        private void IniStartZFrm_Load(object sender, EventArgs e)
        {
            try
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(this.Owner.Location.X + this.Owner.Width - this.Width , this.Owner.Location.Y);
                Xconst = this.Owner.Width - this.Width;
                VarOld = machine.IniStartZ.ToString();                
                ZBox.Text = VarOld;
                // Hands ZBox to the pad as its text box, then focuses it with the caret at the
                // end.
                myTxtBox = ZBox;
                myTxtBox.Focus();                
                myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }
        private void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\MachineStatus\G43.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
   
        private void CloseLab_Click(object sender, EventArgs e)
        {            
            try
            {
                Save();
                // Close is skipped when Save throws, so the form stays open and shows the error.
                Close();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void IniStartZFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int MouseX, MouseY;
                myFunctionModel.GetCursoXY(out MouseX, out MouseY, e, MsgLab);
                // For example, owner width 1024 and form width 309 give Xconst 715, so a click at
                // form X 40 reaches the pad as 755.
                MouseX += Xconst;
                PadBaseClick(MouseX, MouseY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        private void IniStartZFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int MouseX = e.X;
                int MouseY = e.Y;
                MouseX += Xconst;
                PadMouseMove(MouseX, MouseY);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        protected override void No13BttnFn()
        {
            // Pad key 13 types a decimal point.
            Input(".");
        }
        protected override void No13MouseMove()
        {
            myFunctionModel.SetHandCursor(this);
        }
        
        void SaveEventLog(string ValType)
        { 
            StringBuilder sb = new StringBuilder();
            sb.Append("Save Machine [");
            // Type and number are joined with no separator. For example, "T" and 3 with text 12.5
            // give "Save Machine [T3] The initial starting point Z value [12.5]".
            sb.Append(myStaticVar.MachTlTypeChosen);
            sb.Append(machine.MachNo);
            sb.Append("] ");
            sb.Append(ValType);
            sb.Append(" [");
            sb.Append(ZBox.Text);            
            sb.Append("]");                       
            myFunctionModel.SaveEventLog(sb.ToString(), "");
        }
        void Save()
        { 
            if(ZBox.Text != VarOld)
            {
                string CommandStr = SQLFunctions.CmdUpdateOneVal("Machine", "IniStartZ", ZBox.Text, "CNCID", machine.CNCID);
                // A result of 1 means the row was updated, and the in-memory machine is changed to
                // match. Any other result falls through to inserting a new row.
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CommandStr) == 1) //Update successfully          
                {
                    machine.IniStartZ = myConvertor.ToDecimal(ZBox.Text);
                    SaveEventLog("The initial starting point Z value");
                }
                else 
                {
                    // Builds the row key the same way as the event log, type then number. Every
                    // other column comes from EmptyMachine except the entered Z and a few fixed
                    // values.
                    string CNCID = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString();
                    Machine machine2 = TWformObject.Instance.EmptyMachine;                    
                    if (SQLFunctions.InsertMachineData(CNCID, machine.MachNo, machine2.Name, machine2.Controller, myStaticVar.MachTlTypeChosen, machine2.PortName, machine2.OffsetConst, machine2.Pocket, machine2.JobFolder, machine2.RunOn,
                        machine2.Material, machine2.JobNo, machine2.OffsetInMachine, machine2.BaudRate, machine2.myParity, machine2.DataBits,
                        machine2.myStopBits, machine2.myHandshake, "Default", machine2.TlWait, machine2.SpindleTrans, machine2.TableMove, machine2.RmvdTlOffSetZeroOn,
                        machine2.X, machine2.Y, machine2.Z, machine2.DataTransOn, machine2.SpindleCool, myConvertor.ToDecimal(ZBox.Text), machine2.RandomAcc, machine2.PktSpace,
                        "Dual", "Tradition", machine2.MaxTlLen, true))
                    {
                        // The machine takes the new CNCID only after the insert succeeds.
                        machine.CNCID = CNCID;
                        machine.IniStartZ = myConvertor.ToDecimal(ZBox.Text);
                        SaveEventLog("The initial starting point Z value");
                    }                   
                    else
                        throw new Exception("Failed to save data!");
                }
            }
        }
    }
}
