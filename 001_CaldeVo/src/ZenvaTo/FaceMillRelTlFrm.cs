/*
 * Lets the user pick a related tool from two read-only grids. dgv1 lists master tools from the
 * Tool table whose name ends with tlType and whose MachTlType matches the chosen one, leaving out
 * primaryTn; dgv2 lists CMTool rows whose name ends with tlType. The shown values come from the
 * in-memory TWformObject.Instance arrays, indexed by tool number minus one, not from the query.
 * Clicking a row, pressing a key or using an arrow region does several things: it highlights one
 * row, shows its picture, description and OK sticker, stores its number in mySelTn, and whitens
 * the other grid. The form's Click handler maps RectArray regions to Select, Return and the
 * arrows, while MouseDown, MouseUp and two timers repeat arrow moves during a hold.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public partial class FaceMillRelTlFrm : my16BttnForm
    {
      /// <summary>
      /// Row last highlighted in dgv1. It is handed to ChangeRowColor so that row can be restored,
      /// and it is replaced by that model's result after every move.
      /// </summary>
      private int OldCurrentRow1 = 0;
      /// <summary>
      /// Same role for dgv2; SetCMTlWhiteBkColor also whitens the row at this index.
      /// </summary>
      private int OldCurrentRow2 = 0;
      /// <summary>
      /// Set by MouseDown over the dgv1 up region and read by timer1_Tick. It is cleared by MouseUp
      /// over that region, or by UpTWTable once row 0 is reached.
      /// </summary>
      private bool TWUpBtnMsHldDn = false;
      private bool TWDnBtnMsHldDn = false;
      /// <summary>
      /// dgv2 counterparts of the two flags above, read by timer2_Tick and cleared by UpCMTool or
      /// DownCMTool at the grid ends.
      /// </summary>
      private bool CMTlUpBtnMsHldDn = false;
      private bool CMTlDnBtnMsHldDn = false;
      /// <summary>
      /// Name suffix used in both queries' LIKE filter and as the label text. It stays empty with
      /// the parameterless constructor, and then '%' + '' matches every non-null name.
      /// </summary>
      private string tlType = string.Empty;


        /// <summary>
        /// tlType stays empty and primaryTn stays -1, so no tool is left out of dgv1.
        /// </summary>
        public FaceMillRelTlFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds a ToolNum string for a dgv1 row or a ToolID such as "C12" for a dgv2 row. It is
        /// empty when nothing was picked or Return was pressed.
        /// </summary>
        public string GetSelTlNo { get {return mySelTn; } }

       /// <summary>
       /// primaryTn is the tool number that ReadTWDataFromDB leaves out of dgv1.
       /// </summary>
       public FaceMillRelTlFrm(string tlType, int  primaryTn) {
            InitializeComponent();
            this.tlType = tlType;
            this.primaryTn = primaryTn;
        }

        /// <summary>
        /// Loads the form background and the OK-sticker image; a failure only shows in MsgLab.
        /// </summary>
        private void SetBackGround()
        {
            try
            {
                this.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\FMSmT-Relev.jpg");

                SmtOKPicBox.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ZenvaTo\\SmTOk-Stk.jpg");
             }
            catch (Exception error)
            {
               MsgLab.Text = error.Message;
             }
        }


      /// <summary>
      /// These make each hold skip its first timer tick: MouseDown and MouseUp reset them to true,
      /// and the first tick sets them false and returns. Repeating therefore starts from the second
      /// tick, while the single move on release comes from the Click handler.
      /// </summary>
      private bool TWFirstClickDnF = true;
      private bool CMTlFirstClickDnF = true;
      /// <summary>
      /// -1 excludes nothing, because only tool numbers above zero are listed.
      /// </summary>
      int primaryTn = -1;

      /// <summary>
      /// Each grid is filled before its whitening call, since those act only when RowCount &gt; 0.
      /// SetBackGround sits in finally so the pictures load even if a read throws.
      /// </summary>
      private void FaceMillRelTlFrm_Load(object sender, EventArgs e)
      {
          try
          {
              // Replaces the designer text with tlType.
              CategoryLab.Text = tlType;
              myFunctionModel.GetTlTypePic(MachTlTypepic);

              ReadTWDataFromDB();
              SetTWWhiteBkColor();
              ReadCMTlDataFromDB();
              SetCMTlWhiteBkColor();

          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
          finally {
            SetBackGround();

          }
      }

      /// <summary>
      /// Removes the highlight of dgv1's current row and clears pic01, which pic01_Click checks
      /// before opening the tool box. It is called after loading and whenever the user acts on dgv2
      /// through a click or an arrow region.
      /// </summary>
      private void SetTWWhiteBkColor() {
          if (dgv1.RowCount > 0)
          {
              int currentRow = dgv1.CurrentCell.RowIndex;
              // Setting both the row colour and the selection colour to white makes the row look
              // unselected while it is still the grid's current row.
              dgv1.Rows[dgv1.CurrentRow.Index].DefaultCellStyle.BackColor = Color.White;
              dgv1.CurrentRow.DefaultCellStyle.BackColor = Color.White;
              dgv1.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
              OldCurrentRow1 = currentRow;
              pic01.BackgroundImage = null;//clear the picture box
          }
      }

      /// <summary>
      /// Counterpart for dgv2 and pic02, except that it whitens the row stored in OldCurrentRow2 as
      /// well as the current row.
      /// </summary>
      private void SetCMTlWhiteBkColor()
      {
          if (dgv2.RowCount > 0)
          { int currentRow = dgv2.CurrentCell.RowIndex;
          
         
          dgv2.Rows[OldCurrentRow2].DefaultCellStyle.BackColor = Color.White;
          dgv2.CurrentRow.DefaultCellStyle.BackColor = Color.White;
          dgv2.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.White;
          OldCurrentRow2 = currentRow;
          pic02.BackgroundImage = null;//clear the picture box
        }
      }

      /// <summary>
      /// Reads tool numbers only; each accepted row's display data is taken from
      /// TWformObject.Instance.tool.
      /// </summary>
      private void ReadTWDataFromDB()
      {
          using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
          {
              StringBuilder strCmdTxt = new StringBuilder();
              strCmdTxt.Append("SELECT [ToolNum] FROM [dbo].[");
              strCmdTxt.Append("Tool");
              // With '%' only before the parameter this is a suffix match: for tlType "Milling",
              // "Face Milling" matches but "Milling Cutter" does not.
              strCmdTxt.Append("] WHERE [Name] LIKE '%' + @tlType");
              strCmdTxt.Append(" AND [Alias] ='Master' AND [MachTlType] = @machTlType");

              SqlCommand cmd = conn.CreateCommand();
              cmd.CommandText = strCmdTxt.ToString();
              cmd.Parameters.AddWithValue("@tlType", tlType ?? string.Empty);
              // A null chosen type is sent as an empty string, which matches only rows whose
              // MachTlType is empty.
              cmd.Parameters.AddWithValue("@machTlType", (object)myStaticVar.MachTlTypeChosen ?? string.Empty);
              conn.Open();

              using (SqlDataReader dr = cmd.ExecuteReader())
              {
                  int row = 0;
                  while (dr.Read())
                  {
                      int tn = myConvertor.ToInt32(dr[0]);

                      // primaryTn is skipped, and numbers of 0 or less are skipped too; skipped
                      // rows use no grid row.
                      if (primaryTn != tn)
                      {
                          if (tn > 0)
                          {
                              // Tool number n maps to array slot n-1, e.g. tool 5 is tool[4].
                              Tool tl = TWformObject.Instance.tool[tn - 1];
                              // RowCount grows by one per accepted row, so row always indexes the
                              // newly added last row.
                              dgv1.RowCount = row + 1;
                              dgv1[0, row].Value = tn;
                              dgv1[1, row].Value = tl.Picture;
                              dgv1[2, row].Value = tl.Dia;
                              dgv1[3, row].Value = tl.Length;
                              // Columns follow the designer order: number, picture name, diameter,
                              // length, status.
                              dgv1[4, row].Value = tl.UseStatus;

                              row++;
                          }
                      }
                  }

                  dr.Close();
              }
              conn.Close();
          }
      }

      /// <summary>
      /// Like ReadTWDataFromDB but for the CMTool table, with no Alias or MachTlType filter and no
      /// primaryTn exclusion.
      /// </summary>
      private void ReadCMTlDataFromDB()
      {
          using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
          {
              StringBuilder strCmdTxt = new StringBuilder();
              strCmdTxt.Append("SELECT [ToolNum] FROM [dbo].[");
              strCmdTxt.Append("CMTool");
              strCmdTxt.Append("] WHERE [Name] LIKE '%' + @tlType");

              SqlCommand cmd = conn.CreateCommand();
              cmd.CommandText = strCmdTxt.ToString();
              cmd.Parameters.AddWithValue("@tlType", tlType ?? string.Empty);
              conn.Open();

              using (SqlDataReader dr = cmd.ExecuteReader())
              {
                  int row = 0;
                  while (dr.Read())
                  {
                      int tn = myConvertor.ToInt32(dr[0]);

                      if (tn > 0)
                      {
                          CMTool tl = TWformObject.Instance.comTool[tn - 1];
                          dgv2.RowCount = row + 1;
                          // Column 0 shows ToolID, which the rest of the form parses by dropping
                          // its first character. ToolNum goes into the hidden IntTn column, and
                          // ShowCMTlSmtSticker reads it from there.
                          dgv2[0, row].Value = tl.ToolID;
                          dgv2[1, row].Value = tl.Picture;
                          dgv2[2, row].Value = tl.Dia;
                          dgv2[3, row].Value = tl.Length;
                          dgv2[4, row].Value = tl.UseStatus;
                          dgv2[5, row].Value = tl.ToolNum;

                          row++;
                      }
                  }

                  dr.Close();
              }
              conn.Close();
          }
      }

      /// <summary>
      /// Dispatches a click by the RectArray region under the cursor. Before an arrow moves one
      /// grid, the other grid is whitened so only one row looks selected.
      /// </summary>
      private void FaceMillRelTlFrm_Click(object sender, EventArgs e)
      {

          try
          {
              int cursorX, cursorY;
              myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);

              if (RectArray[0].IsInside(cursorX, cursorY))
              {//Select button
                  SelectFn();
              }
              else if (RectArray[3].IsInside(cursorX, cursorY))
              {//Return button
                  // Cleared before returning so that GetSelTlNo reports no selection.
                  mySelTn = string.Empty;
                  ReturnFn();
              }

              else if (RectArray[4].IsInside(cursorX, cursorY))
              {//Up button 1
                  SetCMTlWhiteBkColor();
                  UpTWTable();
              }
              else if (RectArray[12].IsInside(cursorX, cursorY))
              {//Down button 1
                  SetCMTlWhiteBkColor();
                  DownTWTable();
              }

              else if (RectArray[10].IsInside(cursorX, cursorY))
              {//Up button2
                  SetTWWhiteBkColor();
                  UpCMTool();
              }
              else if (RectArray[18].IsInside(cursorX, cursorY))
              {//Down button 2
                  SetTWWhiteBkColor();
                  DownCMTool();
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Closes the form only if mySelTn names a tool whose UseStatus starts with "M" or equals
      /// "OK". A leading "C" in any case marks a dgv2 ToolID, e.g. "C7" gives comTool[6]; otherwise
      /// "7" gives tool[6].
      /// </summary>
      private void SelectFn() {

          if (mySelTn != string.Empty)
          {
              string status = string.Empty;
              if (mySelTn.ToUpper().StartsWith("C"))
              {
                  int tn = myConvertor.ToInt16(mySelTn.Substring(1));
                  CMTool tl = TWformObject.Instance.comTool[tn - 1];
                  status = tl.UseStatus;
              }
              else
              {
                  int tn = myConvertor.ToInt16(mySelTn);
                  Tool tl = TWformObject.Instance.tool[tn - 1];
                  status = tl.UseStatus;
              }

              if (status.StartsWith("M") || status.Equals("OK"))
              {
                  this.Close();
              }
              else
              {
                  MsgLab.Text = "The tool has to be 'OK' or 'In Machine' status.";
              }
          }
          else {
              MsgLab.Text = "Please select a tool first!";
          }
      }

      /// <summary>
      /// True over any of the six regions the form reacts to: 0, 3, 4, 10, 12 and 18. MouseMove and
      /// DoubleClick share it, so the cursor shape and the minimise rule agree.
      /// </summary>
      private bool IsActiveRect(int cursorX, int cursorY)
      {
          if (RectArray[0].IsInside(cursorX, cursorY) || RectArray[3].IsInside(cursorX, cursorY) ||
              RectArray[4].IsInside(cursorX, cursorY) || RectArray[10].IsInside(cursorX, cursorY) ||
              RectArray[12].IsInside(cursorX, cursorY) || RectArray[18].IsInside(cursorX, cursorY))
          {
              return true;
          }
          else
              return false;
      }

      private void FaceMillRelTlFrm_MouseMove(object sender, MouseEventArgs e)
      {
          try
          {
              int cursorX = e.X;
              int cursorY = e.Y;

              if (IsActiveRect(cursorX, cursorY))
              {
                  myFunctionModel.SetHandCursor(this);
              }
              else
                  myFunctionModel.SetArrowCursor(this);
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Double-clicking outside the active regions minimises the form; inside them it returns and
      /// leaves the button action to Click.
      /// </summary>
      private void FaceMillRelTlFrm_DoubleClick(object sender, EventArgs e)
      {
          try
          {
              int cursorX, cursorY;
              myFunctionModel.GetCursoXY(out cursorX, out cursorY, e, MsgLab);
              if (IsActiveRect(cursorX, cursorY))
              {
                  return;
              }
              else
              {
                  this.WindowState = FormWindowState.Minimized;
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      #region dgv1 function

      /// <summary>
      /// Draws the picture column itself: the default paint runs first, then the image is drawn at
      /// 61×61 with a one-pixel inset, inside the 65-pixel rows set in the designer. Handled stops
      /// the grid from painting the cell again over the image; header cells (row -1) are left to
      /// the grid.
      /// </summary>
      private void dgv1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
          try
          {
              int clmTlImg = 1;
              if (e.ColumnIndex == clmTlImg && e.RowIndex >= 0)
              {
                  e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                  if (e.RowIndex <= dgv1.RowCount - 1)
                  {
                      if (dgv1[clmTlImg, e.RowIndex].Value != null && dgv1[clmTlImg, e.RowIndex].Value.ToString() != string.Empty)
                      {
                          // The image is loaded from file again on every paint of the cell.
                          Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv1[clmTlImg, e.RowIndex].Value.ToString()));
                          if (img != null)
                          {
                              e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                          }
                      }
                  }

                  e.Handled = true;
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Clears the message, whitens dgv2, highlights and loads the clicked row, then shows that
      /// row's sticker.
      /// </summary>
      private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
      {
          try
          {
              CleanUpMsg();
              SetCMTlWhiteBkColor();//Set CM tool data table backgroud color to white
              ChangeRowBackColor();
              ShowTlSmtSticker(e.RowIndex);
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      //Show top left zenvato sticker when Tool is selected
      private void ShowTlSmtSticker(int row)
      {
          //Check the zenvato setting,  whether if it is ok and display the OK sticker
          string errMsg;

          // Reads the number from the TlNum column by name; a number of 0 or less leaves the
          // sticker and message as they were.
          int tn = myConvertor.ToInt16(dgv1[TlNum.Name, row].Value);
          if (tn > 0)
          {
              Tool smt = TWformObject.Instance.tool[tn - 1];
              // Shows the OK sticker when CheckSmartTlDataReady passes; otherwise hides it and
              // shows the reason returned.
              if (smt.CheckSmartTlDataReady(out errMsg))
              {
                  SmtOKPicBox.Visible = true;
              }
              else
              {
                  SmtOKPicBox.Visible = false;
                  MsgLab.Text = errMsg;
              }
          }
      }

      //Show top left zenvato sticker when CM Tool is selected
      private void ShowCMTlSmtSticker(int row)
      {
          //Check the zenvato setting,  whether if it is ok and display the OK sticker
          string errMsg;

          // Uses the hidden IntTn column (the CMTool ToolNum), not the displayed ToolID.
          int tn = myConvertor.ToInt16(dgv2[IntTn.Name, row].Value);
          if (tn > 0)
          {
              CMTool smt = TWformObject.Instance.comTool[tn - 1];
              if (smt.CheckSmartTlDataReady(out errMsg))
              {
                  SmtOKPicBox.Visible = true;
              }
              else
              {
                  SmtOKPicBox.Visible = false;
                  MsgLab.Text = errMsg;
              }
          }
      }

      /// <summary>
      /// ChangeRowColor gets the previous row and returns the row to remember for the next call.
      /// After that, the current row's tool drives pic01, the description box and mySelTn.
      /// </summary>
      private void ChangeRowBackColor()
      {
          ChangeRowColor model = new ChangeRowColor(OldCurrentRow1, dgv1);
          model.updateRowColor();
          OldCurrentRow1 = model.GetOldCurrentRow();
                 

          //Play tool image by image file name
          int count = myConvertor.ToInt16(dgv1[0, dgv1.CurrentRow.Index].Value);
          Tool tl = TWformObject.Instance.tool[count - 1];
          string imgFileName = tl.Picture;

          myGetImage.GetTlBackgroundImage(pic01, myFunctionModel.GetTlImgPath(imgFileName), MsgLab);

          //Display tool description
          myFunctionModel.TlDescription(dgv1, TWTlDescRichBox, 2, dgv1.CurrentCell.RowIndex);
          
          // SelectFn and pic01_Click parse this number back and subtract one to index tool.
          mySelTn = tl.ToolNum.ToString();
      }

      #endregion

     #region dgv2 function

      /// <summary>
      /// dgv2 version of dgv1_CellClick; it whitens dgv1 first.
      /// </summary>
      private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
      {
          try
          {
              CleanUpMsg();
              SetTWWhiteBkColor();//Set WC tool data table backgroud color to white
              ChangeCMTlRowBackColor();
              ShowCMTlSmtSticker(e.RowIndex);
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Column 0 holds ToolID, and dropping its first character gives the tool number, e.g. "C12"
      /// gives 12 and comTool[11].
      /// </summary>
      private void ChangeCMTlRowBackColor()
      {
          ChangeRowColor model = new ChangeRowColor(OldCurrentRow2, dgv2);
          model.updateRowColor();
          OldCurrentRow2 = model.GetOldCurrentRow();
                       

          //Play tool image by image file name
          int count = myConvertor.ToInt32(dgv2[0, dgv2.CurrentRow.Index].Value.ToString().Substring(1));
          CMTool tl = TWformObject.Instance.comTool[count - 1];
          string imgFileName = tl.Picture;

          myGetImage.GetTlBackgroundImage(pic02, myFunctionModel.GetTlImgPath(imgFileName), MsgLab);

          //Display tool description
          if (dgv2[0, dgv2.CurrentCell.RowIndex].Value.ToString().ToUpper().StartsWith("C"))
          {
              // The description is written only for IDs starting with "C"; otherwise the box keeps
              // its previous text, and a number of 0 or less empties it.
              int tn = myConvertor.ToInt32(dgv2[0, dgv2.CurrentCell.RowIndex].Value.ToString().Substring(1));
              if (tn > 0)
              {
                  CMTlDescRichBox.Text = TWformObject.Instance.comTool[tn - 1].TlDes();
              }
              else { CMTlDescRichBox.Text = ""; }
          }
          
          // The full ToolID, prefix included, lets SelectFn and pic02_Click recognise a dgv2
          // choice.
          mySelTn = tl.ToolID;
      }

      /// <summary>
      /// Same drawing as dgv1_CellPainting, for dgv2.
      /// </summary>
      private void dgv2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
      {
          try
          {
              int clmTlImg = 1;
              if (e.ColumnIndex == clmTlImg && e.RowIndex >= 0)
              {
                  e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                  if (e.RowIndex <= dgv2.RowCount - 1)
                  {
                      if (dgv2[clmTlImg, e.RowIndex].Value != null && dgv2[clmTlImg, e.RowIndex].Value.ToString() != string.Empty)
                      {
                          Image img = myGetImage.GetImage(myFunctionModel.GetTlImgPath(dgv2[clmTlImg, e.RowIndex].Value.ToString()));
                          if (img != null)
                          {
                              e.Graphics.DrawImage(img, e.CellBounds.Left + 1, e.CellBounds.Top + 1, 61, 61);
                          }
                      }
                  }

                  e.Handled = true;
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      #endregion

      /// <summary>
      /// The interval becomes 50 ms here, so only the first tick ever runs at the timer's earlier
      /// interval. The first tick of each hold is skipped.
      /// </summary>
      private void timer1_Tick(object sender, EventArgs e)
      {
          try
          {
              timer1.Interval = 50;

              if (TWFirstClickDnF)
              {
                  TWFirstClickDnF = false;
                  return;
              }
              else
              {
                  // Both flags are checked, though MouseDown sets at most one of them for this
                  // grid.
                  if (TWUpBtnMsHldDn)
                  {//Hold the button1 arrow up
                      UpTWTable();
                  }

                  if (TWDnBtnMsHldDn)
                  {//Hold the button1 arrow down
                      DownTWTable();
                  }
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Moves dgv1 one row up. At row 0 it stays and clears the hold flag so the timer stops
      /// moving it; either way the row is re-highlighted and its sticker refreshed.
      /// </summary>
      private void UpTWTable()
      {
          if (dgv1 != null && dgv1.RowCount > 0)
          {
              // The current cell goes to column 1 first, so the move below keeps that column.
              dgv1.CurrentCell = dgv1[1, dgv1.CurrentRow.Index];
              int row = dgv1.CurrentRow.Index;
              if (row >= 1)
              {
                  dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, row - 1];
              }
              else
                  TWUpBtnMsHldDn = false; //If first row is current row, set UpBtnMsHldDn value false

              ChangeRowBackColor();
              ShowTlSmtSticker(dgv1.CurrentRow.Index);
          }
      }

      /// <summary>
      /// Mirrors UpTWTable downward; at the last row (RowCount == row + 1) it clears
      /// TWDnBtnMsHldDn.
      /// </summary>
      private void DownTWTable()
      {
          if (dgv1 != null && dgv1.RowCount > 0)
          {
              dgv1.CurrentCell = dgv1[1, dgv1.CurrentRow.Index];
              int row = dgv1.CurrentRow.Index;
              if (dgv1.RowCount > row + 1)
              {
                  dgv1.CurrentCell = dgv1[dgv1.CurrentCell.ColumnIndex, row + 1];
              }
              else
                  TWDnBtnMsHldDn = false; //If last row is current row, set DnBtnMsHldDn value false

              ChangeRowBackColor();
              ShowTlSmtSticker(dgv1.CurrentRow.Index);
          }
      }

      /// <summary>
      /// Stops both timers and resets both first-tick flags, then starts the timer for the pressed
      /// arrow region. A press anywhere else leaves both timers off.
      /// </summary>
      private void FaceMillRelTlFrm_MouseDown(object sender, MouseEventArgs e)
      {
          try
          {
              int cursorX = e.X;
              int cursorY = e.Y;


              TWFirstClickDnF = true;
              CMTlFirstClickDnF = true;
              timer1.Enabled = false;
              timer2.Enabled = false;
              if (RectArray[4].IsInside(cursorX, cursorY))
              {//Up button 1

                  TWUpBtnMsHldDn = true;
                  // Clearing the opposite flag stops a flag left from an earlier hold from moving
                  // the grid the other way.
                  TWDnBtnMsHldDn = false;

                  timer1.Enabled = true;
              }
              else if (RectArray[12].IsInside(cursorX, cursorY))
              {//Down button 1
                  TWUpBtnMsHldDn = false;
                  TWDnBtnMsHldDn = true;

                  timer1.Enabled = true;
             }
              else if (RectArray[10].IsInside(cursorX, cursorY))
              {//Up button 2
                  CMTlUpBtnMsHldDn = true;
                  CMTlDnBtnMsHldDn = false;


                  timer2.Enabled = true;
              }
              else if (RectArray[18].IsInside(cursorX, cursorY))
              {//Down button 2
                  CMTlUpBtnMsHldDn = false;
                  CMTlDnBtnMsHldDn = true;



                  timer2.Enabled = true;
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Moves dgv2 up one row, clearing the hold flag at row 0. Unlike UpTWTable, it does not move
      /// the current cell to column 1 first.
      /// </summary>
      private void UpCMTool()
      {
          if (dgv2.RowCount > 0)
          {
              int row = dgv2.CurrentRow.Index;
              if (row >= 1)
              {
                  dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, row - 1];
              }
              else
                  CMTlUpBtnMsHldDn = false; //If first row is current row, set UpBtnMsHldDn value false


              ChangeCMTlRowBackColor();
              ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
          }
      }

      /// <summary>
      /// Downward mirror of UpCMTool; at the last row it clears CMTlDnBtnMsHldDn.
      /// </summary>
      private void DownCMTool()
      {
          if (dgv2.RowCount > 0)
          {
              int row = dgv2.CurrentRow.Index;
              if (dgv2.RowCount > row + 1)
              {
                  dgv2.CurrentCell = dgv2[dgv2.CurrentCell.ColumnIndex, row + 1];
              }
              else
                  CMTlDnBtnMsHldDn = false; //If last row is current row, set DnBtnMsHldDn value false


              ChangeCMTlRowBackColor();
              ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
          }
      }

      /// <summary>
      /// dgv2 counterpart of timer1_Tick, driving UpCMTool and DownCMTool.
      /// </summary>
      private void timer2_Tick(object sender, EventArgs e)
      {
          try
          {
              timer2.Interval = 50;

              if (CMTlFirstClickDnF)
              {
                  CMTlFirstClickDnF = false;
                  return;
              }
              else
              {
                  if (CMTlUpBtnMsHldDn)
                  {//Hold the button2 arrow up
                      UpCMTool();
                  }

                  if (CMTlDnBtnMsHldDn)
                  {//Hold the button2 arrow down
                      DownCMTool();
                  }
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// Any release stops both timers, but the hold flag is cleared only for the region under the
      /// cursor. A flag left set does nothing while its timer is off, and MouseDown resets a grid's
      /// flags before starting its timer.
      /// </summary>
      private void FaceMillRelTlFrm_MouseUp(object sender, MouseEventArgs e)
      {
          try
          {
              int cursorX = e.X;
              int cursorY = e.Y;

              timer1.Enabled = false;
              timer2.Enabled = false;

              TWFirstClickDnF = true;
              CMTlFirstClickDnF = true;
              if (RectArray[4].IsInside(cursorX, cursorY))
              {//Up button 1
                  TWUpBtnMsHldDn = false;
              }
              else if (RectArray[12].IsInside(cursorX, cursorY))
              {//Down button 1
                  TWDnBtnMsHldDn = false;
              }
              else if (RectArray[10].IsInside(cursorX, cursorY))
              {//Up button 2
                  CMTlUpBtnMsHldDn = false;
              }
              else if (RectArray[18].IsInside(cursorX, cursorY))
              {//Down button 2
                  CMTlDnBtnMsHldDn = false;
              }



          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

        //Tool box
      private void pic01_Click(object sender, EventArgs e)
      {
          try
          {
              // The tool box opens only while pic01 shows an image, which ChangeRowBackColor loads
              // and SetTWWhiteBkColor clears; mySelTn is parsed here as a plain tool number.
              if (pic01.BackgroundImage != null)
              {
                  // The form hides while the modal detail form is open and shows again after it is
                  // disposed.
                  this.Hide();

                  Tool tl = TWformObject.Instance.tool[myConvertor.ToInt16(mySelTn) - 1];
                  SmtTlDataFrm model = new SmtTlDataFrm(tl);

                  model.ShowDialog(this);
                  model.Dispose();
                  this.Show();
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
       }

        //CM tool box
      private void pic02_Click(object sender, EventArgs e)
      {
          try
          {
              if (pic02.BackgroundImage != null)
              {
                  this.Hide();

                  // Drops mySelTn's first character to get the CMTool number, e.g. "C3" gives
                  // comTool[2].
                  CMTool smtCMTl = TWformObject.Instance.comTool[myConvertor.ToInt16(mySelTn.Substring(1)) - 1];

                  SmtCMTlDataFrm model = new SmtCMTlDataFrm(smtCMTl);

                  model.ShowDialog(this);
                  model.Dispose();
                  this.Show();
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// The designer wires this to both KeyDown and KeyUp. On KeyUp the grid has already moved its
      /// current row, so the highlight, picture and sticker follow the arrow keys.
      /// </summary>
      private void dgv1_KeyDown(object sender, KeyEventArgs e)
      {
          try
          {
              CleanUpMsg();
              if (dgv1 != null)
              {
                  ChangeRowBackColor();
                  ShowTlSmtSticker(dgv1.CurrentRow.Index);
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }

      /// <summary>
      /// dgv2 counterpart of dgv1_KeyDown; unlike the click handler, it does not whiten dgv1.
      /// </summary>
      private void dgv2_KeyDown(object sender, KeyEventArgs e)
      {
          try
          {
              CleanUpMsg();
              if (dgv2 != null)
              {
                  ChangeCMTlRowBackColor();
                  ShowCMTlSmtSticker(dgv2.CurrentRow.Index);
              }
          }
          catch (Exception error)
          {
              MsgLab.Text = error.Message;
          }
      }
   

      /// <summary>
      /// Written by ChangeRowBackColor and ChangeCMTlRowBackColor and cleared by Return; an empty
      /// value means nothing is selected.
      /// </summary>
      private string mySelTn = string.Empty;
     

    }
}
