/*
 * Shows a borderless picker at a given screen point where one of three drill actions is chosen,
 * with a marker label moved beside the chosen row. Clicking an action only records it and moves
 * the marker; the close label dismisses the form, and the caller then reads the choice from
 * Action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public partial class DrillActionSelFrm : Form
    {
        /// <summary>
        /// The constructor always replaces this with the caller's action, so the caller's current
        /// choice is shown when the form opens.
        /// </summary>
        private string myAction = "None";
        private int X;
        private int Y;
        public DrillActionSelFrm(int X, int Y, string action)
        {
            InitializeComponent();
            this.X = X;
            this.Y = Y;
            this.myAction = action;
        }
        public string Action
        {
            get { return myAction; }
        }

        private void DrillActionSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // The designer centres the form, so Manual is set here to let the caller's X and Y
                // take effect.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(X, Y);
                this.BackgroundImage = (System.Drawing.Image)(myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmT-DrActions.jpg"));
                this.label1.Image = (System.Drawing.Image)(myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTAv-Stk.png"));
                SetStickerLocation();
            }
            catch (Exception Ex)
            {

                MessageBox.Show(Ex.Message);
            }

        }
        private void SetStickerLocation()
        {
            // Each case puts the marker beside its row, at y 95, 151 or 209. Any other action
            // leaves the marker where it is, which is beside the StandardHole row at first.
            switch (myAction)
            {
                case "StandardHole":
                    label1.Location = new Point(17, 95);
                    break;
                case "CleanHole":
                    label1.Location = new Point(17, 209);
                    break;
                case "NoChipBreakHole":
                    label1.Location = new Point(17, 151);
                    break;

                default:
                    break;
            }
        }
        private void StandardHoleLab_Click(object sender, EventArgs e)
        {
            myAction = "StandardHole";

            SetStickerLocation();
        }

        private void CleanHoleLab_Click(object sender, EventArgs e)
        {
            myAction = "CleanHole";
            SetStickerLocation();
        }

        private void CloseLab_Click(object sender, EventArgs e)
        {
            // Closing is the only way out, and it keeps the last action clicked.
            Close();
        }

        private void NoChipBreakLab_Click(object sender, EventArgs e)
        {
            myAction = "NoChipBreakHole";
            SetStickerLocation();
        }
    }


}
