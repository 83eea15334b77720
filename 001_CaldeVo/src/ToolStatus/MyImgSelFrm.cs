/*
 * Lists the user's own tool pictures by file name in a one-column grid and previews the current
 * one. Every move, whether a row touch, up/down or the first row after load, goes through
 * ShowPreview, so the highlighted row and the preview stay in step. Taking the picture copies the
 * current row's name into Imgfile and closes. Errors go to MsgLab instead of closing the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Picks one of the user's own tool pictures, the files C:\SAM\TlImages\@*.jpg, shown as a list
    /// with a preview of the touched one. Imgfile is the chosen file name (for example "@drill.jpg"),
    /// which GetTlImgPath resolves; it stays "" when the user returns without choosing.
    /// RectArray: 0 take the picture, 3 return, 11/19 up/down (the caller reads no Exit).
    /// </summary>
    public class MyImgSelFrm : my16BttnForm
    {
        public string Imgfile = "";
        private DataGridViewDoubleBuffer dgv1;
        private PictureBox PreviewPic;

        public MyImgSelFrm()
        {
            InitializeComponent();
        }

        #region Load
        private void MyImgSelFrm_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the file name is stored, not the full path. If the folder is missing,
                // GetFiles throws, the grid stays empty and the message lands in MsgLab.
                foreach (string file in Directory.GetFiles(@"C:\SAM\TlImages\", "@*.jpg"))
                {
                    dgv1.Rows.Add(Path.GetFileName(file));
                }
                // With no files, dgv1[0, 0] would throw, so the preview is skipped and the preview
                // box stays blank.
                if (dgv1.RowCount > 0)
                {
                    ShowPreview(0);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is set even when listing fails. Its own try
                // keeps an image error out of MsgLab and only traces it.
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MYIMsel.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        private void ShowPreview(int row)
        {
            // Moving CurrentCell makes this row the one that Take and up/down read next.
            dgv1.CurrentCell = dgv1[0, row];
            myGetImage.GetTlBackgroundImage(PreviewPic, myFunctionModel.GetTlImgPath(myConvertor.ToString(dgv1[0, row].Value)), MsgLab);
        }
        #endregion

        #region Touch
        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                ShowPreview(e.RowIndex);
            }
        }

        private void MyImgSelFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                // Regions are tested in the order 0, 3, 11, 19. Up and down stop at the ends: with
                // 5 rows, up at row 0 and down at row 4 do nothing.
                if (RectArray[0].IsInside(x, y))
                {
                    // CurrentRow is null only when the grid has no rows.
                    if (dgv1.CurrentRow == null)
                    {
                        MsgLab.Text = "Select a picture first!";
                        return;
                    }
                    // Return leaves Imgfile at "", which is how the caller tells no choice from a
                    // choice.
                    Imgfile = myConvertor.ToString(dgv1[0, dgv1.CurrentRow.Index].Value);
                    Close();
                }
                else if (RectArray[3].IsInside(x, y))
                    ReturnFn();
                else if (dgv1.CurrentRow != null && RectArray[11].IsInside(x, y) && dgv1.CurrentRow.Index > 0)
                    ShowPreview(dgv1.CurrentRow.Index - 1);
                else if (dgv1.CurrentRow != null && RectArray[19].IsInside(x, y) && dgv1.CurrentRow.Index < dgv1.RowCount - 1)
                    ShowPreview(dgv1.CurrentRow.Index + 1);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MyImgSelFrm_MouseMove(object sender, MouseEventArgs e)
        {
            // The hand cursor shows over exactly the four regions the Click handler acts on.
            if (RectArray[0].IsInside(e.X, e.Y) || RectArray[3].IsInside(e.X, e.Y)
                || RectArray[11].IsInside(e.X, e.Y) || RectArray[19].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
        #endregion

        #region Designer
        private void InitializeComponent()
        {
            this.dgv1 = new DataGridViewDoubleBuffer();
            this.PreviewPic = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.MultiSelect = false;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv1.RowTemplate.Height = 30;
            this.dgv1.ColumnCount = 1;
            this.dgv1.Columns[0].HeaderText = "My tool pictures";
            this.dgv1.Location = new Point(28, 107);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new Size(360, 370);
            this.dgv1.CellClick += new DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.PreviewPic.BackColor = Color.White;
            this.PreviewPic.BackgroundImageLayout = ImageLayout.Zoom;
            this.PreviewPic.Location = new Point(420, 107);
            this.PreviewPic.Name = "PreviewPic";
            this.PreviewPic.Size = new Size(370, 370);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.PreviewPic);
            this.Name = "MyImgSelFrm";
            this.Text = "MyImgSelFrm";
            this.Load += new EventHandler(this.MyImgSelFrm_Load);
            this.Click += new EventHandler(this.MyImgSelFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MyImgSelFrm_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
