/*
 * Brings the database schema and the job folder tree up to the shape the rest of the program
 * reads, with each step checking the current state before it changes anything, so repeat runs
 * alter only what is still old. The SQL methods query INFORMATION_SCHEMA or the ChkColExistCmd and
 * ChkForeignKeyExistCmd helpers, and only in the old case build a script in a StringBuilder and
 * send it through SQLFunctions.UpdateTables on the myStaticVar.ConnStrTWMDB connection. Key type
 * changes rebuild the whole table: create a Tmp_ copy with an nvarchar(50) key, copy the rows,
 * drop the old table, rename the copy, then add the keys again. The folder methods create fixed
 * directories under C:\SAM and offer to move job folders out of Jobs\Alpha and Jobs\Beta. Each
 * method catches its own exceptions and hands the message to myFunctionModel.TraceLineMsg, so a
 * failure is logged and does not reach the caller.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace CaldeVo.Common
{
    /// <summary>
    /// Check database if any table or columns is missing
    /// </summary>
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Creates the DelMastCMTl table when it is missing. The clustered key spans MachTlType and
        /// ToolNum, so the table allows one row per pair, while DelTime may be NULL.
        /// </summary>
        private void DelMastCMTl()
        {
            try
            {
                StringBuilder strBld = new StringBuilder();
                //add DelMastCMTl
                strBld.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strBld.Append("DelMastCMTl");
                strBld.AppendLine("'");
                // The CREATE runs only when ChkTrueFalse returns false for the column lookup,
                // which is the case this method treats as a missing table; once the table exists
                // its columns match the lookup and the create is skipped.
                if (!SQLFunctions.ChkTrueFalse(strBld.ToString()))
                {
                    // Empties the builder so the same instance can carry the next script; without
                    // this the SELECT text would stay in front of the CREATE statement.
                    strBld.Remove(0, strBld.Length);//clear out string content
                    strBld.AppendLine("CREATE TABLE [dbo].[DelMastCMTl](");
                    strBld.AppendLine("[MachTlType] [nvarchar](10) NOT NULL,");
                    strBld.AppendLine("[ToolNum] [int] NOT NULL,");
                    strBld.AppendLine("[DelTime] [smalldatetime] NULL,");
                    strBld.AppendLine("CONSTRAINT [PK_DelMastCMTl] PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("[MachTlType] ASC,");
                    strBld.AppendLine("[ToolNum] ASC");
                    strBld.AppendLine(")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]");
                    strBld.AppendLine(") ON [PRIMARY]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Moves the CompanyLogo and Banner values out of Tool into their own CompBanner table, one
        /// row per ToolID. The table is created first if it is missing, then the copy and the
        /// column drops run only while Tool still has CompanyLogo.
        /// </summary>
        private void AddBanner()
        {
            try
            {
                StringBuilder strBld = new StringBuilder();
                //add CompBanner
                strBld.Append("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME ='");
                strBld.Append("CompBanner");
                strBld.AppendLine("'");
                if (!SQLFunctions.ChkTrueFalse(strBld.ToString()))
                {
                    strBld.Remove(0, strBld.Length);//clear out string content
                    strBld.Append("CREATE TABLE [dbo].[");
                    strBld.Append("CompBanner");
                    strBld.AppendLine("] ([ToolID] [int] NOT NULL,");
                    strBld.AppendLine("[CompanyLogo] [nvarchar](50) NULL,");
                    strBld.AppendLine("[Banner] [nvarchar](50) NULL,");
                    // A primary key on ToolID alone allows at most one banner row per tool; the
                    // later INSERT would fail on a second row for the same ToolID.
                    strBld.AppendLine("CONSTRAINT [PK_CompBanner] PRIMARY KEY ([ToolID]) )");
                    
                    strBld.AppendLine("BEGIN TRANSACTION");
                    // The foreign key cascades both ways, so deleting a tool deletes its
                    // CompBanner row and changing a ToolID carries over. It can only be added if
                    // dbo.Tool exists with a ToolID that can be referenced.
                    strBld.AppendLine("ALTER TABLE [dbo].[CompBanner] ADD CONSTRAINT [FK_CompBanner_Tool] FOREIGN KEY([ToolID]) REFERENCES [dbo].[Tool]");
                    strBld.AppendLine("([ToolID]) ON UPDATE  CASCADE ");
                    strBld.AppendLine("ON DELETE  CASCADE ");
                    strBld.AppendLine("COMMIT");

                    //Create compbanner table
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());

                }
                //copy data from Tool to compbanner and delete them in Tool
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("Tool","CompanyLogo")))
                {
                    //move data in Tool to compbanner
                    strBld.Remove(0, strBld.Length);
                    // This copy runs only while Tool still has CompanyLogo, and the columns are
                    // dropped right after, so on later starts the copy is skipped. Rows whose
                    // CompanyLogo and Banner are both NULL or '' are not copied, as they hold
                    // nothing to keep.
                    strBld.AppendLine("INSERT INTO [dbo].[CompBanner]([ToolID],[CompanyLogo],[Banner]) ");
                    strBld.AppendLine("SELECT [ToolID],[CompanyLogo],[Banner]");
                    // For example, a tool with CompanyLogo 'a.png' and Banner NULL is copied,
                    // while one with CompanyLogo '' and Banner NULL is left out.
                    strBld.AppendLine("FROM [dbo].[Tool] WHERE (([CompanyLogo] IS NOT NULL) AND ([CompanyLogo] !='')) OR (([Banner] IS NOT NULL) AND ([Banner] !='')) ");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                    //delete cols in Tool
                    DropDefaultConstraint("Tool", "CompanyLogo");
                    // The default constraints go before the columns because SQL Server refuses to
                    // drop a column that still has a default bound to it.
                    DropDefaultConstraint("Tool", "Banner");
                    DropCol("Tool", "CompanyLogo");
                    DropCol("Tool", "Banner");
                    
                }
            }
            catch (Exception ex)
            {
                // One try block covers all steps, so a failure ends the method at that step; if
                // the CREATE fails, for example, the copy and the column drops are not tried on
                // this run.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Readies PastShipment: removes its foreign key to Shipment, adds the Closeout column if
        /// missing, and, while PastShipmentID is still int, rebuilds the table with an nvarchar(50)
        /// key. The foreign key is not added back here.
        /// </summary>
        private void ChkPastShipment()
        {
            try
            {
                //Update data type of PastShipmentID from int to nvarchar(50)
                if (SQLFunctions.ChkTrueFalse(ChkForeignKeyExistCmd("PastShipment", "FK_PastShipment_Shipment")))
                {
                    // Besides removing the link, this lets dbo.Shipment be dropped during its own
                    // rebuild, since SQL Server refuses to drop a table that a foreign key still
                    // references.
                    DropConstraint("PastShipment", "FK_PastShipment_Shipment");
                }
                StringBuilder strBld = new StringBuilder();

                // Closeout must exist before the rebuild below, because its INSERT reads Closeout
                // from the old table and would fail without it.
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("PastShipment", "Closeout")))
                {
                    strBld.Remove(0, strBld.Length);
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE [dbo].[PastShipment] ADD [Closeout] [bit] NULL");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());                    
                }

                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strBld.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'PastShipment' AND COLUMN_NAME ='PastShipmentID'");
                // DATA_TYPE comes back as the type name, such as 'int' or 'nvarchar'. The rebuild
                // runs only for 'int', so after one successful conversion later runs skip it.
                string result = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (result == "int")
                {
                    strBld.Remove(0, strBld.Length);
                    strBld.AppendLine("BEGIN TRANSACTION");
                    // Session options for this connection, set before the rebuild; they stay in
                    // effect for the rest of the batch.
                    strBld.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strBld.AppendLine("SET ARITHABORT ON");
                    strBld.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strBld.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strBld.AppendLine("SET ANSI_NULLS ON");
                    strBld.AppendLine("SET ANSI_PADDING ON");
                    strBld.AppendLine("SET ANSI_WARNINGS ON");
                    strBld.AppendLine("COMMIT");
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    // The old defaults are dropped first because constraint names must be unique
                    // in the schema, and the Tmp_ table adds defaults under these same names
                    // before the old table is dropped.
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_Qty");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("	DROP CONSTRAINT DF_PastShipment_WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_Bin");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_QtyOrdered");
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_PastShipment");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PastShipmentID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("QtyReceived int NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("WorkOrderNum int NULL,");
                    strBld.AppendLine("DateOrdered nvarchar(15) NULL,");
                    strBld.AppendLine("Bin nvarchar(10) NULL,");
                    strBld.AppendLine("QtyOrdered int NULL,");
                    strBld.AppendLine("Vendor nvarchar(30) NULL,");
                    strBld.AppendLine("ShipmentID nvarchar(50) NULL,");
                    strBld.AppendLine("Closeout bit NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_PastShipment_Qty DEFAULT ((0)) FOR QtyReceived");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_PastShipment_WorkOrderNum DEFAULT ((0)) FOR WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_PastShipment_Bin DEFAULT ((0)) FOR Bin");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_PastShipment_QtyOrdered DEFAULT ((0)) FOR QtyOrdered");
                    // IF EXISTS skips the copy for an empty table. EXEC compiles the INSERT only
                    // when it runs, which is after Tmp_PastShipment has been created earlier in
                    // the same batch.
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.PastShipment)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_PastShipment (PastShipmentID, QtyReceived, PartNum, WorkOrderNum, DateOrdered, Bin, QtyOrdered, Vendor, ShipmentID, Closeout)");
                    // CONVERT turns each int key into its decimal text, so 1042 becomes '1042'.
                    // HOLDLOCK TABLOCKX holds an exclusive lock on the old table for the rest of
                    // the transaction, so no rows change between the copy and the DROP.
                    strBld.AppendLine("SELECT CONVERT(nvarchar(50), PastShipmentID), QtyReceived, PartNum, WorkOrderNum, DateOrdered, Bin, QtyOrdered, Vendor, CONVERT(nvarchar(50), ShipmentID), Closeout FROM dbo.PastShipment WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.PastShipment");
                    // sp_rename gives the copy the old table name, and the DF_ defaults keep the
                    // names they were given above. PK_PastShipment can then be added again, since
                    // its old instance went away with the dropped table.
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_PastShipment', N'PastShipment', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("PK_PastShipment PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PastShipmentID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    
                    // The whole script is sent in one call; any error it raises lands in the catch
                    // below and is only logged.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds Shipment with ShipmentID as nvarchar(50) while the column is still int, copying
        /// every row. Its foreign key to ToolCarb is removed first and added back at the end on the
        /// new table.
        /// </summary>
        private void ChkShipment()
        {
            try
            {
                //Update data type of ShipmentID from int to nvarchar(50)
                StringBuilder strBld = new StringBuilder();

                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strBld.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'Shipment' AND COLUMN_NAME ='ShipmentID'");
                string result = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (result == "int")
                {
                    strBld.Remove(0, strBld.Length);
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strBld.AppendLine("SET ARITHABORT ON");
                    strBld.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strBld.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strBld.AppendLine("SET ANSI_NULLS ON");
                    strBld.AppendLine("SET ANSI_PADDING ON");
                    strBld.AppendLine("SET ANSI_WARNINGS ON");
                    strBld.AppendLine("COMMIT");

                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    // FK_Shipment_ToolCarb is dropped in its own transaction and re-created under
                    // the same name at the end of the script, so the rebuilt table keeps its link
                    // to dbo.ToolCarb.
                    strBld.AppendLine("DROP CONSTRAINT FK_Shipment_ToolCarb");
                    strBld.AppendLine("COMMIT");

                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_QtyReceived");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_QtyOrdered");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_Bin");
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_Shipment");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ShipmentID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("QtyReceived int NULL,");
                    strBld.AppendLine("QtyOrdered int NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("WorkOrderNum int NULL,");
                    strBld.AppendLine("Bin nvarchar(10) NULL,");
                    strBld.AppendLine("OrderDate nvarchar(15) NULL,");
                    strBld.AppendLine("Vendor nvarchar(30) NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_QtyReceived DEFAULT ((0)) FOR QtyReceived");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_QtyOrdered DEFAULT ((0)) FOR QtyOrdered");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_WorkOrderNum DEFAULT ((0)) FOR WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_Bin DEFAULT ((0)) FOR Bin");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.Shipment)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_Shipment (ShipmentID, QtyReceived, QtyOrdered, PartNum, WorkOrderNum, Bin, OrderDate, Vendor)");
                    // Same copy pattern as the PastShipment rebuild: each int ShipmentID becomes
                    // its text, for example 7 becomes '7', under an exclusive table lock held
                    // until COMMIT.
                    strBld.AppendLine("SELECT CONVERT(nvarchar(50), ShipmentID), QtyReceived, QtyOrdered, PartNum, WorkOrderNum, Bin, OrderDate, Vendor FROM dbo.Shipment WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.Shipment");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_Shipment', N'Shipment', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment ADD CONSTRAINT");
                    strBld.AppendLine("PK_Shipment PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ShipmentID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment ADD CONSTRAINT");
                    // Adding this key checks the copied rows, so every non-NULL PartNum in
                    // Shipment must exist in dbo.ToolCarb, or the statement fails and the error is
                    // logged.
                    strBld.AppendLine("FK_Shipment_ToolCarb FOREIGN KEY");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") REFERENCES dbo.ToolCarb");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") ON UPDATE  CASCADE ");
                    // With NO ACTION, deleting a ToolCarb part that a shipment still uses is
                    // refused, while a change to its PartNum is carried into Shipment by the
                    // update cascade.
                    strBld.AppendLine("ON DELETE  NO ACTION ");
                    strBld.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds OrderPart with OrderID as nvarchar(50) while the column is still int. Unlike
        /// the other two rebuilds, this table gets no default constraints, so the script goes
        /// straight from dropping the foreign key to creating Tmp_OrderPart.
        /// </summary>
        private void ChkOrderPart()
        {
            try
            {
                //Update data type of OrderID from int to nvarchar(50)
                StringBuilder strBld = new StringBuilder();

                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strBld.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'OrderPart' AND COLUMN_NAME ='OrderID'");
                string result = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (result == "int")
                {
                    strBld.Remove(0, strBld.Length);
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strBld.AppendLine("SET ARITHABORT ON");
                    strBld.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strBld.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strBld.AppendLine("SET ANSI_NULLS ON");
                    strBld.AppendLine("SET ANSI_PADDING ON");
                    strBld.AppendLine("SET ANSI_WARNINGS ON");
                    strBld.AppendLine("COMMIT");

                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart");
                    strBld.AppendLine("DROP CONSTRAINT FK_OrderPart_ToolCarb");
                    strBld.AppendLine("COMMIT");

                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_OrderPart");
                    strBld.AppendLine("(");
                    strBld.AppendLine("OrderID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("Quantity int NULL,");
                    strBld.AppendLine("Manufacturer nvarchar(50) NULL,");
                    strBld.AppendLine("Bin nvarchar(15) NULL,");
                    strBld.AppendLine("OrderDate nvarchar(15) NULL,");
                    strBld.AppendLine("Vendor nvarchar(30) NULL,");
                    strBld.AppendLine("Status nchar(5) NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.OrderPart)");
                    strBld.AppendLine("	 EXEC('INSERT INTO dbo.Tmp_OrderPart (OrderID, PartNum, Quantity, Manufacturer, Bin, OrderDate, Vendor, Status)");
                    // Each int OrderID is copied as text, for example 15 becomes '15'; the
                    // exclusive lock keeps the old table unchanged until it is dropped.
                    strBld.AppendLine("SELECT CONVERT(nvarchar(50), OrderID), PartNum, Quantity, Manufacturer, Bin, OrderDate, Vendor, Status FROM dbo.OrderPart WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.OrderPart");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_OrderPart', N'OrderPart', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart ADD CONSTRAINT");
                    strBld.AppendLine("PK_OrderPart PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("OrderID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart ADD CONSTRAINT");
                    strBld.AppendLine("FK_OrderPart_ToolCarb FOREIGN KEY");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") REFERENCES dbo.ToolCarb");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") ON UPDATE  CASCADE ");
                    // Unlike Shipment, deletes cascade here: removing a ToolCarb part also removes
                    // every OrderPart row that names it.
                    strBld.AppendLine("ON DELETE  CASCADE ");
                    strBld.AppendLine("COMMIT");

                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Creates the fixed job folder tree under C:\SAM, then offers to move old job folders into
        /// it. MoveFolder runs last because it moves folders into Mill\MA and Mill\MB, which must
        /// exist by then.
        /// </summary>
        private void ChkJobFolder()
        {
            try
            {
                // Directory.CreateDirectory also makes any missing parent folders, so each call
                // stands on its own; a failure inside one CreateJobDir is logged there and the
                // calls after it still run.
                CreateJobDir(@"C:\SAM");
                CreateJobDir(@"C:\SAM\Jobs");
                CreateJobDir(@"C:\SAM\TlImages");
                CreateJobDir(@"C:\SAM\Jobs\Mill\MA");
                CreateJobDir(@"C:\SAM\Jobs\Mill\MB");
                CreateJobDir(@"C:\SAM\Jobs\Mill\MD");
                CreateJobDir(@"C:\SAM\Jobs\Mill\ME");
                CreateJobDir(@"C:\SAM\Jobs\Lathe\LA");
                CreateJobDir(@"C:\SAM\Jobs\Lathe\LB");
                CreateJobDir(@"C:\SAM\Jobs\Lathe\LD");
                CreateJobDir(@"C:\SAM\Jobs\Lathe\LE");
                CreateJobDir(@"C:\SAM\Jobs\Combi\CA");
                CreateJobDir(@"C:\SAM\Jobs\Combi\CB");
                CreateJobDir(@"C:\SAM\Jobs\Combi\CD");
                CreateJobDir(@"C:\SAM\Jobs\Combi\CE");

                // MoveFolder tests only for "Alpha"; any other name takes the Beta branch and
                // targets Mill\MB.
                MoveFolder("Alpha");
                MoveFolder("Beta");
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// If C:\SAM\Jobs\&lt;folderName&gt; exists, shows an OK/Cancel box; on OK each subfolder
        /// is moved into the matching Mill folder. DeleteEmptyFolder then runs whichever button was
        /// pressed, so the old folder is removed only if it is left empty.
        /// </summary>
        private void MoveFolder(string folderName)
        {
            try
            {
                string pathFrom = @"C:\SAM\Jobs\" + folderName;
                string pathTo, strMsg;

                if (folderName == "Alpha")
                {
                    strMsg = "In order to use SAM, all job folders in \"C:\\SAM\\Jobs\\Alpha\" MUST be moved to \"C:\\SAM\\Jobs\\Mill\\MA\" folder!";
                    pathTo = @"C:\SAM\Jobs\Mill\MA";
                }
                else
                {
                    strMsg = "In order to use SAM, all job folders in \"C:\\SAM\\Jobs\\Beta\" MUST be moved to \"C:\\SAM\\Jobs\\Mill\\MB\" folder!";
                    pathTo = @"C:\SAM\Jobs\Mill\MB";
                }
                // When the old folder is absent, nothing happens and no dialog appears, which is
                // the usual state once its folders have been moved.
                if (Directory.Exists(pathFrom))
                {

                    if (MessageBox.Show(strMsg,
                        "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                    {

                        // Only subfolders are listed, so files lying directly in the old folder
                        // stay behind, and they keep it from being deleted below.
                        string[] subFolders = Directory.GetDirectories(pathFrom, "*");

                        //C:\SAM\Jobs\Path\xxx
                        string foldName;
                        // Directory.Move throws when the target already exists, for example if J12
                        // is already in Mill\MA; the throw ends the loop, skips DeleteEmptyFolder,
                        // and the message is logged.
                        foreach (string filename in subFolders)
                        {
                            // The last path part is the folder's own name; for
                            // example C:\SAM\Jobs\Alpha\J12 gives J12.
                            //get xxx
                            foldName = Path.GetFileName(filename);
                            //move to "C:\SAM\Jobs\Path\xxx" -> "C:\SAM\Jobs\Mill\MA\xxx";
                            Directory.Move(filename, pathTo + @"\" + foldName);
                        }

                    }
                    // After Cancel this still runs, so an old folder with nothing in it is
                    // removed, and one with content stays.
                    DeleteEmptyFolder(pathFrom);

                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        /// <summary>
        /// Deletes the folder only when it holds no files and no subfolders; any error, such as the
        /// path being missing, is logged instead of thrown.
        /// </summary>
        private void DeleteEmptyFolder(string path)
        {
            try
            {
                // On Windows the "*.*" pattern also matches file names without a dot, so any file
                // at all keeps the folder.
                string[] filenames = Directory.GetFiles(path, "*.*");
                string[] subFolders = Directory.GetDirectories(path, "*");
                //delete if folder is empty,file and subfolder count=0
                if (filenames.Length == 0 && subFolders.Length == 0)
                {
                    Directory.Delete(path);

                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Creates the directory, with any missing parents, when it does not exist yet, and leaves
        /// an existing one untouched.
        /// </summary>
        private void CreateJobDir(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        
        #region Check MachCurrentJob
        
        
        /// <summary>
        /// Adds the BackupJbTime and JbRunTime columns to MachCurrentJob when BackupJbTime is
        /// missing. While the Qty column still exists, it also switches the primary key to
        /// MachineID plus JobFile and drops JobFolder, Done, Material and Qty. Qty is dropped last,
        /// so this second step is tried again on any later run while Qty remains.
        /// </summary>
        private void ChkMachCurrentJob()
        {
            try
            {
                StringBuilder strBld = new StringBuilder();
                if (!SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachCurrentJob", "BackupJbTime")))
                {
                    // Both columns are added in one ALTER, based on the check of BackupJbTime
                    // alone.
                    strBld.Append("ALTER TABLE [dbo].[MachCurrentJob] ADD [BackupJbTime] [int] NULL, [JbRunTime] [datetime] NULL");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());

                }
                if (SQLFunctions.ChkTrueFalse(ChkColExistCmd("MachCurrentJob", "Qty")))
                {
                    //need to update
                    strBld.Remove(0, strBld.Length);
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strBld.AppendLine("SET ARITHABORT ON");
                    strBld.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strBld.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strBld.AppendLine("SET ANSI_NULLS ON");
                    strBld.AppendLine("SET ANSI_PADDING ON");
                    strBld.AppendLine("SET ANSI_WARNINGS ON");
                    strBld.AppendLine("COMMIT");
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob");
                    // The new key on MachineID and JobFile needs both columns to be NOT NULL and
                    // every existing pair to be unique; otherwise adding PK_MachCurrentJob_1 fails
                    // and the error is logged.
                    strBld.AppendLine("DROP CONSTRAINT PK_MachCurrentJob");
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob ADD CONSTRAINT");
                    strBld.AppendLine("PK_MachCurrentJob_1 PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachineID,");
                    strBld.AppendLine("JobFile");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                    DropCol("MachCurrentJob", "JobFolder");
                    // The defaults on Done, Material and Qty are dropped before those columns,
                    // because SQL Server will not drop a column that still has a default bound to
                    // it.
                    DropDefaultConstraint("MachCurrentJob", "Done");
                    DropDefaultConstraint("MachCurrentJob", "Material");
                    DropDefaultConstraint("MachCurrentJob", "Qty");
                    DropCol("MachCurrentJob", "Done");
                    DropCol("MachCurrentJob", "Material");
                    DropCol("MachCurrentJob", "Qty");

                }

            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
        #endregion
    }
}
