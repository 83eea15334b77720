using System;
using System.Management;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Text;
using CaldeVo.Common;


namespace CaldeVo.ToolStatus
{
    /// <summary>
    /// The TlData class.
    /// </summary>
    public partial class TlData : PadBaseForm
    {
        /// <summary>
        /// Gets the tl life maximum.
        /// </summary>
        private void GetTlLifeMax()
        {
            // When life tracking is off, nothing is read and the label keeps whatever text it had.
            if (myStaticVar.TlLifeOn)
            {
                int TlLifeMax = 0;
                using (SqlConnection conn = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    StringBuilder cmdText = new StringBuilder();
                    cmdText.Append("SELECT MAX([TlLife]) FROM [dbo].[").Append("TlLife").AppendLine("]");
                    // Only records with Done = '0' count, so finished life records never set the
                    // maximum.
                    cmdText.AppendLine("WHERE [ToolID] = @ToolID AND [Done] ='0'");

                    SqlCommand comm = conn.CreateCommand();
                    comm.CommandText = cmdText.ToString();
                    // A null ToolID is sent as an empty string, because AddWithValue with a null
                    // value leaves the parameter unsupplied and the query fails.
                    comm.Parameters.AddWithValue("@ToolID", (object)tool.ToolID ?? string.Empty);
                    conn.Open();
                    using (SqlDataReader reader = comm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // MAX always returns exactly one row, so this loop runs at most once,
                            // and a NULL result comes back when no open record matches.
                            TlLifeMax = myConvertor.ToInt32(reader[0]);
                        }
                        reader.Close();
                    }
                    conn.Close();

                }
                // Only a positive maximum goes through the time converter; zero or a negative
                // value is shown as the raw number.
                if (TlLifeMax > 0)
                {
                    int hours = 0;
                    int minutes = 0;
                    myFunctionModel.TimeConverter(TlLifeMax, out hours, out minutes);
                    // Minutes are not zero-padded, so five minutes past the hour shows as "h:5"
                    // rather than "h:05".
                    TlLifeLab.Text = hours.ToString() + ":" + minutes.ToString();
                }
                else
                {
                    TlLifeLab.Text = TlLifeMax.ToString();
                }
            }
        }
        /// <summary>
        /// Handles the MouseMove event of the AsmbHdpicBttn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="MouseEventArgs"/> instance containing the event data.</param>
        private void AsmbHdpicBttn_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Outside the advanced version, the button gives no hint and only shows the arrow
                // cursor.
                if (!myStaticVar.AdvancedVer)
                {
                    myFunctionModel.SetArrowCursor(this);
                    return;
                }

                //如果刀具狀態不正常則return
                if (tool == null || myFunctionModel.ChkTlStatusBlocked(tool.UseStatus))
                {
                    return;
                }

                //若不在備刀模式下則顯示提示
                if (EditPage == 0 || EditPage == CMTlTAPage || EditPage == BinTlTAPage || EditPage == 5 || EditPage == 6)
                {
                    myFunctionModel.SetHandCursor(this);
                    myFunctionModel.ShowToolTipMsg(toolTip1, AsmbHdpicBttn, "Click here for holder geometry");
                }
                else
                {
                    myFunctionModel.SetArrowCursor(this);
                    toolTip1.SetToolTip(ToolTypePic, string.Empty);
                    return;
                }
            }
            catch (Exception ex)
            {
                // Errors from the cursor or tooltip calls are shown on the message label instead
                // of escaping the mouse handler.
                MsgLab.Text = ex.Message;
            }
        }
        #region AdvanceTlDataBannerUC
        /// <summary>
        /// Handles the Click event of the AdvanOKStk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AdvanOKStk_Click(object sender, EventArgs e)
        {
            // Opening the advanced banner hides the minimised banner picture so both are never
            // shown together.
            AdvanOkBanner.Visible = true;//maximum
            BannerPic.Visible = false;//minimum
        }
        /// <summary>
        /// Handles the Click event of the AdvanFdSpdLab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AdvanFdSpdLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from adding advanced data is shown on the message label, so the
                // click never ends the form.
                addTlDataForAdvancedClick();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// Handles the Click event of the AdvanBannerCloseLab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void AdvanBannerCloseLab_Click(object sender, EventArgs e)
        {                        
            // Closing only hides the banner; BannerPic keeps its current visibility.
            AdvanOkBanner.Visible = false;
        }
        #endregion

        #region ConsumableTlDataBannerUC
        /// <summary>
        /// Handles the Click event of the ConsumCarbideLab control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConsumCarbideLab_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the consumable OK action is shown on the message label, in
                // the same way.
                addTlDataConsumOKClick();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }
        /// <summary>
        /// Handles the Click event of the ConsumBannerClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConsumBannerClose_Click(object sender, EventArgs e)
        {                        
            // Closing only hides the panel; BannerPic keeps its current visibility.
            ConsumBannerPanel.Visible = false;
        }
        /// <summary>
        /// Handles the Click event of the ConsumOKstk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ConsumOKstk_Click(object sender, EventArgs e)
        {
            // Opening the consumable banner hides the minimised banner picture, the same way the
            // advanced banner does.
            ConsumBannerPanel.Visible = true;
            BannerPic.Visible = false;
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form is always disposed, even when called from the finalizer path with
            // disposing false.
            base.Dispose(disposing);
        }
    }
}
