using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
	public partial class FaceMillRoutineFrm : PadBaseForm
	{
       
        private void InitializeComponent()
        {
            this.Y2BoxEx = new CaldeVo.Common.TextBoxEx();
            this.X2BoxEx = new CaldeVo.Common.TextBoxEx();
            this.X1BoxEx = new CaldeVo.Common.TextBoxEx();
            this.Y1BoxEx = new CaldeVo.Common.TextBoxEx();
            this.LastCutBoxEx = new CaldeVo.Common.TextBoxEx();
            this.FirstCutBoxEx = new CaldeVo.Common.TextBoxEx();
            this.FinishedThickBoxEx = new CaldeVo.Common.TextBoxEx();
            this.ThickABoxEx = new CaldeVo.Common.TextBoxEx();
            this.CutNoLab = new System.Windows.Forms.Label();
            this.RemainCutLab = new System.Windows.Forms.Label();
            this.PercDiaBoxEx1 = new CaldeVo.Common.TextBoxEx();
            this.DataMissingLab2 = new System.Windows.Forms.Label();
            this.DataMissingLab3 = new System.Windows.Forms.Label();
            this.TlNoLab1 = new System.Windows.Forms.Label();
            this.TlPic1 = new System.Windows.Forms.PictureBox();
            this.PercDiaBoxEx2 = new CaldeVo.Common.TextBoxEx();
            this.TlPic2 = new System.Windows.Forms.PictureBox();
            this.TlPic3 = new System.Windows.Forms.PictureBox();
            this.TlNoLab2 = new System.Windows.Forms.Label();
            this.TlNoLab3 = new System.Windows.Forms.Label();
            this.DataMissingLab1 = new System.Windows.Forms.Label();
            this.NSavepic = new System.Windows.Forms.PictureBox();
            this.MaterialLabel = new System.Windows.Forms.Label();
            this.FirstCutLab = new System.Windows.Forms.Label();
            this.EmaxCutLab = new System.Windows.Forms.Label();
            this.LastCutLab = new System.Windows.Forms.Label();
            this.FixtureNoLab = new System.Windows.Forms.Label();
            this.XLenLab = new System.Windows.Forms.Label();
            this.YLenLab = new System.Windows.Forms.Label();
            this.ZLenLab = new System.Windows.Forms.Label();
            this.DiaLab1 = new System.Windows.Forms.Label();
            this.SqLab1 = new System.Windows.Forms.Label();
            this.SqLab2 = new System.Windows.Forms.Label();
            this.DiaLab2 = new System.Windows.Forms.Label();
            this.SqLab3 = new System.Windows.Forms.Label();
            this.DiaLab3 = new System.Windows.Forms.Label();
            this.ZBoxEx3 = new CaldeVo.Common.TextBoxEx();
            this.CutPathLab1 = new System.Windows.Forms.Label();
            this.CutPathLab2 = new System.Windows.Forms.Label();
            this.ActionLab1 = new System.Windows.Forms.Label();
            this.ActionLab2 = new System.Windows.Forms.Label();
            this.MachNoLab = new System.Windows.Forms.Label();
            this.SpeedLab1 = new System.Windows.Forms.Label();
            this.FeedLab1 = new System.Windows.Forms.Label();
            this.SpeedLab2 = new System.Windows.Forms.Label();
            this.FeedLab2 = new System.Windows.Forms.Label();
            this.SpeedLab3 = new System.Windows.Forms.Label();
            this.FeedLab3 = new System.Windows.Forms.Label();
            this.ActStkLab2 = new System.Windows.Forms.Label();
            this.ActStkLab3 = new System.Windows.Forms.Label();
            this.BinTlAssmSktPic = new System.Windows.Forms.PictureBox();
            this.ActionLab3 = new System.Windows.Forms.Label();
            this.CutPathLab3 = new System.Windows.Forms.Label();
            this.ShapePanel = new CaldeVo.DoubleBufferPanel();
            this.ZsLab = new System.Windows.Forms.Label();
            this.RectSetStPtLab = new System.Windows.Forms.Label();
            this.RectFixNoLab = new System.Windows.Forms.Label();
            this.TglMatrlShLab = new System.Windows.Forms.Label();
            this.DTxtBox = new CaldeVo.Common.TextBoxEx();
            this.Z1Lab = new System.Windows.Forms.Label();
            this.Z2Lab = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.StartLocPanel = new CaldeVo.DoubleBufferPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.DirectOnOffBttn = new OnOffButton.OnOffButton();
            this.YOnOffBttn = new OnOffButton.OnOffButton();
            this.XOnOffBttn = new OnOffButton.OnOffButton();
            this.CloseLab = new System.Windows.Forms.Label();
            this.DirectVLab = new System.Windows.Forms.Label();
            this.DirectHLab = new System.Windows.Forms.Label();
            this.VminusLabel = new System.Windows.Forms.Label();
            this.VplusLabel = new System.Windows.Forms.Label();
            this.HminusLabel = new System.Windows.Forms.Label();
            this.HplusLabel = new System.Windows.Forms.Label();
            this.aliasLab = new System.Windows.Forms.Label();
            this.SqStkLab1 = new System.Windows.Forms.Label();
            this.SqStkLab2 = new System.Windows.Forms.Label();
            this.SqStkLab3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.TlPic1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlPic2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlPic3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinTlAssmSktPic)).BeginInit();
            this.ShapePanel.SuspendLayout();
            this.StartLocPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TWtoolTip
            // 
            this.TWtoolTip.AutomaticDelay = 500;
            // 
            // Y2BoxEx
            // 
            this.Y2BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Y2BoxEx.Location = new System.Drawing.Point(449, 241);
            this.Y2BoxEx.Name = "Y2BoxEx";
            this.Y2BoxEx.Size = new System.Drawing.Size(87, 31);
            this.Y2BoxEx.TabIndex = 9;
            this.Y2BoxEx.TabStop = false;
            this.Y2BoxEx.Text = "0";
            this.Y2BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Y2BoxEx.TextChanged += new System.EventHandler(this.Y2BoxEx_TextChanged);
            this.Y2BoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // X2BoxEx
            // 
            this.X2BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X2BoxEx.Location = new System.Drawing.Point(449, 196);
            this.X2BoxEx.Name = "X2BoxEx";
            this.X2BoxEx.Size = new System.Drawing.Size(87, 31);
            this.X2BoxEx.TabIndex = 8;
            this.X2BoxEx.TabStop = false;
            this.X2BoxEx.Text = "0";
            this.X2BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.X2BoxEx.TextChanged += new System.EventHandler(this.X2BoxEx_TextChanged);
            this.X2BoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // X1BoxEx
            // 
            this.X1BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.X1BoxEx.Location = new System.Drawing.Point(455, 15);
            this.X1BoxEx.Name = "X1BoxEx";
            this.X1BoxEx.Size = new System.Drawing.Size(87, 31);
            this.X1BoxEx.TabIndex = 7;
            this.X1BoxEx.TabStop = false;
            this.X1BoxEx.Text = "0";
            this.X1BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.X1BoxEx.TextChanged += new System.EventHandler(this.X1BoxEx_TextChanged);
            this.X1BoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // Y1BoxEx
            // 
            this.Y1BoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Y1BoxEx.Location = new System.Drawing.Point(455, 60);
            this.Y1BoxEx.Name = "Y1BoxEx";
            this.Y1BoxEx.Size = new System.Drawing.Size(87, 31);
            this.Y1BoxEx.TabIndex = 6;
            this.Y1BoxEx.TabStop = false;
            this.Y1BoxEx.Text = "0";
            this.Y1BoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Y1BoxEx.TextChanged += new System.EventHandler(this.Y1BoxEx_TextChanged);
            this.Y1BoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // LastCutBoxEx
            // 
            this.LastCutBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LastCutBoxEx.Location = new System.Drawing.Point(607, 202);
            this.LastCutBoxEx.Name = "LastCutBoxEx";
            this.LastCutBoxEx.Size = new System.Drawing.Size(87, 31);
            this.LastCutBoxEx.TabIndex = 5;
            this.LastCutBoxEx.TabStop = false;
            this.LastCutBoxEx.Text = "0";
            this.LastCutBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LastCutBoxEx.TextChanged += new System.EventHandler(this.LastCutBoxEx_TextChanged);
            this.LastCutBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // FirstCutBoxEx
            // 
            this.FirstCutBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirstCutBoxEx.Location = new System.Drawing.Point(607, 89);
            this.FirstCutBoxEx.Name = "FirstCutBoxEx";
            this.FirstCutBoxEx.Size = new System.Drawing.Size(87, 31);
            this.FirstCutBoxEx.TabIndex = 4;
            this.FirstCutBoxEx.TabStop = false;
            this.FirstCutBoxEx.Text = "0";
            this.FirstCutBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FirstCutBoxEx.TextChanged += new System.EventHandler(this.FirstCutBoxEx_TextChanged);
            this.FirstCutBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // FinishedThickBoxEx
            // 
            this.FinishedThickBoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FinishedThickBoxEx.Location = new System.Drawing.Point(44, 204);
            this.FinishedThickBoxEx.Name = "FinishedThickBoxEx";
            this.FinishedThickBoxEx.Size = new System.Drawing.Size(87, 31);
            this.FinishedThickBoxEx.TabIndex = 3;
            this.FinishedThickBoxEx.TabStop = false;
            this.FinishedThickBoxEx.Text = "0";
            this.FinishedThickBoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.FinishedThickBoxEx.TextChanged += new System.EventHandler(this.FinishedThickBoxEx_TextChanged);
            this.FinishedThickBoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // ThickABoxEx
            // 
            this.ThickABoxEx.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThickABoxEx.Location = new System.Drawing.Point(44, 86);
            this.ThickABoxEx.Name = "ThickABoxEx";
            this.ThickABoxEx.Size = new System.Drawing.Size(87, 31);
            this.ThickABoxEx.TabIndex = 29;
            this.ThickABoxEx.TabStop = false;
            this.ThickABoxEx.Text = "0";
            this.ThickABoxEx.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ThickABoxEx.TextChanged += new System.EventHandler(this.ThickABoxEx_TextChanged);
            this.ThickABoxEx.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // CutNoLab
            // 
            this.CutNoLab.BackColor = System.Drawing.SystemColors.Control;
            this.CutNoLab.Location = new System.Drawing.Point(658, 400);
            this.CutNoLab.Name = "CutNoLab";
            this.CutNoLab.Size = new System.Drawing.Size(27, 18);
            this.CutNoLab.TabIndex = 29;
            this.CutNoLab.Text = "0";
            this.CutNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RemainCutLab
            // 
            this.RemainCutLab.BackColor = System.Drawing.SystemColors.Control;
            this.RemainCutLab.Location = new System.Drawing.Point(696, 421);
            this.RemainCutLab.Name = "RemainCutLab";
            this.RemainCutLab.Size = new System.Drawing.Size(65, 20);
            this.RemainCutLab.TabIndex = 30;
            this.RemainCutLab.Text = "0";
            this.RemainCutLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PercDiaBoxEx1
            // 
            this.PercDiaBoxEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PercDiaBoxEx1.Location = new System.Drawing.Point(597, 106);
            this.PercDiaBoxEx1.Name = "PercDiaBoxEx1";
            this.PercDiaBoxEx1.Size = new System.Drawing.Size(65, 31);
            this.PercDiaBoxEx1.TabIndex = 31;
            this.PercDiaBoxEx1.TabStop = false;
            this.PercDiaBoxEx1.Text = "0";
            this.PercDiaBoxEx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PercDiaBoxEx1.TextChanged += new System.EventHandler(this.PercDiaBoxEx1_TextChanged);
            this.PercDiaBoxEx1.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // DataMissingLab2
            // 
            this.DataMissingLab2.BackColor = System.Drawing.SystemColors.Control;
            this.DataMissingLab2.Location = new System.Drawing.Point(243, 232);
            this.DataMissingLab2.Name = "DataMissingLab2";
            this.DataMissingLab2.Size = new System.Drawing.Size(84, 15);
            this.DataMissingLab2.TabIndex = 35;
            this.DataMissingLab2.Visible = false;
            // 
            // DataMissingLab3
            // 
            this.DataMissingLab3.BackColor = System.Drawing.SystemColors.Control;
            this.DataMissingLab3.Location = new System.Drawing.Point(243, 313);
            this.DataMissingLab3.Name = "DataMissingLab3";
            this.DataMissingLab3.Size = new System.Drawing.Size(84, 15);
            this.DataMissingLab3.TabIndex = 36;
            this.DataMissingLab3.Visible = false;
            // 
            // TlNoLab1
            // 
            this.TlNoLab1.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoLab1.Location = new System.Drawing.Point(177, 87);
            this.TlNoLab1.Name = "TlNoLab1";
            this.TlNoLab1.Size = new System.Drawing.Size(63, 20);
            this.TlNoLab1.TabIndex = 40;
            this.TlNoLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TlPic1
            // 
            this.TlPic1.BackColor = System.Drawing.SystemColors.ControlText;
            this.TlPic1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlPic1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlPic1.Location = new System.Drawing.Point(243, 87);
            this.TlPic1.Name = "TlPic1";
            this.TlPic1.Size = new System.Drawing.Size(84, 79);
            this.TlPic1.TabIndex = 129;
            this.TlPic1.TabStop = false;
            this.toolTip1.SetToolTip(this.TlPic1, "Click here to tool settings");
            this.TlPic1.Click += new System.EventHandler(this.TlPic1_Click);
            // 
            // PercDiaBoxEx2
            // 
            this.PercDiaBoxEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PercDiaBoxEx2.Location = new System.Drawing.Point(596, 191);
            this.PercDiaBoxEx2.Name = "PercDiaBoxEx2";
            this.PercDiaBoxEx2.Size = new System.Drawing.Size(69, 31);
            this.PercDiaBoxEx2.TabIndex = 132;
            this.PercDiaBoxEx2.TabStop = false;
            this.PercDiaBoxEx2.Text = "0";
            this.PercDiaBoxEx2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PercDiaBoxEx2.TextChanged += new System.EventHandler(this.PercDiaBoxEx2_TextChanged);
            this.PercDiaBoxEx2.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // TlPic2
            // 
            this.TlPic2.BackColor = System.Drawing.SystemColors.ControlText;
            this.TlPic2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlPic2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlPic2.Location = new System.Drawing.Point(243, 169);
            this.TlPic2.Name = "TlPic2";
            this.TlPic2.Size = new System.Drawing.Size(84, 79);
            this.TlPic2.TabIndex = 133;
            this.TlPic2.TabStop = false;
            this.toolTip1.SetToolTip(this.TlPic2, "Click here to tool settings");
            this.TlPic2.Visible = false;
            this.TlPic2.Click += new System.EventHandler(this.TlPic2_Click);
            // 
            // TlPic3
            // 
            this.TlPic3.BackColor = System.Drawing.SystemColors.ControlText;
            this.TlPic3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TlPic3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlPic3.Location = new System.Drawing.Point(243, 250);
            this.TlPic3.Name = "TlPic3";
            this.TlPic3.Size = new System.Drawing.Size(84, 79);
            this.TlPic3.TabIndex = 134;
            this.TlPic3.TabStop = false;
            this.toolTip1.SetToolTip(this.TlPic3, "Click here to tool settings");
            this.TlPic3.Visible = false;
            this.TlPic3.Click += new System.EventHandler(this.TlPic3_Click);
            // 
            // TlNoLab2
            // 
            this.TlNoLab2.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoLab2.Location = new System.Drawing.Point(177, 170);
            this.TlNoLab2.Name = "TlNoLab2";
            this.TlNoLab2.Size = new System.Drawing.Size(63, 26);
            this.TlNoLab2.TabIndex = 137;
            this.TlNoLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoLab2.TextChanged += new System.EventHandler(this.Lab_TextChanged);
            this.TlNoLab2.Click += new System.EventHandler(this.ActStkLab2_Click);
            // 
            // TlNoLab3
            // 
            this.TlNoLab3.BackColor = System.Drawing.Color.Transparent;
            this.TlNoLab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TlNoLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TlNoLab3.Location = new System.Drawing.Point(177, 252);
            this.TlNoLab3.Name = "TlNoLab3";
            this.TlNoLab3.Size = new System.Drawing.Size(63, 26);
            this.TlNoLab3.TabIndex = 138;
            this.TlNoLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TlNoLab3.TextChanged += new System.EventHandler(this.Lab_TextChanged);
            this.TlNoLab3.Click += new System.EventHandler(this.ActStkLab3_Click);
            // 
            // DataMissingLab1
            // 
            this.DataMissingLab1.BackColor = System.Drawing.SystemColors.Control;
            this.DataMissingLab1.Location = new System.Drawing.Point(243, 151);
            this.DataMissingLab1.Name = "DataMissingLab1";
            this.DataMissingLab1.Size = new System.Drawing.Size(84, 15);
            this.DataMissingLab1.TabIndex = 141;
            this.DataMissingLab1.Visible = false;
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.NSavepic.Location = new System.Drawing.Point(821, 26);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new System.Drawing.Size(81, 72);
            this.NSavepic.TabIndex = 200;
            this.NSavepic.TabStop = false;
            // 
            // MaterialLabel
            // 
            this.MaterialLabel.BackColor = System.Drawing.Color.Transparent;
            this.MaterialLabel.Location = new System.Drawing.Point(5, 39);
            this.MaterialLabel.Name = "MaterialLabel";
            this.MaterialLabel.Size = new System.Drawing.Size(167, 23);
            this.MaterialLabel.TabIndex = 201;
            this.MaterialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MaterialLabel.Click += new System.EventHandler(this.MaterialLabel_Click);
            // 
            // FirstCutLab
            // 
            this.FirstCutLab.BackColor = System.Drawing.SystemColors.Control;
            this.FirstCutLab.Location = new System.Drawing.Point(697, 354);
            this.FirstCutLab.Name = "FirstCutLab";
            this.FirstCutLab.Size = new System.Drawing.Size(65, 20);
            this.FirstCutLab.TabIndex = 202;
            this.FirstCutLab.Text = "0";
            this.FirstCutLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FirstCutLab.TextChanged += new System.EventHandler(this.FirstCutLab_TextChanged);
            // 
            // EmaxCutLab
            // 
            this.EmaxCutLab.BackColor = System.Drawing.SystemColors.Control;
            this.EmaxCutLab.Location = new System.Drawing.Point(709, 400);
            this.EmaxCutLab.Name = "EmaxCutLab";
            this.EmaxCutLab.Size = new System.Drawing.Size(51, 18);
            this.EmaxCutLab.TabIndex = 203;
            this.EmaxCutLab.Text = "0";
            this.EmaxCutLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EmaxCutLab.TextChanged += new System.EventHandler(this.EmaxCutLab_TextChanged);
            // 
            // LastCutLab
            // 
            this.LastCutLab.BackColor = System.Drawing.SystemColors.Control;
            this.LastCutLab.Location = new System.Drawing.Point(696, 446);
            this.LastCutLab.Name = "LastCutLab";
            this.LastCutLab.Size = new System.Drawing.Size(65, 18);
            this.LastCutLab.TabIndex = 204;
            this.LastCutLab.Text = "0";
            this.LastCutLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FixtureNoLab
            // 
            this.FixtureNoLab.BackColor = System.Drawing.Color.Transparent;
            this.FixtureNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FixtureNoLab.Location = new System.Drawing.Point(336, 197);
            this.FixtureNoLab.Name = "FixtureNoLab";
            this.FixtureNoLab.Size = new System.Drawing.Size(40, 30);
            this.FixtureNoLab.TabIndex = 205;
            this.FixtureNoLab.Text = "0";
            this.FixtureNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FixtureNoLab.Click += new System.EventHandler(this.FixNoLab_Click);
            // 
            // XLenLab
            // 
            this.XLenLab.BackColor = System.Drawing.Color.Transparent;
            this.XLenLab.Location = new System.Drawing.Point(204, 116);
            this.XLenLab.Margin = new System.Windows.Forms.Padding(0);
            this.XLenLab.Name = "XLenLab";
            this.XLenLab.Size = new System.Drawing.Size(38, 20);
            this.XLenLab.TabIndex = 206;
            this.XLenLab.Text = "0";
            this.XLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.XLenLab.Click += new System.EventHandler(this.TglMatrlShLab_Click);
            // 
            // YLenLab
            // 
            this.YLenLab.BackColor = System.Drawing.Color.Transparent;
            this.YLenLab.Location = new System.Drawing.Point(245, 116);
            this.YLenLab.Name = "YLenLab";
            this.YLenLab.Size = new System.Drawing.Size(38, 20);
            this.YLenLab.TabIndex = 207;
            this.YLenLab.Text = "0";
            this.YLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.YLenLab.Click += new System.EventHandler(this.TglMatrlShLab_Click);
            // 
            // ZLenLab
            // 
            this.ZLenLab.BackColor = System.Drawing.Color.Transparent;
            this.ZLenLab.Location = new System.Drawing.Point(286, 116);
            this.ZLenLab.Name = "ZLenLab";
            this.ZLenLab.Size = new System.Drawing.Size(38, 20);
            this.ZLenLab.TabIndex = 208;
            this.ZLenLab.Text = "0";
            this.ZLenLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ZLenLab.Click += new System.EventHandler(this.TglMatrlShLab_Click);
            // 
            // DiaLab1
            // 
            this.DiaLab1.BackColor = System.Drawing.Color.Transparent;
            this.DiaLab1.Cursor = System.Windows.Forms.Cursors.Default;
            this.DiaLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiaLab1.Location = new System.Drawing.Point(396, 88);
            this.DiaLab1.Name = "DiaLab1";
            this.DiaLab1.Size = new System.Drawing.Size(63, 23);
            this.DiaLab1.TabIndex = 209;
            this.DiaLab1.Text = "0";
            this.DiaLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SqLab1
            // 
            this.SqLab1.BackColor = System.Drawing.Color.Transparent;
            this.SqLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqLab1.Location = new System.Drawing.Point(396, 142);
            this.SqLab1.Name = "SqLab1";
            this.SqLab1.Size = new System.Drawing.Size(63, 23);
            this.SqLab1.TabIndex = 210;
            this.SqLab1.Text = "0";
            this.SqLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SqLab1.TextChanged += new System.EventHandler(this.SqLab1_TextChanged);
            // 
            // SqLab2
            // 
            this.SqLab2.BackColor = System.Drawing.Color.Transparent;
            this.SqLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqLab2.Location = new System.Drawing.Point(396, 221);
            this.SqLab2.Name = "SqLab2";
            this.SqLab2.Size = new System.Drawing.Size(63, 23);
            this.SqLab2.TabIndex = 212;
            this.SqLab2.Text = "0";
            this.SqLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SqLab2.TextChanged += new System.EventHandler(this.SqLab2_TextChanged);
            // 
            // DiaLab2
            // 
            this.DiaLab2.BackColor = System.Drawing.Color.Transparent;
            this.DiaLab2.Cursor = System.Windows.Forms.Cursors.Default;
            this.DiaLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiaLab2.Location = new System.Drawing.Point(396, 169);
            this.DiaLab2.Name = "DiaLab2";
            this.DiaLab2.Size = new System.Drawing.Size(63, 23);
            this.DiaLab2.TabIndex = 211;
            this.DiaLab2.Text = "0";
            this.DiaLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SqLab3
            // 
            this.SqLab3.BackColor = System.Drawing.Color.Transparent;
            this.SqLab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqLab3.Location = new System.Drawing.Point(396, 304);
            this.SqLab3.Name = "SqLab3";
            this.SqLab3.Size = new System.Drawing.Size(63, 23);
            this.SqLab3.TabIndex = 214;
            this.SqLab3.Text = "0";
            this.SqLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SqLab3.TextChanged += new System.EventHandler(this.SqLab3_TextChanged);
            // 
            // DiaLab3
            // 
            this.DiaLab3.BackColor = System.Drawing.Color.Transparent;
            this.DiaLab3.Cursor = System.Windows.Forms.Cursors.Default;
            this.DiaLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiaLab3.Location = new System.Drawing.Point(396, 250);
            this.DiaLab3.Name = "DiaLab3";
            this.DiaLab3.Size = new System.Drawing.Size(63, 23);
            this.DiaLab3.TabIndex = 213;
            this.DiaLab3.Text = "0";
            this.DiaLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ZBoxEx3
            // 
            this.ZBoxEx3.BackColor = System.Drawing.Color.White;
            this.ZBoxEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZBoxEx3.Location = new System.Drawing.Point(462, 278);
            this.ZBoxEx3.Name = "ZBoxEx3";
            this.ZBoxEx3.Size = new System.Drawing.Size(67, 26);
            this.ZBoxEx3.TabIndex = 217;
            this.ZBoxEx3.TabStop = false;
            this.ZBoxEx3.Text = "0";
            this.ZBoxEx3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ZBoxEx3.TextChanged += new System.EventHandler(this.ZBoxEx3_TextChanged);
            this.ZBoxEx3.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // CutPathLab1
            // 
            this.CutPathLab1.BackColor = System.Drawing.Color.Transparent;
            this.CutPathLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CutPathLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutPathLab1.Location = new System.Drawing.Point(331, 122);
            this.CutPathLab1.Name = "CutPathLab1";
            this.CutPathLab1.Size = new System.Drawing.Size(61, 43);
            this.CutPathLab1.TabIndex = 218;
            this.CutPathLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CutPathLab1.Click += new System.EventHandler(this.ActionLab1_Click);
            // 
            // CutPathLab2
            // 
            this.CutPathLab2.BackColor = System.Drawing.Color.Transparent;
            this.CutPathLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CutPathLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutPathLab2.Location = new System.Drawing.Point(331, 203);
            this.CutPathLab2.Name = "CutPathLab2";
            this.CutPathLab2.Size = new System.Drawing.Size(61, 43);
            this.CutPathLab2.TabIndex = 219;
            this.CutPathLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CutPathLab2.Click += new System.EventHandler(this.ActionLab2_Click);
            // 
            // ActionLab1
            // 
            this.ActionLab1.BackColor = System.Drawing.Color.Transparent;
            this.ActionLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ActionLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionLab1.Location = new System.Drawing.Point(331, 87);
            this.ActionLab1.Name = "ActionLab1";
            this.ActionLab1.Size = new System.Drawing.Size(61, 31);
            this.ActionLab1.TabIndex = 220;
            this.ActionLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ActionLab1.TextChanged += new System.EventHandler(this.Lab_TextChanged);
            this.ActionLab1.Click += new System.EventHandler(this.ActionLab1_Click);
            // 
            // ActionLab2
            // 
            this.ActionLab2.BackColor = System.Drawing.Color.Transparent;
            this.ActionLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ActionLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionLab2.Location = new System.Drawing.Point(331, 169);
            this.ActionLab2.Name = "ActionLab2";
            this.ActionLab2.Size = new System.Drawing.Size(61, 31);
            this.ActionLab2.TabIndex = 221;
            this.ActionLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ActionLab2.TextChanged += new System.EventHandler(this.Lab_TextChanged);
            this.ActionLab2.Click += new System.EventHandler(this.ActionLab2_Click);
            // 
            // MachNoLab
            // 
            this.MachNoLab.BackColor = System.Drawing.Color.Transparent;
            this.MachNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MachNoLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MachNoLab.Location = new System.Drawing.Point(690, 12);
            this.MachNoLab.Name = "MachNoLab";
            this.MachNoLab.Size = new System.Drawing.Size(63, 36);
            this.MachNoLab.TabIndex = 224;
            this.MachNoLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.TWtoolTip.SetToolTip(this.MachNoLab, "Click here to select a machine number!");
            // 
            // SpeedLab1
            // 
            this.SpeedLab1.BackColor = System.Drawing.SystemColors.Control;
            this.SpeedLab1.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpeedLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedLab1.Location = new System.Drawing.Point(103, 135);
            this.SpeedLab1.Name = "SpeedLab1";
            this.SpeedLab1.Size = new System.Drawing.Size(60, 26);
            this.SpeedLab1.TabIndex = 228;
            this.SpeedLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FeedLab1
            // 
            this.FeedLab1.BackColor = System.Drawing.SystemColors.Control;
            this.FeedLab1.Cursor = System.Windows.Forms.Cursors.Default;
            this.FeedLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedLab1.Location = new System.Drawing.Point(103, 97);
            this.FeedLab1.Name = "FeedLab1";
            this.FeedLab1.Size = new System.Drawing.Size(60, 26);
            this.FeedLab1.TabIndex = 227;
            this.FeedLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpeedLab2
            // 
            this.SpeedLab2.BackColor = System.Drawing.SystemColors.Control;
            this.SpeedLab2.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpeedLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedLab2.Location = new System.Drawing.Point(103, 218);
            this.SpeedLab2.Name = "SpeedLab2";
            this.SpeedLab2.Size = new System.Drawing.Size(60, 26);
            this.SpeedLab2.TabIndex = 230;
            this.SpeedLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FeedLab2
            // 
            this.FeedLab2.BackColor = System.Drawing.SystemColors.Control;
            this.FeedLab2.Cursor = System.Windows.Forms.Cursors.Default;
            this.FeedLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedLab2.Location = new System.Drawing.Point(103, 181);
            this.FeedLab2.Name = "FeedLab2";
            this.FeedLab2.Size = new System.Drawing.Size(60, 26);
            this.FeedLab2.TabIndex = 229;
            this.FeedLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpeedLab3
            // 
            this.SpeedLab3.BackColor = System.Drawing.SystemColors.Control;
            this.SpeedLab3.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpeedLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpeedLab3.Location = new System.Drawing.Point(103, 299);
            this.SpeedLab3.Name = "SpeedLab3";
            this.SpeedLab3.Size = new System.Drawing.Size(60, 26);
            this.SpeedLab3.TabIndex = 232;
            this.SpeedLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FeedLab3
            // 
            this.FeedLab3.BackColor = System.Drawing.SystemColors.Control;
            this.FeedLab3.Cursor = System.Windows.Forms.Cursors.Default;
            this.FeedLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FeedLab3.Location = new System.Drawing.Point(103, 262);
            this.FeedLab3.Name = "FeedLab3";
            this.FeedLab3.Size = new System.Drawing.Size(60, 26);
            this.FeedLab3.TabIndex = 231;
            this.FeedLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActStkLab2
            // 
            this.ActStkLab2.BackColor = System.Drawing.Color.Transparent;
            this.ActStkLab2.Location = new System.Drawing.Point(177, 199);
            this.ActStkLab2.Name = "ActStkLab2";
            this.ActStkLab2.Size = new System.Drawing.Size(63, 46);
            this.ActStkLab2.TabIndex = 234;
            this.ActStkLab2.Visible = false;
            this.ActStkLab2.Click += new System.EventHandler(this.ActStkLab2_Click);
            // 
            // ActStkLab3
            // 
            this.ActStkLab3.BackColor = System.Drawing.Color.Transparent;
            this.ActStkLab3.Location = new System.Drawing.Point(177, 281);
            this.ActStkLab3.Name = "ActStkLab3";
            this.ActStkLab3.Size = new System.Drawing.Size(63, 46);
            this.ActStkLab3.TabIndex = 235;
            this.ActStkLab3.Visible = false;
            this.ActStkLab3.Click += new System.EventHandler(this.ActStkLab3_Click);
            // 
            // BinTlAssmSktPic
            // 
            this.BinTlAssmSktPic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BinTlAssmSktPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BinTlAssmSktPic.Location = new System.Drawing.Point(840, 122);
            this.BinTlAssmSktPic.Name = "BinTlAssmSktPic";
            this.BinTlAssmSktPic.Size = new System.Drawing.Size(792, 166);
            this.BinTlAssmSktPic.TabIndex = 236;
            this.BinTlAssmSktPic.TabStop = false;
            this.BinTlAssmSktPic.Visible = false;
            this.BinTlAssmSktPic.VisibleChanged += new System.EventHandler(this.BinTlAssmSktPic_VisibleChanged);
            // 
            // ActionLab3
            // 
            this.ActionLab3.BackColor = System.Drawing.Color.Transparent;
            this.ActionLab3.Cursor = System.Windows.Forms.Cursors.Default;
            this.ActionLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ActionLab3.Location = new System.Drawing.Point(331, 250);
            this.ActionLab3.Name = "ActionLab3";
            this.ActionLab3.Size = new System.Drawing.Size(61, 31);
            this.ActionLab3.TabIndex = 238;
            this.ActionLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ActionLab3.TextChanged += new System.EventHandler(this.Lab_TextChanged);
            // 
            // CutPathLab3
            // 
            this.CutPathLab3.BackColor = System.Drawing.Color.Transparent;
            this.CutPathLab3.Cursor = System.Windows.Forms.Cursors.Default;
            this.CutPathLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CutPathLab3.Location = new System.Drawing.Point(331, 284);
            this.CutPathLab3.Name = "CutPathLab3";
            this.CutPathLab3.Size = new System.Drawing.Size(61, 43);
            this.CutPathLab3.TabIndex = 237;
            this.CutPathLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShapePanel
            // 
            this.ShapePanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ShapePanel.Controls.Add(this.ZsLab);
            this.ShapePanel.Controls.Add(this.RectSetStPtLab);
            this.ShapePanel.Controls.Add(this.LastCutBoxEx);
            this.ShapePanel.Controls.Add(this.ThickABoxEx);
            this.ShapePanel.Controls.Add(this.FinishedThickBoxEx);
            this.ShapePanel.Controls.Add(this.FirstCutBoxEx);
            this.ShapePanel.Controls.Add(this.Y2BoxEx);
            this.ShapePanel.Controls.Add(this.X2BoxEx);
            this.ShapePanel.Controls.Add(this.X1BoxEx);
            this.ShapePanel.Controls.Add(this.Y1BoxEx);
            this.ShapePanel.Controls.Add(this.FixtureNoLab);
            this.ShapePanel.Controls.Add(this.XLenLab);
            this.ShapePanel.Controls.Add(this.YLenLab);
            this.ShapePanel.Controls.Add(this.ZLenLab);
            this.ShapePanel.Controls.Add(this.RectFixNoLab);
            this.ShapePanel.Controls.Add(this.TglMatrlShLab);
            this.ShapePanel.Controls.Add(this.DTxtBox);
            this.ShapePanel.Location = new System.Drawing.Point(0, 473);
            this.ShapePanel.Name = "ShapePanel";
            this.ShapePanel.Size = new System.Drawing.Size(709, 295);
            this.ShapePanel.TabIndex = 239;
            this.ShapePanel.Click += new System.EventHandler(this.ShapePanel_Click);
            // 
            // ZsLab
            // 
            this.ZsLab.BackColor = System.Drawing.Color.Transparent;
            this.ZsLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ZsLab.Location = new System.Drawing.Point(175, 205);
            this.ZsLab.Name = "ZsLab";
            this.ZsLab.Size = new System.Drawing.Size(75, 23);
            this.ZsLab.TabIndex = 216;
            this.ZsLab.Text = "0";
            this.ZsLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ZsLab.Click += new System.EventHandler(this.FixNoLab_Click);
            // 
            // RectSetStPtLab
            // 
            this.RectSetStPtLab.BackColor = System.Drawing.Color.Transparent;
            this.RectSetStPtLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RectSetStPtLab.Location = new System.Drawing.Point(416, 100);
            this.RectSetStPtLab.Name = "RectSetStPtLab";
            this.RectSetStPtLab.Size = new System.Drawing.Size(156, 88);
            this.RectSetStPtLab.TabIndex = 212;
            this.RectSetStPtLab.Click += new System.EventHandler(this.SetStPtLab_Click);
            // 
            // RectFixNoLab
            // 
            this.RectFixNoLab.BackColor = System.Drawing.Color.Transparent;
            this.RectFixNoLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RectFixNoLab.Location = new System.Drawing.Point(159, 191);
            this.RectFixNoLab.Name = "RectFixNoLab";
            this.RectFixNoLab.Size = new System.Drawing.Size(241, 41);
            this.RectFixNoLab.TabIndex = 213;
            this.RectFixNoLab.Click += new System.EventHandler(this.FixNoLab_Click);
            // 
            // TglMatrlShLab
            // 
            this.TglMatrlShLab.BackColor = System.Drawing.Color.Transparent;
            this.TglMatrlShLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.TglMatrlShLab.Location = new System.Drawing.Point(198, 4);
            this.TglMatrlShLab.Name = "TglMatrlShLab";
            this.TglMatrlShLab.Size = new System.Drawing.Size(168, 170);
            this.TglMatrlShLab.TabIndex = 209;
            this.TglMatrlShLab.Click += new System.EventHandler(this.TglMatrlShLab_Click);
            // 
            // DTxtBox
            // 
            this.DTxtBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DTxtBox.Location = new System.Drawing.Point(449, 196);
            this.DTxtBox.Name = "DTxtBox";
            this.DTxtBox.Size = new System.Drawing.Size(87, 31);
            this.DTxtBox.TabIndex = 8;
            this.DTxtBox.TabStop = false;
            this.DTxtBox.Text = "0";
            this.DTxtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DTxtBox.TextChanged += new System.EventHandler(this.DTxtBox_TextChanged);
            this.DTxtBox.Click += new System.EventHandler(this.EditBoxEx_Click);
            // 
            // Z1Lab
            // 
            this.Z1Lab.BackColor = System.Drawing.Color.Transparent;
            this.Z1Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Z1Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z1Lab.Location = new System.Drawing.Point(463, 89);
            this.Z1Lab.Name = "Z1Lab";
            this.Z1Lab.Size = new System.Drawing.Size(65, 75);
            this.Z1Lab.TabIndex = 241;
            this.Z1Lab.Text = "0";
            this.Z1Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Z1Lab.TextChanged += new System.EventHandler(this.Z1Lab_TextChanged);
            // 
            // Z2Lab
            // 
            this.Z2Lab.BackColor = System.Drawing.Color.Transparent;
            this.Z2Lab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Z2Lab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Z2Lab.Location = new System.Drawing.Point(463, 170);
            this.Z2Lab.Name = "Z2Lab";
            this.Z2Lab.Size = new System.Drawing.Size(65, 75);
            this.Z2Lab.TabIndex = 242;
            this.Z2Lab.Text = "0";
            this.Z2Lab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Z2Lab.TextChanged += new System.EventHandler(this.Z2Lab_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(699, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 243;
            this.label2.Text = "Machine";
            // 
            // StartLocPanel
            // 
            this.StartLocPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.StartLocPanel.Controls.Add(this.label1);
            this.StartLocPanel.Controls.Add(this.DirectOnOffBttn);
            this.StartLocPanel.Controls.Add(this.YOnOffBttn);
            this.StartLocPanel.Controls.Add(this.XOnOffBttn);
            this.StartLocPanel.Controls.Add(this.CloseLab);
            this.StartLocPanel.Controls.Add(this.DirectVLab);
            this.StartLocPanel.Controls.Add(this.DirectHLab);
            this.StartLocPanel.Controls.Add(this.VminusLabel);
            this.StartLocPanel.Controls.Add(this.VplusLabel);
            this.StartLocPanel.Controls.Add(this.HminusLabel);
            this.StartLocPanel.Controls.Add(this.HplusLabel);
            this.StartLocPanel.Location = new System.Drawing.Point(14, 473);
            this.StartLocPanel.Name = "StartLocPanel";
            this.StartLocPanel.Size = new System.Drawing.Size(694, 295);
            this.StartLocPanel.TabIndex = 244;
            this.StartLocPanel.Visible = false;
            this.StartLocPanel.Click += new System.EventHandler(this.StartLocPanel_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(150, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(210, 148);
            this.label1.TabIndex = 247;
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Click += new System.EventHandler(this.SetUpMachTableXYClick);
            // 
            // DirectOnOffBttn
            // 
            this.DirectOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.DirectOnOffBttn.AutoAlignText = false;
            this.DirectOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.DirectOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DirectOnOffBttn.DrawHeigth = 18;
            this.DirectOnOffBttn.DrawingX = 0;
            this.DirectOnOffBttn.DrawingY = 0;
            this.DirectOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Auto;
            this.DirectOnOffBttn.DrawWidth = 18;
            this.DirectOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.DirectOnOffBttn.FlashOn = false;
            this.DirectOnOffBttn.Location = new System.Drawing.Point(572, 169);
            this.DirectOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.DirectOnOffBttn.Name = "DirectOnOffBttn";
            this.DirectOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.DirectOnOffBttn.OffText = "OFF";
            this.DirectOnOffBttn.OffTextX = 35;
            this.DirectOnOffBttn.OffTextY = 35;
            this.DirectOnOffBttn.On = true;
            this.DirectOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.DirectOnOffBttn.OnText = "ON";
            this.DirectOnOffBttn.OnTextX = 35;
            this.DirectOnOffBttn.OnTextY = 35;
            this.DirectOnOffBttn.ShowText = false;
            this.DirectOnOffBttn.Size = new System.Drawing.Size(22, 22);
            this.DirectOnOffBttn.TabIndex = 246;
            this.DirectOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.DirectOnOffBttn.Thickness = 0F;
            // 
            // YOnOffBttn
            // 
            this.YOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.YOnOffBttn.AutoAlignText = false;
            this.YOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.YOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.YOnOffBttn.DrawHeigth = 18;
            this.YOnOffBttn.DrawingX = 0;
            this.YOnOffBttn.DrawingY = 0;
            this.YOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Auto;
            this.YOnOffBttn.DrawWidth = 18;
            this.YOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.YOnOffBttn.FlashOn = false;
            this.YOnOffBttn.Location = new System.Drawing.Point(81, 189);
            this.YOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.YOnOffBttn.Name = "YOnOffBttn";
            this.YOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.YOnOffBttn.OffText = "OFF";
            this.YOnOffBttn.OffTextX = 35;
            this.YOnOffBttn.OffTextY = 35;
            this.YOnOffBttn.On = true;
            this.YOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.YOnOffBttn.OnText = "ON";
            this.YOnOffBttn.OnTextX = 35;
            this.YOnOffBttn.OnTextY = 35;
            this.YOnOffBttn.ShowText = false;
            this.YOnOffBttn.Size = new System.Drawing.Size(22, 22);
            this.YOnOffBttn.TabIndex = 245;
            this.YOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.YOnOffBttn.Thickness = 0F;
            this.YOnOffBttn.Visible = false;
            // 
            // XOnOffBttn
            // 
            this.XOnOffBttn.AlignText = OnOffButton.OnOffButton.EnumAlignText.Center;
            this.XOnOffBttn.AutoAlignText = false;
            this.XOnOffBttn.BackColor = System.Drawing.Color.Transparent;
            this.XOnOffBttn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.XOnOffBttn.DrawHeigth = 18;
            this.XOnOffBttn.DrawingX = 0;
            this.XOnOffBttn.DrawingY = 0;
            this.XOnOffBttn.DrawType = OnOffButton.OnOffButton.EnumDrawType.Auto;
            this.XOnOffBttn.DrawWidth = 18;
            this.XOnOffBttn.EdgeColor = System.Drawing.Color.Crimson;
            this.XOnOffBttn.FlashOn = false;
            this.XOnOffBttn.Location = new System.Drawing.Point(258, 77);
            this.XOnOffBttn.Margin = new System.Windows.Forms.Padding(0);
            this.XOnOffBttn.Name = "XOnOffBttn";
            this.XOnOffBttn.OffFillColor = System.Drawing.Color.LightCoral;
            this.XOnOffBttn.OffText = "OFF";
            this.XOnOffBttn.OffTextX = 35;
            this.XOnOffBttn.OffTextY = 35;
            this.XOnOffBttn.On = true;
            this.XOnOffBttn.OnFillColor = System.Drawing.Color.Lime;
            this.XOnOffBttn.OnText = "ON";
            this.XOnOffBttn.OnTextX = 35;
            this.XOnOffBttn.OnTextY = 35;
            this.XOnOffBttn.ShowText = false;
            this.XOnOffBttn.Size = new System.Drawing.Size(22, 22);
            this.XOnOffBttn.TabIndex = 244;
            this.XOnOffBttn.TextColor = System.Drawing.Color.Yellow;
            this.XOnOffBttn.Thickness = 0F;
            this.XOnOffBttn.Visible = false;
            // 
            // CloseLab
            // 
            this.CloseLab.BackColor = System.Drawing.Color.Transparent;
            this.CloseLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseLab.Location = new System.Drawing.Point(10, 28);
            this.CloseLab.Name = "CloseLab";
            this.CloseLab.Size = new System.Drawing.Size(55, 69);
            this.CloseLab.TabIndex = 98;
            this.CloseLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseLab.Click += new System.EventHandler(this.CloseLab_Click);
            // 
            // DirectVLab
            // 
            this.DirectVLab.BackColor = System.Drawing.Color.Transparent;
            this.DirectVLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DirectVLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DirectVLab.Location = new System.Drawing.Point(571, 167);
            this.DirectVLab.Name = "DirectVLab";
            this.DirectVLab.Size = new System.Drawing.Size(20, 20);
            this.DirectVLab.TabIndex = 97;
            this.DirectVLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DirectVLab.Click += new System.EventHandler(this.DirectVLab_Click);
            // 
            // DirectHLab
            // 
            this.DirectHLab.BackColor = System.Drawing.Color.Transparent;
            this.DirectHLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DirectHLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DirectHLab.Location = new System.Drawing.Point(515, 167);
            this.DirectHLab.Name = "DirectHLab";
            this.DirectHLab.Size = new System.Drawing.Size(20, 20);
            this.DirectHLab.TabIndex = 96;
            this.DirectHLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DirectHLab.Click += new System.EventHandler(this.DirectHLab_Click);
            // 
            // VminusLabel
            // 
            this.VminusLabel.BackColor = System.Drawing.Color.Transparent;
            this.VminusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VminusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VminusLabel.Location = new System.Drawing.Point(107, 188);
            this.VminusLabel.Name = "VminusLabel";
            this.VminusLabel.Size = new System.Drawing.Size(20, 20);
            this.VminusLabel.TabIndex = 87;
            this.VminusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VminusLabel.Click += new System.EventHandler(this.SetUpMachTableXYClick);
            // 
            // VplusLabel
            // 
            this.VplusLabel.BackColor = System.Drawing.Color.Transparent;
            this.VplusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VplusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VplusLabel.Location = new System.Drawing.Point(80, 188);
            this.VplusLabel.Name = "VplusLabel";
            this.VplusLabel.Size = new System.Drawing.Size(20, 20);
            this.VplusLabel.TabIndex = 86;
            this.VplusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VplusLabel.Click += new System.EventHandler(this.SetUpMachTableXYClick);
            // 
            // HminusLabel
            // 
            this.HminusLabel.BackColor = System.Drawing.Color.Transparent;
            this.HminusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HminusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HminusLabel.Location = new System.Drawing.Point(257, 76);
            this.HminusLabel.Name = "HminusLabel";
            this.HminusLabel.Size = new System.Drawing.Size(20, 20);
            this.HminusLabel.TabIndex = 85;
            this.HminusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HminusLabel.Click += new System.EventHandler(this.SetUpMachTableXYClick);
            // 
            // HplusLabel
            // 
            this.HplusLabel.BackColor = System.Drawing.Color.Transparent;
            this.HplusLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HplusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HplusLabel.Location = new System.Drawing.Point(226, 76);
            this.HplusLabel.Name = "HplusLabel";
            this.HplusLabel.Size = new System.Drawing.Size(20, 20);
            this.HplusLabel.TabIndex = 84;
            this.HplusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.HplusLabel.Click += new System.EventHandler(this.SetUpMachTableXYClick);
            // 
            // aliasLab
            // 
            this.aliasLab.BackColor = System.Drawing.Color.Transparent;
            this.aliasLab.Cursor = System.Windows.Forms.Cursors.Hand;
            this.aliasLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.aliasLab.ForeColor = System.Drawing.Color.Tomato;
            this.aliasLab.Location = new System.Drawing.Point(177, 105);
            this.aliasLab.Name = "aliasLab";
            this.aliasLab.Size = new System.Drawing.Size(63, 20);
            this.aliasLab.TabIndex = 245;
            this.aliasLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SqStkLab1
            // 
            this.SqStkLab1.BackColor = System.Drawing.Color.White;
            this.SqStkLab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqStkLab1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqStkLab1.Location = new System.Drawing.Point(397, 116);
            this.SqStkLab1.Name = "SqStkLab1";
            this.SqStkLab1.Size = new System.Drawing.Size(61, 25);
            this.SqStkLab1.TabIndex = 246;
            this.SqStkLab1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SqStkLab2
            // 
            this.SqStkLab2.BackColor = System.Drawing.Color.White;
            this.SqStkLab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqStkLab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqStkLab2.Location = new System.Drawing.Point(397, 195);
            this.SqStkLab2.Name = "SqStkLab2";
            this.SqStkLab2.Size = new System.Drawing.Size(61, 25);
            this.SqStkLab2.TabIndex = 247;
            this.SqStkLab2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SqStkLab3
            // 
            this.SqStkLab3.BackColor = System.Drawing.Color.White;
            this.SqStkLab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SqStkLab3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SqStkLab3.Location = new System.Drawing.Point(397, 275);
            this.SqStkLab3.Name = "SqStkLab3";
            this.SqStkLab3.Size = new System.Drawing.Size(61, 25);
            this.SqStkLab3.TabIndex = 248;
            this.SqStkLab3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FaceMillRoutineFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.SqStkLab3);
            this.Controls.Add(this.SqStkLab2);
            this.Controls.Add(this.SqStkLab1);
            this.Controls.Add(this.aliasLab);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.StartLocPanel);
            this.Controls.Add(this.Z2Lab);
            this.Controls.Add(this.Z1Lab);
            this.Controls.Add(this.BinTlAssmSktPic);
            this.Controls.Add(this.ActionLab3);
            this.Controls.Add(this.CutPathLab3);
            this.Controls.Add(this.ActStkLab3);
            this.Controls.Add(this.ActStkLab2);
            this.Controls.Add(this.MaterialLabel);
            this.Controls.Add(this.SpeedLab3);
            this.Controls.Add(this.FeedLab3);
            this.Controls.Add(this.SpeedLab2);
            this.Controls.Add(this.FeedLab2);
            this.Controls.Add(this.SpeedLab1);
            this.Controls.Add(this.FeedLab1);
            this.Controls.Add(this.MachNoLab);
            this.Controls.Add(this.ActionLab2);
            this.Controls.Add(this.ActionLab1);
            this.Controls.Add(this.CutPathLab2);
            this.Controls.Add(this.CutPathLab1);
            this.Controls.Add(this.ZBoxEx3);
            this.Controls.Add(this.SqLab3);
            this.Controls.Add(this.DiaLab3);
            this.Controls.Add(this.SqLab2);
            this.Controls.Add(this.DiaLab2);
            this.Controls.Add(this.SqLab1);
            this.Controls.Add(this.DiaLab1);
            this.Controls.Add(this.LastCutLab);
            this.Controls.Add(this.EmaxCutLab);
            this.Controls.Add(this.FirstCutLab);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.DataMissingLab1);
            this.Controls.Add(this.TlNoLab3);
            this.Controls.Add(this.TlNoLab2);
            this.Controls.Add(this.TlPic1);
            this.Controls.Add(this.TlNoLab1);
            this.Controls.Add(this.DataMissingLab3);
            this.Controls.Add(this.DataMissingLab2);
            this.Controls.Add(this.PercDiaBoxEx1);
            this.Controls.Add(this.RemainCutLab);
            this.Controls.Add(this.CutNoLab);
            this.Controls.Add(this.TlPic2);
            this.Controls.Add(this.TlPic3);
            this.Controls.Add(this.PercDiaBoxEx2);
            this.Controls.Add(this.ShapePanel);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "FaceMillRoutineFrm";
            this.Text = "FaceMillRoutineFrm";
            this.Load += new System.EventHandler(this.FaceMillRoutineFrm_Load);
            this.DoubleClick += new System.EventHandler(this.FaceMillRoutineFrm_DoubleClick);
            this.Click += new System.EventHandler(this.FaceMillRoutineFrm_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FaceMillRoutineFrm_MouseMove);
            this.Controls.SetChildIndex(this.ShapePanel, 0);
            this.Controls.SetChildIndex(this.PercDiaBoxEx2, 0);
            this.Controls.SetChildIndex(this.TlPic3, 0);
            this.Controls.SetChildIndex(this.TlPic2, 0);
            this.Controls.SetChildIndex(this.CutNoLab, 0);
            this.Controls.SetChildIndex(this.RemainCutLab, 0);
            this.Controls.SetChildIndex(this.PercDiaBoxEx1, 0);
            this.Controls.SetChildIndex(this.DataMissingLab2, 0);
            this.Controls.SetChildIndex(this.DataMissingLab3, 0);
            this.Controls.SetChildIndex(this.TlNoLab1, 0);
            this.Controls.SetChildIndex(this.TlPic1, 0);
            this.Controls.SetChildIndex(this.TlNoLab2, 0);
            this.Controls.SetChildIndex(this.TlNoLab3, 0);
            this.Controls.SetChildIndex(this.DataMissingLab1, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.FirstCutLab, 0);
            this.Controls.SetChildIndex(this.EmaxCutLab, 0);
            this.Controls.SetChildIndex(this.LastCutLab, 0);
            this.Controls.SetChildIndex(this.DiaLab1, 0);
            this.Controls.SetChildIndex(this.SqLab1, 0);
            this.Controls.SetChildIndex(this.DiaLab2, 0);
            this.Controls.SetChildIndex(this.SqLab2, 0);
            this.Controls.SetChildIndex(this.DiaLab3, 0);
            this.Controls.SetChildIndex(this.SqLab3, 0);
            this.Controls.SetChildIndex(this.ZBoxEx3, 0);
            this.Controls.SetChildIndex(this.CutPathLab1, 0);
            this.Controls.SetChildIndex(this.CutPathLab2, 0);
            this.Controls.SetChildIndex(this.ActionLab1, 0);
            this.Controls.SetChildIndex(this.ActionLab2, 0);
            this.Controls.SetChildIndex(this.MachNoLab, 0);
            this.Controls.SetChildIndex(this.FeedLab1, 0);
            this.Controls.SetChildIndex(this.SpeedLab1, 0);
            this.Controls.SetChildIndex(this.FeedLab2, 0);
            this.Controls.SetChildIndex(this.SpeedLab2, 0);
            this.Controls.SetChildIndex(this.FeedLab3, 0);
            this.Controls.SetChildIndex(this.SpeedLab3, 0);
            this.Controls.SetChildIndex(this.MaterialLabel, 0);
            this.Controls.SetChildIndex(this.ActStkLab2, 0);
            this.Controls.SetChildIndex(this.ActStkLab3, 0);
            this.Controls.SetChildIndex(this.CutPathLab3, 0);
            this.Controls.SetChildIndex(this.ActionLab3, 0);
            this.Controls.SetChildIndex(this.BinTlAssmSktPic, 0);
            this.Controls.SetChildIndex(this.Z1Lab, 0);
            this.Controls.SetChildIndex(this.Z2Lab, 0);
            this.Controls.SetChildIndex(this.StartLocPanel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.aliasLab, 0);
            this.Controls.SetChildIndex(this.SqStkLab1, 0);
            this.Controls.SetChildIndex(this.SqStkLab2, 0);
            this.Controls.SetChildIndex(this.SqStkLab3, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TlPic1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlPic2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TlPic3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NSavepic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BinTlAssmSktPic)).EndInit();
            this.ShapePanel.ResumeLayout(false);
            this.ShapePanel.PerformLayout();
            this.StartLocPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}



	}



}
