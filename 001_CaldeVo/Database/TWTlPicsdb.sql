-- CaldeVo tool-picture database (TWTlPicsdb.mdf), in its plainest working form: the tables the
-- program reads. It ships no rows. Batches are separated by GO.
CREATE TABLE [dbo].[ToolPic](
[ID] [nvarchar](50) NOT NULL,
[ToolName] [nvarchar](50) NULL,
[ToolType] [nvarchar](50) NULL,
[Pic] [nvarchar](50) NULL,
[Banner] [nvarchar](50) NULL,
[CompanyLogo] [nvarchar](50) NULL,
[ConsumType] [nvarchar](30) NULL,
CONSTRAINT [PK_ToolPic] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[Misc](
[Name] [nvarchar](50) NOT NULL,
[Value] [nvarchar](100) NULL,
CONSTRAINT [PK_Misc] PRIMARY KEY CLUSTERED ([Name] ASC) ON [PRIMARY]
) ON [PRIMARY]

CREATE TABLE [dbo].[TlImgName](
[ImageName] [nvarchar](100) NOT NULL,
[Value] [nvarchar](100) NULL,
CONSTRAINT [PK_TlImgName] PRIMARY KEY CLUSTERED ([ImageName] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO
