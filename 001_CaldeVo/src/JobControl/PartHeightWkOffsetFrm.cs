/*
 * Small pad dialog that asks for a part height and, when the user confirms, builds work-offset
 * G-code for the machine's active fixtures. The load handler places the window relative to the
 * caller's X and Y, fills ActiveFixturesLab through MachFixtureData and puts focus in
 * PartHeightBox. The text-changed handler keeps the PartHeight field positive, and the form click
 * handler treats RectArray[0] as the confirm area. On confirm, GenWKOffsetGcode re-reads the box
 * to fill wkOffseGcode. Clicking the fixture panel opens a fixture dialog and refreshes the label.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Data.SqlClient;
using CaldeVo.Common;

namespace CaldeVo.JobControl
{
	public class PartHeightWkOffsetFrm : PadBaseForm
    {
    /// <summary>
    /// Horizontal offset added to the window's left edge in the load handler and to cursor X before
    /// each hit test, so changing it moves both.
    /// </summary>
    private const int Xconst = 647;

    /// <summary>
    /// Set to true only when the confirm area is clicked with a positive height and a non-empty
    /// fixtures label, right after wkOffseGcode is generated.
    /// </summary>
    public bool addWKOffset = false;

		private int X;
    private int Y;
    private Machine machine;
    /// <summary>
    /// Kept up to date by PartHeightBox_TextChanged and tested by the click handler, while
    /// GenWKOffsetGcode parses the box text again on its own.
    /// </summary>
    private decimal PartHeight;
    
    /// <summary>
    /// Stays empty unless GenWKOffsetGcode finds a positive height and a non-empty fixtures label.
    /// </summary>
    public string wkOffseGcode = "";

		private System.ComponentModel.IContainer components;

    private TextBoxEx PartHeightBox;
    private DoubleBufferPanel doubleBufferPanel1;
    private Label ActiveFixturesLab;

    /// <summary>
    /// X and Y are the caller's position; Xconst is added to X when the form loads.
    /// </summary>
    public PartHeightWkOffsetFrm(int X, int Y, Machine machine)
    {
      InitializeComponent();
      this.X = X;
      this.Y = Y;
      this.machine = machine;
    }

    private void SetBkgImage()
    {
      try
      {
        // A failed image load is shown in MsgLab rather than thrown, so loading goes on.
        BackgroundImage = (Image)myGetImage.GetImage(".\\TW-Pictures\\SAM\\Vice-C.jpg");
      }
      catch (Exception ex)
      {  
        MsgLab.Text = ex.Message;        
      }
    }

    private void PartHeightWkOffsetFrm_Load(object sender, System.EventArgs e)
    {
      try
      {
        StartPosition = FormStartPosition.Manual;
        Location = new Point(Xconst + X, Y);

        // With no machine the rest is skipped, yet the finally block still sets the background
        // image.
        if (machine == null) return;
        GetMachFixturesData();
        myTxtBox = PartHeightBox;

        myTxtBox.Focus();
        editTxtType = EditTextType.TextBox;
        myFunctionModel.SetCursorToEnd((TextBox)myTxtBox);
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;       
      }
      finally
      {
        SetBkgImage();
      }
    }

    private void GetMachFixturesData()
    {
      MachFixtureData machFixturesData = new MachFixtureData(machine);
      machFixturesData.ShowActiveFixtures(ActiveFixturesLab);
    }

    private void GenWKOffsetGcode()
    {
      string PartHeightStr = PartHeightBox.Text;
      decimal PartHeight = myConvertor.ToDecimal(PartHeightStr);
      // Repeats the click handler's guards, so the generator is only built with a positive height
      // and a listed fixture.
      if(PartHeight > 0 && ActiveFixturesLab.Text != "")
      {
        MachFixtureData machFixturesData = new MachFixtureData(machine);
        // Fixture data is loaded fresh here, so changes made through the panel dialog are picked
        // up.
        WKOffsetGenerator fixGcodeGen = new WKOffsetGenerator(machine, PartHeight, machFixturesData.WCSList);      
        StringBuilder sb = new StringBuilder();
        fixGcodeGen.GenG54G59WorkOffset(sb);
        wkOffseGcode = sb.ToString(); 
      }

    }

    private void PartHeightWkOffsetFrm_Click(object sender, System.EventArgs e)
    {
      try
      {
        int nX;
        int nY;
        myFunctionModel.GetCursoXY(out nX, out nY, e, MsgLab);
        // Shifted by Xconst, as in the mouse-move handler, before the RectArray and pad hit tests.
        nX += Xconst;
        if (RectArray[0].IsInside(nX, nY))
        {
          // A height of zero, which is the initial value, closes the form without generating code
          // and leaves addWKOffset false.
          if (PartHeight > 0)
          {
            if(ActiveFixturesLab.Text == "")
            {
              MsgLab.Text = "Setup machine active fixtures first!";
              return;
            }
            GenWKOffsetGcode();
            addWKOffset = true;
            CloseFn();
          }
          else
          {
            CloseFn();
          }
        }
        else
        {
          // A click outside the confirm area refocuses the height box before the point is handed
          // to the pad.
          myTxtBox = PartHeightBox;
          myTxtBox.Focus();
        
          editTxtType = EditTextType.TextBox;
          PadBaseClick(nX, nY);
        }
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      } 
    }

    private void PartHeightWkOffsetFrm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      try
      {
        int nX = e.X;
        int nY =e.Y;
        nX += Xconst;
        if (RectArray[0].IsInside(nX, nY))
          myFunctionModel.SetHandCursor(this);
        else
          PadMouseMove(nX, nY);
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

   protected override void No13BttnFn()
    {
      Input(".");
    }

    protected override void No13MouseMove()
    {
      myFunctionModel.SetHandCursor(this);
    }

    private void doubleBufferPanel1_Click(object sender, System.EventArgs e)
    {
      try
      {
        // The dialog is modal; the label is refreshed after it closes so changed active fixtures
        // show up.
        MachineStatus.FixturePosFrm frm = new MachineStatus.FixturePosFrm(machine);
        frm.ShowDialog(this);
        frm.Dispose();

        GetMachFixturesData();
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void PartHeightBox_Click(object sender, System.EventArgs e)
    {
      try
      {
        PartHeightBox.Text = String.Empty;
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }

    private void PartHeightBox_TextChanged(object sender, System.EventArgs e)
    {
      try
      {
        // When this check returns true, the text is left as is and PartHeight is not updated.
        if (myFunctionModel.ChkDotMinusPlusTextBoxEx(sender)) return;
        if (PartHeightBox.Text != "")
        {
          PartHeight = Convert.ToDecimal(PartHeightBox.Text);
          // A negative entry is flipped: -2.5 gives PartHeight 2.5 and the box is rewritten to
          // "2.5", which fires this handler again with a positive value.
          if (PartHeight < 0)
          {
            PartHeight = Math.Abs(PartHeight);
            PartHeightBox.Text = PartHeight.ToString();
            myFunctionModel.SetCursorToEnd((TextBox)PartHeightBox);
            MsgLab.Text = "Ma0L value must be positive!";
          }
        }
      }
      catch (Exception err)
      {
        MsgLab.Text = err.Message;
      }
    }       
 
		protected override void Dispose( bool disposing )
		{       
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      this.PartHeightBox = new CaldeVo.Common.TextBoxEx();
      this.doubleBufferPanel1 = new DoubleBufferPanel();
      this.ActiveFixturesLab = new System.Windows.Forms.Label();
      this.doubleBufferPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // PartHeightBox
      // 
      this.PartHeightBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.PartHeightBox.Cursor = System.Windows.Forms.Cursors.Hand;
      this.PartHeightBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
      this.PartHeightBox.Location = new System.Drawing.Point(202, 295);
      this.PartHeightBox.Name = "PartHeightBox";
      this.PartHeightBox.Size = new System.Drawing.Size(75, 22);
      this.PartHeightBox.TabIndex = 1;
      this.PartHeightBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.PartHeightBox.TextChanged += new System.EventHandler(this.PartHeightBox_TextChanged);
      this.PartHeightBox.Click += new System.EventHandler(this.PartHeightBox_Click);
      // 
      // doubleBufferPanel1
      // 
      this.doubleBufferPanel1.BackColor = System.Drawing.Color.Transparent;
      this.doubleBufferPanel1.Controls.Add(this.ActiveFixturesLab);
      this.doubleBufferPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.doubleBufferPanel1.Location = new System.Drawing.Point(50, 372);
      this.doubleBufferPanel1.Name = "doubleBufferPanel1";
      this.doubleBufferPanel1.Size = new System.Drawing.Size(280, 50);
      this.doubleBufferPanel1.TabIndex = 37;
      this.doubleBufferPanel1.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
      // 
      // ActiveFixturesLab
      // 
      this.ActiveFixturesLab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
      this.ActiveFixturesLab.Location = new System.Drawing.Point(11, 18);
      this.ActiveFixturesLab.Name = "ActiveFixturesLab";
      this.ActiveFixturesLab.Size = new System.Drawing.Size(258, 19);
      this.ActiveFixturesLab.TabIndex = 2;
      this.ActiveFixturesLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.ActiveFixturesLab.Click += new System.EventHandler(this.doubleBufferPanel1_Click);
      // 
      // PartHeightWkOffsetFrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(378, 768);
      this.Controls.Add(this.doubleBufferPanel1);
      this.Controls.Add(this.PartHeightBox);
      this.Name = "PartHeightWkOffsetFrm";
      this.Text = "PartHeightWkOffsetFrm";
      this.Load += new System.EventHandler(this.PartHeightWkOffsetFrm_Load);
      this.Click += new System.EventHandler(this.PartHeightWkOffsetFrm_Click);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PartHeightWkOffsetFrm_MouseMove);
      this.Controls.SetChildIndex(this.MsgLab, 0);
      this.Controls.SetChildIndex(this.PartHeightBox, 0);
      this.Controls.SetChildIndex(this.doubleBufferPanel1, 0);
      this.doubleBufferPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    
  }
}
