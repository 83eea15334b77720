-- CaldeVo tool-picture database (TWTlPicsdb.mdf), in its plainest working form: the tables the
-- program reads, and the tool picture catalogue (ToolPic), which it reads but never writes.
-- Batches are separated by GO.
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

-- The tool picture catalogue that TlTypeSel and the picture pages PicL1Frm, PicL2Frm and PicL4Frm read
-- (myFunctionModel.GetPic, PicL4Frm.GetTlPicAndNameFn). A row's ID is the path of touches that reaches it:
-- "0" is TlTypeSel's own page; a category (1 .. 7, 9, 11, 13, 15 as TlTypeSel's touch areas and
-- myStaticVar.TlTypeDictionary number them, 16 the tool holders) is a PicL1Frm page, "c_s" a PicL2Frm
-- page of a two-level category, and "c_s_t" (or "c_t" in the one-level categories 7, 9, 11, 13) a tool
-- picture that PicL4Frm saves. A page's Pic is its background in TW-Pictures\Tool Pictures; a tool's Pic
-- is its picture, found by myFunctionModel.GetTlImgPath. The tools are the names TlTypeListFrm lists,
-- at the IDs and pictures AddCSTlFrm.GetPicID and ToShowImg give them (the three that AddCSTlFrm puts
-- behind the service-pack page PicL3Frm, "c_s_13_t", are not shipped); its seven holder names sit on the
-- holder pages 16_1 and 16_2, six to a page as PicL2Frm's touch areas take them.
-- ToolType is the value the code compares (EmaxHandler: Milling, Drilling, Cavity, Threading), otherwise
-- the category's name in TlTypeDictionary; ConsumType is the consumable category (ConsumFrm) whose parts
-- ConsumAssign offers. stubs/art/make_placeholders.py writes a blank picture for every Pic.
INSERT INTO [dbo].[ToolPic] ([ID],[Pic]) VALUES
 ('0', 'Pg0.jpg'), ('1', 'Pg1.jpg'), ('2', 'Pg2.jpg'), ('3', 'Pg3.jpg'), ('4', 'Pg4.jpg'), ('5', 'Pg5.jpg'),
 ('6', 'Pg6.jpg'), ('7', 'Pg7.jpg'), ('9', 'Pg9.jpg'), ('11', 'Pg11.jpg'), ('13', 'Pg13.jpg'),
 ('15', 'Pg15.jpg'), ('16', 'Pg16.jpg'), ('1_1', 'Pg1_1.jpg'), ('1_2', 'Pg1_2.jpg'), ('1_5', 'Pg1_5.jpg'),
 ('1_6', 'Pg1_6.jpg'), ('1_7', 'Pg1_7.jpg'), ('1_8', 'Pg1_8.jpg'), ('1_9', 'Pg1_9.jpg'),
 ('1_12', 'Pg1_12.jpg'), ('2_1', 'Pg2_1.jpg'), ('2_2', 'Pg2_2.jpg'), ('3_1', 'Pg3_1.jpg'),
 ('3_2', 'Pg3_2.jpg'), ('3_3', 'Pg3_3.jpg'), ('3_4', 'Pg3_4.jpg'), ('4_1', 'Pg4_1.jpg'), ('4_2', 'Pg4_2.jpg'),
 ('4_3', 'Pg4_3.jpg'), ('5_1', 'Pg5_1.jpg'), ('5_2', 'Pg5_2.jpg'), ('5_3', 'Pg5_3.jpg'), ('6_1', 'Pg6_1.jpg'),
 ('6_2', 'Pg6_2.jpg'), ('15_1', 'Pg15_1.jpg'), ('15_2', 'Pg15_2.jpg'), ('15_3', 'Pg15_3.jpg'),
 ('16_1', 'Pg16_1.jpg'), ('16_2', 'Pg16_2.jpg')
INSERT INTO [dbo].[ToolPic] ([ID],[ToolName],[ToolType],[Pic],[Banner],[CompanyLogo],[ConsumType]) VALUES
 ('1_1_1', 'End Mill Finishing', 'Milling', 'Mef_1.jpg', '', '', 'Endmill'),
 ('1_2_1', 'Indexable Face Mill', 'Milling', 'Mf_1.jpg', '', '', 'Carbide'),
 ('1_5_1', 'Ballnose End Mill', 'Milling', 'Mb_1.jpg', '', '', 'Endmill'),
 ('1_6_1', 'Indexable Ballnose Mill', 'Milling', 'Mbi_1.jpg', '', '', 'Carbide'),
 ('1_7_1', 'Rounded End Mill', 'Milling', 'Meo_1.jpg', '', '', 'Endmill'),
 ('1_8_1', 'Tapered End Mill', 'Milling', 'Met_1.jpg', '', '', 'Endmill'),
 ('1_9_1', 'End Mill Roughing', 'Milling', 'Mer_1.jpg', '', '', 'Endmill'),
 ('1_12_1', 'Undercut Mill', 'Milling', 'Mu_1.jpg', '', '', 'Endmill'),
 ('2_1_1', 'Indexable Drill-Mill', 'Drill Mill', 'Dmi_1.jpg', '', '', 'Carbide'),
 ('2_2_1', 'Drill-Mill', 'Drill Mill', 'Dm_1.jpg', '', '', 'Endmill'),
 ('3_1_1', 'Drill', 'Drilling', 'Dr_1.jpg', '', '', 'Drill'),
 ('3_2_1', 'Step Drill', 'Drilling', 'Ds_1.jpg', '', '', 'Drill'),
 ('3_3_1', 'Chamfer Drill', 'Drilling', 'Dc_1.jpg', '', '', 'Drill'),
 ('3_4_1', 'Indexable Drill', 'Drilling', 'Dri_1.jpg', '', '', 'Carbide'),
 ('4_1_1', 'Common Cavity', 'Cavity', 'Yc_1.jpg', '', '', 'Other'),
 ('4_2_1', 'Sun Cavity', 'Cavity', 'Ys_1.jpg', '', '', 'Other'),
 ('4_3_1', 'Other Cavity', 'Cavity', 'Ya_1.jpg', '', '', 'Other'),
 ('5_1_3', 'Tap', 'Threading', 'Tht_3.jpg', '', '', 'Tap'),
 ('5_2_1', 'Indexable Thread Mill', 'Threading', 'Thm_1.jpg', '', '', 'Carbide'),
 ('5_3_1', 'Thread Mill', 'Threading', 'Thms_1.jpg', '', '', 'Thread Mill'),
 ('6_1_1', 'Indexable Porting', 'Porting', 'Poi_1.jpg', '', '', 'Carbide'),
 ('6_2_1', 'Porting', 'Porting', 'Po_1.jpg', '', '', 'Other'),
 ('7_1', 'Boring', 'Boring', 'Bg_1.jpg', '', '', 'Other'),
 ('9_1', 'Engraver', 'Engraving', 'Eng_1.jpg', '', '', 'Engraving'),
 ('11_1', 'O-Ring Making', 'Grooving', 'OMP_1.jpg', '', '', 'Other'),
 ('13_1', 'Reamer', 'Reaming', 'Rm_1.jpg', '', '', 'Reamer'),
 ('15_1_1', 'Inside Burnishing', 'Burnishing', 'Bi_1.jpg', '', '', 'Other'),
 ('15_2_1', 'Face Burnishing', 'Burnishing', 'Bf_1.jpg', '', '', 'Other'),
 ('15_3_1', 'Outside Burnishing', 'Burnishing', 'Bo_1.jpg', '', '', 'Other'),
 ('16_1_1', 'Collet Holder', 'Holder', 'Hd16_1_1.jpg', '', '', ''),
 ('16_1_2', 'Compression Tap Holder', 'Holder', 'Hd16_1_2.jpg', '', '', ''),
 ('16_1_3', 'Drill Chuck Holder', 'Holder', 'Hd16_1_3.jpg', '', '', ''),
 ('16_1_4', 'Lock Holder', 'Holder', 'Hd16_1_4.jpg', '', '', ''),
 ('16_1_5', 'Morse Taper Holder', 'Holder', 'Hd16_1_5.jpg', '', '', ''),
 ('16_1_6', 'Shell Mill Holder', 'Holder', 'Hd16_1_6.jpg', '', '', ''),
 ('16_2_1', 'Shrink Holder', 'Holder', 'Hd16_2_1.jpg', '', '', '')
GO
