/*
 * Schema upgrade steps for the database at myStaticVar.ConnStrTWMDB, each one a method of the
 * partial CheckDatabase class that adds, drops or retypes tables and columns. Most steps first ask
 * the schema a question, either through a ChkTrueFalse call on ChkColExistCmd or an
 * INFORMATION_SCHEMA query, or by reading a DATA_TYPE. They then send T-SQL through
 * SQLFunctions.UpdateTables only when the answer calls for a change. Each method reuses one
 * StringBuilder and clears it between batches so earlier statements are not resent. Some methods
 * catch and trace their exceptions, which skips the rest of that method; others let the exception
 * reach the caller.
 */
using System;
using System.Text;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Creates InsertEdges when INFORMATION_SCHEMA lists no columns for it, then adds
        /// Machine.TlDuplicate and TlLife.Done where the column check is false. A failure at any
        /// step is traced, and the steps after it in this method do not run.
        /// </summary>
        void Update20161212()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // 新建線切孔數資料庫
                    sb.Append(@"SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                    sb.Append("InsertEdges");
                    sb.AppendLine(@"'");
                    // The query returns rows only while a dbo table named InsertEdges exists,
                    // since every table has at least one column.
                    if (!SQLFunctions.ChkTrueFalse(sb.ToString()))
                    {
                        // sb is not cleared first, so the batch sent below starts with the
                        // existence query and runs the CREATE and ALTER after it.
                        sb.AppendLine("SET ANSI_NULLS ON");
                        sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                        sb.AppendLine("CREATE TABLE [dbo].[InsertEdges](");
                        // PartNum is the clustered primary key, so each part appears once;
                        // IGNORE_DUP_KEY OFF makes a duplicate insert fail with an error instead
                        // of being silently dropped.
                        sb.AppendLine("[PartNum] [nvarchar](30) COLLATE Latin1_General_CI_AS NOT NULL,");
                        sb.AppendLine("[Edges] [tinyint] NULL,");
                        sb.AppendLine("CONSTRAINT [PK_InsertEdges] PRIMARY KEY CLUSTERED ");
                        sb.AppendLine("(");
                        sb.AppendLine("[PartNum] ASC");
                        sb.AppendLine(")WITH (IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                        sb.AppendLine(") ON [PRIMARY]");

                        // WITH CHECK validates any existing rows against ToolCarb when the key is
                        // added. Because of the two cascades, changing a ToolCarb PartNum changes
                        // the matching InsertEdges row, and deleting the ToolCarb row deletes it.
                        sb.AppendLine(@"ALTER TABLE [dbo].[InsertEdges]  WITH CHECK ADD  CONSTRAINT [FK_InsertEdges_ToolCarb] FOREIGN KEY([PartNum])");
                        sb.AppendLine(@"REFERENCES [dbo].[ToolCarb] ([PartNum])");
                        sb.AppendLine(@"ON UPDATE CASCADE");
                        sb.AppendLine(@"ON DELETE CASCADE");

                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    }

                    if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Machine", "TlDuplicate")))
                    {
                        // Clearing matters here: if InsertEdges already existed, sb still holds
                        // its existence query.
                        sb.Remove(0, sb.Length);
                        sb.AppendLine(@"ALTER TABLE [dbo].[Machine] ADD [TlDuplicate] [bit] NULL");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    }

                    if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlLife", "Done")))
                    {
                        sb.Remove(0, sb.Length);
                        sb.AppendLine(@"ALTER TABLE [dbo].[TlLife] ADD [Done] [bit] NULL");
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Adds a nullable decimal(18,2) Price, with two digits after the point, to ToolCarb,
        /// Shipment and PastShipment.
        /// </summary>
        void Update20170110()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("ToolCarb", "Price")))
                {
                    sb.AppendLine(@"ALTER TABLE [dbo].[ToolCarb] ADD [Price] [decimal](18,2) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                // One batch alters PastShipment first and Shipment second, and it is gated only on
                // whether Shipment has the column.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Shipment", "Price")))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine(@"ALTER TABLE [dbo].[PastShipment] ADD [Price] [decimal](18,2) NULL");
                    sb.AppendLine(@"ALTER TABLE [dbo].[Shipment] ADD [Price] [decimal](18,2) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Adds TlAssembly.Description and an RcvdDate column to Shipment and PastShipment,
        /// checking each column on its own table.
        /// </summary>
        void Update20170118()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("TlAssembly", "Description")))
                {
                    sb.AppendLine(@"ALTER TABLE [dbo].[TlAssembly] ADD [Description] nvarchar(MAX) NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Shipment", "RcvdDate")))
                {
                    sb.Remove(0, sb.Length);
                    // smalldatetime stores values to the minute, without seconds.
                    sb.AppendLine(@"ALTER TABLE [dbo].[Shipment] ADD [RcvdDate] [smalldatetime] NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("PastShipment", "RcvdDate")))
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine(@"ALTER TABLE [dbo].[PastShipment] ADD [RcvdDate] [smalldatetime] NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Drops ToolCarb.OrderReqstDate through DropCol; any exception it throws is traced here
        /// instead of being passed up.
        /// </summary>
        void Update20170120()
        {
            try
            {
                DropCol("ToolCarb", "OrderReqstDate");
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// There is no try block here, so a failed batch throws to the caller and the later steps
        /// of this method do not run.
        /// </summary>
        void Update20170123()
        {
            StringBuilder sb = new StringBuilder();

            // Urgent is checked on OrderPart only, and this one batch adds it to OrderPart,
            // Shipment and PastShipment.
            if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("OrderPart", "Urgent")))
            {
                sb.Remove(0, sb.Length);
                sb.Append(@"ALTER TABLE [dbo].[").Append("OrderPart").AppendLine(@"] ADD [Urgent] [bit] NULL");
                sb.Append(@"ALTER TABLE [dbo].[").Append("Shipment").AppendLine(@"] ADD [Urgent] [bit] NULL");
                sb.Append(@"ALTER TABLE [dbo].[").Append("PastShipment").AppendLine(@"] ADD [Urgent] [bit] NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }

            // Bin stands in for all three columns: when Bin is present, the drops of Bin,
            // Manufacturer and Vendor are sent together; when it is gone, none is sent.
            if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("OrderPart", "Bin")))
            {
                sb.Remove(0, sb.Length);
                sb.Append(@"ALTER TABLE [dbo].[").Append("OrderPart").AppendLine(@"] DROP COLUMN [Bin]");
                sb.Append(@"ALTER TABLE [dbo].[").Append("OrderPart").AppendLine(@"] DROP COLUMN [Manufacturer]");
                sb.Append(@"ALTER TABLE [dbo].[").Append("OrderPart").AppendLine(@"] DROP COLUMN [Vendor]");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }

            // The third argument names the default constraint on Shipment.Bin; SQL Server will not
            // drop a column while a default constraint is bound to it.
            DropCol("Shipment", "Bin", "DF_Shipment_Bin");

            if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("OrderPart", "User")))
            {
                sb.Remove(0, sb.Length);
                // User is bracketed because USER is a reserved word in T-SQL.
                sb.Append(@"ALTER TABLE [dbo].[").Append("OrderPart").AppendLine(@"] ADD [User] nvarchar(30) NULL");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
        }

        /// <summary>
        /// Adds TcxyOn, TcX and TcY to Machine inside one transaction. The check looks at TcxyOn
        /// alone, so the other two are taken to come with it.
        /// </summary>
        void AddTcXTcY()
        {
            StringBuilder sb = new StringBuilder();

            if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("Machine", "TcxyOn")))
            {
                sb.AppendLine("BEGIN TRANSACTION");

                // The ADDs have no WITH VALUES, so existing Machine rows get NULL in these
                // nullable columns and only rows inserted later take the 0 default. The '0' string
                // converts to both bit and decimal.
                sb.AppendLine(@"ALTER TABLE [dbo].[Machine] ADD [TcxyOn] [bit] CONSTRAINT [DF_Machine_TcxyOn] DEFAULT '0'");
                sb.AppendLine(@"ALTER TABLE [dbo].[Machine] ADD [TcX] [decimal](18,4) CONSTRAINT [DF_Machine_TcX] DEFAULT '0'");
                sb.AppendLine(@"ALTER TABLE [dbo].[Machine] ADD [TcY] [decimal](18,4) CONSTRAINT [DF_Machine_TcY] DEFAULT '0'");

                sb.AppendLine("COMMIT");

                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
            }
        }

        /// <summary>
        /// Adds SMTPInfo.Port with a default of 25, then sends a separate update command built by
        /// CmdUpdateOneVal.
        /// </summary>
        void AddSMTP_Port()
        {
            StringBuilder sb = new StringBuilder();

            if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("SMTPInfo", "Port")))
            {
                sb.AppendLine("BEGIN TRANSACTION");

                sb.AppendLine(@"ALTER TABLE [dbo].[SMTPInfo] ADD [Port] [int] CONSTRAINT [DF_SMTPInfo_Port] DEFAULT '25'");

                sb.AppendLine("COMMIT");
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());

                // The ADD leaves existing rows at NULL. This second batch, built from SMTPInfo,
                // Port, 25, ID and 1, therefore runs after the COMMIT to write 25 into the row
                // chosen by ID and 1.
                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("SMTPInfo", "Port", "25", "ID", "1"));
            }
        }

        /// <summary>
        /// Retypes OrderPart.OrderDate and Shipment.OrderDate to smalldatetime whenever the
        /// DATA_TYPE read from INFORMATION_SCHEMA is anything else.
        /// </summary>
        void Update20171006()
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine(@"SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine(@"WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'OrderPart' AND COLUMN_NAME ='OrderDate'");
                var OrderDate = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                // Any answer other than exactly smalldatetime leads to the ALTER, including
                // whatever myConvertor returns for a missing column.
                if (OrderDate != "smalldatetime")
                {
                    sb.Remove(0, sb.Length);
                    // Existing values are rounded to the minute and must fit smalldatetime's
                    // narrower range. A value that does not fit makes the ALTER fail; the catch
                    // traces it, and the Shipment step is skipped.
                    sb.AppendLine(@"ALTER TABLE [dbo].[OrderPart] ALTER COLUMN [OrderDate] [smalldatetime]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

                // Repeats the same check for Shipment; sb is cleared first because it still holds
                // the OrderPart query or ALTER.
                sb.Remove(0, sb.Length);
                sb.AppendLine(@"SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine(@"WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'Shipment' AND COLUMN_NAME ='OrderDate'");
                OrderDate = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                if (OrderDate != "smalldatetime")
                {
                    sb.Remove(0, sb.Length);
                    sb.AppendLine(@"ALTER TABLE [dbo].[Shipment] ALTER COLUMN [OrderDate] [smalldatetime]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Plain value pair of a CNCID and a Qty; as a struct, it is copied whenever it is assigned
        /// or passed.
        /// </summary>
        struct MIDQty
        {
            public int CNCID, Qty;
        }
    }
}
