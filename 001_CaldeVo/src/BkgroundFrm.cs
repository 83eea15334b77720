using System.Drawing;
using System.Windows.Forms;

namespace CaldeVo
{
    /// <summary>
    /// The start-up screen: a progress bar that MainProgFunctions moves on as each start-up step
    /// is done, hidden when the first screen opens.
    /// </summary>
    public class BkgroundFrm : Form
    {
        public ProgressBar progressBar1;

        public BkgroundFrm()
        {
            this.progressBar1 = new ProgressBar();
            this.SuspendLayout();
            this.progressBar1.Location = new Point(312, 600);
            this.progressBar1.Size = new Size(400, 24);
            this.progressBar1.Minimum = 0;
            this.progressBar1.Maximum = 100;
            this.progressBar1.Visible = false;
            this.ClientSize = new Size(1024, 768);
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Controls.Add(this.progressBar1);
            this.ResumeLayout(false);
        }
    }
}
