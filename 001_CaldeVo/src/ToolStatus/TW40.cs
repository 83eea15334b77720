/*
 * Shows one page of up to 160 numbered tool buttons for the machine type held in
 * myStaticVar.MachTlTypeChosen. From it the user can page through, toggle the view, search, pick a
 * panel or act on a single tool. On load the form builds its hit-test rectangle table, restores
 * the panel last recorded for that machine type, fills the labels and buttons through FreshTW,
 * counts the available panels and opens the scanner port. The header and right panels are plain
 * images, so clicks and mouse moves are routed by testing the cursor against the rectangle table.
 * The current panel number is static, so every TW40 instance shares it and a new form starts where
 * the last one stopped.
 */
using OnOffButton;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;
using CaldeVo.Common;
using CaldeVo.Properties;
using CaldeVo.Settings;
namespace CaldeVo.ToolStatus
{
	public partial class TW40 : MyBaseForm
	{
		/// <summary>
		/// Number of tool buttons on one panel; the paging arithmetic and the panel dialog call use
		/// the literal 160 with the same meaning.
		/// </summary>
		private const int TlCount = 160;
		/// <summary>
		/// Hot areas on the header panel (these four and TlWallRect) and on the right panel (the
		/// next five); myInitial copies them into RectArray in a fixed order that the click and
		/// mouse-move handlers index by number.
		/// </summary>
		private MyRectangle TlShowRect = new MyRectangle(5, 4, 104, 80);
		private MyRectangle HelpRect = new MyRectangle(139, 8, 73, 74);
		private MyRectangle PicTgleRect = new MyRectangle(675, 12, 94, 64);
		private MyRectangle TlSrchRect = new MyRectangle(803, 4, 112, 80);
		private MyRectangle NextRect = new MyRectangle(26, 207, 70, 92);
		private MyRectangle PrevRect = new MyRectangle(26, 308, 70, 92);
		private MyRectangle ExitRect = new MyRectangle(28, 423, 74, 141);
		private MyRectangle UpRect = new MyRectangle(28, 585, 70, 80);
		private MyRectangle DnRect = new MyRectangle(28, 670, 70, 80);
		private MyRectangle TlWallRect = new MyRectangle(250, 16, 391, 63);
		/// <summary>
		/// Filled by myInitial as 0 tool show, 1 help, 2 picture toggle, 3 search, 4 next, 5
		/// previous, 6 exit, 7 up, 8 down, 9 tool wall; these indices must stay in step with the
		/// four handlers that read them.
		/// </summary>
		private MyRectangle[] RectArray;
		/// <summary>
		/// Set in Load from the panel count for the chosen machine type, and NextFn refuses to move
		/// past it; it stays 0 until Load reaches that line, in which case NextFn refuses every
		/// advance.
		/// </summary>
		private int TotalPanel;
		/// <summary>
		/// Static so the current panel survives closing and reopening the form; each ori*currPage
		/// keeps a separate remembered panel per machine type code, all starting at 1.
		/// </summary>
		private static int CurrtTwPanel = 1,
		                   oriMAcurrPage = 1, oriMBcurrPage = 1, oriMDcurrPage = 1, oriMEcurrPage = 1, oriMFcurrPage = 1, oriMGcurrPage = 1, oriMHcurrPage = 1, oriMKcurrPage = 1;
		/// <summary>
		/// Passed unchanged to the search and tool-click helpers; only the second constructor sets
		/// it, otherwise it stays false.
		/// </summary>
		private bool TlDuplicate;
		/// <summary>
		/// Slot k holds the button named TN(k+1), filled by IniBttnArray, so all buttons can be
		/// handed as one array to the shared panel helpers.
		/// </summary>
		private Button[] BttnArray = new Button[160];
		private IContainer components;
		private DoubleBufferPanel TWheadpanel;
		private DoubleBufferPanel TWRightpanel;
		private DoubleBufferPanel panel1;
		private Label MachGrpName;
		private Label TlNoStartLab;
		private Label TlNoEndLab;
		private SerialPort serialPort1;
		private Label PanelNoLab;
		private Label SelTlNoLab;
		private DoubleBufferPanel holdTlImgPanel;
		private Label TWlab22;
		private Label TWlab19;
		private Label TWlab16;
		private Label TWlab13;
		private Label TWlab10;
		private Label TWlab7;
		private Label TWlab4;
		private Label TWlab1;
		private Button TN160;
		private Button TN159;
		private Button TN158;
		private Button TN157;
		private Button TN156;
		private Button TN155;
		private Button TN154;
		private Button TN153;
		private Button TN152;
		private Button TN151;
		private Button TN150;
		private Button TN149;
		private Button TN148;
		private Button TN147;
		private Button TN146;
		private Button TN145;
		private Button TN144;
		private Button TN143;
		private Button TN141;
		private Button TN140;
		private Button TN139;
		private Button TN138;
		private Button TN137;
		private Button TN136;
		private Button TN135;
		private Button TN134;
		private Button TN133;
		private Button TN132;
		private Button TN131;
		private Button TN130;
		private Button TN129;
		private Button TN128;
		private Button TN127;
		private Button TN126;
		private Button TN125;
		private Button TN124;
		private Button TN123;
		private Button TN122;
		private Button TN121;
		private Button TN120;
		private Button TN119;
		private Button TN118;
		private Button TN117;
		private Button TN116;
		private Button TN115;
		private Button TN114;
		private Button TN113;
		private Button TN112;
		private Button TN111;
		private Button TN110;
		private Button TN109;
		private Button TN108;
		private Button TN107;
		private Button TN106;
		private Button TN105;
		private Button TN104;
		private Button TN103;
		private Button TN102;
		private Button TN101;
		private Button TN100;
		private Button TN99;
		private Button TN98;
		private Button TN97;
		private Button TN96;
		private Button TN95;
		private Button TN94;
		private Button TN93;
		private Button TN92;
		private Button TN91;
		private Button TN90;
		private Button TN89;
		private Button TN88;
		private Button TN87;
		private Button TN86;
		private Button TN85;
		private Button TN84;
		private Button TN83;
		private Button TN82;
		private Button TN81;
		private Button TN80;
		private Button TN79;
		private Button TN78;
		private Button TN77;
		private Button TN76;
		private Button TN75;
		private Button TN74;
		private Button TN73;
		private Button TN72;
		private Button TN71;
		private Button TN70;
		private Button TN69;
		private Button TN68;
		private Button TN67;
		private Button TN66;
		private Button TN65;
		private Button TN64;
		private Button TN63;
		private Button TN62;
		private Button TN61;
		private Button TN60;
		private Button TN59;
		private Button TN58;
		private Button TN57;
		private Button TN56;
		private Button TN55;
		private Button TN54;
		private Button TN53;
		private Button TN52;
		private Button TN51;
		private Button TN50;
		private Button TN49;
		private Button TN48;
		private Button TN47;
		private Button TN46;
		private Button TN45;
		private Button TN44;
		private Button TN43;
		private Button TN42;
		private Button TN41;
		private Button TN40;
		private Button TN39;
		private Button TN38;
		private Button TN37;
		private Button TN36;
		private Button TN35;
		private Button TN34;
		private Button TN33;
		private Button TN32;
		private Button TN31;
		private Button TN30;
		private Button TN29;
		private Button TN28;
		private Button TN27;
		private Button TN26;
		private Button TN25;
		private Button TN24;
		private Button TN23;
		private Button TN22;
		private Button TN21;
		private Button TN20;
		private Button TN19;
		private Button TN18;
		private Button TN17;
		private Button TN16;
		private Button TN15;
		private Button TN14;
		private Button TN13;
		private Button TN12;
		private Button TN11;
		private Button TN10;
		private Button TN9;
		private Button TN142;
		private Button TN8;
		private Button TN7;
		private Button TN6;
		private Button TN5;
		private Button TN4;
		private Button TN3;
		private Button TN2;
		private Button TN1;
		private Label TWlab5;
		private Label TWlab2;
		private Label TWlab8;
		private Label TWlab11;
		private Label TWlab14;
		private Label TWlab17;
		private Label TWlab20;
		private Label TWlab23;
		private Label TWlab3;
		private Label TWlab6;
		private Label TWlab9;
		private Label TWlab12;
		private Label TWlab15;
		private Label TWlab18;
		private Label TWlab21;
		private Label TWlab24;
		/// <summary>
		/// Adds one extended window style bit to the parameters returned by the base class, before
		/// the window handle is created from them.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ExStyle |= 33554432;
				return createParams;
			}
		}
		public TW40()
		{
			// Any exception during setup is written to MsgLab instead of leaving the constructor.
			try
			{
				this.InitializeComponent();
				Control.CheckForIllegalCrossThreadCalls = false;
				this.IniBttnArray();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Same setup as the parameterless constructor, but also stores the duplicate flag that
		/// later goes to the search and tool-click calls.
		/// </summary>
		public TW40(bool TlDuplicate)
		{
			try
			{
				this.InitializeComponent();
				this.TlDuplicate = TlDuplicate;
				Control.CheckForIllegalCrossThreadCalls = false;
				this.IniBttnArray();
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Maps each designer button to its slot so that slot k is button number k+1 on the page;
		/// for example BttnArray[0] is TN1 and BttnArray[159] is TN160.
		/// </summary>
		private void IniBttnArray()
		{
			this.BttnArray[0] = this.TN1;
			this.BttnArray[1] = this.TN2;
			this.BttnArray[2] = this.TN3;
			this.BttnArray[3] = this.TN4;
			this.BttnArray[4] = this.TN5;
			this.BttnArray[5] = this.TN6;
			this.BttnArray[6] = this.TN7;
			this.BttnArray[7] = this.TN8;
			this.BttnArray[8] = this.TN9;
			this.BttnArray[9] = this.TN10;
			this.BttnArray[10] = this.TN11;
			this.BttnArray[11] = this.TN12;
			this.BttnArray[12] = this.TN13;
			this.BttnArray[13] = this.TN14;
			this.BttnArray[14] = this.TN15;
			this.BttnArray[15] = this.TN16;
			this.BttnArray[16] = this.TN17;
			this.BttnArray[17] = this.TN18;
			this.BttnArray[18] = this.TN19;
			this.BttnArray[19] = this.TN20;
			this.BttnArray[20] = this.TN21;
			this.BttnArray[21] = this.TN22;
			this.BttnArray[22] = this.TN23;
			this.BttnArray[23] = this.TN24;
			this.BttnArray[24] = this.TN25;
			this.BttnArray[25] = this.TN26;
			this.BttnArray[26] = this.TN27;
			this.BttnArray[27] = this.TN28;
			this.BttnArray[28] = this.TN29;
			this.BttnArray[29] = this.TN30;
			this.BttnArray[30] = this.TN31;
			this.BttnArray[31] = this.TN32;
			this.BttnArray[32] = this.TN33;
			this.BttnArray[33] = this.TN34;
			this.BttnArray[34] = this.TN35;
			this.BttnArray[35] = this.TN36;
			this.BttnArray[36] = this.TN37;
			this.BttnArray[37] = this.TN38;
			this.BttnArray[38] = this.TN39;
			this.BttnArray[39] = this.TN40;
			this.BttnArray[40] = this.TN41;
			this.BttnArray[41] = this.TN42;
			this.BttnArray[42] = this.TN43;
			this.BttnArray[43] = this.TN44;
			this.BttnArray[44] = this.TN45;
			this.BttnArray[45] = this.TN46;
			this.BttnArray[46] = this.TN47;
			this.BttnArray[47] = this.TN48;
			this.BttnArray[48] = this.TN49;
			this.BttnArray[49] = this.TN50;
			this.BttnArray[50] = this.TN51;
			this.BttnArray[51] = this.TN52;
			this.BttnArray[52] = this.TN53;
			this.BttnArray[53] = this.TN54;
			this.BttnArray[54] = this.TN55;
			this.BttnArray[55] = this.TN56;
			this.BttnArray[56] = this.TN57;
			this.BttnArray[57] = this.TN58;
			this.BttnArray[58] = this.TN59;
			this.BttnArray[59] = this.TN60;
			this.BttnArray[60] = this.TN61;
			this.BttnArray[61] = this.TN62;
			this.BttnArray[62] = this.TN63;
			this.BttnArray[63] = this.TN64;
			this.BttnArray[64] = this.TN65;
			this.BttnArray[65] = this.TN66;
			this.BttnArray[66] = this.TN67;
			this.BttnArray[67] = this.TN68;
			this.BttnArray[68] = this.TN69;
			this.BttnArray[69] = this.TN70;
			this.BttnArray[70] = this.TN71;
			this.BttnArray[71] = this.TN72;
			this.BttnArray[72] = this.TN73;
			this.BttnArray[73] = this.TN74;
			this.BttnArray[74] = this.TN75;
			this.BttnArray[75] = this.TN76;
			this.BttnArray[76] = this.TN77;
			this.BttnArray[77] = this.TN78;
			this.BttnArray[78] = this.TN79;
			this.BttnArray[79] = this.TN80;
			this.BttnArray[80] = this.TN81;
			this.BttnArray[81] = this.TN82;
			this.BttnArray[82] = this.TN83;
			this.BttnArray[83] = this.TN84;
			this.BttnArray[84] = this.TN85;
			this.BttnArray[85] = this.TN86;
			this.BttnArray[86] = this.TN87;
			this.BttnArray[87] = this.TN88;
			this.BttnArray[88] = this.TN89;
			this.BttnArray[89] = this.TN90;
			this.BttnArray[90] = this.TN91;
			this.BttnArray[91] = this.TN92;
			this.BttnArray[92] = this.TN93;
			this.BttnArray[93] = this.TN94;
			this.BttnArray[94] = this.TN95;
			this.BttnArray[95] = this.TN96;
			this.BttnArray[96] = this.TN97;
			this.BttnArray[97] = this.TN98;
			this.BttnArray[98] = this.TN99;
			this.BttnArray[99] = this.TN100;
			this.BttnArray[100] = this.TN101;
			this.BttnArray[101] = this.TN102;
			this.BttnArray[102] = this.TN103;
			this.BttnArray[103] = this.TN104;
			this.BttnArray[104] = this.TN105;
			this.BttnArray[105] = this.TN106;
			this.BttnArray[106] = this.TN107;
			this.BttnArray[107] = this.TN108;
			this.BttnArray[108] = this.TN109;
			this.BttnArray[109] = this.TN110;
			this.BttnArray[110] = this.TN111;
			this.BttnArray[111] = this.TN112;
			this.BttnArray[112] = this.TN113;
			this.BttnArray[113] = this.TN114;
			this.BttnArray[114] = this.TN115;
			this.BttnArray[115] = this.TN116;
			this.BttnArray[116] = this.TN117;
			this.BttnArray[117] = this.TN118;
			this.BttnArray[118] = this.TN119;
			this.BttnArray[119] = this.TN120;
			this.BttnArray[120] = this.TN121;
			this.BttnArray[121] = this.TN122;
			this.BttnArray[122] = this.TN123;
			this.BttnArray[123] = this.TN124;
			this.BttnArray[124] = this.TN125;
			this.BttnArray[125] = this.TN126;
			this.BttnArray[126] = this.TN127;
			this.BttnArray[127] = this.TN128;
			this.BttnArray[128] = this.TN129;
			this.BttnArray[129] = this.TN130;
			this.BttnArray[130] = this.TN131;
			this.BttnArray[131] = this.TN132;
			this.BttnArray[132] = this.TN133;
			this.BttnArray[133] = this.TN134;
			this.BttnArray[134] = this.TN135;
			this.BttnArray[135] = this.TN136;
			this.BttnArray[136] = this.TN137;
			this.BttnArray[137] = this.TN138;
			this.BttnArray[138] = this.TN139;
			this.BttnArray[139] = this.TN140;
			this.BttnArray[140] = this.TN141;
			this.BttnArray[141] = this.TN142;
			this.BttnArray[142] = this.TN143;
			this.BttnArray[143] = this.TN144;
			this.BttnArray[144] = this.TN145;
			this.BttnArray[145] = this.TN146;
			this.BttnArray[146] = this.TN147;
			this.BttnArray[147] = this.TN148;
			this.BttnArray[148] = this.TN149;
			this.BttnArray[149] = this.TN150;
			this.BttnArray[150] = this.TN151;
			this.BttnArray[151] = this.TN152;
			this.BttnArray[152] = this.TN153;
			this.BttnArray[153] = this.TN154;
			this.BttnArray[154] = this.TN155;
			this.BttnArray[155] = this.TN156;
			this.BttnArray[156] = this.TN157;
			this.BttnArray[157] = this.TN158;
			this.BttnArray[158] = this.TN159;
			this.BttnArray[159] = this.TN160;
		}
		/// <summary>
		/// Builds RectArray from the ten rectangle fields and passes it to Co_ordinateInitial by
		/// ref, so the handlers test against whatever the array holds after that call returns.
		/// </summary>
		private void myInitial()
		{
			MyRectangle[] array = new MyRectangle[10];
			array[0] = this.TlShowRect;
			array[1] = this.HelpRect;
			array[2] = this.PicTgleRect;
			array[3] = this.TlSrchRect;
			array[4] = this.NextRect;
			array[5] = this.PrevRect;
			array[6] = this.ExitRect;
			array[7] = this.UpRect;
			array[8] = this.DnRect;
			array[9] = this.TlWallRect;
			this.RectArray = array;
			CaldeVo.Common.myFunctionModel.Co_ordinateInitial(ref this.RectArray);
		}
		/// <summary>
		/// Loads the header image, then a right-panel image chosen by machine type code, then the
		/// tool-holder image. A code that matches none of the eight branches leaves the right panel
		/// background as it was. A failing load skips the loads after it and shows the error in
		/// MsgLab.
		/// </summary>
		private void SetBkgImage()
		{
			try
			{
				this.TWheadpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TWhead.jpg");
				if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MA"))
				{
					this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-A.jpg");
				}
				else
				{
					if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MB"))
					{
						this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-B.jpg");
					}
					else
					{
						if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MD"))
						{
							this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-D.jpg");
						}
						else
						{
							if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("ME"))
							{
								this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-E.jpg");
							}
							else
							{
								if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MF"))
								{
									this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-F.jpg");
								}
								else
								{
									if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MG"))
									{
										this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-G.jpg");
									}
									else
									{
										if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MH"))
										{
											this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-H.jpg");
										}
										else
										{
											if (CaldeVo.Common.myStaticVar.MachTlTypeChosen.Equals("MK"))
											{
												this.TWRightpanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW-K.jpg");
											}
										}
									}
								}
							}
						}
					}
				}
				this.holdTlImgPanel.BackgroundImage = myGetImage.GetImage(".\\TW-Pictures\\ToolStatus\\TW40.jpg");
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Saves the shared current panel into the slot for the chosen machine type; an unknown
		/// code saves nothing. InicurrPage does the reverse.
		/// </summary>
		private void SetOricurrPage()
		{
			string machTlTypeChosen = CaldeVo.Common.myStaticVar.MachTlTypeChosen;
			switch (machTlTypeChosen)
			{
			case "MA":
				TW40.oriMAcurrPage = TW40.CurrtTwPanel;
				return;
			case "MB":
				TW40.oriMBcurrPage = TW40.CurrtTwPanel;
				return;
			case "MD":
				TW40.oriMDcurrPage = TW40.CurrtTwPanel;
				return;
			case "ME":
				TW40.oriMEcurrPage = TW40.CurrtTwPanel;
				return;
			case "MF":
				TW40.oriMFcurrPage = TW40.CurrtTwPanel;
				return;
			case "MG":
				TW40.oriMGcurrPage = TW40.CurrtTwPanel;
				return;
			case "MH":
				TW40.oriMHcurrPage = TW40.CurrtTwPanel;
				return;
			case "MK":
				TW40.oriMKcurrPage = TW40.CurrtTwPanel;
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Restores the shared current panel from the slot for the chosen machine type, so each
		/// type reopens on its last recorded panel; an unknown code keeps the current value.
		/// </summary>
		private void InicurrPage()
		{
			string machTlTypeChosen = CaldeVo.Common.myStaticVar.MachTlTypeChosen;
			switch (machTlTypeChosen)
			{
			case "MA":
				TW40.CurrtTwPanel = TW40.oriMAcurrPage;
				return;
			case "MB":
				TW40.CurrtTwPanel = TW40.oriMBcurrPage;
				return;
			case "MD":
				TW40.CurrtTwPanel = TW40.oriMDcurrPage;
				return;
			case "ME":
				TW40.CurrtTwPanel = TW40.oriMEcurrPage;
				return;
			case "MF":
				TW40.CurrtTwPanel = TW40.oriMFcurrPage;
				return;
			case "MG":
				TW40.CurrtTwPanel = TW40.oriMGcurrPage;
				return;
			case "MH":
				TW40.CurrtTwPanel = TW40.oriMHcurrPage;
				return;
			case "MK":
				TW40.CurrtTwPanel = TW40.oriMKcurrPage;
				return;
			default:
				return;
			}
		}
		/// <summary>
		/// Flips TWView between "IconView" and "RealView", with any other value becoming
		/// "IconView". It then redraws the buttons with the same start index and count that FreshTW
		/// uses, so the page does not change.
		/// </summary>
		private void ToggleFn()
		{
			if (CaldeVo.Common.myStaticVar.TWView == "IconView")
			{
				CaldeVo.Common.myStaticVar.TWView = "RealView";
			}
			else
			{
				CaldeVo.Common.myStaticVar.TWView = "IconView";
			}
			// The first argument is zero-based: TWlab1 shows the 1-based number of the page's
			// first tool, so 1 is subtracted; TWlab24's text supplies the second argument.
			TWPanelFn.TlStatusFlag(CaldeVo.Common.myConvertor.ToInt32(this.TWlab1.Text) - 1, CaldeVo.Common.myConvertor.ToInt32(this.TWlab24.Text), TWformObject.Instance.tool, this.BttnArray, this.MsgLab, base.GetType().Name);
		}
		/// <summary>
		/// First tool number on the current panel: panel 1 gives 1, panel 3 gives (3-1)*160+1 =
		/// 321.
		/// </summary>
		private void SetTWLab1Val()
		{
			int num = (TW40.CurrtTwPanel - 1) * 160 + 1;
			this.TWlab1.Text = num.ToString();
		}
		/// <summary>
		/// Order matters here: the panel label and TWlab1 are updated before TlStatusFlag reads
		/// TWlab1, otherwise the buttons would be drawn with the previous page's start number.
		/// </summary>
		private void FreshTW()
		{
			TWPanelFn.SetPanelNo(this.PanelNoLab, TW40.CurrtTwPanel);
			this.SetTWLab1Val();
			TWPanelFn.TlStatusFlag(CaldeVo.Common.myConvertor.ToInt32(this.TWlab1.Text) - 1, CaldeVo.Common.myConvertor.ToInt32(this.TWlab24.Text), TWformObject.Instance.tool, this.BttnArray, this.MsgLab, base.GetType().Name);
		}
		/// <summary>
		/// Steps run in order: rectangles first so the handlers work, then the view setting, then
		/// the saved panel is restored before FreshTW reads it. SetBkgImage sits in finally, so the
		/// images load even when an earlier step throws.
		/// </summary>
		private void TW40_Load(object sender, EventArgs e)
		{
			try
			{
				this.myInitial();
				// Keeps the message label above the other controls so errors written to it stay
				// visible.
				this.MsgLab.BringToFront();
				CaldeVo.Common.myStaticVar.TWView = SetMainFrm.GetTWViewVal();
				this.InicurrPage();
				this.FreshTW();
				// TotalPanel is filled only after the first refresh; FreshTW does not read it, so
				// the order is harmless for the first page.
				this.TotalPanel = CaldeVo.Common.myFunctionModel.GetPanels(CaldeVo.Common.myStaticVar.MachTlTypeChosen);
				TWPanelFn.ShowMachLab(this.MachGrpName);
				CaldeVo.Common.myFunctionModel.IniScannerPort(this.serialPort1, this.MsgLab);
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
			finally
			{
				this.SetBkgImage();
			}
		}
		/// <summary>
		/// Converts the click to coordinates with GetCursoXY and runs the action of the first
		/// header rectangle that contains them. Rectangles 4 to 8 belong to the right panel and are
		/// not tested here, and clicks outside every tested rectangle do nothing.
		/// </summary>
		private void TWheadpanel_Click(object sender, EventArgs e)
		{
			try
			{
				int num;
				int num2;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
				if (this.RectArray[0].IsInside(num, num2))
				{
					CaldeVo.Common.myFunctionModel.ToolShow(this, base.GetType().Name);
				}
				else if (this.RectArray[1].IsInside(num, num2))
				{
					CaldeVo.Common.myFunctionModel.Help(base.GetType().Name, this);
				}
				else if (this.RectArray[2].IsInside(num, num2))
				{
					this.ToggleFn();
				}
				else if (this.RectArray[3].IsInside(num, num2))
				{
					TWPanelFn.SearchTool(this, base.GetType().Name, this.TlDuplicate);
				}
				else if (this.RectArray[9].IsInside(num, num2))
				{
					// The dialog gets the form position, the page size 160, the current panel and
					// the machine type. Its CurrPage is read before Dispose and becomes the shared
					// current panel, and then the page is redrawn.
					SelPanelFrm selPanelFrm = new SelPanelFrm(base.Location.X, base.Location.Y, 160, TW40.CurrtTwPanel, CaldeVo.Common.myStaticVar.MachTlTypeChosen);
					selPanelFrm.ShowDialog(this);
					TW40.CurrtTwPanel = selPanelFrm.CurrPage;
					selPanelFrm.Dispose();
					this.FreshTW();
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Mirrors the click handler's hit tests, using the event's own X and Y, to show a hand
		/// cursor and a tooltip over active areas and to clear both elsewhere.
		/// </summary>
		private void TWheadpanel_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int x = e.X;
				int y = e.Y;
				if (this.RectArray[0].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "Preview tool images");
				}
				else if (this.RectArray[1].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "See help page");
				}
				else if (this.RectArray[2].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "Toggle between tool picture and tool status");
				}
				else if (this.RectArray[3].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "Go to tool search tool center");
				}
				else if (this.RectArray[9].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "See tool wall panels and tool statistic information");
				}
				else
				{
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWheadpanel, "");
					CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Advances only while the current panel is below TotalPanel; with 3 panels, panel 2 moves
		/// to 3, but on panel 3 the message is shown and nothing changes.
		/// </summary>
		private void NextFn()
		{
			if (this.TotalPanel > TW40.CurrtTwPanel)
			{
				TW40.CurrtTwPanel++;
				this.FreshTW();
				return;
			}
			this.MsgLab.Text = "It's already the last panel!";
		}
		/// <summary>
		/// Panel numbers are 1-based, so panel 1 is the floor and going back from it only sets the
		/// message.
		/// </summary>
		private void PrevFn()
		{
			if (TW40.CurrtTwPanel > 1)
			{
				TW40.CurrtTwPanel--;
				this.FreshTW();
				return;
			}
			this.MsgLab.Text = "It's already the first panel!";
		}
		/// <summary>
		/// Routes clicks on rectangles 4 to 8: next and previous page, exit, and scrolling panel1
		/// one page up or down.
		/// </summary>
		private void TWRightpanel_Click(object sender, EventArgs e)
		{
			try
			{
				int num;
				int num2;
				CaldeVo.Common.myFunctionModel.GetCursoXY(out num, out num2, e, this.MsgLab);
				if (this.RectArray[4].IsInside(num, num2))
				{
					this.NextFn();
				}
				else if (this.RectArray[5].IsInside(num, num2))
				{
					this.PrevFn();
				}
				else if (this.RectArray[6].IsInside(num, num2))
				{
					// ReturnFn is chosen when ChkIsReturnNotExit returns true or the SAMasgnHdCMTl
					// flag is set; only when both are false does ExitFn run.
					if (CaldeVo.Common.myFunctionModel.ChkIsReturnNotExit() || CaldeVo.Common.myStaticVar.SAMasgnHdCMTl)
					{
						this.ReturnFn();
					}
					else
					{
						this.ExitFn();
					}
				}
				else if (this.RectArray[7].IsInside(num, num2))
				{
					WinAPI.ScrollPageUp(this.panel1);
				}
				else if (this.RectArray[8].IsInside(num, num2))
				{
					WinAPI.ScrollPageDown(this.panel1);
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Same hover feedback as the header handler, for right-panel rectangles 4 to 8.
		/// </summary>
		private void TWRightpanel_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				int x = e.X;
				int y = e.Y;
				if (this.RectArray[4].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "Go to next panel");
				}
				else if (this.RectArray[5].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "Go to previous panel");
				}
				else if (this.RectArray[6].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "Close this window");
				}
				else if (this.RectArray[7].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "Move page up");
				}
				else if (this.RectArray[8].IsInside(x, y))
				{
					CaldeVo.Common.myFunctionModel.SetHandCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "Move page down");
				}
				else
				{
					CaldeVo.Common.myFunctionModel.SetArrowCursor(this);
					CaldeVo.Common.myFunctionModel.ShowToolTipMsg(this.toolTip1, this.TWRightpanel, "");
				}
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
		/// <summary>
		/// Shared by all tool buttons; it clears the message and passes the clicked tool's number
		/// to ToolDataEvent together with the start label, tool data, form, scanner port and
		/// duplicate flag.
		/// </summary>
		private void TN_Click(object sender, EventArgs e)
		{
			try
			{
				this.MsgLab.Text = string.Empty;
				Button button = sender as Button;
				// Takes the digits after the two-letter name prefix, so "TN57" gives 57; this is
				// the button's position on the page, 1 to 160, not adjusted by the current panel,
				// and TlNoStartLab is passed alongside it.
				int num = CaldeVo.Common.myConvertor.ToInt32(button.Name.Substring(2, button.Name.Length - 2));
				TWPanelFn.ToolDataEvent(true, this.TlNoStartLab, num, TWformObject.Instance.tool, this, this.serialPort1, this.MsgLab, base.GetType().Name, this.TlDuplicate);
			}
			catch (Exception ex)
			{
				this.MsgLab.Text = ex.Message;
			}
		}
	}
}
