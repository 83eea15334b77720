/*
 * Converts the CNCID key of the Machine table from int to nvarchar(50), then gives every machine a
 * new CNCID built from its MachTlType and MachNo. Each affected table is rebuilt the same way:
 * copy the rows into a Tmp_ table that has the new column type, drop the old table, rename the
 * copy and restore its keys and defaults. Machine is rebuilt first, then MachinePocket, then
 * MachineBT and MachineNST (which reference MachinePocket), then MachCurrentJob. CopyQtyData
 * separately copies Qty values from MachCurrentJob rows into the matching Machine rows. Both
 * methods catch every exception and only log its message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;

namespace CaldeVo.Common
{
    partial class CheckDatabase
    {
        /// <summary>
        /// Runs only while Machine.CNCID is still int, so once the rebuild has committed and the
        /// column is nvarchar, later calls do nothing.
        /// </summary>
        private void ChangeMachineCNCID()
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Asks the catalog for the declared type name of Machine.CNCID, such as "int" or
                // "nvarchar", instead of reading any rows.
                sb.AppendLine("SELECT [DATA_TYPE] FROM INFORMATION_SCHEMA.COLUMNS");
                sb.AppendLine("WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'Machine' AND COLUMN_NAME ='CNCID'");


                string type = myConvertor.ToString(SQLFunctions.SelectOneField(sb.ToString(), myStaticVar.ConnStrTWMDB));
                // Only an exact "int" starts the conversion. Any other type name, or a value that
                // does not convert to that string, skips the whole method.
                if (type == "int")
                {
                    //Drop default value
                    DropDefaultConstraint("Machine", "DataTransOn");
                    DropDefaultConstraint("Machine", "Material");


                    // The same builder is reused for each script, so it is emptied before the next
                    // statement is appended.
                    sb.Remove(0, sb.Length);
                    // Gives MaxTlLen a default named DF_Machine_MaxTlLen, because the rebuild
                    // script drops a constraint of exactly that name and a DROP CONSTRAINT on a
                    // missing name raises an error.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE [dbo].[Machine] ADD CONSTRAINT");
                    sb.AppendLine("[DF_Machine_MaxTlLen] DEFAULT ((0)) FOR [MaxTlLen]");
                    sb.AppendLine("COMMIT");

                    // Sent as its own call, so this constraint exists before the rebuild script
                    // that drops it is sent.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                    sb.Remove(0, sb.Length);
                    //preChanging Machine CNCID fild
                    sb.AppendLine("BEGIN TRANSACTION");
                    // Session options that apply to the DDL batch that follows, committed in their
                    // own small transaction ahead of the rebuild.
                    sb.AppendLine("SET QUOTED_IDENTIFIER ON");
                    sb.AppendLine("SET ARITHABORT ON");
                    sb.AppendLine("SET NUMERIC_ROUNDABORT OFF");
                    sb.AppendLine("SET CONCAT_NULL_YIELDS_NULL ON");
                    sb.AppendLine("SET ANSI_NULLS ON");
                    sb.AppendLine("SET ANSI_PADDING ON");
                    sb.AppendLine("SET ANSI_WARNINGS ON");
                    sb.AppendLine("COMMIT");

                    // Default constraint names must be unique within a schema. Each DF_Machine_*
                    // default is dropped here so that Tmp_Machine can be given the same names
                    // below.
                    sb.AppendLine("BEGIN TRANSACTION");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Offsetconst");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Pocket");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_OnOff");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_OffSetInMachine");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_BaudRate");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Parity");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_DataBits");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_StopBits");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Handshake");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Encoding");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_TlWait");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_SpindleTrans");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_TableMove");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_X");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_Y");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_JobWait");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_MultiSetupOn");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_SpindleCool");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_RigidTap");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_G43Z");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_RandomAccess");

                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_PkeSpace");


                    sb.AppendLine("ALTER TABLE dbo.Machine");
                    sb.AppendLine("DROP CONSTRAINT DF_Machine_MaxTlLen");

                    // Holds the same columns as Machine, except that CNCID is nvarchar(50) NOT
                    // NULL. The INSERT below lists the columns by name, so a column added here
                    // must also be added to both of its lists.
                    sb.AppendLine("CREATE TABLE dbo.Tmp_Machine");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID nvarchar(50) NOT NULL,");
                    sb.AppendLine("Name nvarchar(20) NULL,");
                    sb.AppendLine("Controller nvarchar(50) NULL,");
                    sb.AppendLine("MachTlType nvarchar(20) NULL,");
                    sb.AppendLine("Port nvarchar(50) NULL,");
                    sb.AppendLine("Offsetconst decimal(18, 4) NULL,");
                    sb.AppendLine("Pocket int NULL,");
                    sb.AppendLine("ActiveFolder nvarchar(30) NULL,");
                    sb.AppendLine("RunOn bit NULL,");
                    sb.AppendLine("JobProgram nvarchar(50) NULL,");
                    sb.AppendLine("OffSetInMachine bit NULL,");
                    sb.AppendLine("BaudRate int NULL,");
                    sb.AppendLine("Parity nvarchar(15) NULL,");
                    sb.AppendLine("DataBits int NULL,");
                    sb.AppendLine("StopBits nvarchar(20) NULL,");
                    sb.AppendLine("Handshake nvarchar(30) NULL,");
                    sb.AppendLine("Encoding nvarchar(30) NULL,");
                    sb.AppendLine("TlWait bit NULL,");
                    sb.AppendLine("SpindleTrans bit NULL,");
                    sb.AppendLine("TableMove bit NULL,");
                    sb.AppendLine("X decimal(18, 4) NULL,");
                    sb.AppendLine("Y decimal(18, 4) NULL,");
                    sb.AppendLine("Z decimal(18, 4) NULL,");
                    sb.AppendLine("DataTransOn bit NULL,");
                    sb.AppendLine("Material nvarchar(50) NULL,");
                    sb.AppendLine("MachNo int NULL,");
                    sb.AppendLine("JobWait nvarchar(50) NULL,");
                    sb.AppendLine("MultiSetupOn bit NULL,");
                    sb.AppendLine("SpindleCool bit NULL,");
                    sb.AppendLine("G43Z decimal(18, 4) NULL,");
                    sb.AppendLine("RandomAccess bit NULL,");
                    sb.AppendLine("PktSpace decimal(18, 4) NULL,");
                    sb.AppendLine("LockSetupMthd nvarchar(50) NULL,");
                    sb.AppendLine("JobSetupMthd nvarchar(50) NULL,");
                    sb.AppendLine("MaxTlLen decimal(18, 4) NULL,");
                    sb.AppendLine("Qty int NULL");
                    sb.AppendLine(")  ON [PRIMARY]");


                    // Recreates the defaults that were just dropped, under their old names, so
                    // that after the rename Machine keeps the same constraint names.
                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Offsetconst DEFAULT ((10000.0000)) FOR Offsetconst");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Pocket DEFAULT ((0)) FOR Pocket");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_OnOff DEFAULT ((0)) FOR RunOn");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_OffSetInMachine DEFAULT ((0)) FOR OffSetInMachine");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_BaudRate DEFAULT ((9600)) FOR BaudRate");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Parity DEFAULT (N'None') FOR Parity");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_DataBits DEFAULT ((8)) FOR DataBits");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_StopBits DEFAULT (N'One') FOR StopBits");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Handshake DEFAULT (N'None') FOR Handshake");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Encoding DEFAULT (N'Default') FOR Encoding");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_TlWait DEFAULT ((0)) FOR TlWait");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_SpindleTrans DEFAULT ((0)) FOR SpindleTrans");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_TableMove DEFAULT ((0)) FOR TableMove");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_X DEFAULT ((0)) FOR X");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_Y DEFAULT ((0)) FOR Y");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_JobWait DEFAULT ('') FOR JobWait");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    // A quoted default such as '0' or '1' is converted to the column's type, here
                    // bit, and for G43Z to the decimal 1.0000.
                    sb.AppendLine("DF_Machine_MultiSetupOn DEFAULT ('0') FOR MultiSetupOn");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_SpindleCool DEFAULT ('0') FOR SpindleCool");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_G43Z DEFAULT ('1') FOR G43Z");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_RandomAccess DEFAULT ('0') FOR RandomAccess");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_PkeSpace DEFAULT ('0') FOR PktSpace");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_Machine ADD CONSTRAINT");
                    sb.AppendLine("DF_Machine_MaxTlLen DEFAULT ('0') FOR MaxTlLen");

                    // Copies only when Machine has rows. EXEC makes the INSERT compile when it
                    // runs rather than with the rest of the batch, at which point Tmp_Machine
                    // exists.
                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.Machine)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_Machine (CNCID, Name, Controller, MachTlType, Port, Offsetconst, Pocket, ActiveFolder, RunOn, JobProgram, OffSetInMachine, BaudRate, Parity, DataBits, StopBits, Handshake, Encoding, TlWait, SpindleTrans, TableMove, X, Y, Z, DataTransOn, Material, MachNo, JobWait, MultiSetupOn, SpindleCool, G43Z, RandomAccess, PktSpace, LockSetupMthd, JobSetupMthd, MaxTlLen, Qty)");
                    // CONVERT turns each int key into text, for example 7 becomes '7'. HOLDLOCK
                    // TABLOCKX takes an exclusive lock on Machine and holds it until the
                    // transaction ends, so no rows change between this copy and the DROP.
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), CNCID), Name, Controller, MachTlType, Port, Offsetconst, Pocket, ActiveFolder, RunOn, JobProgram, OffSetInMachine, BaudRate, Parity, DataBits, StopBits, Handshake, Encoding, TlWait, SpindleTrans, TableMove, X, Y, Z, DataTransOn, Material, MachNo, JobWait, MultiSetupOn, SpindleCool, G43Z, RandomAccess, PktSpace, LockSetupMthd, JobSetupMthd, MaxTlLen, Qty FROM dbo.Machine WITH (HOLDLOCK TABLOCKX)')");

                    // SQL Server will not drop a table that a foreign key references, so both
                    // child constraints on Machine are removed first. They are recreated once
                    // their own tables have been rebuilt with nvarchar keys.
                    sb.AppendLine("ALTER TABLE dbo.MachCurrentJob");
                    sb.AppendLine("DROP CONSTRAINT FK_MachCurrentJob_Machine");
                    sb.AppendLine("ALTER TABLE dbo.MachinePocket");
                    sb.AppendLine("DROP CONSTRAINT FK_MachinePocket_Machine");


                    // After the rename, the copy takes over the Machine name. Its primary key and
                    // unique constraint are added only now, so they carry their usual names on the
                    // final table.
                    sb.AppendLine("DROP TABLE dbo.Machine");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_Machine', N'Machine', 'OBJECT' ");
                    sb.AppendLine("ALTER TABLE dbo.Machine ADD CONSTRAINT");
                    sb.AppendLine("PK_Machine PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // Enforces unique (MachTlType, MachNo) pairs. These are the two columns that
                    // the new CNCID values are built from at the end of the method.
                    sb.AppendLine("ALTER TABLE dbo.Machine ADD CONSTRAINT");
                    sb.AppendLine("Unique_MachTlType_MachNo UNIQUE NONCLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("MachTlType,");
                    sb.AppendLine("MachNo");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // Duplicate pairs roll the Machine rebuild back and end the batch, so CNCID
                    // stays int and the conversion is tried again on the next start.
                    sb.AppendLine("IF @@ERROR <> 0 BEGIN IF @@TRANCOUNT > 0 ROLLBACK RETURN END");


                    // Ends the Machine rebuild. Each table that follows is rebuilt in its own
                    // transaction within the same batch.
                    sb.AppendLine("COMMIT");

                    #region MachinePocket

                    // MachinePocket is rebuilt next because MachineBT and MachineNST reference it,
                    // and its own CNCID must be nvarchar before it can point at the new Machine
                    // key.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE dbo.MachinePocket");
                    sb.AppendLine("DROP CONSTRAINT DF_MachinePocket_ToolNum");

                    sb.AppendLine("ALTER TABLE dbo.MachinePocket");
                    sb.AppendLine("DROP CONSTRAINT DF_MachinePocket_Fix");

                    // The CurrJobUse default has no fixed name here, so its name is looked up in
                    // sys.columns through default_object_id and then dropped with dynamic SQL.
                    sb.AppendLine("DECLARE @default sysname");
                    sb.AppendLine("SELECT @default = object_name(default_object_id)");


                    sb.AppendLine("FROM sys.columns");
                    // The pieces join to WHERE object_id = object_id('dbo.MachinePocket') AND name
                    // = 'CurrJobUse', followed by EXEC ('ALTER TABLE dbo.MachinePocket DROP
                    // CONSTRAINT ' + @default).
                    sb.Append("WHERE object_id = object_id('dbo.");
                    sb.Append("MachinePocket");
                    sb.AppendLine("')");
                    sb.Append("AND name = '");
                    sb.Append("CurrJobUse");
                    sb.AppendLine("'");
                    sb.Append("EXEC ('ALTER TABLE dbo.");
                    sb.Append("MachinePocket");
                    sb.AppendLine(" DROP CONSTRAINT ' + @default)");


                    // After the rename, the CurrJobUse default comes back under the fixed name
                    // DF_MachinePocket_CurrJobUse, set in the constraints added below.
                    sb.AppendLine("CREATE TABLE dbo.Tmp_MachinePocket");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID nvarchar(50) NOT NULL,");
                    sb.AppendLine("PocketNum int NOT NULL,");
                    sb.AppendLine("ToolNum int NULL,");
                    sb.AppendLine("Fix bit NULL,");
                    sb.AppendLine("CurrJobUse bit NULL,");
                    sb.AppendLine("OriJobTn nvarchar(15) NULL");
                    sb.AppendLine(")  ON [PRIMARY]");


                    sb.AppendLine("ALTER TABLE dbo.Tmp_MachinePocket ADD CONSTRAINT");
                    sb.AppendLine("DF_MachinePocket_ToolNum DEFAULT ((0)) FOR ToolNum");


                    sb.AppendLine("ALTER TABLE dbo.Tmp_MachinePocket ADD CONSTRAINT");
                    sb.AppendLine("DF_MachinePocket_Fix DEFAULT ((0)) FOR Fix");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_MachinePocket ADD CONSTRAINT");
                    sb.AppendLine("DF_MachinePocket_CurrJobUse DEFAULT ('0') FOR CurrJobUse");

                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.MachinePocket)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachinePocket (CNCID, PocketNum, ToolNum, Fix, CurrJobUse, OriJobTn)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), CNCID), PocketNum, ToolNum, Fix, CurrJobUse, OriJobTn FROM dbo.MachinePocket WITH (HOLDLOCK TABLOCKX)')");

                    // Both child tables reference MachinePocket and must lose those keys before it
                    // can be dropped. This also leaves MachineBT and MachineNST free of foreign
                    // keys for their own rebuilds.
                    sb.AppendLine("ALTER TABLE dbo.MachineNST");
                    sb.AppendLine("DROP CONSTRAINT FK_MachineNST_MachinePocket");
                    sb.AppendLine("ALTER TABLE dbo.MachineBT");
                    sb.AppendLine("DROP CONSTRAINT FK_MachineBT_MachinePocket");

                    sb.AppendLine("DROP TABLE dbo.MachinePocket");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachinePocket', N'MachinePocket', 'OBJECT' ");
                    sb.AppendLine("ALTER TABLE dbo.MachinePocket ADD CONSTRAINT");
                    sb.AppendLine("PK_MachinePocket_1 PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    // The foreign key is restored only now, when both sides are nvarchar(50). ON
                    // UPDATE CASCADE is what carries the CNCID rewrite at the end of the method
                    // into MachinePocket.
                    sb.AppendLine("ALTER TABLE dbo.MachinePocket ADD CONSTRAINT");
                    sb.AppendLine("FK_MachinePocket_Machine FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID");
                    sb.AppendLine(") REFERENCES dbo.Machine");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    #region MachineBT

                    // Needs no DROP CONSTRAINT of its own, because FK_MachineBT_MachinePocket was
                    // already removed during the MachinePocket rebuild.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_MachineBT");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID nvarchar(50) NOT NULL,");
                    sb.AppendLine("PocketNum int NOT NULL,");
                    sb.AppendLine("OffSetLoc int NULL");
                    sb.AppendLine(")  ON [PRIMARY]");

                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.MachineBT)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachineBT (CNCID, PocketNum, OffSetLoc)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), CNCID), PocketNum, OffSetLoc FROM dbo.MachineBT WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.MachineBT");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachineBT', N'MachineBT', 'OBJECT' ");

                    sb.AppendLine("ALTER TABLE dbo.MachineBT ADD CONSTRAINT");
                    sb.AppendLine("PK_MachineBT PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sb.AppendLine("ALTER TABLE dbo.MachineBT ADD CONSTRAINT");
                    // Points at the composite primary key (CNCID, PocketNum) of the rebuilt
                    // MachinePocket. With cascading updates, a CNCID change in Machine reaches
                    // here through MachinePocket.
                    sb.AppendLine("FK_MachineBT_MachinePocket FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") REFERENCES dbo.MachinePocket");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    #endregion MachineBT

                    #region MachineNST

                    // Built the same way as MachineBT: copy with converted CNCID, drop, rename,
                    // then restore the primary key and the cascading foreign key to MachinePocket.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("CREATE TABLE dbo.Tmp_MachineNST");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID nvarchar(50) NOT NULL,");
                    sb.AppendLine("PocketNum int NOT NULL,");
                    sb.AppendLine("NSTLen decimal(18, 4) NULL,");
                    sb.AppendLine("NSTDia decimal(18, 4) NULL,");
                    sb.AppendLine("NSTOffSetLoc int NULL,");
                    sb.AppendLine("NSTName nvarchar(50) NULL,");
                    sb.AppendLine("NSTpicID nvarchar(50) NULL");
                    sb.AppendLine(")  ON [PRIMARY]");

                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.MachineNST)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachineNST (CNCID, PocketNum, NSTLen, NSTDia, NSTOffSetLoc, NSTName, NSTpicID)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), CNCID), PocketNum, NSTLen, NSTDia, NSTOffSetLoc, NSTName, NSTpicID FROM dbo.MachineNST WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.MachineNST");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachineNST', N'MachineNST', 'OBJECT' ");

                    sb.AppendLine("ALTER TABLE dbo.MachineNST ADD CONSTRAINT");
                    sb.AppendLine("PK_MachineNST PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");
                    sb.AppendLine("ALTER TABLE dbo.MachineNST ADD CONSTRAINT");
                    sb.AppendLine("FK_MachineNST_MachinePocket FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") REFERENCES dbo.MachinePocket");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID,");
                    sb.AppendLine("PocketNum");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    #endregion MachineNST

                    #endregion MachinePocket

                    #region MachCurrentJob

                    // The JobTime default is dropped so that its name DF_MachCurrentJob_Time can
                    // be reused on the new table.
                    sb.AppendLine("BEGIN TRANSACTION");
                    sb.AppendLine("ALTER TABLE dbo.MachCurrentJob");
                    sb.AppendLine("DROP CONSTRAINT DF_MachCurrentJob_Time");

                    sb.AppendLine("CREATE TABLE dbo.Tmp_MachCurrentJob");
                    sb.AppendLine("(");
                    // In this table the machine key is stored in MachineID rather than CNCID, and
                    // it is converted in the same way.
                    sb.AppendLine("MachineID nvarchar(50) NOT NULL,");
                    sb.AppendLine("JobFile nvarchar(10) NOT NULL,");
                    sb.AppendLine("JobTime int NULL,");
                    sb.AppendLine("StartTime nvarchar(15) NULL,");
                    sb.AppendLine("Operator nvarchar(30) NULL,");
                    sb.AppendLine("BackupJbTime int NULL,");
                    sb.AppendLine("JbRunTime datetime NULL");
                    sb.AppendLine(")  ON [PRIMARY]");

                    sb.AppendLine("ALTER TABLE dbo.Tmp_MachCurrentJob ADD CONSTRAINT");
                    sb.AppendLine("DF_MachCurrentJob_Time DEFAULT ((0)) FOR JobTime");


                    sb.AppendLine("IF EXISTS(SELECT * FROM dbo.MachCurrentJob)");
                    sb.AppendLine("EXEC('INSERT INTO dbo.Tmp_MachCurrentJob (MachineID, JobFile, JobTime, StartTime, Operator, BackupJbTime, JbRunTime)");
                    sb.AppendLine("SELECT CONVERT(nvarchar(50), MachineID), JobFile, JobTime, StartTime, Operator, BackupJbTime, JbRunTime FROM dbo.MachCurrentJob WITH (HOLDLOCK TABLOCKX)')");

                    sb.AppendLine("DROP TABLE dbo.MachCurrentJob");
                    sb.AppendLine("EXECUTE sp_rename N'dbo.Tmp_MachCurrentJob', N'MachCurrentJob', 'OBJECT' ");

                    sb.AppendLine("ALTER TABLE dbo.MachCurrentJob ADD CONSTRAINT");
                    sb.AppendLine("PK_MachCurrentJob_1 PRIMARY KEY CLUSTERED ");
                    sb.AppendLine("(");
                    sb.AppendLine("MachineID,");
                    sb.AppendLine("JobFile");
                    sb.AppendLine(") WITH( STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]");

                    // Links MachineID to Machine.CNCID. Through cascading updates, this keeps
                    // current-job rows attached when the CNCID values are rewritten below.
                    sb.AppendLine("ALTER TABLE dbo.MachCurrentJob ADD CONSTRAINT");
                    sb.AppendLine("FK_MachCurrentJob_Machine FOREIGN KEY");
                    sb.AppendLine("(");
                    sb.AppendLine("MachineID");
                    sb.AppendLine(") REFERENCES dbo.Machine");
                    sb.AppendLine("(");
                    sb.AppendLine("CNCID");
                    sb.AppendLine(") ON UPDATE  CASCADE ");
                    sb.AppendLine("ON DELETE  CASCADE ");

                    sb.AppendLine("COMMIT");

                    #endregion MachCurrentJob

                    // The whole multi-transaction script is sent in one call. The value rewrite
                    // below runs only after this call returns.
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());

                    sb.Remove(0, sb.Length);

                    // Replaces each CNCID with the trimmed type followed by the number. For
                    // example, MachTlType 'BT40 ' and MachNo 3 give 'BT403'. The self-join on
                    // CNCID pairs each row with itself, and cascading foreign keys carry the new
                    // key into the child tables.
                    sb.AppendLine("UPDATE [M1]");
                    sb.AppendLine("SET [M1].[CNCID] = RTRIM([M2].[MachTlType]) + LTRIM([M2].[MachNo])");
                    sb.AppendLine("FROM [dbo].[Machine] AS [M1]");
                    sb.AppendLine("INNER JOIN [dbo].[Machine] AS [M2]");
                    sb.AppendLine("ON [M1].[CNCID] = [M2].[CNCID]");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged. The exception is not rethrown, so the caller
                // continues whatever the state of the schema.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Reads distinct (MachineID, Qty) pairs from MachCurrentJob and writes each Qty into the
        /// Machine row whose CNCID matches. Both values are read as integers.
        /// </summary>
        private void CopyQtyData()
        {
            try
            {
                List<MIDQty> ls = new List<MIDQty>();
                StringBuilder sb = new StringBuilder();
                // DISTINCT removes repeated pairs only. A MachineID that has two different Qty
                // values still yields two pairs.
                sb.Append("SELECT DISTINCT [MachineID],[Qty] FROM [dbo].[");
                sb.Append("MachCurrentJob");
                sb.Append("]");


                // All pairs are read into the list, and the reader and connection are closed,
                // before any update is issued through UpdateTables.
                using (SqlConnection conns = new SqlConnection(myStaticVar.ConnStrTWMDB))
                {
                    SqlCommand comms = conns.CreateCommand();
                    comms.CommandText = sb.ToString();
                    conns.Open();

                    using (SqlDataReader rs = comms.ExecuteReader())
                    {
                        while (rs.Read())
                        {
                            MIDQty t = default(MIDQty);
                            // Both columns pass through myConvertor.ToInt32, so the machine key is
                            // treated as a number at this point.
                            t.CNCID = myConvertor.ToInt32(rs[0]);
                            t.Qty = myConvertor.ToInt32(rs[1]);
                            ls.Add(t);
                        }
                        rs.Close();
                    }
                    conns.Close();
                }
                sb.Remove(0, sb.Length);


                // For each pair, an UPDATE is appended to the builder and the builder's text is
                // passed to UpdateTables. For a pair with CNCID 3 and Qty 5, the appended text is
                // UPDATE [dbo].[Machine] SET [Qty] ='5' WHERE [CNCID] ='3'.
                for (int i = 0; i < ls.Count; i++)
                {
                    sb.Append("UPDATE [dbo].[");
                    sb.Append("Machine");
                    sb.Append("] SET [Qty] ='");
                    sb.Append(ls[i].Qty);
                    sb.Append("' WHERE [CNCID] ='");
                    sb.Append(ls[i].CNCID);
                    sb.Append("'");
                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                }


            }
            catch (Exception ex)
            {
                // A failure in reading or in any update is logged by message, and the remaining
                // pairs are not processed.
                myFunctionModel.TraceLineMsg(ex.Message);
            }
        }
    }
}
