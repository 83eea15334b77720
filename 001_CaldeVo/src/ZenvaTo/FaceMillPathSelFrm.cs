/*
 * The caller passes a screen position; Load moves the borderless form there and loads the two path
 * pictures. Each picture's click stores its FaceMillPathType constant and closes the form, and the
 * caller reads PathType once the form has closed. CloseLab closes without touching the value. A
 * picture that fails to load is only traced, and its label stays clickable.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    /// <summary>
    /// Picker for the face mill cut path, shown beside the path label of FaceMillRoutineFrm. A tap
    /// on a path picture closes it with PathType set; the close area leaves PathType empty.
    /// </summary>
    public class FaceMillPathSelFrm : Form
    {
        /// <summary>
        /// Starts empty, so closing through CloseLab or any other way without a pick leaves
        /// PathType empty.
        /// </summary>
        private string myPathType = string.Empty;
        private int X;
        private int Y;
        private Label PxyLab;
        private Label SxyLab;
        private Label CloseLab;

        /// <summary>
        /// X and Y are the screen position to place the picker at.
        /// </summary>
        public FaceMillPathSelFrm(int X, int Y)
        {
            InitializeComponent();
            // Kept until Load, because the position is applied there after StartPosition is set to
            // Manual.
            this.X = X;
            this.Y = Y;
        }

        /// <summary>
        /// FaceMillPathType.MfPxy or MfSxy, or empty when the picker was closed without a choice.
        /// </summary>
        public string PathType
        {
            get { return myPathType; }
        }

        private void FaceMillPathSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // As in DrillActionSelFrm, Location only holds with a manual start position.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(X, Y);
                this.PxyLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Mf-Pxy-Stk.jpg");
                this.SxyLab.Image = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\Mf-Sxy-Stk.jpg");
            }
            catch (Exception ex)
            {
                // Only traced: the picker still opens, even with the pictures or the position
                // missing.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        private void PxyLab_Click(object sender, EventArgs e)
        {
            myPathType = FaceMillPathType.MfPxy;
            Close();
        }

        private void SxyLab_Click(object sender, EventArgs e)
        {
            myPathType = FaceMillPathType.MfSxy;
            Close();
        }

        private void CloseLab_Click(object sender, EventArgs e)
        {
            // Leaves myPathType unchanged, which reads as no choice.
            Close();
        }

        private void InitializeComponent()
        {
            this.PxyLab = new Label();
            this.SxyLab = new Label();
            this.CloseLab = new Label();
            this.SuspendLayout();
            // 
            // PxyLab
            // 
            this.PxyLab.BackColor = Color.Transparent;
            this.PxyLab.Cursor = Cursors.Hand;
            this.PxyLab.Location = new Point(9, 60);
            this.PxyLab.Name = "PxyLab";
            this.PxyLab.Size = new Size(110, 110);
            this.PxyLab.Click += new EventHandler(this.PxyLab_Click);
            // 
            // SxyLab
            // 
            this.SxyLab.BackColor = Color.Transparent;
            this.SxyLab.Cursor = Cursors.Hand;
            this.SxyLab.Location = new Point(123, 60);
            this.SxyLab.Name = "SxyLab";
            this.SxyLab.Size = new Size(110, 110);
            this.SxyLab.Click += new EventHandler(this.SxyLab_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = Color.Transparent;
            this.CloseLab.Cursor = Cursors.Hand;
            this.CloseLab.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold);
            this.CloseLab.Location = new Point(192, 8);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new Size(41, 41);
            this.CloseLab.Text = "X";
            this.CloseLab.TextAlign = ContentAlignment.MiddleCenter;
            this.CloseLab.Click += new EventHandler(this.CloseLab_Click);
            // 
            // FaceMillPathSelFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(242, 180);
            this.Controls.Add(this.PxyLab);
            this.Controls.Add(this.SxyLab);
            this.Controls.Add(this.CloseLab);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FaceMillPathSelFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FaceMillPathSelFrm";
            this.Load += new EventHandler(this.FaceMillPathSelFrm_Load);
            this.ResumeLayout(false);
        }
    }
}
