namespace CaldeVo.Mainpage
{
    partial class SetSunCavDrillReamerDataFrm
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.SaveBttn = new System.Windows.Forms.Button();
            this.ControllerTypeLab = new System.Windows.Forms.Label();
            this.CtrlTypeValLab = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SunCavityName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoughDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReamerDepth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // MsgLab
            // 
            this.MsgLab.Location = new System.Drawing.Point(3, 749);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SunCavityName,
            this.RoughDepth,
            this.ReamerDepth});
            this.dgv1.Location = new System.Drawing.Point(25, 29);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(336, 666);
            this.dgv1.TabIndex = 41;
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            this.dgv1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgv1_DataError);
            // 
            // SaveBttn
            // 
            this.SaveBttn.Location = new System.Drawing.Point(156, 710);
            this.SaveBttn.Name = "SaveBttn";
            this.SaveBttn.Size = new System.Drawing.Size(58, 34);
            this.SaveBttn.TabIndex = 42;
            this.SaveBttn.Text = "Save";
            this.SaveBttn.UseVisualStyleBackColor = true;
            this.SaveBttn.Click += new System.EventHandler(this.SaveBttn_Click);
            // 
            // ControllerTypeLab
            // 
            this.ControllerTypeLab.AutoSize = true;
            this.ControllerTypeLab.Location = new System.Drawing.Point(34, 9);
            this.ControllerTypeLab.Name = "ControllerTypeLab";
            this.ControllerTypeLab.Size = new System.Drawing.Size(54, 13);
            this.ControllerTypeLab.TabIndex = 43;
            this.ControllerTypeLab.Text = "Controller:";
            // 
            // CtrlTypeValLab
            // 
            this.CtrlTypeValLab.AutoSize = true;
            this.CtrlTypeValLab.Location = new System.Drawing.Point(94, 9);
            this.CtrlTypeValLab.Name = "CtrlTypeValLab";
            this.CtrlTypeValLab.Size = new System.Drawing.Size(0, 13);
            this.CtrlTypeValLab.TabIndex = 44;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(304, 710);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(57, 34);
            this.button1.TabIndex = 45;
            this.button1.Text = "Close";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // SunCavityName
            // 
            this.SunCavityName.HeaderText = "SunCavityName";
            this.SunCavityName.Name = "SunCavityName";
            this.SunCavityName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.SunCavityName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RoughDepth
            // 
            this.RoughDepth.HeaderText = "Rough Drill: Depth from LS to tip";
            this.RoughDepth.Name = "RoughDepth";
            this.RoughDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ReamerDepth
            // 
            this.ReamerDepth.HeaderText = "Reamer: Depth from LS to tip";
            this.ReamerDepth.Name = "ReamerDepth";
            this.ReamerDepth.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SetSunCavDrillReamerDataFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 768);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CtrlTypeValLab);
            this.Controls.Add(this.ControllerTypeLab);
            this.Controls.Add(this.SaveBttn);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetSunCavDrillReamerDataFrm";
            this.Text = "SetSunCavDrillReamerDataFrm";
            this.Load += new System.EventHandler(this.SetSunCavDrillReamerDataFrm_Load);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.SaveBttn, 0);
            this.Controls.SetChildIndex(this.ControllerTypeLab, 0);
            this.Controls.SetChildIndex(this.CtrlTypeValLab, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button SaveBttn;
        private System.Windows.Forms.Label ControllerTypeLab;
        private System.Windows.Forms.Label CtrlTypeValLab;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SunCavityName;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoughDepth;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReamerDepth;
    }
}
