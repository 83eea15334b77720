/*
 * Lets a user pick a plus or minus direction for two axes of one machine and store the choice in
 * the Machine table. Each axis choice is shown by moving an on/off marker button onto the clicked
 * plus or minus label. On load, the form reads whether the table already holds a value for each
 * axis and hides that axis's marker if not. Clicks change the pending values, and UpdateSavePic
 * shows NSavepic only while nothing differs from the saved state. Clicking inside RectArray[0]
 * saves, for a Master user only, and RectArray[3] returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.MachineStatus;

namespace CaldeVo.MachineStatus
{
    public partial class MachWkTableFrm : my16BttnForm
    {
        /// <summary>
        /// Snapshot of the last saved choices, taken by SetOldVal; UpdateSavePic compares the
        /// pending values against it.
        /// </summary>
        private bool oldHminus;
        private bool oldVminus;
        private bool Hminus;
        private bool Vminus;
        /// <summary>
        /// Shared machine object; SaveFn writes the new flags back into it after a successful
        /// update.
        /// </summary>
        private Machine machine;
        /// <summary>
        /// True when the table's Hminus/Vminus column for this CNCID is not DBNull; if false, that
        /// axis's marker starts hidden.
        /// </summary>
        private bool XCoordReadyF;
        private bool YCoordReadyF;

        public MachWkTableFrm(int MachNo)
        {
            InitializeComponent();
            // MachNo is 1-based: MachNo 1 reads machine[0].
            this.machine = TWformObject.Instance.machine[MachNo - 1];
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the WS_EX_COMPOSITED extended window style, so the form and its child
                // controls paint double-buffered and flicker less over the background image.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        void SetBkgImage()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\MHP.jpg");
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }//SetBkgImage

        private void MachWkTableFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Must run before IniFormValue, whose marker visibility depends on the two ready
                // flags.
                CheckMachHasCoordinates();
                IniFormValue();
                // If anything here throws, the message goes to MsgLab, and the finally block still
                // sets the background.
                myFunctionModel.GetNSavePic(this.NSavepic);
                this.NSavepic.Visible = true;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }//MachWkTableFrm_Load

        private void CheckMachHasCoordinates()
        {
            try
            {
                // A DBNull result means the column has no value yet for this machine. If a query
                // throws, any flag not yet set keeps its default of false.
                object ans = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "Hminus", "CNCID", this.machine.CNCID), myStaticVar.ConnStrTWMDB);
                if (ans == DBNull.Value)
                {
                    this.XCoordReadyF = false;
                }
                else
                {
                    this.XCoordReadyF = true;
                }
                ans = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("Machine", "Vminus", "CNCID", this.machine.CNCID), myStaticVar.ConnStrTWMDB);
                if (ans == DBNull.Value)
                {
                    this.YCoordReadyF = false;
                }
                else
                {
                    this.YCoordReadyF = true;
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }
        private void SetOldVal()
        {
            oldHminus = this.Hminus;
            oldVminus = this.Vminus;
        }

        /// <summary>
        /// Loads the pending values from the machine, snapshots them, then places each marker:
        /// hidden if its column is empty, otherwise over the plus or minus label.
        /// </summary>
        private void IniFormValue()
        {
            this.Hminus = this.machine.Hminus;
            this.Vminus = this.machine.Vminus;
            SetOldVal();
            if (this.XCoordReadyF == false)
            {
                this.XOnOffBttn.Visible = false;
            }
            else if (this.machine.Hminus == false)
            {
                SetXOnOffBttnPlusLoc();
            }
            else
            {
                SetXOnOffBttnMinusLoc();
            }
            if (this.YCoordReadyF == false)
            {
                this.YOnOffBttn.Visible = false;
            }
            else if (this.machine.Vminus == false)
            {
                SetYOnOffBttnPlusLoc();
            }
            else
            {
                SetYOnOffBttnMinusLoc();
            }
        }

        /// <summary>
        /// The plus and minus positions put the marker over the matching label. The minus positions
        /// equal the designer's starting locations.
        /// </summary>
        private void SetXOnOffBttnPlusLoc()
        {
            this.XOnOffBttn.Visible = true;
            this.XOnOffBttn.Location = new Point(315, 304);
        }

        private void SetXOnOffBttnMinusLoc()
        {
            this.XOnOffBttn.Visible = true;
            this.XOnOffBttn.Location = new Point(401, 304);
        }

        private void SetYOnOffBttnPlusLoc()
        {
            this.YOnOffBttn.Visible = true;
            this.YOnOffBttn.Location = new Point(225, 438);
        }

        private void SetYOnOffBttnMinusLoc()
        {
            this.YOnOffBttn.Visible = true;
            this.YOnOffBttn.Location = new Point(301, 438);
        }

        private void MachWkTableFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, this.MsgLab);
                // Double-clicks inside either command region are ignored, so that only Click acts
                // on them; anywhere else the form is minimized.
                if (this.RectArray[0].IsInside(x, y) || this.RectArray[3].IsInside(x, y))
                {
                    return;
                }
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        private void MachWkTableFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Shows the hand cursor only over the two command regions.
                if (this.RectArray[0].IsInside(x, y) || this.RectArray[3].IsInside(x, y))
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
                this.MsgLab.Text = ex.Message;
            }
        }

        private void HplusLabel_Click(object sender, EventArgs e)
        {
            // Showing the marker here also makes a hidden axis visible, which is what later lets
            // Save pass its axis checks.
            SetXOnOffBttnPlusLoc();
            Hminus = false;
            UpdateSavePic();
        }

        private void HminusLabel_Click(object sender, EventArgs e)
        {
            SetXOnOffBttnMinusLoc();
            Hminus = true;
            UpdateSavePic();
        }

        private void VplusLabel_Click(object sender, EventArgs e)
        {
            SetYOnOffBttnPlusLoc();
            Vminus = false;
            UpdateSavePic();
        }

        private void VminusLabel_Click(object sender, EventArgs e)
        {
            SetYOnOffBttnMinusLoc();
            Vminus = true;
            UpdateSavePic();
        }

        private void MachWkTableFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, this.MsgLab);
                // Saving is only possible while NSavepic is hidden, that is, while UpdateSavePic
                // has found a change to store.
                if (this.RectArray[0].IsInside(x, y))
                {
                    if (this.NSavepic.Visible == false)
                    {
                        if(TWformObject.Instance.user.UserType == "Master")
                        {
                            Save();
                        }
                        else
                        {
                            this.MsgLab.Text = "Only master can do it!";
                        }
                    }
                }
                else if (this.RectArray[3].IsInside(x, y))
                {
                    ReturnFn();
                }
            }
            catch (Exception ex)
            {
                this.MsgLab.Text = ex.Message;
            }
        }

        void Save()
        {
            // A hidden marker means the axis column was empty at load and no label for that axis
            // has been clicked since.
            if (this.XOnOffBttn.Visible == false)
            {
                this.MsgLab.Text = "Please setup X axis!";
                return;
            }
            if (this.YOnOffBttn.Visible == false)
            {
                this.MsgLab.Text = "Please setup Y axis!";
                return;
            }
            SaveFn();
        }//Save

        void SaveFn()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE [dbo].[");
            sb.Append("Machine");
            sb.Append("] SET [Hminus] ='");
            // bool.ToString writes "True" or "False" into the column.
            sb.Append(this.Hminus.ToString());
            sb.Append("',[Vminus] = '");
            sb.Append(this.Vminus.ToString());
            sb.Append("' WHERE [CNCID] = '");
            sb.Append(Convert.ToString((object)this.machine.CNCID).Replace("'", "''"));
            sb.Append("'");
            // Only an update that affects exactly one row counts as success. On any other count,
            // nothing in memory changes and the form stays open.
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) == 1)
            {
                this.machine.Hminus = this.Hminus;
                this.machine.Vminus = this.Vminus;
                // Re-snapshotting makes the saved values the new baseline for UpdateSavePic.
                SetOldVal();
                sb.Remove(0, sb.Length);
                sb.Append("Setup Machine [");
                sb.Append(this.machine.CNCID);
                sb.Append("] axis info.");
                myFunctionModel.SaveEventLog(sb.ToString(), "");
                ReturnFn();
            }
        }//SaveFn

        private void UpdateSavePic()
        {
            // Hides NSavepic when an axis first gets a value this session or either choice differs
            // from the snapshot. Example: with XCoordReadyF false, clicking H+ makes the marker
            // visible and hides NSavepic, even though Hminus is still false as before. With both
            // ready flags true, clicking H- and then H+ restores Hminus to its snapshot and shows
            // NSavepic again.
            if ((this.XCoordReadyF == false && this.XOnOffBttn.Visible == true) ||
                (this.YCoordReadyF == false && this.YOnOffBttn.Visible == true) ||
                (oldHminus != this.Hminus || oldVminus != this.Vminus))
            {
                this.NSavepic.Visible = false;
                return;
            }
            this.NSavepic.Visible = true;
        }//UpdateSavePic
    }
}
