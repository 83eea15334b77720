-- CaldeVo image-name database (OldSPImageDB.mdf), in its plainest working form: the one table the program
-- reads. It ships no rows. Batches are separated by GO.
CREATE TABLE [dbo].[TlImgName](
[ImageName] [nvarchar](100) NOT NULL,
[Value] [nvarchar](100) NULL,
CONSTRAINT [PK_TlImgName] PRIMARY KEY CLUSTERED ([ImageName] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO
