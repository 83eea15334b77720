-- CaldeVo main database (TWMdb.mdf), in its plainest working form: every table the program uses,
-- as the schema-upgrade code (Common/CheckDatabase*.cs) leaves it, and only the seed rows the
-- program reads but never writes. No activation code is shipped. Batches are separated by GO.

CREATE TABLE [dbo].[Company](
[ID] [int] NOT NULL,
[Name] [nvarchar](100) NULL,
[Street] [nvarchar](100) NULL,
[City] [nvarchar](50) NULL,
[Province] [nvarchar](50) NULL,
[Country] [nvarchar](50) NULL,
[PostalCode] [nvarchar](20) NULL,
[Tel] [nvarchar](30) NULL,
[Email] [nvarchar](100) NULL,
CONSTRAINT [PK_Company] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[DiaRadOffset](
[ID] [int] NOT NULL,
[DiaRadius] [int] NULL,
[GlobalUserCtr] [int] NULL,
[UploadOn] [int] NULL,
CONSTRAINT [PK_DiaRadOffset] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[EventLog](
[UserName] [nvarchar](50) NULL,
[Actions] [nvarchar](max) NULL,
[Tool] [int] NULL,
[EventDT] [datetime] CONSTRAINT [DF_EventLog_EventDT] DEFAULT NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[PartMaterial](
[PMaterialID] [int] IDENTITY(1,1) NOT NULL,
[Material] [nvarchar](50) NULL,
CONSTRAINT [PK_PartMaterial] PRIMARY KEY CLUSTERED ([PMaterialID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[Machine](
[CNCID] [nvarchar](50) NOT NULL,
[Name] [nvarchar](20) NULL,
[Controller] [nvarchar](50) NULL,
[MachTlType] [nvarchar](20) NULL,
[Port] [nvarchar](50) NULL,
[Offsetconst] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_Offsetconst] DEFAULT ((10000.0000)),
[Pocket] [int] NULL CONSTRAINT [DF_Machine_Pocket] DEFAULT ((0)),
[ActiveFolder] [nvarchar](30) NULL,
[RunOn] [bit] NULL CONSTRAINT [DF_Machine_OnOff] DEFAULT ((0)),
[JobProgram] [nvarchar](50) NULL,
[OffSetInMachine] [bit] NULL CONSTRAINT [DF_Machine_OffSetInMachine] DEFAULT ((0)),
[BaudRate] [int] NULL CONSTRAINT [DF_Machine_BaudRate] DEFAULT ((9600)),
[Parity] [nvarchar](15) NULL CONSTRAINT [DF_Machine_Parity] DEFAULT (N'None'),
[DataBits] [int] NULL CONSTRAINT [DF_Machine_DataBits] DEFAULT ((8)),
[StopBits] [nvarchar](20) NULL CONSTRAINT [DF_Machine_StopBits] DEFAULT (N'One'),
[Handshake] [nvarchar](30) NULL CONSTRAINT [DF_Machine_Handshake] DEFAULT (N'None'),
[Encoding] [nvarchar](30) NULL CONSTRAINT [DF_Machine_Encoding] DEFAULT (N'Default'),
[TlWait] [bit] NULL CONSTRAINT [DF_Machine_TlWait] DEFAULT ((0)),
[SpindleTrans] [bit] NULL CONSTRAINT [DF_Machine_SpindleTrans] DEFAULT ((0)),
[TableMove] [bit] NULL CONSTRAINT [DF_Machine_TableMove] DEFAULT ((0)),
[X] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_X] DEFAULT ((0)),
[Y] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_Y] DEFAULT ((0)),
[Z] [decimal](18, 4) NULL,
[DataTransOn] [bit] NULL,
[Material] [nvarchar](50) NULL,
[MachNo] [int] NULL,
[JobWait] [nvarchar](50) NULL CONSTRAINT [DF_Machine_JobWait] DEFAULT (''),
[MultiSetupOn] [bit] NULL CONSTRAINT [DF_Machine_MultiSetupOn] DEFAULT ('0'),
[SpindleCool] [bit] NULL CONSTRAINT [DF_Machine_SpindleCool] DEFAULT ('0'),
[IniStartZ] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_G43Z] DEFAULT ('1'),
[RandomAccess] [bit] NULL CONSTRAINT [DF_Machine_RandomAccess] DEFAULT ('0'),
[PktSpace] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_PkeSpace] DEFAULT ('0'),
[LockSetupMthd] [nvarchar](50) NULL,
[JobSetupMthd] [nvarchar](50) NULL,
[MaxTlLen] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_MaxTlLen] DEFAULT ('0'),
[Qty] [int] NULL,
[AssignLogo] [nvarchar](20) NULL,
[Hminus] [bit] NULL,
[Vminus] [bit] NULL,
[MoveUpDn] [bit] NULL,
[WcX] [decimal](18, 4) NULL,
[WcY] [decimal](18, 4) NULL,
[MzeroLine] [decimal](18, 4) NULL,
[Zs] [decimal](18, 4) NULL,
[Zf] [decimal](18, 4) NULL,
[CustomGCode] [bit] NULL,
[TWIGsetup] [bit] NULL,
[SetRmvdTlOffsetZeroOn] [bit] NULL CONSTRAINT [DF_Machine_SetRmvdTlOffsetZeroOn] DEFAULT '0',
[TlDuplicate] [bit] NULL,
[TcxyOn] [bit] NULL CONSTRAINT [DF_Machine_TcxyOn] DEFAULT '0',
[TcX] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_TcX] DEFAULT '0',
[TcY] [decimal](18, 4) NULL CONSTRAINT [DF_Machine_TcY] DEFAULT '0',
CONSTRAINT [PK_Machine] PRIMARY KEY CLUSTERED ([CNCID] ASC) ON [PRIMARY],
CONSTRAINT [Unique_MachTlType_MachNo] UNIQUE NONCLUSTERED ([MachTlType], [MachNo]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[MachCurrentJob](
[MachineID] [nvarchar](50) NOT NULL,
[JobFile] [nvarchar](10) NOT NULL,
[JobTime] [int] NULL CONSTRAINT [DF_MachCurrentJob_Time] DEFAULT ((0)),
[StartTime] [smalldatetime] NULL,
[Operator] [nvarchar](30) NULL,
[BackupJbTime] [int] NULL,
[JbRunTime] [smalldatetime] NULL,
CONSTRAINT [PK_MachCurrentJob_1] PRIMARY KEY CLUSTERED ([MachineID], [JobFile]) ON [PRIMARY],
CONSTRAINT [FK_MachCurrentJob_Machine] FOREIGN KEY ([MachineID]) REFERENCES [dbo].[Machine] ([CNCID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[MachinePocket](
[CNCID] [nvarchar](50) NOT NULL,
[PocketNum] [int] NOT NULL,
[ToolNum] [int] NULL CONSTRAINT [DF_MachinePocket_ToolNum] DEFAULT ((0)),
[Fix] [bit] NULL CONSTRAINT [DF_MachinePocket_Fix] DEFAULT ((0)),
[CurrJobUse] [bit] NULL CONSTRAINT [DF_MachinePocket_CurrJobUse] DEFAULT ('0'),
[OriJobTn] [nvarchar](15) NULL,
CONSTRAINT [PK_MachinePocket_1] PRIMARY KEY CLUSTERED ([CNCID], [PocketNum]) ON [PRIMARY],
CONSTRAINT [FK_MachinePocket_Machine] FOREIGN KEY ([CNCID]) REFERENCES [dbo].[Machine] ([CNCID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[MachineBT](
[CNCID] [nvarchar](50) NOT NULL,
[PocketNum] [int] NOT NULL,
[OffSetLoc] [int] NULL,
CONSTRAINT [PK_MachineBT] PRIMARY KEY CLUSTERED ([CNCID], [PocketNum]) ON [PRIMARY],
CONSTRAINT [FK_MachineBT_MachinePocket] FOREIGN KEY ([CNCID], [PocketNum])
 REFERENCES [dbo].[MachinePocket] ([CNCID], [PocketNum]) ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[MachineNST](
[CNCID] [nvarchar](50) NOT NULL,
[PocketNum] [int] NOT NULL,
[NSTLen] [decimal](18, 4) NULL,
[NSTDia] [decimal](18, 4) NULL,
[NSTOffSetLoc] [int] NULL,
[NSTName] [nvarchar](50) NULL,
[NSTpicID] [nvarchar](50) NULL,
CONSTRAINT [PK_MachineNST] PRIMARY KEY CLUSTERED ([CNCID], [PocketNum]) ON [PRIMARY],
CONSTRAINT [FK_MachineNST_MachinePocket] FOREIGN KEY ([CNCID], [PocketNum])
 REFERENCES [dbo].[MachinePocket] ([CNCID], [PocketNum]) ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[Tool](
[ToolID] [nvarchar](50) NOT NULL,
[ToolNum] [int] NOT NULL,
[Name] [nvarchar](50) NULL,
[Dia] [decimal](18, 4) NULL CONSTRAINT [DF_Tool_Dia] DEFAULT ((0)),
[Length] [decimal](18, 4) NULL CONSTRAINT [DF_Tool_Length] DEFAULT ((0)),
[UseStatus] [nvarchar](30) NULL,
[Description] [nvarchar](max) NULL,
[Picture] [nvarchar](50) NULL,
[Alias] [nvarchar](6) NOT NULL,
[ToolGroup] [nvarchar](50) NULL,
[MachTlType] [nvarchar](5) NULL,
[ConsumableType] [nvarchar](20) NULL,
[AssignConsumable] [bit] NULL CONSTRAINT [DF_Tool_AssignCarb] DEFAULT ((0)),
[ToolType] [nvarchar](20) NULL,
[Username] [nvarchar](50) NULL,
[HdPicID] [nvarchar](50) NULL,
[HdPicture] [nvarchar](50) NULL,
[TlChgDate] [smalldatetime] NULL,
[LenNoHd] [decimal](18, 4) NULL,
CONSTRAINT [PK_Tool] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [Unique_MachTlType_ToolNum] UNIQUE NONCLUSTERED ([MachTlType], [ToolNum]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[ToolCarb](
[PartNum] [nvarchar](30) NOT NULL,
[Type] [nvarchar](30) NULL,
[ManufacturerName] [nvarchar](50) NULL,
[VendorID] [int] NULL,
[Bin] [nvarchar](10) NULL,
[OnHand] [int] NULL,
[MinInventory] [int] NULL,
[MaxOrder] [int] NULL,
[EnableOrder] [nvarchar](10) NULL,
[Remarks] [nvarchar](max) NULL,
[Price] [decimal](18, 2) NULL,
CONSTRAINT [PK_ToolCarb] PRIMARY KEY CLUSTERED ([PartNum] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[MachingData](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[Feed] [decimal](18, 4) NULL CONSTRAINT [DF_MachingData_Feed] DEFAULT ((0)),
[Speed] [decimal](18, 0) NULL CONSTRAINT [DF_MachingData_Speed] DEFAULT ((0)),
CONSTRAINT [PK_MachingData_1] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_MachingData_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_MachingData_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[Manufacture](
[ManufacturerName] [nvarchar](50) NOT NULL,
CONSTRAINT [PK_Manufacture] PRIMARY KEY CLUSTERED ([ManufacturerName] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[MiscBool](
[Name] [nvarchar](50) NOT NULL,
[Value] [bit] NULL,
CONSTRAINT [PK_MiscBool] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[MiscString](
[Name] [nvarchar](50) NOT NULL,
[Value] [nvarchar](500) NULL,
CONSTRAINT [PK_MiscString] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[OrderDesk](
[Name] [nvarchar](50) NOT NULL,
[SetDefault] [bit] NULL,
[Value] [nvarchar](200) NULL,
CONSTRAINT [PK_OrderDesk] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[OrderPart](
[OrderID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NULL,
[Quantity] [int] NULL,
[OrderDate] [smalldatetime] NULL,
[Status] [nchar](5) NULL,
[Urgent] [bit] NULL,
[User] [nvarchar](30) NULL,
CONSTRAINT [PK_OrderPart] PRIMARY KEY CLUSTERED ([OrderID]) ON [PRIMARY],
CONSTRAINT [FK_OrderPart_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[Shipment](
[ShipmentID] [nvarchar](50) NOT NULL,
[QtyReceived] [int] NULL CONSTRAINT [DF_Shipment_QtyReceived] DEFAULT ((0)),
[QtyOrdered] [int] NULL CONSTRAINT [DF_Shipment_QtyOrdered] DEFAULT ((0)),
[PartNum] [nvarchar](30) NULL,
[WorkOrderNum] [int] NULL CONSTRAINT [DF_Shipment_WorkOrderNum] DEFAULT ((0)),
[OrderDate] [smalldatetime] NULL,
[Vendor] [nvarchar](30) NULL,
[Price] [decimal](18, 2) NULL,
[RcvdDate] [smalldatetime] NULL,
[Urgent] [bit] NULL,
CONSTRAINT [PK_Shipment] PRIMARY KEY CLUSTERED ([ShipmentID]) ON [PRIMARY],
CONSTRAINT [FK_Shipment_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE NO ACTION
) ON [PRIMARY]

CREATE TABLE [dbo].[PastShipment](
[PastShipmentID] [nvarchar](50) NOT NULL,
[QtyReceived] [int] NULL CONSTRAINT [DF_PastShipment_Qty] DEFAULT ((0)),
[PartNum] [nvarchar](30) NULL,
[WorkOrderNum] [int] NULL CONSTRAINT [DF_PastShipment_WorkOrderNum] DEFAULT ((0)),
[DateOrdered] [smalldatetime] NULL,
[Bin] [nvarchar](10) NULL CONSTRAINT [DF_PastShipment_Bin] DEFAULT ((0)),
[QtyOrdered] [int] NULL CONSTRAINT [DF_PastShipment_QtyOrdered] DEFAULT ((0)),
[Vendor] [nvarchar](30) NULL,
[ShipmentID] [nvarchar](50) NULL,
[Closeout] [bit] NULL,
[Price] [decimal](18, 2) NULL,
[RcvdDate] [smalldatetime] NULL,
[Urgent] [bit] NULL,
CONSTRAINT [PK_PastShipment] PRIMARY KEY CLUSTERED ([PastShipmentID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[Presetter](
[ID] [int] IDENTITY(1,1) NOT NULL,
[Name] [nvarchar](50) NULL,
[Port] [nvarchar](50) NULL,
[BaudRate] [int] NULL,
[Parity] [nvarchar](15) NULL,
[DataBits] [int] NULL,
[StopBits] [nvarchar](20) NULL,
[Handshake] [nvarchar](30) NULL,
[Encoding] [nvarchar](30) NULL,
[Activated] [bit] NULL,
[SetOn] [bit] NULL,
CONSTRAINT [PK_Presetter] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[SMTPInfo](
[ID] [int] NOT NULL,
[Server] [nvarchar](100) NULL,
[AccountName] [nvarchar](100) NULL,
[Password] [nvarchar](100) NULL,
[Email] [nvarchar](100) NULL,
[Port] [int] CONSTRAINT [DF_SMTPInfo_Port] DEFAULT '25',
CONSTRAINT [PK_SMTPInfo] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TapPitch](
[ToolID] [nvarchar](50) NOT NULL,
[PitchValue] [decimal](18, 3) NULL,
[PitchType] [int] NULL,
CONSTRAINT [PK_TapPitch] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_TapPitch_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[Tolerance](
[Name] [nvarchar](50) NOT NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [PK_Tolerance] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[ToolCarbDetail](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL CONSTRAINT [DF_ToolCarbDetail_RequiredNum] DEFAULT ((0)),
CONSTRAINT [PK_ToolCarbDetail_1] PRIMARY KEY CLUSTERED ([ToolID], [PartNum]) ON [PRIMARY],
CONSTRAINT [FK_ToolCarbDetail_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_ToolCarbDetail_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE NO ACTION
) ON [PRIMARY]

CREATE TABLE [dbo].[ToolFlute](
[ToolID] [nvarchar](50) NOT NULL,
[FLute] [int] NULL CONSTRAINT [DF_ToolFlute_FLute] DEFAULT ((0)),
CONSTRAINT [PK_ToolFlute] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_ToolFlute_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[User](
[ID] [int] NOT NULL,
[Name] [nvarchar](50) NULL,
[Password] [nvarchar](50) NULL,
[UserType] [nvarchar](20) NULL,
[ToolManagement] [bit] NULL,
[ToolTransfer] [bit] NULL,
[ProgramUpload] [bit] NULL,
[Mcode] [bit] NULL,
[Gcode] [bit] NULL,
[MA] [bit] CONSTRAINT [DF_User_MA] DEFAULT '0',
[MB] [bit] CONSTRAINT [DF_User_MB] DEFAULT '0',
[MD] [bit] CONSTRAINT [DF_User_MD] DEFAULT '0',
[ME] [bit] CONSTRAINT [DF_User_ME] DEFAULT '0',
[MF] [bit] CONSTRAINT [DF_User_MF] DEFAULT '0',
[MG] [bit] CONSTRAINT [DF_User_MG] DEFAULT '0',
[MH] [bit] CONSTRAINT [DF_User_MH] DEFAULT '0',
[MK] [bit] CONSTRAINT [DF_User_MK] DEFAULT '0',
CONSTRAINT [PK_User] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[Vendor](
[VendorID] [int] NOT NULL,
[Name] [nvarchar](50) NULL,
[Address] [nvarchar](100) NULL,
[City] [nvarchar](50) NULL,
[State] [nvarchar](50) NULL,
[Telephone] [nvarchar](30) NULL,
[Email] [nvarchar](100) NULL,
CONSTRAINT [PK_Vendor] PRIMARY KEY CLUSTERED ([VendorID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[JobHistory](
[ID] [nvarchar](50) NOT NULL,
[JobDate] [smalldatetime] NULL,
[Qty] [int] NULL CONSTRAINT [DF_JobHistory_Qty] DEFAULT ((0)),
[TotalTime] [int] NULL CONSTRAINT [DF_JobHistory_TotalTime] DEFAULT ((0)),
[MachineID] [nvarchar](15) NULL,
[Operator] [nvarchar](500) NULL,
[JobFolder] [nvarchar](50) NULL,
[Material] [nvarchar](50) NULL CONSTRAINT [DF_JobHistory_Material] DEFAULT (''),
[FinishDate] [smalldatetime] NULL,
[Controller] [nvarchar](50) NULL,
CONSTRAINT [PK_JobHistory] PRIMARY KEY CLUSTERED ([ID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[CSToolInch](
[ToolNum] [int] NOT NULL, [Name] [nvarchar](50) NULL, [Dia] [decimal](18, 4) NULL, [MinLen] [decimal](18, 4) NULL,
[Picture] [nvarchar](50) NULL, [Description] [nvarchar](max) NULL, [TlPicID] nvarchar(50) NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[CSToolmm](
[ToolNum] [int] NOT NULL, [Name] [nvarchar](50) NULL, [Dia] [decimal](18, 4) NULL, [MinLen] [decimal](18, 4) NULL,
[Picture] [nvarchar](50) NULL, [Description] [nvarchar](max) NULL, [TlPicID] nvarchar(50) NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[CSFeedSpeedInch](
[ToolID] [nvarchar](50) NOT NULL, [MaterialID] [int] NOT NULL, [Feed] [decimal](18, 4) NULL, [Speed] [decimal](18, 0) NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[CSFeedSpeedmm](
[ToolID] [nvarchar](50) NOT NULL, [MaterialID] [int] NOT NULL, [Feed] [decimal](18, 4) NULL, [Speed] [decimal](18, 0) NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[CSTapPitchInch](
[ToolID] [nvarchar](50) NOT NULL, [PitchValue] [decimal](18, 3) NULL, [PitchType] [int] NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[CSTapPitchmm](
[ToolID] [nvarchar](50) NOT NULL, [PitchValue] [decimal](18, 3) NULL, [PitchType] [int] NULL
) ON [PRIMARY]
GO

-- Tables the upgrade code adds
CREATE TABLE [dbo].[Twtcf366dsecnw](
[Name] [nvarchar](50) NOT NULL,
[Value] [nvarchar](500) NULL,
CONSTRAINT [PK_Twtcf366dsecnw] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[MachTaper](
[MachTlType] [nvarchar](20) NOT NULL,
[Taper] [nvarchar](20) NOT NULL,
[Panel] [int] NULL,
[MachCount] [int] NULL,
[HDType] [nvarchar](20) NULL,
[TWType] [nvarchar](20) NULL,
[CustShowSpindle] [nvarchar](30) NULL,
[CustShowHdType] [nvarchar](30) NULL,
CONSTRAINT [PK_MachTaper] PRIMARY KEY ([MachTlType], [Taper])
)

CREATE TABLE [dbo].[CompBanner](
[ToolID] [nvarchar](50) NOT NULL,
[CompanyLogo] [nvarchar](50) NULL,
[Banner] [nvarchar](50) NULL,
CONSTRAINT [PK_CompBanner] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_CompBanner_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[MstTlData](
[ToolID] [nvarchar](50) NOT NULL,
[TlPicID] [nvarchar](50) NULL,
[MinLength] [decimal](18, 4) NULL,
[SpdlCW] [bit] NULL,
[SpdlCool] [bit] NULL,
[FloodCool] [bit] NULL,
CONSTRAINT [PK_MstTlData] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_MstTlData_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTool](
[ToolID] [nvarchar](50) NOT NULL,
[ToolNum] [int] NOT NULL,
[CMType] [nvarchar](20) NULL,
[Name] [nvarchar](50) NULL,
[Dia] [numeric](18, 4) NULL,
[UseStatus] [nvarchar](30) NULL,
[Description] [nvarchar](max) NULL,
[TlPicID] [nvarchar](50) NULL,
[Picture] [nvarchar](50) NULL,
[ConsumableType] [nvarchar](30) NULL,
[AssignConsumable] [bit] NULL,
[ToolType] [nvarchar](50) NULL,
[SpdlCW] [bit] NULL,
[SpdlCool] [bit] NULL,
[FloodCool] [bit] NULL,
[Username] [nvarchar](50) NULL,
[AssignTlHd] [bit] NULL,
[Len] [numeric](18, 4) NULL,
[Qty] [int] NULL,
CONSTRAINT [PK_CMTool] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlMachingData](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[Feed] [numeric](18, 4) NULL,
[Speed] [numeric](18, 0) NULL,
CONSTRAINT [PK_CMTlMachingData] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_CMTlMachingData_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlMachingData_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE NO ACTION ON DELETE NO ACTION
) ON [PRIMARY]

CREATE TABLE [dbo].[TlHolder](
[TlHdID] [nvarchar](50) NOT NULL,
[TlNum] [int] NOT NULL,
[TlPicID] [nvarchar](50) NULL,
[Name] [nvarchar](50) NULL,
[MachTlType] [nvarchar](5) NOT NULL,
[Picture] [nvarchar](50) NULL,
[UseStatus] [nvarchar](30) NULL,
[Description] [nvarchar](max) NULL,
[Username] [nvarchar](50) NULL,
[TlAssembly] [tinyint] NULL,
[Alias] [nvarchar](6) NULL,
[ToolGroup] [nvarchar](50) NULL,
CONSTRAINT [PK_TlHolder] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlAssembly](
[TlHdID] [nvarchar](50) NOT NULL,
[CMTlID] [nvarchar](50) NOT NULL,
[Length] [numeric](18, 4) NULL,
[UseStatus] [nvarchar](30) NULL,
[MinLength] [numeric](18, 4) NULL,
[Username] [nvarchar](50) NULL,
[LenNoHd] [numeric](18, 4) NULL,
[Description] [nvarchar](max) NULL,
CONSTRAINT [PK_TlAssembly] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_TlAssembly_TlHolder] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTool](
[ToolID] [nvarchar](50) NOT NULL,
[ToolNum] [int] NULL,
[Name] [nvarchar](50) NULL,
[Dia] [numeric](18, 4) NULL,
[Len] [numeric](18, 4) NULL,
[UseStatus] [nvarchar](30) NULL,
[Description] [nvarchar](max) NULL,
[TlPicID] [nvarchar](50) NULL,
[Picture] [nvarchar](50) NULL,
[ConsumableType] [nvarchar](30) NULL,
[AssignConsumable] [bit] NULL,
[ToolType] [nvarchar](50) NULL,
[SpdlCW] [bit] NULL,
[SpdlCool] [bit] NULL,
[FloodCool] [bit] NULL,
[Username] [nvarchar](50) NULL,
[AssignTlHd] [bit] NULL,
[Qty] [int] NULL,
CONSTRAINT [PK_BinTool] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [IX_BinTool] UNIQUE NONCLUSTERED ([ToolNum] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlBanner](
[ToolID] [nvarchar](50) NOT NULL,
[CompanyLogo] [nvarchar](50) NULL,
[Banner] [nvarchar](50) NULL,
CONSTRAINT [PK_CMTlBanner] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_CMTlBanner_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlBanner](
[ToolID] [nvarchar](50) NOT NULL,
[CompanyLogo] [nvarchar](50) NULL,
[Banner] [nvarchar](50) NULL,
CONSTRAINT [PK_BinTlBanner] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlBanner_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlCarbideDetail](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_CMTlCarbideDetail_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlCarbideDetail_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlCarbideDetail2](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_CMTlCarbideDetail2_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlCarbideDetail2_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlCarbideDetail3](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_CMTlCarbideDetail3_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlCarbideDetail3_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlCarbideDetail](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_BinTlCarbideDetail_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_BinTlCarbideDetail_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlCarbideDetail2](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_BinTlCarbideDetail2_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_BinTlCarbideDetail2_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlCarbideDetail3](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_BinTlCarbideDetail3_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_BinTlCarbideDetail3_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlCarbideDetail2](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_TlCarbideDetail2_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_TlCarbideDetail2_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlCarbideDetail3](
[ToolID] [nvarchar](50) NOT NULL,
[PartNum] [nvarchar](30) NOT NULL,
[RequiredNum] [int] NULL,
CONSTRAINT [FK_TlCarbideDetail3_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_TlCarbideDetail3_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlHdBanner](
[TlHdID] [nvarchar](50) NOT NULL,
[CompanyLogo] [nvarchar](50) NULL,
[Banner] [nvarchar](50) NULL,
CONSTRAINT [PK_TlHdBanner] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_TlHdBanner_TlHolder] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlTapPitch](
[ToolID] [nvarchar](50) NOT NULL,
[PitchValue] [decimal](18, 3) NULL,
[PitchType] [int] NULL,
CONSTRAINT [PK_CMTlTapPitch] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_CMTlTapPitch_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTFlute](
[ToolID] [nvarchar](50) NOT NULL,
[FLute] [int] NULL,
CONSTRAINT [PK_CMTFlute] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_CMTFlute_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlLockHd](
[CMTlID] [nvarchar](50) NOT NULL,
[ToolID] [nvarchar](50) NOT NULL,
CONSTRAINT [FK_CMTlLockHd_CMTool] FOREIGN KEY ([CMTlID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlLockHd_TlHolder] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[DelMastCMTl](
[MachTlType] [nvarchar](10) NOT NULL,
[ToolNum] [int] NOT NULL,
[DelTime] [smalldatetime] NULL,
CONSTRAINT [PK_DelMastCMTl] PRIMARY KEY CLUSTERED ([MachTlType], [ToolNum]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[WearOffset](
[MachTlType] [nvarchar](10) NOT NULL,
[ToolNum] [int] NOT NULL,
[WOffsetL] [decimal](18, 4) NULL,
[WOffsetD] [decimal](18, 4) NULL,
CONSTRAINT [PK_WearOffset] PRIMARY KEY CLUSTERED ([MachTlType], [ToolNum]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[FSCalData](
[TlType] [nvarchar](30) NOT NULL,
[Dia] [numeric](18, 4) NULL,
[SurfSpd] [int] NULL,
[Chipload] [numeric](18, 4) NULL,
[TPI] [numeric](18, 3) NULL,
[Cutedge] [int] NULL,
[Unit] [nvarchar](4) NULL,
CONSTRAINT [PK_FSCalData] PRIMARY KEY CLUSTERED ([TlType]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlFlute](
[ToolID] [nvarchar](50) NOT NULL,
[FLute] [int] NULL,
CONSTRAINT [PK_BinTlFlute] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlFlute_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlMachingData](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[Feed] [numeric](18, 4) NULL,
[Speed] [numeric](18, 0) NULL,
CONSTRAINT [PK_BinTlMachingData] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlMachingData_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_BinTlMachingData_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE NO ACTION ON DELETE NO ACTION
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlTapPitch](
[ToolID] [nvarchar](50) NOT NULL,
[PitchValue] [decimal](18, 3) NULL,
[PitchType] [int] NULL,
CONSTRAINT [PK_BinTlTapPitch] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlTapPitch_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[HdProfName](
[PfName] [nvarchar](30) NOT NULL,
CONSTRAINT [PK_HdProfName] PRIMARY KEY CLUSTERED ([PfName]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlProfile](
[ToolID] [nvarchar](50) NOT NULL,
[PfName] [nvarchar](30) NULL,
CONSTRAINT [PK_TlProfile] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_TlProfile_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_TlProfile_HdProfName] FOREIGN KEY ([PfName]) REFERENCES [dbo].[HdProfName] ([PfName])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlHdProfile](
[TlHdID] [nvarchar](50) NOT NULL,
[PfName] [nvarchar](30) NULL,
CONSTRAINT [PK_TlHdProfile] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_TlHdProfile_TlHolder] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_TlHdProfile_HdProfName] FOREIGN KEY ([PfName]) REFERENCES [dbo].[HdProfName] ([PfName])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[DrillAngle](
[ID] [nvarchar](50) NOT NULL,
[Angle] [numeric](18, 4) NULL,
[K] int NULL,
[PDD] [numeric](18, 4) NULL,
[P] [numeric](18, 4) NULL,
CONSTRAINT [PK_DrillAngle] PRIMARY KEY CLUSTERED ([ID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlShankType](
[ToolID] [nvarchar](50) NOT NULL,
[Type] [int] NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [FK_TlShankType_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlShankType](
[ToolID] [nvarchar](50) NOT NULL,
[Type] [int] NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [FK_BinTlShankType_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlShankType](
[ToolID] [nvarchar](50) NOT NULL,
[Type] [int] NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [FK_CMTlShankType_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlEmaxLen](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[EmaxLen] [numeric](18, 4) NULL,
CONSTRAINT [PK_BinTlEmaxLen] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlEmaxLen_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_BinTlEmaxLen_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlEmaxLen](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[EmaxLen] [numeric](18, 4) NULL,
CONSTRAINT [PK_CMTlEmaxLen] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_CMTlEmaxLen_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_CMTlEmaxLen_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlEmaxLen](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[EmaxLen] [numeric](18, 4) NULL,
CONSTRAINT [PK_TlEmaxLen] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY],
CONSTRAINT [FK_TlEmaxLen_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_TlEmaxLen_PartMaterial] FOREIGN KEY ([PMaterialID]) REFERENCES [dbo].[PartMaterial] ([PMaterialID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[ExtProfName](
[PfName] [nvarchar](30) NOT NULL,
[Note] [nvarchar](max) NULL,
CONSTRAINT [PK_ExtProfName] PRIMARY KEY CLUSTERED ([PfName]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[HolderExtProfile](
[TlHdID] [nvarchar](50) NOT NULL,
[PfName] [nvarchar](30) NULL,
CONSTRAINT [PK_HolderExtProfile] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_HolderExtProfile_ExtProfName] FOREIGN KEY ([PfName]) REFERENCES [dbo].[ExtProfName] ([PfName])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_HolderExtProfile_TlHolder] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[ToolExtProfile](
[ToolID] [nvarchar](50) NOT NULL,
[PfName] [nvarchar](30) NULL,
CONSTRAINT [PK_ToolExtProfile] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_ToolExtProfile_ExtProfName] FOREIGN KEY ([PfName]) REFERENCES [dbo].[ExtProfName] ([PfName])
 ON UPDATE CASCADE ON DELETE CASCADE,
CONSTRAINT [FK_ToolExtProfile_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[HdShankType](
[TlHdID] [nvarchar](50) NOT NULL,
[Type] [int] NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [PK_HdShankType] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_HdShankType_TlHolder] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlHolder] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlHdShankType](
[ToolID] [nvarchar](50) NOT NULL,
[Type] [int] NULL,
[Value] [decimal](18, 4) NULL,
CONSTRAINT [PK_TlHdShankType] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_TlHdShankType_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[BinTlWorkLen](
[ToolID] [nvarchar](50) NOT NULL,
[WorkLen] [decimal](18, 4) NULL,
CONSTRAINT [PK_BinTlWorkLen] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_BinTlWorkLen_BinTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[BinTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[CMTlWorkLen](
[ToolID] [nvarchar](50) NOT NULL,
[WorkLen] [decimal](18, 4) NULL,
CONSTRAINT [PK_CMTlWorkLen] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_CMTlWorkLen_CMTool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[CMTool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlWorkLen](
[ToolID] [nvarchar](50) NOT NULL,
[WorkLen] [decimal](18, 4) NULL,
CONSTRAINT [PK_TlWorkLen] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY],
CONSTRAINT [FK_TlWorkLen_Tool] FOREIGN KEY ([ToolID]) REFERENCES [dbo].[Tool] ([ToolID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[TlAssemblyWorkLen](
[TlHdID] [nvarchar](50) NOT NULL,
[WorkLen] [numeric](18, 4) NULL,
CONSTRAINT [PK_TlAssemblyWorkLen] PRIMARY KEY CLUSTERED ([TlHdID]) ON [PRIMARY],
CONSTRAINT [FK_TlAssemblyWorkLen_TlAssembly] FOREIGN KEY ([TlHdID]) REFERENCES [dbo].[TlAssembly] ([TlHdID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[MachG54G59Data](
[CNCID] [nvarchar](50) NOT NULL,
[Gcmd] [nvarchar](6) NOT NULL,
[cmdActive] [bit] NULL,
[X] [numeric](18, 4) NULL,
[Y] [numeric](18, 4) NULL,
CONSTRAINT [PK_MachG54G59Data] PRIMARY KEY CLUSTERED ([CNCID], [Gcmd]) ON [PRIMARY],
CONSTRAINT [FK_MachG54G59Data_Machine] FOREIGN KEY ([CNCID]) REFERENCES [dbo].[Machine] ([CNCID])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[FMDiaPercent](
[ToolID] [nvarchar](50) NOT NULL,
[DiaPercent] int NULL,
CONSTRAINT [PK_FMDiaPercent] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlClearance](
[ToolID] [nvarchar](50) NOT NULL,
[Tcl] [numeric](18, 4) NULL,
[MillType] nvarchar(10) NULL,
CONSTRAINT [PK_TlClearance] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[RapidFeed](
[ToolID] [nvarchar](50) NOT NULL,
[RapidFeed] int NULL,
CONSTRAINT [PK_RapidFeed] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[ChamfMillData](
[ToolID] [nvarchar](50) NOT NULL,
[OverLap] [int] NULL,
[LO] [numeric](18, 4) NULL,
[RO] [numeric](18, 4) NULL,
[CutPercent] int NULL CONSTRAINT [DF_ChamfMillData_CutPercent] DEFAULT 80,
CONSTRAINT [PK_ChamfMillData] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[DrillChipBreak](
[ToolID] [nvarchar](50) NOT NULL,
[PMaterialID] [int] NOT NULL,
[Q] [numeric](18, 4) NULL,
CONSTRAINT [PK_DrillChipBreak] PRIMARY KEY CLUSTERED ([ToolID], [PMaterialID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[StepDrillAutoSpeed](
[ToolID] [nvarchar](50) NOT NULL,
[AutoSpdOn] [bit] NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[TapRvsTimeSpd](
[ToolID] [nvarchar](50) NOT NULL,
[RevTime] [numeric](18, 4) NULL,
[RevSpd] [int] NULL,
CONSTRAINT [PK_TapRvsTimeSpd] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[SmtPartHeight](
[CNCID] [nvarchar](50) NOT NULL,
[partHeight] [decimal](18, 4) NULL,
CONSTRAINT [PK_SmtPartHeight] PRIMARY KEY CLUSTERED ([CNCID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[RplaneVal](
[ToolID] [nvarchar](50) NOT NULL,
[R] [numeric](18, 4) NULL,
CONSTRAINT [PK_RplaneVal] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[NotReturnedTl](
[ToolID] [nvarchar](50) NOT NULL,
[CNCID] [nvarchar](50) NULL,
CONSTRAINT [PK_NotReturnedTl] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[ConsumChgDate](
[ToolID] [nvarchar](50) NOT NULL,
[ConsumType] [smallint] NOT NULL,
[ChangeDate] [smalldatetime] NULL,
CONSTRAINT [PK_ConsumChgDate] PRIMARY KEY CLUSTERED ([ToolID], [ConsumType]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[DrillCleanFeed](
[ToolID] [nvarchar](50) NOT NULL,
[ClFeed] [numeric](18, 4) NULL,
CONSTRAINT [PK_DrillCleanFeed] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TapRepeat](
[ToolID] [nvarchar](50) NOT NULL,
[Repeat] [int] NULL,
CONSTRAINT [PK_TapRepeat] PRIMARY KEY CLUSTERED ([ToolID]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlLife](
[ToolID] [nvarchar](50) NULL,
[ConsumType] [tinyint] NULL,
[Date] [smalldatetime] NULL,
[TlLife] [int] NULL,
[Done] [bit] NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[ConsumEdges](
[ToolID] [nvarchar](50) NOT NULL,
[Consumable] [tinyint] NOT NULL,
[UsedEdge] [tinyint] NULL,
CONSTRAINT [PK_ConsumEdges] PRIMARY KEY CLUSTERED ([ToolID], [Consumable]) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlLifeSavedFlag](
[ToolID] [nvarchar](50) NULL,
[Flag] [bit] NULL
) ON [PRIMARY]

CREATE TABLE [dbo].[InsertEdges](
[PartNum] [nvarchar](30) NOT NULL,
[Edges] [tinyint] NULL,
CONSTRAINT [PK_InsertEdges] PRIMARY KEY CLUSTERED ([PartNum]) ON [PRIMARY],
CONSTRAINT [FK_InsertEdges_ToolCarb] FOREIGN KEY ([PartNum]) REFERENCES [dbo].[ToolCarb] ([PartNum])
 ON UPDATE CASCADE ON DELETE CASCADE
) ON [PRIMARY]

CREATE TABLE [dbo].[ShortOfTl](
[ToolID] [nvarchar](50) NOT NULL,
[CNCID] [nvarchar](50) NULL,
[JobFolder] [nvarchar](50) NULL,
[Date] [smalldatetime] NULL
) ON [PRIMARY]
GO
CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ChamfMillData] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ChamfMillData] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgChamfMillDataAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ChamfMillData] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgConsumChgDateAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ConsumChgDate] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgConsumEdgesAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ConsumEdges] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillAngleAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillAngle] where [ID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillAngleAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillAngle] where [ID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillAngleAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillAngle] where [ID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillChipBreak] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillChipBreak] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelMaterial] ON [dbo].[PartMaterial]
AFTER DELETE
AS
declare @MtrlID nvarchar(50);
select @MtrlID = d.PMaterialID from deleted d;
delete from [dbo].[DrillChipBreak] where [PMaterialID] = @MtrlID;
GO
CREATE TRIGGER [dbo].[TrgDrillChipBreakAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillChipBreak] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillClFeedAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillCleanFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillClFeedAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillCleanFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDrillClFeedDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[DrillCleanFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[FMDiaPercent] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[FMDiaPercent] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgFMDiaPercentAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[FMDiaPercent] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRapidFeedAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RapidFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRapidFeedAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RapidFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRapidFeedAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RapidFeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRplaneValAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RplaneVal] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRplaneValAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RplaneVal] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgRplaneValDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[RplaneVal] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgShortOfTlAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[ShortOfTl] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgSmtPartHeightAftDelMachine] ON [dbo].[Machine]
AFTER DELETE
AS
declare @myCNCID nvarchar(50);
select @myCNCID = d.CNCID from deleted d;
delete from [dbo].[SmtPartHeight] where [CNCID] = @myCNCID;
GO
CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[StepDrillAutoSpeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[StepDrillAutoSpeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgStepDrillAutoSpeedAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[StepDrillAutoSpeed] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRepeatAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRepeat] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRepeatAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRepeat] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRepeatDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRepeat] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRvsTimeSpd] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRvsTimeSpd] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTapRvsTimeSpdAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TapRvsTimeSpd] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTlClearanceAftDelBinTool] ON [dbo].[BinTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TlClearance] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTlClearanceAftDelCMTool] ON [dbo].[CMTool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TlClearance] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTlClearanceAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TlClearance] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTlLifeAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TlLife] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgTlLifeSavedFlagAftDelTool] ON [dbo].[Tool]
AFTER DELETE
AS
declare @TlID nvarchar(50);
select @TlID = d.ToolID from deleted d;
delete from [dbo].[TlLifeSavedFlag] where [ToolID] = @TlID;
GO
CREATE TRIGGER [dbo].[TrgDelHdProfName] ON [dbo].[HdProfName]
AFTER DELETE
AS
declare @pfname nvarchar(30);
declare @newpfname nvarchar(30);
select @pfname = d.PfName from deleted d;
SET @newpfname = SUBSTRING(@pfname,1,LEN(@pfname)-4) + '%';
delete from [dbo].[ExtProfName] where [PfName] LIKE @newpfname;
GO
CREATE VIEW [dbo].[MAMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MA' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MASlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MA' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MBMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MB' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MBSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MB' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MDMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MD' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MDSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MD' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MEMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'ME' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MESlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'ME' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MFMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MF' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MFSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MF' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MGMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MG' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MGSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MG' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MHMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MH' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MHSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MH' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MKMasterTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MK' AND [Alias] = 'Master'
GO
CREATE VIEW [dbo].[MKSlaveTl] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] = 'MK' AND [Alias] = 'Slave'
GO
CREATE VIEW [dbo].[MATlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MA' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MBTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MB' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MDTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MD' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[METlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='ME' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MFTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MF' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MGTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MG' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MHTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MH' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MKTlInMach] AS
SELECT [ToolNum] FROM [dbo].[Tool] WHERE [MachTlType] ='MK' AND [UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[CM40] AS
SELECT [ToolNum] FROM [dbo].[CMTool] WHERE [CMType] = 'CM40'
GO
CREATE VIEW [dbo].[CM40InHolder] AS
SELECT [ToolNum] FROM [dbo].[CMTool] WHERE [CMType] ='CM40' AND [AssignTlHd] = '1'
GO
CREATE VIEW [dbo].[MATlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MA' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MBTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MB' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MDTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MD' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[METlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'ME' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MFTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MF' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MGTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MG' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MHTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MH' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MKTlHolder] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MK' AND [TlAssembly] ='1'
GO
CREATE VIEW [dbo].[MATlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MA' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MBTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MB' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MDTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MD' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[METlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'ME' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MFTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MF' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MGTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MG' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MHTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MH' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MKTlAssembly] AS
SELECT [TlNum] FROM [dbo].[TlHolder] WHERE [MachTlType] = 'MK' AND [TlAssembly] ='2'
GO
CREATE VIEW [dbo].[MATlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MA'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MBTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MB'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MDTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MD'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[METlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'ME'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MFTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MF'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MGTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MG'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MHTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MH'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
CREATE VIEW [dbo].[MKTlAssemblyInMach] AS
SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly] WHERE [TlHolder].[MachTlType] = 'MK'AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [TlAssembly].[UseStatus] LIKE 'M%'
GO
-- Seed rows: rows the program reads (and at most updates) but never inserts
INSERT INTO [dbo].[User] ([ID],[Name],[Password],[UserType],[ToolManagement],[ToolTransfer],[ProgramUpload],[Mcode],[Gcode],
 [MA],[MB],[MD],[ME],[MF],[MG],[MH],[MK])
 VALUES (0, 'Master', '', 'Master', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1)
INSERT INTO [dbo].[MiscBool] ([Name],[Value]) VALUES ('ActCompName', 0), ('ActMasterPwd', 0), ('MasterSecuOn', 0),
 ('SystemLocked', 0)
INSERT INTO [dbo].[MiscString] ([Name],[Value]) VALUES ('ConsumTemp', ''), ('BackupRestorePath', ''), ('CodeToSamPath', ''),
 ('TTSendFilePath', '')
-- The statistics page (StatisticFrm) reads these before anything but TlSetting's first load inserts them;
-- the defaults are the ones TlSetting inserts.
INSERT INTO [dbo].[MiscString] ([Name],[Value]) VALUES ('SleepTlDftDay', '365'), ('ShortOfTlCount', '3'),
 ('ShortOfTlDftDay', '365')
INSERT INTO [dbo].[Tolerance] ([Name],[Value]) VALUES ('ToolTolerance', 0.0050), ('CrashTolerance', 0.5000)
INSERT INTO [dbo].[OrderDesk] ([Name],[SetDefault],[Value]) VALUES ('Email', 0, ''), ('Printer', 0, '')
INSERT INTO [dbo].[DiaRadOffset] ([ID],[DiaRadius],[GlobalUserCtr],[UploadOn]) VALUES (1, 0, 0, 0)
INSERT INTO [dbo].[Company] ([ID],[Name],[Street],[City],[Province],[Country],[PostalCode],[Tel],[Email])
 VALUES (1, '', '', '', '', '', '', '', '')
INSERT INTO [dbo].[SMTPInfo] ([ID],[Server],[AccountName],[Password],[Email],[Port]) VALUES (1, '', '', '', '', 25)
INSERT INTO [dbo].[Presetter] ([Name],[Port],[BaudRate],[Parity],[DataBits],[StopBits],[Handshake],[Encoding],[Activated],[SetOn])
 VALUES ('Presetter', 'COM1', 9600, 'None', 8, 'One', 'None', 'Default', 0, 0)
INSERT INTO [dbo].[Vendor] ([VendorID],[Name],[Address],[City],[State],[Telephone],[Email])
 VALUES (1, '', '', '', '', '', ''), (2, '', '', '', '', '', ''), (3, '', '', '', '', '', ''), (4, '', '', '', '', '', ''),
 (5, '', '', '', '', '', ''), (6, '', '', '', '', '', ''), (7, '', '', '', '', '', ''), (8, '', '', '', '', '', '')
GO
