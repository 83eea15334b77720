/*
 * Shows an on/off button for one machine, and its click switches that machine through
 * myFunctionModel. A label area closes the form, and loading sets the background image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CaldeVo.Common;

namespace CaldeVo.ZenvaTo
{
    public partial class TurnOffMachFrm : MyBaseForm
    {
    	Machine machine;

        public TurnOffMachFrm(Machine machine)
        {
            InitializeComponent();
            this.machine=machine;
        }
		
		private void MachBttn_Click(object sender, EventArgs e)
		{
			try
			{
				// The button, machine number and message label are all handed over, so any result
				// or error text shows in MsgLab.
				myFunctionModel.TurnOnOffMachine(MachBttn, machine.MachNo, MsgLab);
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
				return;
			}
		}

		/// <summary>
		/// This label has no text; it serves as a clickable area over the background image that
		/// closes the form.
		/// </summary>
		private void label1_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void TurnOffMachFrm_Load(object sender, EventArgs e)
		{
			try
			{
				SetBackGround();
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
			}
		}
		
		void SetBackGround()
		{
			try
			{
				this.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\ZenvaTo\SmTMS-Stk.jpg");
			}
			catch(Exception msg)
			{
				MsgLab.Text=msg.Message;
			}
		}
 
    }
}
