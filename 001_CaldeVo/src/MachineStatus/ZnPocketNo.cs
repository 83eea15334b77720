/*
 * Edits the pocket count of one machine through the numeric pad inherited from PadBaseForm. The
 * constructor keeps the current count as text, and that text decides both whether the save picture
 * shows and which path Save takes. A count that was 0 is written straight away. Changing a nonzero
 * count requires confirming a warning first. After confirmation, tools in the machine's pockets
 * are reset to OK, its MachinePocket rows are deleted, and the Machine row and new pocket rows
 * 1..N are written. Each successful save logs an event and returns to MachSetup.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data.SqlClient;
using CaldeVo.Common;
using System.Collections.Generic;

namespace CaldeVo.MachineStatus
{
    public class ZnPocketNo : PadBaseForm
    {
        /// <summary>
        /// Tool numbers read from the machine's pocket rows before those rows are deleted.
        /// </summary>
        private List<int> ToolInMachList = new List<int>();
        /// <summary>
        /// Original count as text; the value "0" selects the path that skips the warning and the
        /// deletion.
        /// </summary>
        private string VarOld;
        private Machine machine;
        private IContainer components;
        private PictureBox NSavepic;
        private Label MachLabel;
        private TextBoxEx textBoxEx1;

        public ZnPocketNo(int pkt, Machine machine)
        {
            InitializeComponent();
            VarOld = pkt.ToString();
            textBoxEx1.Text = pkt.ToString();
            // Save assigns CNCID and Pocket on this field, but only after the database writes
            // succeed.
            this.machine = machine; 
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
       
        /// <summary>
        /// Also sets the text box's width and position, replacing the designer values. It runs from
        /// Load's finally block.
        /// </summary>
        private void SetBkgImage()
        {
            try
            {
                textBoxEx1.Width = 121;
                textBoxEx1.Location = new Point(330, 407);
               BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\MachineStatus\\TPCK-C.jpg");
            }
            catch (Exception e) { MsgLab.Text = e.Message; }
        }       

        private void ZnPocketNo_Load(object sender, EventArgs e)
        {
            try
            {
                MachLabel.Text = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString();
                myFunctionModel.GetNSavePic(NSavepic);
                myTxtBox = textBoxEx1;
                myFunctionModel.SetCursorToEnd(textBoxEx1);           
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
            finally { SetBkgImage(); }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, for example a'b
        /// becomes a''b; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one INSERT for a pocket row; for CNCID c and pocket 2 the command ends
        /// VALUES('c','2').
        /// </summary>
        private string SetCreatCmdText(int myPocketNo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("INSERT INTO [dbo].[");
            sb.Append("MachinePocket");
            sb.Append("]([CNCID],[PocketNum]) VALUES('");
            sb.Append(SqlText(machine.CNCID));
            sb.Append("','");
            sb.Append(myPocketNo);
            sb.Append("')");
            return sb.ToString();
        }

        /// <summary>
        /// Appends every ToolNum in the machine's MachinePocket rows to ToolInMachList, converting
        /// each value with myConvertor.ToInt32.
        /// </summary>
        private void GetToolNo()
        {
            using (SqlConnection sqlConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand cmd = sqlConn.CreateCommand();
                cmd.CommandText = SQLFunctions.CmdSelect("MachinePocket", "ToolNum", "CNCID", machine.CNCID);
                sqlConn.Open();
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        int ToolNo = myConvertor.ToInt32(reader[0]);
                        ToolInMachList.Add(ToolNo);
                    }
                    reader.Close();
                }
                sqlConn.Close();
            }
        }

        /// <summary>
        /// Skips entries of 0 or less. Each other tool is set to OK in the database and, when
        /// exactly one row was updated, also in TWformObject.Instance.tool at index tlno - 1 (tool
        /// 5 is slot 4). A failure sets the message, but the loop continues with the next tool.
        /// </summary>
        private void ResetToolStatus()
        {
            for (int i = 0; i < ToolInMachList.Count; i++)
            {
                if (ToolInMachList[i] > 0)
                {
                    int tlno = ToolInMachList[i];
                    string UsedStatus = "OK";
                    string UpdCmdText = myFunctionModel.SetUpdateTlStatusCmdText(tlno, UsedStatus);
                    if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdCmdText) == 1)
                        TWformObject.Instance.tool[tlno - 1].UseStatus = UsedStatus;
                    else
                        MsgLab.Text = "Failed to save data!";
                }
            }
        }

        /// <summary>
        /// Creates pocket rows only when the machine has none. For a count of 3, the batch holds
        /// three INSERT lines for pockets 1, 2 and 3, sent in a single UpdateTables call. Existing
        /// rows are left as they are, which is why Save deletes them before writing a changed
        /// count.
        /// </summary>
        private void CreateMachinePoekctData(int PktNewValue)
        {
            StringBuilder PktChk = new StringBuilder();           
            PktChk.Append("SELECT [CNCID] FROM [dbo].[");
            PktChk.Append("MachinePocket");
            PktChk.Append("] WHERE [CNCID] = '");
            PktChk.Append(SqlText(machine.CNCID));
            PktChk.Append("'");
            if (!SQLFunctions.ChkTrueFalse(PktChk.ToString()))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < PktNewValue; i++)
                {
                    int j = i + 1;
                    string CreatCmdText = SetCreatCmdText(j);
                    sb.AppendLine(CreatCmdText);
                }
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
        }

        /// <summary>
        /// Writes the text box value to Machine.Pocket by CNCID. An update count other than 1 leads
        /// to inserting a Machine row built from EmptyMachine, using this machine's number and the
        /// new count. Both success paths cache CNCID and Pocket, create the pocket rows, log, and
        /// close to MachSetup. If the insert fails, the form stays open with a message.
        /// </summary>
        private void InsertMachinePocket(int PktNewValue)
        {
            string UpdCmd = SQLFunctions.CmdUpdateOneVal("Machine", "Pocket", textBoxEx1.Text, "CNCID", machine.CNCID);
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, UpdCmd) == 1)
            {
                machine.Pocket = myConvertor.ToInt32(textBoxEx1.Text);
                CreateMachinePoekctData(PktNewValue);
                SaveEventLog("pocket number");
                TWformObject.Run = typeof(MachSetup).Name;
                this.Close();
            }
            else
            {
                string myID = myStaticVar.MachTlTypeChosen + machine.MachNo.ToString();
                Machine mch = TWformObject.Instance.EmptyMachine;
                if (SQLFunctions.InsertMachineData(myID, machine.MachNo, mch.Name, mch.Controller, myStaticVar.MachTlTypeChosen, mch.PortName, mch.OffsetConst,
                    myConvertor.ToInt32(textBoxEx1.Text), mch.JobFolder, mch.RunOn, mch.Material, mch.JobNo, mch.OffsetInMachine, mch.BaudRate, mch.myParity, mch.DataBits,
                    mch.myStopBits, mch.myHandshake, "Default", mch.TlWait, mch.SpindleTrans, mch.TableMove, mch.RmvdTlOffSetZeroOn, mch.X, mch.Y,
                    mch.Z, mch.DataTransOn, mch.SpindleCool, mch.IniStartZ, mch.RandomAcc, mch.PktSpace, "Dual", "Tradition", mch.MaxTlLen, true))
                {
                    machine.CNCID = myID;
                    machine.Pocket = myConvertor.ToInt32(textBoxEx1.Text);
                    CreateMachinePoekctData(PktNewValue);
                    SaveEventLog("pocket number");
                    TWformObject.Run = typeof(MachSetup).Name;
                    this.Close();
                }
                else
                    MsgLab.Text = "Failed to save data!";
            }
        }

        /// <summary>
        /// Unlike the rename form, a logging failure here only sets the message and does not decide
        /// whether the form closes.
        /// </summary>
        private void SaveEventLog(string ValType)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Save Machine [");
            sb.Append(myStaticVar.MachTlTypeChosen);
            sb.Append(machine.MachNo);
            sb.Append("] ");
            sb.Append(ValType);
            sb.Append(" [");
            sb.Append(this.textBoxEx1.Text);
            sb.Append("]");
            if (!myFunctionModel.SaveEventLog(sb.ToString(), string.Empty))
                MsgLab.Text = "Failed to save event log!";
        }

        /// <summary>
        /// The form is hidden while the modal warning is open and shown again afterwards. If the
        /// reset sequence throws, the form is shown before the exception is rethrown, and the Click
        /// handler then displays the message. Any answer other than Yes restores the old text.
        /// </summary>
        private void Save()
        {
            if (NSavepic.Visible) return;
            if (MyValidate(textBoxEx1))
            {                
                int PocketNewValue = myConvertor.ToInt32(textBoxEx1.Text);
                if (VarOld == "0")
                {                           
                    InsertMachinePocket(PocketNewValue);                
                }
                else if (VarOld != textBoxEx1.Text)
                {
                    WarnForm warnform = new WarnForm("ChangeMachPocket");
                    this.Hide();
                    warnform.ShowDialog(this);                   
                   
                    if (warnform.dialogResult == DialogResult.Yes)
                    {
                        try
                        {
                            GetToolNo(); // Get tool no. before delete machine pocket
                            ResetToolStatus();
                            // Deletes every pocket row of the machine, so CreateMachinePoekctData
                            // will then build the new set.
                            SQLFunctions.Delete("MachinePocket", "CNCID", (string)machine.CNCID);
                            InsertMachinePocket(PocketNewValue);
                        }
                        catch
                        { this.Show(); throw; }
                    }
                    else
                        textBoxEx1.Text = VarOld;
                    this.Show();                   
                    warnform.Dispose();                   
                }
                else
                {
                    // The value is unchanged, so nothing is written and the form just returns to
                    // MachSetup.
                    TWformObject.Run = typeof(MachSetup).Name;
                    this.Close();
                }
            }
            else
                MsgLab.Text = "Invalid value!";
        }

        /// <summary>
        /// RectArray index 0 saves and index 3 returns, and other points go to the pad.
        /// UpdateSavePic runs after every click so the save picture matches whatever the click did
        /// to the text.
        /// </summary>
        private void ZnPocketNo_Click(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y))
                { Save(); }
                else if (RectArray[3].IsInside(X, Y))
                {
                    TWformObject.Run = typeof(MachSetup).Name;
                    this.Close();
                }
                else
                {
                    this.PadBaseClick(X, Y);
                }
                UpdateSavePic();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        private void ZnPocketNo_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int X = e.X, Y = e.Y;
                if (RectArray[0].IsInside(X, Y) || RectArray[3].IsInside(X, Y))
                    myFunctionModel.SetHandCursor(this);
                else               
                    this.PadMouseMove(X, Y);
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Returns the helper's integer check; any exception clears the box and yields false.
        /// </summary>
        private bool MyValidate(TextBoxEx tbe)
        {
            try
            {
                if (myFunctionModel.ValidateForInt(tbe, MsgLab))
                {
                    return true;
                }
                return false;
            }
            catch { tbe.Text = ""; return false; }
        }

        private void UpdateSavePic()  // To update save picturebox
        {
            if (VarOld != textBoxEx1.Text)
                NSavepic.Visible = false;
            else
                NSavepic.Visible = true;            
        }

        private void textBoxEx1_Click(object sender, EventArgs e)
        {
            try
            {
                // Empties the box for fresh input, which through TextChanged normally hides the
                // save picture.
                textBoxEx1.Text = "";
                CleanUpMsg();
            } catch (Exception ex) { MsgLab.Text = ex.Message; } 
        }

        /// <summary>
        /// If the helper returns true, the handler stops before the integer test and the save
        /// picture refresh. Convert.ToInt32 only tests the text: letters, or a value beyond Int32
        /// such as 3000000000, show a warning but the text is kept.
        /// </summary>
        private void textBoxEx1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender))
                    return;
                if (textBoxEx1.Text != "")
                {
                    try
                    {
                        Convert.ToInt32(textBoxEx1.Text);
                    }
                    catch 
                    {
                        MsgLab.Text = "Invalid value! Please input an integer number!";                        
                    }
                }                
                UpdateSavePic();
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
        }

        /// <summary>
        /// Double-clicks on the save and return buttons or on pad key 16 are ignored; anywhere else
        /// the window is minimized.
        /// </summary>
        private void ZnPocketNo_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int X, Y;
                myFunctionModel.GetCursoXY(out X, out Y, e, MsgLab);
                if (RectArray[0].IsInside(X, Y) || RectArray[3].IsInside(X, Y) || PadRect[16].IsInside(X, Y))
                    return;
                if (PadRect[7].IsInside(X, Y))
                    this.WindowState = FormWindowState.Minimized;
                else
                    this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex) { MsgLab.Text = ex.Message; }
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
        /// Builds the label, the borderless 24-point text box and the save picture, wires the
        /// events, and brings MsgLab to the front last.
        /// </summary>
        private void InitializeComponent()
        {
            this.NSavepic = new PictureBox();
            this.MachLabel = new Label();
            this.textBoxEx1 = new TextBoxEx();
            ((ISupportInitialize)(this.NSavepic)).BeginInit();
            this.SuspendLayout();
            // 
            // NSavepic
            // 
            this.NSavepic.BackgroundImageLayout = ImageLayout.Center;
            this.NSavepic.Location = new Point(821, 25);
            this.NSavepic.Name = "NSavepic";
            this.NSavepic.Size = new Size(81, 72);
            this.NSavepic.TabIndex = 43;
            this.NSavepic.TabStop = false;
            // 
            // MachLabel
            // 
            this.MachLabel.BackColor = Color.Transparent;
            this.MachLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.MachLabel.Location = new Point(169, 397);
            this.MachLabel.MinimumSize = new Size(20, 0);
            this.MachLabel.Name = "MachLabel";
            this.MachLabel.Size = new Size(70, 39);
            this.MachLabel.TabIndex = 44;
            this.MachLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBoxEx1
            // 
            this.textBoxEx1.BackColor = Color.White;
            this.textBoxEx1.BorderStyle = BorderStyle.None;
            this.textBoxEx1.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxEx1.Location = new Point(304, 375);
            this.textBoxEx1.MinimumSize = new Size(0, 40);
            this.textBoxEx1.Name = "textBoxEx1";
            this.textBoxEx1.Size = new Size(148, 37);
            this.textBoxEx1.TabIndex = 45;
            this.textBoxEx1.TextAlign = HorizontalAlignment.Center;
            this.textBoxEx1.TextChanged += new EventHandler(this.textBoxEx1_TextChanged);
            this.textBoxEx1.Click += new EventHandler(this.textBoxEx1_Click);
            // 
            // ZnPocketNo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.MachLabel);
            this.Controls.Add(this.NSavepic);
            this.Controls.Add(this.textBoxEx1);
            this.Name = "ZnPocketNo";
            this.Text = "ZnPocketNo";
            this.Load += new EventHandler(this.ZnPocketNo_Load);
            this.DoubleClick += new EventHandler(this.ZnPocketNo_DoubleClick);
            this.Click += new EventHandler(this.ZnPocketNo_Click);
            this.MouseMove += new MouseEventHandler(this.ZnPocketNo_MouseMove);
            this.Controls.SetChildIndex(this.textBoxEx1, 0);
            this.Controls.SetChildIndex(this.NSavepic, 0);
            this.Controls.SetChildIndex(this.MachLabel, 0);
            this.Controls.SetChildIndex(this.MsgLab, 0);
            ((ISupportInitialize)(this.NSavepic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
