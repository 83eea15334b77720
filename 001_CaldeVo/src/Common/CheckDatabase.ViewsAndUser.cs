/*
 * Creates any missing SQL Server views and adds per-machine permission columns to the User table,
 * all through the connection string myStaticVar.ConnStrTWMDB. Each shown method first checks
 * whether the object exists, using ChkViewExistCmd or ChkColExistCmd passed to
 * SQLFunctions.ChkTrueFalse. It builds and runs DDL only when the object is absent, so a repeated
 * run skips objects already made. Errors are caught inside each method and passed to
 * myFunctionModel.TraceLineMsg rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MsgBox = System.Windows.Forms.MessageBox;
using DialogResult = System.Windows.Forms.DialogResult;
using MsgBoxBtn = System.Windows.Forms.MessageBoxButtons;
using MsgBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Requests views for the eight machine codes MA, MB, MD, ME, MF, MG, MH and MK, then for
        /// the CM40 type. The outer catch only sees exceptions that a called method lets escape. If
        /// one does, every call after it in this list is skipped.
        /// </summary>
        private void AddViews()
        {
            try
            {
                // Each machine code gets two views, one for Master and one for Slave.
                CreateView("MA", "Master");
                CreateView("MA", "Slave");
                CreateView("MB", "Master");
                CreateView("MB", "Slave");
                CreateView("MD", "Master");
                CreateView("MD", "Slave");
                CreateView("ME", "Master");
                CreateView("ME", "Slave");
                CreateView("MF", "Master");
                CreateView("MF", "Slave");
                CreateView("MG", "Master");
                CreateView("MG", "Slave");
                CreateView("MH", "Master");
                CreateView("MH", "Slave");
                CreateView("MK", "Master");
                CreateView("MK", "Slave");

                TlInMachView("MA");
                TlInMachView("MB");
                TlInMachView("MD");
                TlInMachView("ME");
                TlInMachView("MF");
                TlInMachView("MG");
                TlInMachView("MH");
                TlInMachView("MK");

                // The CM40 type gets a base view and an InHolder view. CMTlInHolderView uses the
                // same CMType filter with one extra condition.
                CreateCTView("CM40");
                CMTlInHolderView("CM40");
                CreateTlHolderView("MA");
                CreateTlHolderView("MB");
                CreateTlHolderView("MD");
                CreateTlHolderView("ME");
                CreateTlHolderView("MF");
                CreateTlHolderView("MG");
                CreateTlHolderView("MH");
                CreateTlHolderView("MK");

                CreateTlAssemblyView("MA");
                CreateTlAssemblyView("MB");
                CreateTlAssemblyView("MD");
                CreateTlAssemblyView("ME");
                CreateTlAssemblyView("MF");
                CreateTlAssemblyView("MG");
                CreateTlAssemblyView("MH");
                CreateTlAssemblyView("MK");

                CreateTlAssemblyInMachView("MA");
                CreateTlAssemblyInMachView("MB");
                CreateTlAssemblyInMachView("MD");
                CreateTlAssemblyInMachView("ME");
                CreateTlAssemblyInMachView("MF");
                CreateTlAssemblyInMachView("MG");
                CreateTlAssemblyInMachView("MH");
                CreateTlAssemblyInMachView("MK");

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// The view is named after CMType itself. For example, "CM40" yields [dbo].[CM40], which
        /// selects ToolNum from the CMTool rows whose CMType is 'CM40'.
        /// </summary>
        private void CreateCTView(string CMType)
        {
            try
            {

                StringBuilder s = new StringBuilder();
                string view = CMType;
                // CREATE VIEW fails if the view already exists, so the statement is built only
                // when the existence check reports false.
                if (!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(view)))
                {
                    s.Append("CREATE VIEW [dbo].[");
                    s.Append(view);
                    // SQL Server requires CREATE VIEW to be the only statement in its batch, so
                    // this text holds nothing else.
                    s.AppendLine("] AS");
                    s.Append("SELECT [ToolNum] FROM [dbo].[CMTool] WHERE [CMType] = '");
                    s.Append(CMType);
                    s.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());
                }
            }
            catch (Exception ex)
            {

                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Appends "InHolder" to the type for the view name. For example, "CM40" gives
        /// [dbo].[CM40InHolder], which lists CM40 tools whose AssignTlHd is '1'.
        /// </summary>
        private void CMTlInHolderView(string CMType)
        {
            try
            {
                StringBuilder s = new StringBuilder();
                string view = CMType + "InHolder";
                if (!SQLFunctions.ChkTrueFalse(ChkViewExistCmd(view)))
                {
                    s.Append("CREATE VIEW [dbo].[");
                    s.Append(view);
                    s.AppendLine("] AS");
                    s.Append("SELECT [ToolNum] FROM [dbo].[CMTool] WHERE [CMType] ='");
                    s.Append(CMType);
                    s.Append("' AND [AssignTlHd] = '1'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Adds eight bit columns to User in two groups of four. Only one column per group is
        /// tested: MA stands for MA–ME, and MF stands for MF–MK. Each group is added inside one
        /// transaction with a zero default. The user row with ID 0 then has all four new columns
        /// set.
        /// </summary>
        private void ChkUser()
        {
            try
            {
                StringBuilder s = new StringBuilder();
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("User", "MA")))
                {
                    s.AppendLine("BEGIN TRANSACTION");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MA] [bit] CONSTRAINT [DF_User_MA] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MB] [bit] CONSTRAINT [DF_User_MB] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MD] [bit] CONSTRAINT [DF_User_MD] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [ME] [bit] CONSTRAINT [DF_User_ME] DEFAULT '0'");
                    s.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());

                    // Empties the builder so the UPDATE does not run after the ALTER text.
                    s.Remove(0, s.Length);
                    s.Append("UPDATE [dbo].[User] SET [MA] = '");
                    // StringBuilder.Append(true) writes "True". SQL Server converts the string
                    // 'True' to bit 1, so the finished statement sets each column to 1 for ID 0.
                    s.Append(true);
                    s.Append("',[MB]= '");
                    s.Append(true);
                    s.Append("',[MD] ='");
                    s.Append(true);
                    s.Append("',[ME] = '");
                    s.Append(true);
                    s.Append("' WHERE [ID] ='0'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());
                }

                // Clears the builder again, so the second group starts empty whether or not the
                // first group ran.
                s.Remove(0, s.Length);
                // This check is independent of the first. A table that already has MA–ME but lacks
                // MF–MK gets only the second group.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("User", "MF")))
                {
                    s.AppendLine("BEGIN TRANSACTION");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MF] [bit] CONSTRAINT [DF_User_MF] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MG] [bit] CONSTRAINT [DF_User_MG] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MH] [bit] CONSTRAINT [DF_User_MH] DEFAULT '0'");
                    s.AppendLine("ALTER TABLE [dbo].[User] ADD [MK] [bit] CONSTRAINT [DF_User_MK] DEFAULT '0'");
                    s.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());

                    s.Remove(0, s.Length);
                    s.Append("UPDATE [dbo].[User] SET [MF] = '");
                    s.Append(true);
                    s.Append("',[MG]= '");
                    s.Append(true);
                    s.Append("',[MH] ='");
                    s.Append(true);
                    s.Append("',[MK] = '");
                    s.Append(true);
                    s.Append("' WHERE [ID] ='0'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, s.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure in either group lands here. If the first group fails, the second
                // group is never attempted.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

    }
}
