/*
 * Displays one tool's details on a full-screen form: lengths, diameter, an Emax value, a status
 * picture, a description, and the feed and speed for the currently selected material. The Tool
 * passed to the constructor drives everything. Load fills the labels, and the tool's TlHdAsmby
 * value (2, 3 or any other) decides where the wall number, status, description parts and
 * feed/speed row come from. The material choice is held in a shared static value, so changing it
 * through the material dialog re-runs the same feed/speed lookup. Clicks are resolved against the
 * base form's RectArray hot areas, and clicking the tool name opens RelatedTlFrm.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.ToolStatus;

namespace CaldeVo.ZenvaTo
{
    public class ZenvaToFrm : my16BttnForm
    {
        /// <summary>
        /// Filled through out parameters by ReadSpeedFeedFromDB in GetFeedSpeed, then shown by
        /// SetFdSpdMaterial.
        /// </summary>
        private decimal feedVal;
        private int speedVal;
        private int tlNo;
        private IContainer components;
        private PictureBox ToolTypePic;
        private Label ToolUserLabel;
        private Label DiaLab;
        private Label LenLab;
        private Label TlName;
        private Label TlWallNum;
        private Label MinLenLab;
        private Label EmaxWkLenLabel;
        private Label TlStatusLabel;
        private RichTextBox ToolDisc;
        private Label Feed;
        private Label Material;
        private Label Speed;
        private Label label1;
        private RichTextBox richTextBox1;
        private Label label2;
        /// <summary>
        /// Replaced by the constructor argument. The initializer only remains if
        /// InitializeComponent throws before that assignment.
        /// </summary>
        private Tool tool = new Tool();

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra extended-style bit onto the base class's parameters, keeping the
                // styles the base sets. This runs whenever the window handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        public ZenvaToFrm(Tool tool)
        {
            try
            {
                InitializeComponent();

                this.tool = tool;
                // Copied once here. Load uses tlNo for the wall number and for the status picture
                // of types other than 2 and 3.
                tlNo = tool.ToolNum;
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        private void SetBkgImage()
        {
            try
            {
                BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SMTgbl.jpg");
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }

        private void ZenvaToFrm_Load(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.SetDecimalFormat(LenLab, tool.Length);
                myFunctionModel.SetDecimalFormat(DiaLab, tool.Dia);
                TlName.Text = tool.TlName;
                myFunctionModel.SetDecimalFormat(MinLenLab, tool.MinLength);
                myFunctionModel.SetDecimalFormat(EmaxWkLenLabel, new EmaxHandler(tool).GetEmax());
                ToolUserLabel.Text = tool.Username;

                // Types 2 and 3 show the assigned ID next to the number, so tlNo 5 with AsgndTlID
                // 12 gives "5(12)", and they take their status from the assignment. Other types
                // use the alias.
                if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)
                {
                    TlWallNum.Text = tlNo + "(" + tool.AsgndTlID + ")";
                    TWPanelFn.UpdateAsmblyTlStatusPic(tool.UseStatus, TlStatusLabel, tool.AsgndTlID, tool);
                }
                else
                {
                    TlWallNum.Text = tlNo.ToString();
                    TWPanelFn.UpdateToolStatusPic(tool.UseStatus, TlStatusLabel, tool.Alias, tlNo);
                }

                myGetImage.GetTlBackgroundImage(ToolTypePic, myFunctionModel.GetTlImgPath(tool.Picture), MsgLab);

                // Runs before the description block, so feed, speed and material are already shown
                // if the description lookup throws.
                GetFeedSpeed();

                if (tool.TlHdAsmby == 2)
                {
                    StringBuilder sb = new StringBuilder();
                    // AsgndTn is used as one-based here. A value of 0, or one past the end of the
                    // list, throws; the message lands in MsgLab and the description stays empty.
                    string companyDisc = TWformObject.Instance.comTool[tool.AsgndTn - 1].Description;
                    string toolDisc = tool.Description;
                    // The outside description comes first and the tool's own description second,
                    // each on its own line. If both are empty, the box is left empty.
                    if (companyDisc == "")
                    {
                        if (toolDisc != "")
                        {
                            sb.AppendLine(toolDisc);
                        }
                    }
                    else
                    {
                        sb.AppendLine(companyDisc);
                        if (toolDisc != "")
                        {
                            sb.AppendLine(toolDisc);
                        }
                    }

                    ToolDisc.Text = sb.ToString();
                }
                else if (tool.TlHdAsmby == 3)
                {
                    StringBuilder sb = new StringBuilder();
                    // Type 3 takes the outside description from a BinTool built from the assigned
                    // ID instead of the shared list. The ordering rules match type 2.
                    BinTool ins = new BinTool(tool.AsgndTlID);
                    string companyDisc = ins.Description;
                    string toolDisc = tool.Description;
                    if (companyDisc == "")
                    {
                        if (toolDisc != "")
                        {
                            sb.AppendLine(toolDisc);
                        }
                    }
                    else
                    {
                        sb.AppendLine(companyDisc);
                        if (toolDisc != "")
                        {
                            sb.AppendLine(toolDisc);
                        }
                    }

                    ToolDisc.Text = sb.ToString();
                }
                else
                {
                    ToolDisc.Text = tool.Description;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        private void GetFeedSpeed()
        {
            // The assembly type picks both the table and the key. Types 2 and 3 look up by the
            // assigned ID, and all other types look up MachingData by the master ID.
            if (tool.TlHdAsmby == 3)
            {
                //Bin Tool SpeedFeed Reading            
                SQLFunctions.ReadSpeedFeedFromDB("BinTlMachingData", tool.AsgndTlID, out feedVal, out speedVal);
            }
            else if (tool.TlHdAsmby == 2)
            {
                //CM Tool SpeedFeed Reading                            
                SQLFunctions.ReadSpeedFeedFromDB("CMTlMachingData", tool.AsgndTlID, out feedVal, out speedVal);
            }
            else
            {
                SQLFunctions.ReadSpeedFeedFromDB("MachingData", tool.MasterTlID, out feedVal, out speedVal);
            }
            
            SetFdSpdMaterial();
        }

        private void SetFdSpdMaterial()
        {
            myFunctionModel.SetDecimalFormat(Feed, feedVal);
            // The format adds no group separators, so 1200 shows as "1200" and 0 shows as "0".
            Speed.Text = speedVal.ToString("#####0");
            // Read from the shared static selection, which Material_Click updates through the
            // material dialog.
            Material.Text = myStaticVar.SelMaterialStr;
        }

        /*
        MouseMove
        */

        private void ZenvaToFrm_Click(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // The first matching area wins. Hits in areas 0 and 1 do nothing; only areas 2 and
                // 3 act.
                if ((RectArray[0].IsInside(x, y)) || (RectArray[1].IsInside(x, y)))
                {
                }
                else if (RectArray[2].IsInside(x, y))
                {
                    ExitFn();
                }
                else if (RectArray[3].IsInside(x, y))
                {
                    ReturnFn();
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ZenvaToFrm_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int x = e.X;
                int y = e.Y;
                // Areas 1 to 3 show the hand cursor, but area 0 does not, even though the click
                // handler also tests it.
                if ((RectArray[1].IsInside(x, y)) ||
                    (RectArray[2].IsInside(x, y)) || 
                    (RectArray[3].IsInside(x, y)))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        private void ZenvaToFrm_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int x, y;
                myFunctionModel.GetCursoXY(out x, out y, e, MsgLab);

                // WinForms raises Click before DoubleClick, so over these areas the click handler
                // has already acted. Anywhere else, a double-click minimizes the form.
                if ((RectArray[1].IsInside(x, y)) ||
                    (RectArray[2].IsInside(x, y)) ||
                    (RectArray[3].IsInside(x, y)))
                { }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /*
        Btm Label Click
        */

        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                // label1 spans the full form width from y 484 down and opens the same help entry
                // as the description area.
                myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /*
        Speed Feed Material Click
        */

        private void Material_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is placed at a fixed offset from this form. ShowDialog does not
                // dispose the form, so it is disposed here once it closes.
                MtrlSelFrm menu = new MtrlSelFrm(Location.X + 105, Location.Y + 456);
                menu.ShowDialog(this);
                menu.Dispose();

                Material.Text = myStaticVar.SelMaterialStr;
                GetFeedSpeed();//if material was changed, update the feed speed too.
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /*
        Tool Disc
        */

        private void ToolDisc_Click(object sender, EventArgs e)
        {
            try
            {
                myFunctionModel.Help("NextVersion", this);
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        //to transfer the mouse cursor focus to its parent form
        private void ToolDisc_Enter(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Focus();
            }
            catch (Exception ex)
            {
                // Failures here go to the trace rather than MsgLab.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /*
        Tool Name
        */

        private void TlName_Click(object sender, EventArgs e)
        {
            try
            {
                // RelatedTlFrm positions itself at a fixed offset from the location passed here.
                RelatedTlFrm frm = new RelatedTlFrm(Location.X, Location.Y);
                frm.ShowDialog(this);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each of the final SetChildIndex calls brings a control to the front, so the last one,
        /// MsgLab, ends up above all the others in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolTypePic = new PictureBox();
            this.ToolUserLabel = new Label();
            this.DiaLab = new Label();
            this.LenLab = new Label();
            this.TlName = new Label();
            this.TlWallNum = new Label();
            this.MinLenLab = new Label();
            this.EmaxWkLenLabel = new Label();
            this.TlStatusLabel = new Label();
            this.ToolDisc = new RichTextBox();
            this.Feed = new Label();
            this.Material = new Label();
            this.Speed = new Label();
            this.label1 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.label2 = new Label();
            ((ISupportInitialize)(this.ToolTypePic)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolTypePic
            // 
            this.ToolTypePic.BackColor = Color.Transparent;
            this.ToolTypePic.BackgroundImageLayout = ImageLayout.Center;
            this.ToolTypePic.Location = new Point(165, 137);
            this.ToolTypePic.Name = "ToolTypePic";
            this.ToolTypePic.Size = new Size(220, 200);
            this.ToolTypePic.TabIndex = 215;
            this.ToolTypePic.TabStop = false;
            // 
            // ToolUserLabel
            // 
            this.ToolUserLabel.BackColor = Color.Transparent;
            this.ToolUserLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolUserLabel.Location = new Point(29, 301);
            this.ToolUserLabel.Name = "ToolUserLabel";
            this.ToolUserLabel.Size = new Size(113, 27);
            this.ToolUserLabel.TabIndex = 214;
            this.ToolUserLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // DiaLab
            // 
            this.DiaLab.BackColor = Color.Transparent;
            this.DiaLab.Cursor = Cursors.Default;
            this.DiaLab.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DiaLab.Location = new Point(31, 197);
            this.DiaLab.Margin = new Padding(0);
            this.DiaLab.Name = "DiaLab";
            this.DiaLab.Size = new Size(104, 24);
            this.DiaLab.TabIndex = 213;
            this.DiaLab.Text = "0.0000";
            this.DiaLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // LenLab
            // 
            this.LenLab.BackColor = Color.Transparent;
            this.LenLab.Cursor = Cursors.Default;
            this.LenLab.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LenLab.Location = new Point(221, 47);
            this.LenLab.Margin = new Padding(0);
            this.LenLab.Name = "LenLab";
            this.LenLab.Size = new Size(118, 24);
            this.LenLab.TabIndex = 212;
            this.LenLab.Text = "0.0000";
            this.LenLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TlName
            // 
            this.TlName.BackColor = Color.White;
            this.TlName.Cursor = Cursors.Hand;
            this.TlName.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TlName.Location = new Point(415, 28);
            this.TlName.Name = "TlName";
            this.TlName.Size = new Size(309, 36);
            this.TlName.TabIndex = 211;
            this.TlName.TextAlign = ContentAlignment.MiddleCenter;
            this.TlName.Click += new EventHandler(this.TlName_Click);
            // 
            // TlWallNum
            // 
            this.TlWallNum.BackColor = Color.White;
            this.TlWallNum.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TlWallNum.Location = new Point(214, 343);
            this.TlWallNum.Name = "TlWallNum";
            this.TlWallNum.Size = new Size(130, 35);
            this.TlWallNum.TabIndex = 210;
            this.TlWallNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // MinLenLab
            // 
            this.MinLenLab.BackColor = Color.Transparent;
            this.MinLenLab.Cursor = Cursors.Default;
            this.MinLenLab.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinLenLab.Location = new Point(411, 121);
            this.MinLenLab.Margin = new Padding(0);
            this.MinLenLab.Name = "MinLenLab";
            this.MinLenLab.Size = new Size(84, 24);
            this.MinLenLab.TabIndex = 209;
            this.MinLenLab.Text = "0.0000";
            this.MinLenLab.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // EmaxWkLenLabel
            // 
            this.EmaxWkLenLabel.BackColor = Color.Transparent;
            this.EmaxWkLenLabel.Cursor = Cursors.Default;
            this.EmaxWkLenLabel.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.EmaxWkLenLabel.Location = new Point(411, 206);
            this.EmaxWkLenLabel.Margin = new Padding(0);
            this.EmaxWkLenLabel.Name = "EmaxWkLenLabel";
            this.EmaxWkLenLabel.Size = new Size(84, 24);
            this.EmaxWkLenLabel.TabIndex = 208;
            this.EmaxWkLenLabel.Text = "0.0000";
            this.EmaxWkLenLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // TlStatusLabel
            // 
            this.TlStatusLabel.BackColor = Color.Black;
            this.TlStatusLabel.Cursor = Cursors.Arrow;
            this.TlStatusLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TlStatusLabel.Location = new Point(399, 245);
            this.TlStatusLabel.Name = "TlStatusLabel";
            this.TlStatusLabel.Size = new Size(77, 70);
            this.TlStatusLabel.TabIndex = 207;
            this.TlStatusLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ToolDisc
            // 
            this.ToolDisc.BackColor = Color.White;
            this.ToolDisc.BorderStyle = BorderStyle.None;
            this.ToolDisc.Cursor = Cursors.Hand;
            this.ToolDisc.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ToolDisc.Location = new Point(517, 327);
            this.ToolDisc.Name = "ToolDisc";
            this.ToolDisc.ReadOnly = true;
            this.ToolDisc.Size = new Size(261, 127);
            this.ToolDisc.TabIndex = 219;
            this.ToolDisc.Text = "";
            this.ToolDisc.Enter += new EventHandler(this.ToolDisc_Enter);
            this.ToolDisc.Click += new EventHandler(this.ToolDisc_Click);
            // 
            // Feed
            // 
            this.Feed.BackColor = Color.White;
            this.Feed.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Feed.Location = new Point(373, 395);
            this.Feed.Name = "Feed";
            this.Feed.Size = new Size(110, 36);
            this.Feed.TabIndex = 218;
            this.Feed.Text = "0.000";
            this.Feed.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Material
            // 
            this.Material.BackColor = Color.White;
            this.Material.Cursor = Cursors.Hand;
            this.Material.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Material.Location = new Point(203, 414);
            this.Material.Name = "Material";
            this.Material.Size = new Size(150, 36);
            this.Material.TabIndex = 217;
            this.Material.TextAlign = ContentAlignment.MiddleCenter;
            this.Material.Click += new EventHandler(this.Material_Click);
            // 
            // Speed
            // 
            this.Speed.BackColor = Color.White;
            this.Speed.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Speed.Location = new Point(69, 395);
            this.Speed.Name = "Speed";
            this.Speed.Size = new Size(110, 36);
            this.Speed.TabIndex = 216;
            this.Speed.Text = "0";
            this.Speed.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Location = new Point(0, 484);
            this.label1.Name = "label1";
            this.label1.Size = new Size(1024, 281);
            this.label1.TabIndex = 220;
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.BorderStyle = BorderStyle.None;
            this.richTextBox1.Cursor = Cursors.Hand;
            this.richTextBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new Point(517, 127);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(261, 178);
            this.richTextBox1.TabIndex = 221;
            this.richTextBox1.Text = "Splindle Rotation: CLOCKWISE\nFlood Cooling: ON\nSpindle Cooling: OFF\nDwell time: 1 second\nChip Shake: ON\nRapid Move F: 100\nZ Drop: 0  Z Target: 1.125\nX Cord: current  Y Cord: Current\n";
            this.richTextBox1.Enter += new EventHandler(this.ToolDisc_Enter);
            this.richTextBox1.Click += new EventHandler(this.ToolDisc_Click);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Cursor = Cursors.Hand;
            this.label2.Location = new Point(515, 300);
            this.label2.Name = "label2";
            this.label2.Size = new Size(265, 30);
            this.label2.TabIndex = 222;
            this.label2.Click += new EventHandler(this.ToolDisc_Click);
            // 
            // ZenvaToFrm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.ToolDisc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Feed);
            this.Controls.Add(this.Material);
            this.Controls.Add(this.Speed);
            this.Controls.Add(this.ToolTypePic);
            this.Controls.Add(this.ToolUserLabel);
            this.Controls.Add(this.DiaLab);
            this.Controls.Add(this.LenLab);
            this.Controls.Add(this.TlName);
            this.Controls.Add(this.TlWallNum);
            this.Controls.Add(this.MinLenLab);
            this.Controls.Add(this.EmaxWkLenLabel);
            this.Controls.Add(this.TlStatusLabel);
            this.Controls.Add(this.label2);
            this.DoubleBuffered = true;
            this.Name = "ZenvaToFrm";
            this.Text = "ZenvaToFrm";
            this.Load += new EventHandler(this.ZenvaToFrm_Load);
            this.DoubleClick += new EventHandler(this.ZenvaToFrm_DoubleClick);
            this.Click += new EventHandler(this.ZenvaToFrm_Click);
            this.MouseMove += new MouseEventHandler(this.ZenvaToFrm_MouseMove);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.TlStatusLabel, 0);
            this.Controls.SetChildIndex(this.EmaxWkLenLabel, 0);
            this.Controls.SetChildIndex(this.MinLenLab, 0);
            this.Controls.SetChildIndex(this.TlWallNum, 0);
            this.Controls.SetChildIndex(this.TlName, 0);
            this.Controls.SetChildIndex(this.LenLab, 0);
            this.Controls.SetChildIndex(this.DiaLab, 0);
            this.Controls.SetChildIndex(this.ToolUserLabel, 0);
            this.Controls.SetChildIndex(this.ToolTypePic, 0);
            this.Controls.SetChildIndex(this.Speed, 0);
            this.Controls.SetChildIndex(this.Material, 0);
            this.Controls.SetChildIndex(this.Feed, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.ToolDisc, 0);
            this.Controls.SetChildIndex(this.richTextBox1, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.ToolTypePic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
