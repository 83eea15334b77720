namespace CaldeVo.ToolTransfer
{
    partial class ReceiveDataFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.CloseBttn = new System.Windows.Forms.Button();
            this.SaveBttn = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ResetBttn = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.OpenBttn = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(3, 690);
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(31, 21);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(951, 649);
            this.richTextBox1.TabIndex = 0;
            this.richTextBox1.Text = "";
            // 
            // CloseBttn
            // 
            this.CloseBttn.Location = new System.Drawing.Point(905, 680);
            this.CloseBttn.Name = "CloseBttn";
            this.CloseBttn.Size = new System.Drawing.Size(75, 32);
            this.CloseBttn.TabIndex = 1;
            this.CloseBttn.Text = "Close";
            this.CloseBttn.UseVisualStyleBackColor = true;
            this.CloseBttn.Click += new System.EventHandler(this.CloseBttn_Click);
            // 
            // SaveBttn
            // 
            this.SaveBttn.Location = new System.Drawing.Point(792, 680);
            this.SaveBttn.Name = "SaveBttn";
            this.SaveBttn.Size = new System.Drawing.Size(75, 32);
            this.SaveBttn.TabIndex = 2;
            this.SaveBttn.Text = "Save";
            this.SaveBttn.UseVisualStyleBackColor = true;
            this.SaveBttn.Click += new System.EventHandler(this.SaveBttn_Click);
            // 
            // ResetBttn
            // 
            this.ResetBttn.Location = new System.Drawing.Point(679, 680);
            this.ResetBttn.Name = "ResetBttn";
            this.ResetBttn.Size = new System.Drawing.Size(75, 32);
            this.ResetBttn.TabIndex = 25;
            this.ResetBttn.Text = "Reset";
            this.ResetBttn.UseVisualStyleBackColor = true;
            this.ResetBttn.Click += new System.EventHandler(this.ResetBttn_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // OpenBttn
            // 
            this.OpenBttn.Location = new System.Drawing.Point(566, 680);
            this.OpenBttn.Name = "OpenBttn";
            this.OpenBttn.Size = new System.Drawing.Size(75, 32);
            this.OpenBttn.TabIndex = 26;
            this.OpenBttn.Text = "Open";
            this.OpenBttn.UseVisualStyleBackColor = true;
            this.OpenBttn.Click += new System.EventHandler(this.OpenBttn_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // ReceiveDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 724);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.CloseBttn);
            this.Controls.Add(this.OpenBttn);
            this.Controls.Add(this.SaveBttn);
            this.Controls.Add(this.ResetBttn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ReceiveDataFrm";
            this.Text = "ReceiveDataFrm";
            this.Load += new System.EventHandler(this.ReceiveDataFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReceiveDataFrm_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReceiveDataFrm_FormClosing);
            this.Controls.SetChildIndex(this.ResetBttn, 0);
            this.Controls.SetChildIndex(this.SaveBttn, 0);
            this.Controls.SetChildIndex(this.OpenBttn, 0);
            this.Controls.SetChildIndex(this.CloseBttn, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button CloseBttn;
        private System.Windows.Forms.Button SaveBttn;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button ResetBttn;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Button OpenBttn;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
