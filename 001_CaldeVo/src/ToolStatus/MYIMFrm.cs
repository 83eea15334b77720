using System;
using System.IO;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// "My image" page, shown by the picture pages when the user touches "use my own image" but has
    /// none yet. It tells where own tool pictures go: JPG files whose names start with "@" in
    /// C:\SAM\TlImages. The folder is created if it is missing, ready to take the files.
    /// RectArray[3] returns (the caller reads no Exit).
    /// </summary>
    public class MYIMFrm : my16BttnForm
    {
        private const string ImgFolder = @"C:\SAM\TlImages\";
        private Label InfoLab;

        public MYIMFrm()
        {
            this.InfoLab = new Label();
            this.InfoLab.BackColor = System.Drawing.Color.White;
            this.InfoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.InfoLab.Location = new System.Drawing.Point(28, 120);
            this.InfoLab.Size = new System.Drawing.Size(760, 120);
            this.Controls.Add(this.InfoLab);
            this.Name = "MYIMFrm";
            this.Text = "MYIMFrm";
            this.Load += new EventHandler(this.MYIMFrm_Load);
            this.Click += new EventHandler(this.MYIMFrm_Click);
            this.MouseMove += new MouseEventHandler(this.MYIMFrm_MouseMove);
        }

        private void MYIMFrm_Load(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(ImgFolder))
                {
                    Directory.CreateDirectory(ImgFolder);
                }
                InfoLab.Text = "No own tool picture yet: copy JPG pictures named \"@<name>.jpg\" into " + ImgFolder;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                try { BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\MYIM.jpg"); }
                catch (Exception ex) { myFunctionModel.TraceLineMsg(ex.Message); }
            }
        }

        private void MYIMFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);
                if (RectArray[3].IsInside(x, y))
                {
                    ReturnFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void MYIMFrm_MouseMove(object sender, MouseEventArgs e)
        {
            if (RectArray[3].IsInside(e.X, e.Y))
                myFunctionModel.SetHandCursor(this);
            else
                myFunctionModel.SetArrowCursor(this);
        }
    }
}
