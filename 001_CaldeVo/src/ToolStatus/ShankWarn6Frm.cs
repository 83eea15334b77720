/*
 * A modal confirmation dialog that shows a tool and a holder with their shank values and type
 * texts; confirming writes the holder's shank type number and value onto the tool's row in the
 * database. Show resets a static result to Cancel, runs the form modally, disposes it and returns
 * the static value, which Rect0ClickFN sets to Yes after the update and Rect1ClickFN sets to
 * Cancel. The constructor fills the value and type labels from Show's arguments, and Load fills
 * the pictures and ID labels from the tool and holder. HdLab's text is the value that is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// Tool bestätigungsmsg form  :Profile 6
    /// </summary>
    public class ShankWarn6Frm : my2BttnFrm
        
    {
        /// <summary>
        /// The tool
        /// </summary>
        private BasicTool tool;
        /// <summary>
        /// The holder
        /// </summary>
        private Tool holder;

        /// <summary>
        /// The result
        /// </summary>
        private static System.Windows.Forms.DialogResult result;

        /// <summary>
        /// The hd shank type int val
        /// </summary>
        private int HdShankTypeIntVal;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label TlNoLabel;
        private System.Windows.Forms.Label HdNoLabel;
        private System.Windows.Forms.Label TlLab;
        private System.Windows.Forms.Label HdLab;
        private System.Windows.Forms.Button TlButton;
        private System.Windows.Forms.Button HdButton;
        private System.Windows.Forms.Label TlShankTypeLab;
        private System.Windows.Forms.Label HdShankTypeLab;

        /// <summary>
        /// Shows the specified tool.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <param name="holder">The holder.</param>
        /// <param name="tlShankVal">The tl shank val.</param>
        /// <param name="hdShankVal">The hd shank val.</param>
        /// <param name="tlShankType">Type of the tl shank.</param>
        /// <param name="HdShankType">Type of the hd shank.</param>
        /// <param name="HdShankTypeIntVal">The hd shank type int val.</param>
        /// <returns>DialogResult.</returns>
        public static System.Windows.Forms.DialogResult Show(BasicTool tool, Tool holder,
            string tlShankVal, string hdShankVal, string tlShankType, string HdShankType, int HdShankTypeIntVal)
        {
            // The field is static, so it is reset for each showing; closing through the window's
            // close box therefore yields Cancel.
            result = System.Windows.Forms.DialogResult.Cancel;
            ShankWarn6Frm frm = new ShankWarn6Frm(tool, holder, tlShankVal, hdShankVal, tlShankType, HdShankType,
                HdShankTypeIntVal);
            frm.ShowDialog();
            // The modal form is disposed explicitly, and result is still readable afterwards
            // because it is static.
            frm.Dispose();
            return result;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="ShankWarn6Frm" /> class.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <param name="holder">The holder.</param>
        /// <param name="tlShankVal">The tl shank val.</param>
        /// <param name="hdShankVal">The hd shank val.</param>
        /// <param name="tlShankType">Type of the tl shank.</param>
        /// <param name="HdShankType">Type of the hd shank.</param>
        /// <param name="HdShankTypeIntVal">The hd shank type int val.</param>
        private ShankWarn6Frm(BasicTool tool, Tool holder,
            string tlShankVal, string hdShankVal, string tlShankType, string HdShankType, int HdShankTypeIntVal)
        {
            // An exception during setup, including one from InitializeComponent, is shown in
            // MsgLab instead of reaching Show.
            try
            {
                InitializeComponent();
                this.tool = tool;
                this.holder = holder;
                this.HdLab.Text = hdShankVal;
                this.TlLab.Text = tlShankVal;
                this.HdShankTypeLab.Text = HdShankType;
                this.TlShankTypeLab.Text = tlShankType;
                // Kept for Rect0ClickFN, where it becomes the Type column.
                this.HdShankTypeIntVal = HdShankTypeIntVal;


            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }
        /// <summary>
        /// Sets the back ground pic.
        /// </summary>
        protected override void SetBackGroundPic()
        {
            // The base call is inside the try as well, so a failure there or in loading the
            // picture ends up in MsgLab.
            try
            {
                base.SetBackGroundPic();
                this.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\PROF6-Stk.jpg");
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Handles the Load event of the ShankWarn6Frm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void ShankWarn6Frm_Load(object sender, EventArgs e)
        {
            try
            {

                // A null tool or holder, or an image that fails to load, is reported in MsgLab,
                // and the form still opens.
                this.TlButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(tool.Picture));
                this.TlNoLabel.Text = tool.ToolID;

                this.HdButton.BackgroundImage = myGetImage.GetImage(myFunctionModel.GetTlImgPath(holder.HdPicture));
                this.HdNoLabel.Text = holder.ToolNum.ToString();

            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Rect0s the click fn.
        /// </summary>
        protected override void Rect0ClickFN()
        {
            base.Rect0ClickFN();
            // Builds one UPDATE statement as text, choosing the table from the tool ID.
            StringBuilder sql = new StringBuilder();
            sql.Append("UPDATE [dbo].[");
            // The test is case-sensitive and has only two outcomes: any ToolID without an
            // uppercase "BT" goes to CMTlShankType, so "bt12" updates CMTlShankType.
            if (this.tool.ToolID.Contains("BT"))
            {
                sql.Append("BinTlShankType");
            }
            else
            {
                sql.Append("CMTlShankType");
            }
            sql.Append("] SET [Type] ='");
            // The int is written inside quotes; its ToString contains no quote characters, so no
            // escaping is applied.
            sql.Append(this.HdShankTypeIntVal.ToString());
            sql.Append("', [Value] ='");
            // Single quotes are doubled so the text stays inside the SQL literal, so 12'5 becomes
            // 12''5; a null label text is written as empty.
            sql.Append((this.HdLab.Text ?? "").Replace("'", "''"));
            sql.Append("' WHERE [ToolID] ='");
            // ToolID is escaped the same way; an UPDATE only changes existing rows, so a tool with
            // no row there is left without one.
            sql.Append((this.tool.ToolID ?? "").Replace("'", "''"));
            sql.Append("'");
            // This method has no catch of its own; result becomes Yes only after this call
            // returns.
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sql.ToString());
            result = System.Windows.Forms.DialogResult.Yes;
            Close();
        }
        /// <summary>
        /// Rect0s the mouse move.
        /// </summary>
        protected override void Rect0MouseMove()
        {
            base.Rect0MouseMove();
            myFunctionModel.SetHandCursor(this);
        }
        /// <summary>
        /// Rect1s the click fn.
        /// </summary>
        protected override void Rect1ClickFN()
        {
            base.Rect1ClickFN();
            // Returning Cancel makes the calling ShankWarn5Frm keep its own dialog open.
            result = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// Rect1s the mouse move.
        /// </summary>
        protected override void Rect1MouseMove()
        {
            base.Rect1MouseMove();
            // Both rectangle areas show the hand cursor while the mouse is over them.
            myFunctionModel.SetHandCursor(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TlNoLabel = new System.Windows.Forms.Label();
            this.HdNoLabel = new System.Windows.Forms.Label();
            this.TlLab = new System.Windows.Forms.Label();
            this.HdLab = new System.Windows.Forms.Label();
            this.TlButton = new System.Windows.Forms.Button();
            this.HdButton = new System.Windows.Forms.Button();
            this.TlShankTypeLab = new System.Windows.Forms.Label();
            this.HdShankTypeLab = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // TlNoLabel
            // 
            this.TlNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLabel.Location = new System.Drawing.Point(200, 155);
            this.TlNoLabel.Name = "TlNoLabel";
            this.TlNoLabel.Size = new System.Drawing.Size(58, 20);
            this.TlNoLabel.TabIndex = 415;
            this.TlNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdNoLabel
            // 
            this.HdNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.HdNoLabel.Location = new System.Drawing.Point(41, 155);
            this.HdNoLabel.Name = "HdNoLabel";
            this.HdNoLabel.Size = new System.Drawing.Size(58, 20);
            this.HdNoLabel.TabIndex = 414;
            this.HdNoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlLab
            // 
            this.TlLab.BackColor = System.Drawing.Color.Transparent;
            this.TlLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlLab.Location = new System.Drawing.Point(200, 278);
            this.TlLab.Name = "TlLab";
            this.TlLab.Size = new System.Drawing.Size(58, 20);
            this.TlLab.TabIndex = 413;
            this.TlLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdLab
            // 
            this.HdLab.BackColor = System.Drawing.Color.Transparent;
            this.HdLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HdLab.Location = new System.Drawing.Point(41, 278);
            this.HdLab.Name = "HdLab";
            this.HdLab.Size = new System.Drawing.Size(58, 20);
            this.HdLab.TabIndex = 412;
            this.HdLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlButton
            // 
            this.TlButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlButton.FlatAppearance.BorderSize = 0;
            this.TlButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TlButton.ForeColor = System.Drawing.Color.Aqua;
            this.TlButton.Location = new System.Drawing.Point(198, 202);
            this.TlButton.Name = "TlButton";
            this.TlButton.Size = new System.Drawing.Size(63, 63);
            this.TlButton.TabIndex = 411;
            this.TlButton.UseVisualStyleBackColor = true;
            // 
            // HdButton
            // 
            this.HdButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.HdButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HdButton.FlatAppearance.BorderSize = 0;
            this.HdButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.HdButton.ForeColor = System.Drawing.Color.Aqua;
            this.HdButton.Location = new System.Drawing.Point(39, 202);
            this.HdButton.Name = "HdButton";
            this.HdButton.Size = new System.Drawing.Size(63, 63);
            this.HdButton.TabIndex = 410;
            this.HdButton.UseVisualStyleBackColor = true;
            // 
            // TlShankTypeLab
            // 
            this.TlShankTypeLab.BackColor = System.Drawing.Color.Transparent;
            this.TlShankTypeLab.Location = new System.Drawing.Point(183, 310);
            this.TlShankTypeLab.Name = "TlShankTypeLab";
            this.TlShankTypeLab.Size = new System.Drawing.Size(92, 20);
            this.TlShankTypeLab.TabIndex = 417;
            this.TlShankTypeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HdShankTypeLab
            // 
            this.HdShankTypeLab.BackColor = System.Drawing.Color.Transparent;
            this.HdShankTypeLab.Location = new System.Drawing.Point(24, 310);
            this.HdShankTypeLab.Name = "HdShankTypeLab";
            this.HdShankTypeLab.Size = new System.Drawing.Size(92, 20);
            this.HdShankTypeLab.TabIndex = 416;
            this.HdShankTypeLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShankWarn6Frm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 359);
            this.Controls.Add(this.TlShankTypeLab);
            this.Controls.Add(this.HdShankTypeLab);
            this.Controls.Add(this.TlNoLabel);
            this.Controls.Add(this.HdNoLabel);
            this.Controls.Add(this.TlLab);
            this.Controls.Add(this.HdLab);
            this.Controls.Add(this.TlButton);
            this.Controls.Add(this.HdButton);
            this.Name = "ShankWarn6Frm";
            this.Text = "ShankWarn6Frm";
            this.Load += new System.EventHandler(this.ShankWarn6Frm_Load);
            this.Controls.SetChildIndex(this.HdButton, 0);
            this.Controls.SetChildIndex(this.TlButton, 0);
            this.Controls.SetChildIndex(this.HdLab, 0);
            this.Controls.SetChildIndex(this.TlLab, 0);
            this.Controls.SetChildIndex(this.HdNoLabel, 0);
            this.Controls.SetChildIndex(this.TlNoLabel, 0);
            this.Controls.SetChildIndex(this.HdShankTypeLab, 0);
            this.Controls.SetChildIndex(this.TlShankTypeLab, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
