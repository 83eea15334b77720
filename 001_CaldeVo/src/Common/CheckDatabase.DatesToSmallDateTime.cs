/*
 * Converts date columns in eight tables, reached through the ConnStrTWMDB connection string, to
 * smalldatetime by rebuilding each table. For each table it reads the column's DATA_TYPE from
 * INFORMATION_SCHEMA.COLUMNS through SQLFunctions.SelectOneField. Unless the answer is exactly
 * "smalldatetime", it builds one T-SQL script that creates a Tmp_ copy with the new column types,
 * copies the rows with CONVERT, drops the old table, renames the copy and restores its keys, then
 * runs the script with SQLFunctions.UpdateTables. A single StringBuilder serves every query and
 * script, so it is cleared before each use. The checks run in a fixed order, and tables whose
 * column already reads smalldatetime are left alone, so a repeated call only touches tables still
 * unconverted.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    internal partial class CheckDatabase
    {
        /// <summary>
        /// Each of the eight blocks follows the same pattern: query one column's type, then rebuild
        /// the table only if needed. The blocks share only strBld and strValues, so a block can be
        /// added for another table by copying one. Any named constraint must still be dropped from
        /// the old table before its Tmp_ table reuses that name.
        /// </summary>
        private void Update20161207()
        {
            // One try covers every table, so an exception during, say, the Shipment rebuild means
            // TlLife and every table after it is not checked in this call. Tables rebuilt before
            // it stay converted, because each of their scripts ends with its own COMMIT.
            try
            {
                StringBuilder strBld = new StringBuilder();
                strBld.Remove(0, strBld.Length);
                // The query yields the column's type name, such as "datetime" or "smalldatetime".
                // The table name is appended as a separate literal, so the blocks differ only in
                // that literal and the column name.
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strBld.Append("WHERE TABLE_SCHEMA ='dbo' AND TABLE_NAME ='").Append("ConsumChgDate").AppendLine("' AND COLUMN_NAME = 'ChangeDate'");
                // strValues is overwritten by every later check, so it only ever holds the type of
                // the column being examined.
                string strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                // This is an exact, case-sensitive string match. A column of type "datetime"
                // triggers the rebuild, and after it has run, the next call reads "smalldatetime"
                // and skips the table. Any other result, including whatever comes back when no row
                // matches, also leads into the rebuild.
                if (strValues != "smalldatetime")
                {
                    strBld.Remove(0, strBld.Length);
                    // The SET statements are session options, not data changes, so the transaction
                    // around them commits no rows. They stay in effect for the rest of this
                    // script, including the CREATE TABLE and key statements below.
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("SET QUOTED_IDENTIFIER ON");
                    strBld.AppendLine("SET ARITHABORT ON");
                    strBld.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    strBld.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    strBld.AppendLine("SET ANSI_NULLS ON");
                    strBld.AppendLine("SET ANSI_PADDING ON");
                    strBld.AppendLine("SET ANSI_WARNINGS ON");
                    strBld.AppendLine("COMMIT");
                    // This second transaction holds the whole rebuild; when the script runs to its
                    // end, the create, copy, drop, rename and key creation are committed together.
                    strBld.AppendLine("BEGIN TRANSACTION");
                    // The Tmp_ table declares the complete final column list, with ChangeDate as
                    // smalldatetime NULL. ToolID and ConsumType stay NOT NULL because together
                    // they form the primary key added after the rename.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_ConsumChgDate");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ToolID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("ConsumType smallint NOT NULL,");
                    strBld.AppendLine("ChangeDate smalldatetime NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    // The copy is skipped when the old table has no rows, but the DROP and rename
                    // still run, so an empty table is also replaced by the new layout.
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.ConsumChgDate)");
                    // Wrapping the INSERT in EXEC makes it compile only when it runs, after
                    // Tmp_ConsumChgDate has been created earlier in the same script.
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_ConsumChgDate (ToolID, ConsumType, ChangeDate)");
                    // CONVERT to smalldatetime rounds to the minute, so seconds and fractions are
                    // lost: a stored 10:15:29 becomes 10:15 and 10:15:30 becomes 10:16. A value
                    // outside smalldatetime's narrower range makes the conversion raise an error
                    // instead of being copied. HOLDLOCK TABLOCKX holds an exclusive table lock
                    // until the transaction ends, so no row can change between this copy and the
                    // DROP below.
                    strBld.AppendLine("SELECT ToolID, ConsumType, CONVERT(smalldatetime, ChangeDate) FROM dbo.ConsumChgDate WITH (HOLDLOCK TABLOCKX)')");
                    // Dropping the old table frees its name for the rename, and its primary key
                    // goes with it, which is why PK_ConsumChgDate can be created again below
                    // without a name clash.
                    strBld.AppendLine("DROP TABLE dbo.ConsumChgDate");
                    // Only the table is renamed; the primary key is added afterwards against the
                    // final name.
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_ConsumChgDate', N'ConsumChgDate', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.ConsumChgDate ADD CONSTRAINT");
                    strBld.AppendLine("PK_ConsumChgDate PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ToolID,");
                    strBld.AppendLine("ConsumType");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    // The whole script is passed as one string, so its statements run in the order
                    // in which they were appended above.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                // Clearing the builder keeps the next query from being appended to the rebuild
                // script just sent, or to the previous query when no rebuild ran.
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                strBld.Append("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = '").Append("OrderPart").AppendLine("' AND COLUMN_NAME='OrderDate'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // The foreign key to ToolCarb is dropped and committed in its own transaction
                    // before the rebuild. It is recreated at the end of the script, once OrderPart
                    // exists under its old name again.
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart");
                    strBld.AppendLine("DROP CONSTRAINT FK_OrderPart_ToolCarb");
                    strBld.AppendLine("COMMIT");
                    strBld.AppendLine("BEGIN TRANSACTION");
                    // OrderID is the only NOT NULL column, matching the single-column primary key
                    // restored after the rename; every other column, OrderDate included, accepts
                    // NULL.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_OrderPart");
                    strBld.AppendLine("(");
                    strBld.AppendLine("OrderID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("Quantity int NULL,");
                    strBld.AppendLine("Manufacturer nvarchar(50) NULL,");
                    strBld.AppendLine("Bin nvarchar(15) NULL,");
                    strBld.AppendLine("OrderDate smalldatetime NULL,");
                    strBld.AppendLine("Vendor nvarchar(30) NULL,");
                    strBld.AppendLine("Status nchar(5) NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    // As with ConsumChgDate, an empty OrderPart skips the copy but is still
                    // dropped and replaced.
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.OrderPart)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_OrderPart (OrderID, PartNum, Quantity, Manufacturer, Bin, OrderDate, Vendor, Status)");
                    strBld.AppendLine("SELECT OrderID, PartNum, Quantity, Manufacturer, Bin, CONVERT(smalldatetime, OrderDate), Vendor, Status FROM dbo.OrderPart WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.OrderPart");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_OrderPart', N'OrderPart', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart ADD CONSTRAINT");
                    strBld.AppendLine("PK_OrderPart PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("OrderID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // The recreated foreign key is checked against every copied row, so a row
                    // whose non-NULL PartNum has no match in ToolCarb makes this ALTER fail. With
                    // ON DELETE CASCADE, deleting a ToolCarb part also deletes its OrderPart rows.
                    strBld.AppendLine("ALTER TABLE dbo.OrderPart ADD CONSTRAINT");
                    strBld.AppendLine("FK_OrderPart_ToolCarb FOREIGN KEY");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") REFERENCES dbo.ToolCarb");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") ON UPDATE  CASCADE ");
                    strBld.AppendLine("ON DELETE  CASCADE ");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // Shipment is checked on a column named OrderDate, the same name as in OrderPart
                // but in a separate table.
                strBld.Append("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME='").Append("Shipment").AppendLine("' AND COLUMN_NAME ='OrderDate'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // FK_Shipment_ToolCarb is dropped in its own committed transaction, as for
                    // OrderPart, and restored at the end.
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT FK_Shipment_ToolCarb");
                    strBld.AppendLine("COMMIT");
                    strBld.AppendLine("BEGIN TRANSACTION");
                    // Constraint names must be unique within the schema, so all four DF_Shipment_
                    // defaults are dropped from the old table before the Tmp_ table below adds
                    // defaults under the same names.
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_QtyReceived");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_QtyOrdered");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_Shipment_Bin");
                    // ShipmentID is the only NOT NULL column because it alone becomes the primary
                    // key after the rename.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_Shipment");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ShipmentID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("QtyReceived int NULL,");
                    strBld.AppendLine("QtyOrdered int NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("WorkOrderNum int NULL,");
                    strBld.AppendLine("Bin nvarchar(10) NULL,");
                    strBld.AppendLine("OrderDate smalldatetime NULL,");
                    strBld.AppendLine("Vendor nvarchar(30) NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    // The defaults are attached to the Tmp_ table before the copy. The INSERT
                    // names every column, so the defaults only affect rows inserted later without
                    // a value.
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_QtyReceived DEFAULT ((0)) FOR QtyReceived");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_QtyOrdered DEFAULT ((0)) FOR QtyOrdered");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_Shipment_WorkOrderNum DEFAULT ((0)) FOR WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_Shipment ADD CONSTRAINT");
                    // Bin is a text column, so this default stores the string "0" when no Bin is
                    // given.
                    strBld.AppendLine("DF_Shipment_Bin DEFAULT ((0)) FOR Bin");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.Shipment)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_Shipment (ShipmentID, QtyReceived, QtyOrdered, PartNum, WorkOrderNum, Bin, OrderDate, Vendor)");
                    strBld.AppendLine("SELECT ShipmentID, QtyReceived, QtyOrdered, PartNum, WorkOrderNum, Bin, CONVERT(smalldatetime, OrderDate), Vendor FROM dbo.Shipment WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.Shipment");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_Shipment', N'Shipment', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment ADD CONSTRAINT");
                    strBld.AppendLine("PK_Shipment PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ShipmentID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Shipment ADD CONSTRAINT");
                    // Unlike OrderPart's foreign key, this one uses ON DELETE NO ACTION: a
                    // ToolCarb row that still has Shipment rows cannot be deleted, while a change
                    // to its PartNum still cascades into Shipment.
                    strBld.AppendLine("FK_Shipment_ToolCarb FOREIGN KEY");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") REFERENCES dbo.ToolCarb");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PartNum");
                    strBld.AppendLine(") ON UPDATE  CASCADE ");
                    strBld.AppendLine("ON DELETE  NO ACTION ");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // For TlLife the checked column is named Date, and the script below uses that name
                // unbracketed.
                strBld.Append("WHERE TABLE_SCHEMA ='dbo' AND TABLE_NAME='").Append("TlLife").AppendLine("' AND COLUMN_NAME='Date'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // Every column in Tmp_TlLife accepts NULL and no primary key is added after
                    // the rename, so this table ends up without a key, and any duplicate rows in
                    // the old table are copied as they are.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_TlLife");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ToolID nvarchar(50) NULL,");
                    strBld.AppendLine("ConsumType smallint NULL,");
                    strBld.AppendLine("Date smalldatetime NULL,");
                    strBld.AppendLine("TlLife int NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.TlLife)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_TlLife (ToolID, ConsumType, Date, TlLife)");
                    strBld.AppendLine("SELECT ToolID, ConsumType, CONVERT(smalldatetime, Date), TlLife FROM dbo.TlLife WITH (HOLDLOCK TABLOCKX)')");
                    // No constraint was dropped for TlLife, so the script ends right after the
                    // rename with nothing to restore.
                    strBld.AppendLine("DROP TABLE dbo.TlLife");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_TlLife', N'TlLife', 'OBJECT' ");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // DelMastCMTl is checked on its DelTime column.
                strBld.Append("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME='").Append("DelMastCMTl").AppendLine("' AND COLUMN_NAME='DelTime'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // MachTlType and ToolNum stay NOT NULL because together they form the primary
                    // key created after the rename.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_DelMastCMTl");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachTlType nvarchar(10) NOT NULL,");
                    strBld.AppendLine("ToolNum int NOT NULL,");
                    strBld.AppendLine("DelTime smalldatetime NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.DelMastCMTl)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_DelMastCMTl (MachTlType, ToolNum, DelTime)");
                    strBld.AppendLine("SELECT MachTlType, ToolNum, CONVERT(smalldatetime, DelTime) FROM dbo.DelMastCMTl WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.DelMastCMTl");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_DelMastCMTl', N'DelMastCMTl', 'OBJECT' ");
                    // With IGNORE_DUP_KEY = OFF, the clustered key rejects duplicate pairs. If the
                    // old table held the same MachTlType and ToolNum twice, this ALTER fails.
                    strBld.AppendLine("ALTER TABLE dbo.DelMastCMTl ADD CONSTRAINT");
                    strBld.AppendLine("PK_DelMastCMTl PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachTlType,");
                    strBld.AppendLine("ToolNum");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // PastShipment is checked on DateOrdered, not on OrderDate as in Shipment.
                strBld.Append("WHERE TABLE_SCHEMA='dbo' AND TABLE_NAME='").Append("PastShipment").AppendLine("' AND COLUMN_NAME='DateOrdered'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // The four defaults are dropped first so their names can be reused on the Tmp_
                    // table. DF_PastShipment_Qty is the default on QtyReceived, as the ADD below
                    // shows.
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_Qty");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_WorkOrderNum");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_Bin");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment");
                    strBld.AppendLine("DROP CONSTRAINT DF_PastShipment_QtyOrdered");
                    // No foreign key is dropped or restored for PastShipment; its ShipmentID is a
                    // plain nullable column here.
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_PastShipment");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PastShipmentID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("QtyReceived int NULL,");
                    strBld.AppendLine("PartNum nvarchar(30) NULL,");
                    strBld.AppendLine("WorkOrderNum int NULL,");
                    strBld.AppendLine("DateOrdered smalldatetime NULL,");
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
                    // As in Shipment, Bin is text, so this default stores the string "0".
                    strBld.AppendLine("DF_PastShipment_Bin DEFAULT ((0)) FOR Bin");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("DF_PastShipment_QtyOrdered DEFAULT ((0)) FOR QtyOrdered");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.PastShipment)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_PastShipment (PastShipmentID, QtyReceived, PartNum, WorkOrderNum, DateOrdered, Bin, QtyOrdered, Vendor, ShipmentID, Closeout)");
                    // The ten columns are listed in the same order on both sides of the copy, and
                    // only DateOrdered is converted.
                    strBld.AppendLine("SELECT PastShipmentID, QtyReceived, PartNum, WorkOrderNum, CONVERT(smalldatetime, DateOrdered), Bin, QtyOrdered, Vendor, ShipmentID, Closeout FROM dbo.PastShipment WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.PastShipment");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_PastShipment', N'PastShipment', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.PastShipment ADD CONSTRAINT");
                    strBld.AppendLine("PK_PastShipment PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("PastShipmentID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // MachCurrentJob is checked only on StartTime, but its rebuild converts JbRunTime
                // as well.
                strBld.Append("WHERE TABLE_SCHEMA='dbo' AND TABLE_NAME ='").Append("MachCurrentJob").AppendLine("' AND COLUMN_NAME='StartTime'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // The foreign key to Machine is dropped in its own committed transaction first
                    // and recreated at the end of the script.
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob");
                    strBld.AppendLine("DROP CONSTRAINT FK_MachCurrentJob_Machine");
                    strBld.AppendLine("COMMIT");
                    strBld.AppendLine("BEGIN TRANSACTION");
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob");
                    // DF_MachCurrentJob_Time must be removed from the old table before the Tmp_
                    // table takes the same name for its JobTime default.
                    strBld.AppendLine("DROP CONSTRAINT DF_MachCurrentJob_Time");
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_MachCurrentJob");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachineID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("JobFile nvarchar(10) NOT NULL,");
                    strBld.AppendLine("JobTime int NULL,");
                    strBld.AppendLine("StartTime smalldatetime NULL,");
                    strBld.AppendLine("Operator nvarchar(30) NULL,");
                    strBld.AppendLine("BackupJbTime int NULL,");
                    // JbRunTime is also declared smalldatetime, but its current type is never
                    // checked, so it changes only when StartTime triggers this rebuild.
                    strBld.AppendLine("JbRunTime smalldatetime NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_MachCurrentJob ADD CONSTRAINT");
                    strBld.AppendLine("DF_MachCurrentJob_Time DEFAULT ((0)) FOR JobTime");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.MachCurrentJob)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachCurrentJob (MachineID, JobFile, JobTime, StartTime, Operator, BackupJbTime, JbRunTime)");
                    // Both StartTime and JbRunTime are rounded to the minute during the copy; for
                    // example, 08:00:45 becomes 08:01.
                    strBld.AppendLine("SELECT MachineID, JobFile, JobTime, CONVERT(smalldatetime, StartTime), Operator, BackupJbTime, CONVERT(smalldatetime, JbRunTime) FROM dbo.MachCurrentJob WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.MachCurrentJob");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachCurrentJob', N'MachCurrentJob', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob ADD CONSTRAINT");
                    // The key is named PK_MachCurrentJob_1 and covers MachineID and JobFile, so
                    // one machine can have several rows as long as their JobFile values differ.
                    strBld.AppendLine("PK_MachCurrentJob_1 PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachineID,");
                    strBld.AppendLine("JobFile");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // Every copied MachineID must match a Machine.CNCID, or adding this key fails.
                    // With CASCADE on update and delete, changing or deleting a machine's CNCID
                    // updates or removes its rows here.
                    strBld.AppendLine("ALTER TABLE dbo.MachCurrentJob ADD CONSTRAINT");
                    strBld.AppendLine("FK_MachCurrentJob_Machine FOREIGN KEY");
                    strBld.AppendLine("(");
                    strBld.AppendLine("MachineID");
                    strBld.AppendLine(") REFERENCES dbo.Machine");
                    strBld.AppendLine("(");
                    strBld.AppendLine("CNCID");
                    strBld.AppendLine(") ON UPDATE  CASCADE ");
                    strBld.AppendLine("ON DELETE  CASCADE ");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
                strBld.Remove(0, strBld.Length);
                strBld.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                // JobHistory is checked on JobDate. FinishDate is converted in the same rebuild,
                // but its own type is not checked.
                strBld.Append("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME='").Append("JobHistory").AppendLine("' AND COLUMN_NAME ='JobDate'");
                strValues = myConvertor.ToString(SQLFunctions.SelectOneField(strBld.ToString(), myStaticVar.ConnStrTWMDB));
                if (strValues != "smalldatetime")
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
                    // The three JobHistory defaults are dropped so their names are free for the
                    // Tmp_ table's defaults.
                    strBld.AppendLine("ALTER TABLE dbo.JobHistory");
                    strBld.AppendLine("DROP CONSTRAINT DF_JobHistory_Qty");
                    strBld.AppendLine("ALTER TABLE dbo.JobHistory");
                    strBld.AppendLine("DROP CONSTRAINT DF_JobHistory_TotalTime");
                    strBld.AppendLine("ALTER TABLE dbo.JobHistory");
                    strBld.AppendLine("DROP CONSTRAINT DF_JobHistory_Material");
                    strBld.AppendLine("CREATE TABLE dbo.Tmp_JobHistory");
                    strBld.AppendLine("(");
                    // ID is NOT NULL because it alone becomes the primary key restored after the
                    // rename.
                    strBld.AppendLine("ID nvarchar(50) NOT NULL,");
                    strBld.AppendLine("JobDate smalldatetime NULL,");
                    strBld.AppendLine("Qty int NULL,");
                    strBld.AppendLine("TotalTime int NULL,");
                    strBld.AppendLine("MachineID nvarchar(15) NULL,");
                    strBld.AppendLine("Operator nvarchar(500) NULL,");
                    strBld.AppendLine("JobFolder nvarchar(50) NULL,");
                    strBld.AppendLine("Material nvarchar(50) NULL,");
                    strBld.AppendLine("FinishDate smalldatetime NULL,");
                    strBld.AppendLine("Controller nvarchar(50) NULL");
                    strBld.AppendLine(")  ON [PRIMARY]");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    strBld.AppendLine("DF_JobHistory_Qty DEFAULT ((0)) FOR Qty");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    strBld.AppendLine("DF_JobHistory_TotalTime DEFAULT ((0)) FOR TotalTime");
                    strBld.AppendLine("ALTER TABLE dbo.Tmp_JobHistory ADD CONSTRAINT");
                    // Material's default is an empty string, unlike the numeric zero defaults for
                    // Qty and TotalTime.
                    strBld.AppendLine("DF_JobHistory_Material DEFAULT ('') FOR Material");
                    strBld.AppendLine("IF EXISTS(SELECT * FROM dbo.JobHistory)");
                    strBld.AppendLine("EXEC('INSERT INTO dbo.Tmp_JobHistory (ID, JobDate, Qty, TotalTime, MachineID, Operator, JobFolder, Material, FinishDate, Controller)");
                    // Both JobDate and FinishDate are rounded to the minute; NULL values stay NULL
                    // through CONVERT.
                    strBld.AppendLine("SELECT ID, CONVERT(smalldatetime, JobDate), Qty, TotalTime, MachineID, Operator, JobFolder, Material, CONVERT(smalldatetime, FinishDate), Controller FROM dbo.JobHistory WITH (HOLDLOCK TABLOCKX)')");
                    strBld.AppendLine("DROP TABLE dbo.JobHistory");
                    strBld.AppendLine("EXECUTE sp_rename N'dbo.Tmp_JobHistory', N'JobHistory', 'OBJECT' ");
                    strBld.AppendLine("ALTER TABLE dbo.JobHistory ADD CONSTRAINT");
                    strBld.AppendLine("PK_JobHistory PRIMARY KEY CLUSTERED ");
                    strBld.AppendLine("(");
                    strBld.AppendLine("ID");
                    strBld.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    strBld.AppendLine("COMMIT");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, strBld.ToString());
                }
            }
            catch (Exception ex)
            {
                // The exception is only traced by its message and not rethrown, so the caller
                // continues normally. Tables after the one that failed remain unconverted until a
                // later call reaches them.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
    }
}
