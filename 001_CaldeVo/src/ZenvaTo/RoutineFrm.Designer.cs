namespace CaldeVo.ZenvaTo
{
    partial class RoutineFrm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.PrimSndTl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PENGon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FeedSpeed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlImg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiaSq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeepUrZr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Feed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Speed = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TlActionImg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Dia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SqImgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LinkLock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZRd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmtDataOk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WarnConflictF = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StopConflict = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.warnmsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ActWkListDgv = new System.Windows.Forms.DataGridView();
            this.Item = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.X = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Y = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.MachNoLab = new System.Windows.Forms.Label();
            this.DftStkPanel = new DoubleBufferPanel();
            this.CloseDftStkLab = new System.Windows.Forms.Label();
            this.routineNameBox = new System.Windows.Forms.ComboBox();
            this.OriWKListDgv = new System.Windows.Forms.DataGridView();
            this.ActiveSticker = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItemActivated = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.doubleBufferPanel1 = new DoubleBufferPanel();
            this.ShiftPic = new System.Windows.Forms.PictureBox();
            this.CloseLab = new System.Windows.Forms.Label();
            this.SaveCloseLab = new System.Windows.Forms.Label();
            this.CrtRoutineNameEx = new CaldeVo.Common.TextBoxEx();
            this.CrtRoutNameLab = new System.Windows.Forms.Label();
            this.SaveGoLab = new System.Windows.Forms.Label();
            this.FixtureLab = new System.Windows.Forms.Label();
            this.PartNumLab = new System.Windows.Forms.Label();
            this.HeightLab = new System.Windows.Forms.Label();
            this.X2Lab = new System.Windows.Forms.Label();
            this.Y2Lab = new System.Windows.Forms.Label();
            this.DelRoutineLab = new System.Windows.Forms.Label();
            this.ZsLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).BeginInit();
            this.DftStkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OriWKListDgv)).BeginInit();
            this.doubleBufferPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv1.ColumnHeadersVisible = false;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PrimSndTl,
            this.PENGon,
            this.FeedSpeed,
            this.TlActive,
            this.TlImg,
            this.TlAction,
            this.DiaSq,
            this.DeepUrZr,
            this.Feed,
            this.Speed,
            this.TlNum,
            this.TlActionType,
            this.TlActionImg,
            this.Dia,
            this.SqImgName,
            this.Sq,
            this.UR,
            this.LinkLock,
            this.ZR,
            this.ZRd,
            this.SmtDataOk,
            this.WarnConflictF,
            this.StopConflict,
            this.warnmsg});
            this.dgv1.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.GridColor = System.Drawing.Color.Black;
            this.dgv1.Location = new System.Drawing.Point(1, 85);
            this.dgv1.MinimumSize = new System.Drawing.Size(0, 65);
            this.dgv1.MultiSelect = false;
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgv1.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgv1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.dgv1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgv1.RowTemplate.Height = 65;
            this.dgv1.RowTemplate.ReadOnly = true;
            this.dgv1.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgv1.Size = new System.Drawing.Size(533, 655);
            this.dgv1.TabIndex = 27;
            this.dgv1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgv1_CellPainting);
            this.dgv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellClick);
            // 
            // PrimSndTl
            // 
            this.PrimSndTl.HeaderText = "PrimSndTl";
            this.PrimSndTl.Name = "PrimSndTl";
            this.PrimSndTl.ReadOnly = true;
            this.PrimSndTl.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.PrimSndTl.Width = 64;
            // 
            // PENGon
            // 
            this.PENGon.HeaderText = "PENGon";
            this.PENGon.Name = "PENGon";
            this.PENGon.ReadOnly = true;
            this.PENGon.Width = 48;
            // 
            // FeedSpeed
            // 
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Blue;
            this.FeedSpeed.DefaultCellStyle = dataGridViewCellStyle6;
            this.FeedSpeed.HeaderText = "FeedSpeed";
            this.FeedSpeed.Name = "FeedSpeed";
            this.FeedSpeed.ReadOnly = true;
            this.FeedSpeed.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FeedSpeed.Width = 60;
            // 
            // TlActive
            // 
            this.TlActive.HeaderText = "TlActive";
            this.TlActive.Name = "TlActive";
            this.TlActive.ReadOnly = true;
            this.TlActive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlActive.Width = 68;
            // 
            // TlImg
            // 
            this.TlImg.HeaderText = "TlImg";
            this.TlImg.Name = "TlImg";
            this.TlImg.ReadOnly = true;
            this.TlImg.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlImg.Width = 87;
            // 
            // TlAction
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Format = "N4";
            this.TlAction.DefaultCellStyle = dataGridViewCellStyle7;
            this.TlAction.HeaderText = "TlAction";
            this.TlAction.Name = "TlAction";
            this.TlAction.ReadOnly = true;
            this.TlAction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.TlAction.Width = 66;
            // 
            // DiaSq
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "N4";
            this.DiaSq.DefaultCellStyle = dataGridViewCellStyle8;
            this.DiaSq.HeaderText = "DiaSq";
            this.DiaSq.Name = "DiaSq";
            this.DiaSq.ReadOnly = true;
            this.DiaSq.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DiaSq.Width = 65;
            // 
            // DeepUrZr
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DeepUrZr.DefaultCellStyle = dataGridViewCellStyle9;
            this.DeepUrZr.HeaderText = "DeepUrZr";
            this.DeepUrZr.Name = "DeepUrZr";
            this.DeepUrZr.ReadOnly = true;
            this.DeepUrZr.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DeepUrZr.Width = 73;
            // 
            // Feed
            // 
            this.Feed.HeaderText = "Feed";
            this.Feed.Name = "Feed";
            this.Feed.ReadOnly = true;
            this.Feed.Visible = false;
            // 
            // Speed
            // 
            this.Speed.HeaderText = "Speed";
            this.Speed.Name = "Speed";
            this.Speed.ReadOnly = true;
            this.Speed.Visible = false;
            // 
            // TlNum
            // 
            this.TlNum.HeaderText = "TlNum";
            this.TlNum.Name = "TlNum";
            this.TlNum.ReadOnly = true;
            this.TlNum.Visible = false;
            // 
            // TlActionType
            // 
            this.TlActionType.HeaderText = "TlActionType";
            this.TlActionType.Name = "TlActionType";
            this.TlActionType.ReadOnly = true;
            this.TlActionType.Visible = false;
            // 
            // TlActionImg
            // 
            this.TlActionImg.HeaderText = "TlActionImg";
            this.TlActionImg.Name = "TlActionImg";
            this.TlActionImg.ReadOnly = true;
            this.TlActionImg.Visible = false;
            // 
            // Dia
            // 
            this.Dia.HeaderText = "Dia";
            this.Dia.Name = "Dia";
            this.Dia.ReadOnly = true;
            this.Dia.Visible = false;
            // 
            // SqImgName
            // 
            this.SqImgName.HeaderText = "SqImgName";
            this.SqImgName.Name = "SqImgName";
            this.SqImgName.ReadOnly = true;
            this.SqImgName.Visible = false;
            // 
            // Sq
            // 
            this.Sq.HeaderText = "Sq";
            this.Sq.Name = "Sq";
            this.Sq.ReadOnly = true;
            this.Sq.Visible = false;
            // 
            // UR
            // 
            this.UR.HeaderText = "UR";
            this.UR.Name = "UR";
            this.UR.ReadOnly = true;
            this.UR.Visible = false;
            // 
            // LinkLock
            // 
            this.LinkLock.HeaderText = "LinkLock";
            this.LinkLock.Name = "LinkLock";
            this.LinkLock.ReadOnly = true;
            this.LinkLock.Visible = false;
            // 
            // ZR
            // 
            this.ZR.HeaderText = "ZR";
            this.ZR.Name = "ZR";
            this.ZR.ReadOnly = true;
            this.ZR.Visible = false;
            // 
            // ZRd
            // 
            this.ZRd.HeaderText = "ZRd";
            this.ZRd.Name = "ZRd";
            this.ZRd.ReadOnly = true;
            this.ZRd.Visible = false;
            // 
            // SmtDataOk
            // 
            this.SmtDataOk.HeaderText = "SmtDataOk";
            this.SmtDataOk.Name = "SmtDataOk";
            this.SmtDataOk.ReadOnly = true;
            this.SmtDataOk.Visible = false;
            // 
            // WarnConflictF
            // 
            this.WarnConflictF.HeaderText = "WarnConflictF";
            this.WarnConflictF.Name = "WarnConflictF";
            this.WarnConflictF.ReadOnly = true;
            this.WarnConflictF.Visible = false;
            // 
            // StopConflict
            // 
            this.StopConflict.HeaderText = "StopConflict";
            this.StopConflict.Name = "StopConflict";
            this.StopConflict.ReadOnly = true;
            this.StopConflict.Visible = false;
            // 
            // warnmsg
            // 
            this.warnmsg.HeaderText = "warnmsg";
            this.warnmsg.Name = "warnmsg";
            this.warnmsg.ReadOnly = true;
            this.warnmsg.Visible = false;
            // 
            // ActWkListDgv
            // 
            this.ActWkListDgv.AllowUserToAddRows = false;
            this.ActWkListDgv.AllowUserToDeleteRows = false;
            this.ActWkListDgv.AllowUserToResizeColumns = false;
            this.ActWkListDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.ActWkListDgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.ActWkListDgv.ColumnHeadersHeight = 20;
            this.ActWkListDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ActWkListDgv.ColumnHeadersVisible = false;
            this.ActWkListDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Item,
            this.X,
            this.Y,
            this.ZW,
            this.UW});
            this.ActWkListDgv.Cursor = System.Windows.Forms.Cursors.Hand;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.ActWkListDgv.DefaultCellStyle = dataGridViewCellStyle12;
            this.ActWkListDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.ActWkListDgv.Location = new System.Drawing.Point(565, 97);
            this.ActWkListDgv.MultiSelect = false;
            this.ActWkListDgv.Name = "ActWkListDgv";
            this.ActWkListDgv.ReadOnly = true;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ActWkListDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.ActWkListDgv.RowHeadersVisible = false;
            this.ActWkListDgv.RowHeadersWidth = 20;
            this.ActWkListDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowsDefaultCellStyle = dataGridViewCellStyle14;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.White;
            this.ActWkListDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.ActWkListDgv.RowTemplate.Height = 20;
            this.ActWkListDgv.RowTemplate.ReadOnly = true;
            this.ActWkListDgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActWkListDgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ActWkListDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ActWkListDgv.Size = new System.Drawing.Size(220, 234);
            this.ActWkListDgv.TabIndex = 252;
            this.ActWkListDgv.Click += new System.EventHandler(this.ActWkListDgv_Click);
            // 
            // Item
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle15.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.Color.Black;
            this.Item.DefaultCellStyle = dataGridViewCellStyle15;
            this.Item.HeaderText = "Item";
            this.Item.Name = "Item";
            this.Item.ReadOnly = true;
            this.Item.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Item.Width = 28;
            // 
            // X
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.X.DefaultCellStyle = dataGridViewCellStyle16;
            this.X.HeaderText = "X";
            this.X.Name = "X";
            this.X.ReadOnly = true;
            this.X.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.X.Width = 40;
            // 
            // Y
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.Black;
            this.Y.DefaultCellStyle = dataGridViewCellStyle17;
            this.Y.HeaderText = "Y";
            this.Y.Name = "Y";
            this.Y.ReadOnly = true;
            this.Y.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Y.Width = 40;
            // 
            // ZW
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.Black;
            this.ZW.DefaultCellStyle = dataGridViewCellStyle18;
            this.ZW.HeaderText = "ZW";
            this.ZW.Name = "ZW";
            this.ZW.ReadOnly = true;
            this.ZW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ZW.Width = 50;
            // 
            // UW
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.UW.DefaultCellStyle = dataGridViewCellStyle19;
            this.UW.HeaderText = "UW";
            this.UW.Name = "UW";
            this.UW.ReadOnly = true;
            this.UW.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.UW.Width = 50;
            // 
            // MaterialLabel
            // 
            this.MaterialLabel.BackColor = System.Drawing.Color.Transparent;
            this.MaterialLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MaterialLabel.Location = new System.Drawing.Point(5, 39);
            this.MaterialLabel.Name = "MaterialLabel";
            this.MaterialLabel.Size = new System.Drawing.Size(167, 23);
            this.MaterialLabel.TabIndex = 254;
            this.MaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaterialLabel.TextChanged += new System.EventHandler(this.MaterialLabel_TextChanged);
            this.MaterialLabel.Click += new System.EventHandler(this.MaterialLabel_Click);
            // 
            // MachNoLab
            // 
            this.MachNoLab.BackColor = System.Drawing.Color.White;
            this.MachNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNoLab.Location = new System.Drawing.Point(691, 13);
            this.MachNoLab.Name = "MachNoLab";
            this.MachNoLab.Size = new System.Drawing.Size(63, 36);
            this.MachNoLab.TabIndex = 255;
            this.MachNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.MachNoLab, "Click here to select a machine number!");
            // 
            // DftStkPanel
            // 
            this.DftStkPanel.Controls.Add(this.CloseDftStkLab);
            this.DftStkPanel.Location = new System.Drawing.Point(0, 475);
            this.DftStkPanel.Name = "DftStkPanel";
            this.DftStkPanel.Size = new System.Drawing.Size(1024, 316);
            this.DftStkPanel.TabIndex = 260;
            this.DftStkPanel.Visible = false;
            // 
            // CloseDftStkLab
            // 
            this.CloseDftStkLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseDftStkLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseDftStkLab.Location = new System.Drawing.Point(11, 51);
            this.CloseDftStkLab.Name = "CloseDftStkLab";
            this.CloseDftStkLab.Size = new System.Drawing.Size(54, 66);
            this.CloseDftStkLab.TabIndex = 0;
            this.CloseDftStkLab.Click += new System.EventHandler(this.CloseDftStkLab_Click);
            // 
            // routineNameBox
            // 
            this.routineNameBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.routineNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.routineNameBox.FormattingEnabled = true;
            this.routineNameBox.ItemHeight = 20;
            this.routineNameBox.Location = new System.Drawing.Point(556, 376);
            this.routineNameBox.Name = "routineNameBox";
            this.routineNameBox.Size = new System.Drawing.Size(230, 28);
            this.routineNameBox.TabIndex = 262;
            this.routineNameBox.SelectedIndexChanged += new System.EventHandler(this.routineNameBox_SelectedIndexChanged);
            this.routineNameBox.Click += new System.EventHandler(this.routineNameBox_Click);
            // 
            // OriWKListDgv
            // 
            this.OriWKListDgv.AllowUserToDeleteRows = false;
            this.OriWKListDgv.AllowUserToResizeColumns = false;
            this.OriWKListDgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle20;
            this.OriWKListDgv.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OriWKListDgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.OriWKListDgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.OriWKListDgv.ColumnHeadersVisible = false;
            this.OriWKListDgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActiveSticker,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.ItemActivated});
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.OriWKListDgv.DefaultCellStyle = dataGridViewCellStyle22;
            this.OriWKListDgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.OriWKListDgv.Location = new System.Drawing.Point(965, 138);
            this.OriWKListDgv.MultiSelect = false;
            this.OriWKListDgv.Name = "OriWKListDgv";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle23.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.OriWKListDgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.OriWKListDgv.RowHeadersVisible = false;
            this.OriWKListDgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowsDefaultCellStyle = dataGridViewCellStyle24;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Khaki;
            this.OriWKListDgv.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.OriWKListDgv.RowTemplate.Height = 35;
            this.OriWKListDgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.OriWKListDgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.OriWKListDgv.Size = new System.Drawing.Size(426, 325);
            this.OriWKListDgv.TabIndex = 263;
            this.OriWKListDgv.Visible = false;
            // 
            // ActiveSticker
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.Black;
            this.ActiveSticker.DefaultCellStyle = dataGridViewCellStyle25;
            this.ActiveSticker.HeaderText = "ActiveSticker";
            this.ActiveSticker.Name = "ActiveSticker";
            this.ActiveSticker.ReadOnly = true;
            this.ActiveSticker.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ActiveSticker.Width = 65;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle26.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewTextBoxColumn1.HeaderText = "Item";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle27.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewTextBoxColumn2.HeaderText = "X";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.Width = 74;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle28.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewTextBoxColumn3.HeaderText = "Y";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn3.Width = 74;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle29.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle29.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle29.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle29;
            this.dataGridViewTextBoxColumn4.HeaderText = "ZW";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn4.Width = 74;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle30.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewTextBoxColumn5.HeaderText = "UW";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn5.Width = 74;
            // 
            // ItemActivated
            // 
            this.ItemActivated.HeaderText = "ItemActivated";
            this.ItemActivated.Name = "ItemActivated";
            this.ItemActivated.Visible = false;
            this.ItemActivated.Width = 20;
            // 
            // doubleBufferPanel1
            // 
            this.doubleBufferPanel1.Controls.Add(this.ShiftPic);
            this.doubleBufferPanel1.Controls.Add(this.CloseLab);
            this.doubleBufferPanel1.Controls.Add(this.SaveCloseLab);
            this.doubleBufferPanel1.Location = new System.Drawing.Point(-1, 469);
            this.doubleBufferPanel1.Name = "doubleBufferPanel1";
            this.doubleBufferPanel1.Size = new System.Drawing.Size(1026, 300);
            this.doubleBufferPanel1.TabIndex = 264;
            this.doubleBufferPanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.doubleBufferPanel1_MouseMove);
            this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
            // 
            // ShiftPic
            // 
            this.ShiftPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShiftPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShiftPic.Location = new System.Drawing.Point(9, 12);
            this.ShiftPic.Name = "ShiftPic";
            this.ShiftPic.Size = new System.Drawing.Size(60, 62);
            this.ShiftPic.TabIndex = 25;
            this.ShiftPic.TabStop = false;
            this.ShiftPic.Visible = false;
            this.ShiftPic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ShiftPic_MouseMove);
            this.ShiftPic.Click += new System.EventHandler(this.ShiftPic_Click);
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Location = new System.Drawing.Point(879, 78);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(136, 67);
            this.CloseLab.TabIndex = 1;
            this.CloseLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CloseLab_MouseMove);
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // SaveCloseLab
            // 
            this.SaveCloseLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveCloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SaveCloseLab.Location = new System.Drawing.Point(879, 7);
            this.SaveCloseLab.Name = "SaveCloseLab";
            this.SaveCloseLab.Size = new System.Drawing.Size(136, 68);
            this.SaveCloseLab.TabIndex = 0;
            this.SaveCloseLab.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SaveCloseLab_MouseMove);
            this.SaveCloseLab.Click += new System.EventHandler(this.SaveCloseLab_Click);
            // 
            // CrtRoutineNameEx
            // 
            this.CrtRoutineNameEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CrtRoutineNameEx.Location = new System.Drawing.Point(556, 423);
            this.CrtRoutineNameEx.Name = "CrtRoutineNameEx";
            this.CrtRoutineNameEx.Size = new System.Drawing.Size(230, 26);
            this.CrtRoutineNameEx.TabIndex = 1;
            this.CrtRoutineNameEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.CrtRoutineNameEx.Click += new System.EventHandler(this.CrtRoutineNameEx_Click);
            // 
            // CrtRoutNameLab
            // 
            this.CrtRoutNameLab.AutoSize = true;
            this.CrtRoutNameLab.BackColor = System.Drawing.Color.Transparent;
            this.CrtRoutNameLab.ForeColor = System.Drawing.Color.White;
            this.CrtRoutNameLab.Location = new System.Drawing.Point(552, 407);
            this.CrtRoutNameLab.Name = "CrtRoutNameLab";
            this.CrtRoutNameLab.Size = new System.Drawing.Size(112, 13);
            this.CrtRoutNameLab.TabIndex = 266;
            this.CrtRoutNameLab.Text = "Create Routine Name:";
            // 
            // SaveGoLab
            // 
            this.SaveGoLab.BackColor = System.Drawing.Color.Transparent;
            this.SaveGoLab.Location = new System.Drawing.Point(815, 19);
            this.SaveGoLab.Name = "SaveGoLab";
            this.SaveGoLab.Size = new System.Drawing.Size(195, 92);
            this.SaveGoLab.TabIndex = 269;
            this.SaveGoLab.Click += new System.EventHandler(this.SaveGoLab_Click);
            // 
            // FixtureLab
            // 
            this.FixtureLab.BackColor = System.Drawing.Color.Transparent;
            this.FixtureLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FixtureLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FixtureLab.Location = new System.Drawing.Point(725, 675);
            this.FixtureLab.Name = "FixtureLab";
            this.FixtureLab.Size = new System.Drawing.Size(43, 28);
            this.FixtureLab.TabIndex = 277;
            this.FixtureLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FixtureLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // PartNumLab
            // 
            this.PartNumLab.BackColor = System.Drawing.Color.Transparent;
            this.PartNumLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PartNumLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PartNumLab.Location = new System.Drawing.Point(830, 609);
            this.PartNumLab.Name = "PartNumLab";
            this.PartNumLab.Size = new System.Drawing.Size(38, 28);
            this.PartNumLab.TabIndex = 278;
            this.PartNumLab.Text = "1";
            this.PartNumLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PartNumLab.TextChanged += new System.EventHandler(this.PartNumLab_TextChanged);
            this.PartNumLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // HeightLab
            // 
            this.HeightLab.BackColor = System.Drawing.Color.Transparent;
            this.HeightLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HeightLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeightLab.Location = new System.Drawing.Point(702, 590);
            this.HeightLab.Name = "HeightLab";
            this.HeightLab.Size = new System.Drawing.Size(52, 20);
            this.HeightLab.TabIndex = 279;
            this.HeightLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HeightLab.TextChanged += new System.EventHandler(this.HeightLab_TextChanged);
            this.HeightLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // X2Lab
            // 
            this.X2Lab.BackColor = System.Drawing.Color.Transparent;
            this.X2Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.X2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X2Lab.Location = new System.Drawing.Point(592, 590);
            this.X2Lab.Name = "X2Lab";
            this.X2Lab.Size = new System.Drawing.Size(52, 20);
            this.X2Lab.TabIndex = 280;
            this.X2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.X2Lab.TextChanged += new System.EventHandler(this.X2Lab_TextChanged);
            this.X2Lab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // Y2Lab
            // 
            this.Y2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Y2Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Y2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Y2Lab.Location = new System.Drawing.Point(647, 590);
            this.Y2Lab.Name = "Y2Lab";
            this.Y2Lab.Size = new System.Drawing.Size(52, 20);
            this.Y2Lab.TabIndex = 281;
            this.Y2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Y2Lab.TextChanged += new System.EventHandler(this.Y2Lab_TextChanged);
            this.Y2Lab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // DelRoutineLab
            // 
            this.DelRoutineLab.BackColor = System.Drawing.Color.Transparent;
            this.DelRoutineLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DelRoutineLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DelRoutineLab.Location = new System.Drawing.Point(945, 480);
            this.DelRoutineLab.Name = "DelRoutineLab";
            this.DelRoutineLab.Size = new System.Drawing.Size(56, 58);
            this.DelRoutineLab.TabIndex = 282;
            this.DelRoutineLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DelRoutineLab.Click += new System.EventHandler(this.DelRoutineLab_Click);
            // 
            // ZsLab
            // 
            this.ZsLab.BackColor = System.Drawing.Color.Transparent;
            this.ZsLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZsLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZsLab.Location = new System.Drawing.Point(564, 681);
            this.ZsLab.Name = "ZsLab";
            this.ZsLab.Size = new System.Drawing.Size(79, 20);
            this.ZsLab.TabIndex = 283;
            this.ZsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ZsLab.Click += new System.EventHandler(this.EditPartDimClick);
            // 
            // RoutineFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.doubleBufferPanel1);
            this.Controls.Add(this.SaveGoLab);
            this.Controls.Add(this.CrtRoutNameLab);
            this.Controls.Add(this.CrtRoutineNameEx);
            this.Controls.Add(this.DftStkPanel);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.routineNameBox);
            this.Controls.Add(this.OriWKListDgv);
            this.Controls.Add(this.MachNoLab);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.ActWkListDgv);
            this.Controls.Add(this.X2Lab);
            this.Controls.Add(this.Y2Lab);
            this.Controls.Add(this.HeightLab);
            this.Controls.Add(this.FixtureLab);
            this.Controls.Add(this.ZsLab);
            this.Controls.Add(this.PartNumLab);
            this.Controls.Add(this.DelRoutineLab);
            this.Name = "RoutineFrm";
            this.Text = "RoutineFrm";
            this.Load += new System.EventHandler(this.RoutineFrm_Load);
            this.DoubleClick += new System.EventHandler(this.RoutineFrm_DoubleClick);
            this.Click += new System.EventHandler(this.RoutineFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RoutineFrm_MouseMove);
            this.Controls.SetChildIndex(this.DelRoutineLab, 0);
            this.Controls.SetChildIndex(this.PartNumLab, 0);
            this.Controls.SetChildIndex(this.ZsLab, 0);
            this.Controls.SetChildIndex(this.FixtureLab, 0);
            this.Controls.SetChildIndex(this.HeightLab, 0);
            this.Controls.SetChildIndex(this.Y2Lab, 0);
            this.Controls.SetChildIndex(this.X2Lab, 0);
            this.Controls.SetChildIndex(this.ActWkListDgv, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.MachNoLab, 0);
            this.Controls.SetChildIndex(this.OriWKListDgv, 0);
            this.Controls.SetChildIndex(this.routineNameBox, 0);
            this.Controls.SetChildIndex(this.dgv1, 0);
            this.Controls.SetChildIndex(this.DftStkPanel, 0);
            this.Controls.SetChildIndex(this.CrtRoutineNameEx, 0);
            this.Controls.SetChildIndex(this.CrtRoutNameLab, 0);
            this.Controls.SetChildIndex(this.SaveGoLab, 0);
            this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActWkListDgv)).EndInit();
            this.DftStkPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OriWKListDgv)).EndInit();
            this.doubleBufferPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ShiftPic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridView ActWkListDgv;
        protected System.Windows.Forms.Label MaterialLabel;
        private System.Windows.Forms.Label MachNoLab;
        private DoubleBufferPanel DftStkPanel;
        private System.Windows.Forms.Label CloseDftStkLab;
        private System.Windows.Forms.ComboBox routineNameBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn Item;
        private System.Windows.Forms.DataGridViewTextBoxColumn X;
        private System.Windows.Forms.DataGridViewTextBoxColumn Y;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZW;
        private System.Windows.Forms.DataGridViewTextBoxColumn UW;
        private System.Windows.Forms.DataGridView OriWKListDgv;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActiveSticker;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItemActivated;
        private DoubleBufferPanel doubleBufferPanel1;
        private System.Windows.Forms.Label CloseLab;
        private System.Windows.Forms.Label SaveCloseLab;
        protected System.Windows.Forms.PictureBox ShiftPic;
        private CaldeVo.Common.TextBoxEx CrtRoutineNameEx;
        private System.Windows.Forms.Label CrtRoutNameLab;
        private System.Windows.Forms.Label SaveGoLab;
        private System.Windows.Forms.DataGridViewTextBoxColumn PrimSndTl;
        private System.Windows.Forms.DataGridViewTextBoxColumn PENGon;
        private System.Windows.Forms.DataGridViewTextBoxColumn FeedSpeed;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiaSq;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeepUrZr;
        private System.Windows.Forms.DataGridViewTextBoxColumn Feed;
        private System.Windows.Forms.DataGridViewTextBoxColumn Speed;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TlActionImg;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dia;
        private System.Windows.Forms.DataGridViewTextBoxColumn SqImgName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sq;
        private System.Windows.Forms.DataGridViewTextBoxColumn UR;
        private System.Windows.Forms.DataGridViewTextBoxColumn LinkLock;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZR;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZRd;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmtDataOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn WarnConflictF;
        private System.Windows.Forms.DataGridViewTextBoxColumn StopConflict;
        private System.Windows.Forms.DataGridViewTextBoxColumn warnmsg;
        private System.Windows.Forms.Label FixtureLab;
        private System.Windows.Forms.Label PartNumLab;
        private System.Windows.Forms.Label HeightLab;
        private System.Windows.Forms.Label X2Lab;
        private System.Windows.Forms.Label Y2Lab;
        private System.Windows.Forms.Label DelRoutineLab;
        private System.Windows.Forms.Label ZsLab;
    }
}
