/*
 * Shows a program file's text read-only beside its owner window and reports any failure in the
 * inherited message label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
    public class FileContentFrm : MyBaseForm
    {
        /// <summary>
        /// Read only when the form loads; the constructor does no file access.
        /// </summary>
        private string filepath;
        private CaldeVo.Common.RichTextBoxEx richTextBoxEx1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components;

        public FileContentFrm(string filepath)
        {
            //
            // Windows 窗體設計器支援所必須的
            //
            InitializeComponent();

            this.filepath = filepath;
        }

        private void SetBkgImage()
        {
            try
            {
                // A failure to load the image is shown in MsgLab rather than thrown.
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\SAM\FVIEW-C.jpg");
            }
            catch (Exception ex)
            {
                base.MsgLab.Text = ex.Message;
            }
        }

        private void FileContentFrm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps error text visible above the text box.
                this.MsgLab.BringToFront();
                this.richTextBoxEx1.Text = myFunctionModel.GetFileContent(filepath);
                StartPosition = FormStartPosition.Manual;

                // Places the form 646 pixels right of the owner's left edge at the same top;
                // without an owner this throws and the message is shown instead.
                Location = new Point(this.Owner.Location.X + 646, this.Owner.Location.Y);
            }
            catch (Exception ex)
            {
                base.MsgLab.Text = ex.Message;
            }
            finally
            {
                // Runs in finally, so the background is attempted even when reading or positioning
                // fails.
                this.SetBkgImage();
            }
        }

        private void label1_Click(object sender, System.EventArgs e)
        {
            // label1 is a transparent hand-cursor area over the background that acts as the close
            // button.
            this.Close();
        }

        /// <summary> 
        /// 清除所有正在使用的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.richTextBoxEx1 = new CaldeVo.Common.RichTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.BackColor = System.Drawing.Color.Yellow;
            // 
            // richTextBoxEx1
            // 
            this.richTextBoxEx1.BackColor = System.Drawing.Color.White;
            this.richTextBoxEx1.Location = new System.Drawing.Point(14, 125);
            this.richTextBoxEx1.Name = "richTextBoxEx1";
            this.richTextBoxEx1.ReadOnly = true;
            this.richTextBoxEx1.Size = new System.Drawing.Size(352, 633);
            this.richTextBoxEx1.TabIndex = 54;
            this.richTextBoxEx1.Text = "";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Location = new System.Drawing.Point(165, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(202, 99);
            this.label1.TabIndex = 55;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // FileContentFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 768);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richTextBoxEx1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileContentFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FileContentFrm";
            this.Load += new System.EventHandler(this.FileContentFrm_Load);
            this.Controls.SetChildIndex(this.richTextBoxEx1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
