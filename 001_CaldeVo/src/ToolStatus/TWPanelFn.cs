using System;
using CaldeVo.Common;
using System.Text;
using CaldeVo.Settings;
using System.Windows.Forms;
using System.Drawing;
using CaldeVo.Mainpage;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Collections.Generic;
using CaldeVo.JobControl;
using CaldeVo.ToolTransfer;

namespace CaldeVo.ToolStatus {
	public static class TWPanelFn {
		
		/// <summary>
		/// Description: This is a function to take a review of a tool data. When choosing an empty position, a master
		/// user can create a new master tool or an alias tool there.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		public static void MasterAliasTl(int number, Tool tool, Form form, SerialPort serialPort1, Label MsgLab, string CallClassType) {
			try {
				// Only an empty slot leads to creation. Any other slot opens the master or alias
				// data page.
				if ("Empty".Equals(tool.UseStatus)) {
					if (TWformObject.Instance.user.UserType == "Master") {
						myStaticVar.Alias = "Master";
						serialPort1.Close();
						form.Hide();
						WarnForm WF1 = new WarnForm("CreatingNewTool");
						form.Hide();
						WF1.ShowDialog(form);
						if (WF1.dialogResult == DialogResult.Yes) {
							WF1.Dispose();
							// Yes creates a master through TlTypeSel. Any other answer goes on to
							// alias creation after the guide dialog.
							if (YesNoSmalFrm.Show("CreateMasterOrAlias") == DialogResult.Yes) {
								myStaticVar.SelTlTypeAct = "CreatMstTl";
								TlTypeSel.CallClassType = CallClassType;
								TlTypeSel.toolNo = number;
								TlTypeSel.TWCBTNo = number.ToString();
								TWformObject.Run = typeof(TlTypeSel).Name;
								form.Close();
								return;
							}
							GuideMessage GM = new GuideMessage();
							form.Hide();
							GM.CallClassType = typeof(TlTypeSel).Name;
							GM.ShowDialog(form);
							if (GM.Next) {
								GM.Dispose();
								MasterTlHdListFrm MTHLF = new MasterTlHdListFrm();
								MTHLF.ShowDialog(form);
								int masterTn = MTHLF.SelectedTn;
								MTHLF.Dispose();
								// A masterTn of 0 or less means no master was picked, and nothing
								// is created.
								if (masterTn > 0) {
									myStaticVar.Alias = "Slave";
									CreateAliasTlOHd(masterTn, number, TWformObject.Instance.tool, form, serialPort1, MsgLab, CallClassType);
								}
							} else {
								GM.Dispose();
								form.Show();
							}
						} else {
							WF1.Dispose();
						}
						form.Show();
					} else {
						MsgLab.Text = "Only Master can create or delete a tool!";
					}
				} else {
					serialPort1.Close(); //Use class TlData coding to check a tool data.
					if (tool.Alias.Equals("Master")) {
						TlData.ShowBannerF = true;
						TlData.CallClassType = CallClassType;
						TWformObject.Run = typeof(TlData).Name;
						form.Close();
					} else {
						TlDataAlias.CallClassType = CallClassType;
						TWformObject.Run = typeof(TlDataAlias).Name;
						form.Close();
					}
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		public static void SetLabVal(Label output, Label input) {
			output.Text = input.Text;
		}
		
		/// <summary>
		/// Description: Search a non-blank tool using a search window. If the only one is found, display its data in a tool data view acording
		/// to its tool type (master/alias). If more than one tool found, return a tool list window for further investigation.
		/// </summary>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void SearchTool(Form form, string CallClassType, bool TlDuplicate) {
			// When a return is pending, or when a holder is being assigned, the search runs as a
			// dialog over this form. Otherwise the app navigates away through Run.
			if (myFunctionModel.ChkIsReturnNotExit() || myStaticVar.SAMasgnHdCMTl) {
				TlSrchCenter.ShowLastTlOrHolderFlag = false;
				TlSrchCenter.CallClassType = CallClassType;
				TlSrchCenter RTTF = new TlSrchCenter(TlDuplicate);
				form.Hide();
				RTTF.ShowDialog(form);
				if (RTTF.SelectedTool) {
					RTTF.Dispose();
					form.Close();
				} else {
					form.Show();
					RTTF.Dispose();
				}
			} else {
				TlSrchCenter.ShowLastTlOrHolderFlag = false;
				TlSrchCenter.CallClassType = CallClassType;
				TWformObject.Run = typeof(TlSrchCenter).Name;
				form.Close();
			}
		}
		
		/// <summary>
		/// Description: Search a BIN or C Belt tool using a search window. If the only one is found, display its data in a tool data view acording
		/// to its tool type. If more than one tool found, return a tool list window for further investigation.
		/// </summary>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void SearchBinCMTool(Form form, string CallClassType) {
			if (myFunctionModel.ChkIsReturnNotExitCMTl()) {
				TlSrchCenter.ShowLastTlOrHolderFlag = false;
				TlSrchCenter.CallClassType = CallClassType;
				TlSrchCenter RTTF = new TlSrchCenter();
				form.Hide();
				RTTF.ShowDialog(form);
				if (RTTF.SelectedTool) {
					RTTF.Dispose();
					form.Close();
				} else {
					form.Show();
					RTTF.Dispose();
				}
			} else {
				// The bin and common tool list views stay open after the search so that another
				// tool can be picked on the same page.
				if (CallClassType == typeof(BinTlListViewFrm).Name || CallClassType == typeof(CMTlListViewFrm).Name) {
					//Stay at the current page so that a user can choose another tool on this same page.
					TlSrchCenter.ShowLastTlOrHolderFlag = false;
					TlSrchCenter.CallClassType = CallClassType;
					TlSrchCenter RTTF = new TlSrchCenter();
					form.Hide();
					RTTF.ShowDialog(form);
					form.Show();
					RTTF.Dispose();
				} else {
					TlSrchCenter.ShowLastTlOrHolderFlag = false;
					TlSrchCenter.CallClassType = CallClassType;
					TWformObject.Run = typeof(TlSrchCenter).Name;
					form.Close();
				}
			}
		}
		
		/// <summary>
		/// Description: This is a function to show the static machine group type accordingly to what has been chosen
		/// in MachGroupDlg.
		/// </summary>
		/// <param name="lab"></param>
		/// <returns></returns>
		public static void ShowMachLab(Label lab) {
			// Values other than 0 to 2 leave the label text unchanged.
			switch (myStaticVar.MachGroupChosen) {
				case 0:
					lab.Text = "Mill";
					break;
				case 1:
					lab.Text = "Lathe";
					break;
				case 2:
					lab.Text = "Combi";
					break;
			}
		}
		
		public static void SetPanelNo(Label lab, int value) {
			lab.Text = value.ToString();
		}
		
		/// <summary>
		/// Description: Using ToolArray pointer to show tool status with a number and
		/// an appropriate image.
		/// </summary>
		public static void ShowTlStatusFn(int Start, int End, Tool[] tool, Button[] BttnArray, Label MsgLab, string taper) {
			// Start is inclusive and End is exclusive. The button array must hold at least End -
			// Start buttons.
			for (int i = Start; i < End; i++) {
				if (tool[i].TlHdAsmby == 0) {
					// Slots are one-based (i + 1), while button indices are relative to the page
					// start (i - Start).
					UpdateToolStatusPic(TWformObject.Instance.tool[i].UseStatus, BttnArray[i - Start], TWformObject.Instance.tool[i].Alias, i+1, MsgLab, taper);
				} else if (tool[i].TlHdAsmby == 1) {
					UpdateTlHdStatusPic(TWformObject.Instance.tool[i].UseStatus, BttnArray[i - Start], TWformObject.Instance.tool[i].Alias, i+1, MsgLab, taper);
				} else if (tool[i].TlHdAsmby == 2 || tool[i].TlHdAsmby == 3) {
					UpdateAsmblyTlStatusPic(TWformObject.Instance.tool[i].UseStatus, BttnArray[i - Start], TWformObject.Instance.tool[i].AsgndTlID, MsgLab, taper, TWformObject.Instance.tool[i]);
				}
			}
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool status image for TWListView.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="label"></param>
		/// <returns></returns>
		public static Label UpdateToolStatusPic(string UseStatus, Label label, string Alias, int tn) {
			label.Text = tn.ToString();
			// Status text selects the image. Any status starting with "M" means the tool is in a
			// machine, and any other unknown status shows the empty image.
			switch (UseStatus) {
				case "OK":
					if (Alias.Equals("Master")) {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\OK40.jpg");
					} else {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\OK40Alias.jpg");
					}
					break;
				
				case "Broken":
				case "No Consumable":
				case "Service":
				case "Other":
				case "Borrowed":
					if (Alias.Equals("Master")) {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Blkd40.jpg");
					} else {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Blkd40Alias.jpg");
					}
					break;
				
				case "No Data":
					if (Alias.Equals("Master")) {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NoData40.jpg");
					} else {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NoData40Alias.jpg");
					}
					break;
				
				case "In Tray":
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NR40.jpg");
					// In Tray replaces the slot number with the CNCID of the not-returned record.
					label.Text = SQLFunctions.SelectOneField(
						SQLFunctions.CmdSelect("NotReturnedTl", "CNCID", "ToolID", TWformObject.Instance.tool[tn-1].ToolID), myStaticVar.ConnStrTWMDB).ToString();
					break;
				
				default:
					if (UseStatus.StartsWith("M")) {
						Tool tl = TWformObject.Instance.tool[tn-1];
						if (tl.ChkIsActiveTl()) {
							if (Alias.Equals("Master")) {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMachac40.jpg");
							} else {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMachac40Alias.jpg");
							}
							
						} else {
							if (Alias.Equals("Master")) {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMach40.jpg");
							} else {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMach40Alias.jpg");
							}
						}
						// In-machine slots show the status text instead of the slot number.
						label.Text = UseStatus;
					} else {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\Empty40.jpg");
					}
					break;
			}
			return label;
		}
		
		/// <summary>
		/// Description: This is a function to update a tool assembly status image for TWListView.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="label"></param>
		/// <param name="labTxt"></param>
		/// <param name="tool"></param>
		/// <returns></returns>
		public static Label UpdateAsmblyTlStatusPic(string UseStatus, Label label, string labTxt, Tool tool) {
			label.Text = labTxt;
			switch (UseStatus) {
				case "OK":
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AS1.jpg");
					break;
				
				case "Broken":
				case "No Consumable":
				case "Service":
				case "Other":
				case "Borrowed":
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AS4.jpg");
					break;
				
				case "No Data":
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AS3.jpg");
					break;
				
				case "In Tray":
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\NR40.jpg");
					label.Text = SQLFunctions.SelectOneField(
						SQLFunctions.CmdSelect("NotReturnedTl", "CNCID", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB).ToString();
					break;
					
				default:
					if (UseStatus.StartsWith("M")) {
						if (tool.ChkIsActiveTl()) {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ASac2.jpg");
							
						} else {
								label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AS2.jpg");
						}
						label.Text = UseStatus;
					} else {
						label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\AS3.jpg");
					}
					break;
			}
			return label;
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool status image for CaldeVo_Panel.
		/// Note that the methods used for CaldeVo_Panel and TWListView are different because different ways of setting
		/// button properties between Image method and BackgroundImage method are used. Also, the font size and color need to
		/// consider combination with the background image.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="bttn"></param>
		public static void UpdateToolStatusPic(string UseStatus, Button bttn, string Alias, int tn, Label lab, string taper) {
			bttn.Text = tn.ToString();
			bttn.ForeColor = Color.Black;
			switch (UseStatus) {
				case "OK":
					if (Alias.Equals("Master")) {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\OK50.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\OK40.jpg", lab);
						}
					} else {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\OK50Alias.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\OK40Alias.jpg", lab);
						}
					}
					break;
				
				case "Broken":
				case "No Consumable":
				case "Service":
				case "Other":
				case "Borrowed":
					if (Alias.Equals("Master")) {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Blkd50.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Blkd40.jpg", lab);
						}
					} else {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Blkd50Alias.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Blkd40Alias.jpg", lab);
						}
					}
					break;
				
				case "No Data":
					if (Alias.Equals("Master")) {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NoData50.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NoData40.jpg", lab);
						}
					} else {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NoData50Alias.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NoData40Alias.jpg", lab);
						}
					}
					break;
				
				case "In Tray":
					if(taper == typeof(TW50).Name) {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NR50.jpg", lab);
					} else {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NR40.jpg", lab);
					}
					bttn.Text = SQLFunctions.SelectOneField(
						SQLFunctions.CmdSelect("NotReturnedTl", "CNCID", "ToolID", TWformObject.Instance.tool[tn-1].ToolID), myStaticVar.ConnStrTWMDB).ToString();
					break;
				
				default:
					if (UseStatus.StartsWith("M")) {
						Tool tl = TWformObject.Instance.tool[tn - 1];
						if (tl.ChkIsActiveTl()) {
							if (Alias.Equals("Master")) {
								if (taper == typeof(TW50).Name) {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMachac50.jpg", lab);
								} else {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMachac40.jpg", lab);
								}
							} else {
								if (taper == typeof(TW50).Name) {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMachac50Alias.jpg", lab);
								} else {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMachac40Alias.jpg", lab);
								}
							}
							bttn.Text = UseStatus;
						} else {
							if (Alias.Equals("Master")) {
								if (taper == typeof(TW50).Name) {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMach50.jpg", lab);
								} else {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMach40.jpg", lab);
								}
							} else {
								if (taper == typeof(TW50).Name) {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMach50Alias.jpg", lab);
								} else {
									myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\InMach40Alias.jpg", lab);
								}
							}
							bttn.Text = UseStatus;
						}
					} else {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Empty50.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\Empty40.jpg", lab);
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Description: This is a overloaded function to update a tool assembly status image for CaldeVo_Panel.
		/// Note that the methods used for CaldeVo_Panel and TWListView are different because different ways of setting
		/// button properties between Image method and BackgroundImage method are used. Also, the font size and color need to
		/// consider combination with the background image.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="bttn"></param>
		public static void UpdateAsmblyTlStatusPic(string UseStatus, Button bttn, string bttnTxt, Label lab, string taper, Tool tool) {
			bttn.Text = bttnTxt; // Tool assembly carries a title of tool name.
			bttn.ForeColor = Color.Black;
			switch (UseStatus) {
				case "OK":
					if (taper == typeof(TW50).Name) {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS1.jpg", lab);
					} else {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\AS1.jpg", lab);
					}
					break;
				
				case "Broken":
				case "No Consumable":
				case "Service":
				case "Other":
				case "Borrowed":
					if (taper == typeof(TW50).Name) {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS4.jpg", lab);
					} else {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\AS4.jpg", lab);
					}
					break;
				
				case "No Data":
					if (taper == typeof(TW50).Name) {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS3.jpg", lab);
					} else {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\AS3.jpg", lab);
					}
					break;
				
				case "In Tray":
					if(taper == typeof(TW50).Name) {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NR50.jpg", lab);
					} else {
						myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\NR40.jpg", lab);
					}
					bttn.Text = SQLFunctions.SelectOneField(
						SQLFunctions.CmdSelect("NotReturnedTl", "CNCID", "ToolID", tool.ToolID), myStaticVar.ConnStrTWMDB).ToString();
					break;
				
				default:
					if (UseStatus.StartsWith("M")) {
						if (tool.ChkIsActiveTl()) {
							if (taper == typeof(TW50).Name) {
								myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS2ac.jpg", lab);
							} else {
								myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\ASac2.jpg", lab);
							}
						} else {
							if (taper == typeof(TW50).Name) {
								myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS2.jpg", lab);
							} else {
								myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\AS2.jpg", lab);
							}
						}
						bttn.Text = UseStatus;
					} else {
						if (taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5AS3.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\AS3.jpg", lab);
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool holder status image for
		/// CaldeVo_Panel.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="bttn"></param>
		public static void UpdateTlHdStatusPic(string UseStatus, Button bttn, string Alias, int tn, Label lab, string taper) {
			bttn.Text = tn.ToString();
			bttn.ForeColor = Color.Black;
			switch (UseStatus) {
				case "OK":
					if (Alias.Equals("Master")) {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5TH1.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\TH1.jpg", lab);
						}
					} else {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5THa1.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\THa1.jpg", lab);
						}
					}
					break;

				default:
					if (Alias.Equals("Master")) {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5TH2.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\TH2.jpg", lab);
						}
					} else {
						if(taper == typeof(TW50).Name) {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\5THa2.jpg", lab);
						} else {
							myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\THa2.jpg", lab);
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool holder status image for TWListView.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="label"></param>
		/// <param name="Alias"></param>
		/// <param name="tn"></param>
		/// <returns></returns>
		public static Label UpdateTlHdStatusPic(string UseStatus, Label label, string Alias, int tn) {
			label.Text = tn.ToString();
			if (UseStatus == "OK") {
				if (Alias.Equals("Master")) {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TH1.jpg");
				} else {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\THa1.jpg");
				}
			} else if (UseStatus.StartsWith("M")) {
				if (Alias.Equals("Master")) {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMaHld.jpg");
				} else {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\InMaHldais.jpg");
				}
			} else {
				if (Alias.Equals("Master")) {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TH2.jpg");
				} else {
					label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\THa2.jpg");
				}
			}
			return label;
		}
		
		public static void TlStatusFlag(int Start, int End, Tool[] tool, Button[] BttnArray, Label MsgLab, string taper) {
			if (myStaticVar.TWView == "RealView") {
				ShowTlPicFn(Start, End, tool, BttnArray, MsgLab, taper);
			} else {
				ShowTlStatusFn(Start, End, tool, BttnArray, MsgLab, taper);
			}
		}
		
		/// <summary>
		/// Description: Using ToolArray pointer to show pictures of a tool.
		/// </summary>
		public static void ShowTlPicFn(int Start, int End, Tool[] tool, Button[] BttnArray, Label MsgLab, string taper) {
			for (int i = Start; i < End; i++) {
				//If nothing has been inserted in DataBase, it will be an empty string and default data will be assigned.
				string useStatus = tool[i].UseStatus;
				string alias = tool[i].Alias;
				string picture;
				int tlHdAsmly = tool[i].TlHdAsmby;
				int tn = i+1;

				// Holders use the holder picture, all other slots use the tool picture.
				if (tlHdAsmly == 1) {
					picture = tool[i].HdPicture;
				} else {
					picture = tool[i].Picture;
				}
				
				BttnArray[i - Start].Text = tn.ToString();
				// In the picture view, OK slots get Aqua text so it stands out on the photo. Other
				// slots keep black text on their status image.
				if (useStatus.Equals("OK")) {
					BttnArray[i-Start].ForeColor = Color.Aqua;
				} else {
					BttnArray[i-Start].ForeColor = Color.Black;
				}
				
				if (tlHdAsmly == 0) {
					if (useStatus.Equals("OK")) {
						myGetImage.GetTlBackgroundImage(BttnArray[i-Start], myFunctionModel.GetTlImgPath(picture), MsgLab);
					} else {
						UpdateToolStatusPic(useStatus, BttnArray[i - Start], alias, i+1, MsgLab, taper);
					}
				} else if (tlHdAsmly == 1) {
					if (useStatus.Equals("OK")) {
						myGetImage.GetTlBackgroundImage(BttnArray[i-Start], myFunctionModel.GetTlImgPath(picture), MsgLab);
					} else {
						UpdateTlHdStatusPic(useStatus, BttnArray[i - Start], alias, i+1, MsgLab, taper);
					}
				} else if (tlHdAsmly == 2 || tlHdAsmly == 3) {
					if (useStatus.Equals("OK")) {
						myGetImage.GetTlBackgroundImage(BttnArray[i-Start], myFunctionModel.GetTlImgPath(picture), MsgLab);
					} else {
						UpdateAsmblyTlStatusPic(useStatus, BttnArray[i - Start], tool[i].AsgndTlID, MsgLab, taper, tool[i]);
					}
				}
			}
		}
		
		/// <summary>
		/// Description: This is a function to update displayed first tool numbers in the tool wall when paging
		/// back buttons are pressed.
		/// </summary>
		/// <param name="TWlabArray"></param>
		/// <param name="TlCount"></param>
		public static void PrevUpdatTlLabNo(Label[] TWlabArray, int TlCount) {
			for (int i = 0; i < TWlabArray.Length; i++) {
				// Shifts every page label back by one page. For example, 41 with TlCount 20
				// becomes 21.
				TWlabArray[i].Text = myConvertor.ToString(myConvertor.ToInt32(TWlabArray[i].Text) - TlCount); //Update to show correct number.
			}
		}
		
		/// <summary>
		/// Description: This function allows operator to select a tool for movement.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelTlToMove(int number, Tool tool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = tool.UseStatus;
			if (useStatus.Equals("Empty")) {
				MsgLab.Text = "Please choose a non-empty tool!";
				return;
			}
			if (useStatus.StartsWith("M")) {
				MsgLab.Text = "Not allowed to move a tool with \"In Machine\" status!";
				return;
			}
			
			// Only plain master tools ask for confirmation when SAM is active, and only they skip
			// the holder-picture choice.
			if (tool.TlHdAsmby == 0 && tool.Alias == "Master") {
				if (myStaticVar.SAMActivated) {
					if (YesNoSmalFrm.Show("DelMvMastTlCMTl") == DialogResult.No) {
						return;
					}
				}
				myStaticVar.SettMTlSelTn = false;
				// With an open port, the port is closed. Without one, BoolVal tells the caller
				// that a selection was made.
				if (opc.Length > 0) {
					if (opc[0].serialPort1 != null) {
						opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
					} else {
						opc[0].BoolVal = true;
					}
				}
				MoveTlFrm.ToolNo1 = number;
				MoveTlFrm.TlName = tool.TlName;
				MoveTlFrm.TlPic = tool.Picture;
				form.Close();
				return;
			}
			
			myStaticVar.SettMTlSelTn = false;
			if (opc.Length > 0) {
				if (opc[0].serialPort1 != null) {
					opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
				} else {
					opc[0].BoolVal = true;
				}
			}
			MoveTlFrm.ToolNo1 = number;
			MoveTlFrm.TlName = tool.TlName;
			if (tool.TlHdAsmby == 1) {
				MoveTlFrm.TlPic = tool.HdPicture;
			} else {
				MoveTlFrm.TlPic = tool.Picture;
			}
			form.Close();
		}
		
		/// <summary>
		/// Description: This function allows operator to select an empty tool for moving.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelEmptyTl(int number, Tool tool, Form form, SerialPort serialPort1, Label MsgLab) {
			if (tool.UseStatus.Equals("Empty")) {
				myStaticVar.SettMTlSelEmpTn = false;
				serialPort1.Close(); //Use class TlData coding to check a tool data.
				MoveTlFrm.ToolNo2 = number;
				form.Close();
			} else {
				MsgLab.Text = "Please choose an empty tool!";
			}
		}
		
		/// <summary>
		/// Description: To ensure only one master tool or alias tool can be inserted in a tool package
		/// for TlTransfer.
		/// </summary>
		/// <param name="tn"></param>
		/// <param name="TlInMach"></param>
		/// <returns></returns>
		public static bool ChkMasterOrAliasTlHasBeenSelected(int tn, out int TlInMach) {
			TlInMach = -1;
			List<int> tnList = new List<int>();
			tnList = SQLFunctions.GetAllTlFromDB(
					TWformObject.Instance.tool[tn - 1].ToolGroup, myStaticVar.MachTlTypeChosen);
			foreach (int i in tnList) {
				// Every slot sharing the tool group of slot tn counts as the same tool, so a
				// master and its aliases can appear in a package only once. The first match found
				// is reported through TlInMach.
				for (int j = 0; j < TTBaseFrm.MachTablePktTlPrList.Count; j++) {
					if (TTBaseFrm.MachTablePktTlPrList[j].tn == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			foreach (int i in tnList) {
				for (int j = 0; j < TlPlacement.AddPcktTlPList.Count; j++) {
					if (TlPlacement.AddPcktTlPList[j].tn == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			foreach (int i in tnList) {
				for (int j = 0; j < TlPlacement.SelectedTlList.Count; j++) {
					if (TlPlacement.SelectedTlList[j] == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Description: To check whether the chosen tool intended for tool transfer is duplicated.
		/// </summary>
		/// <param name="tn"></param>
		public static bool ChkSameTlDuplicated(int tn) {
			// Checks only the exact slot number, in the same three lists. Used when TlDuplicate
			// allows several tools of one group.
			for (int j = 0; j < TTBaseFrm.MachTablePktTlPrList.Count; j++) {
				if (TTBaseFrm.MachTablePktTlPrList[j].tn == tn) {
					return true;
				}
			}
			for (int j = 0; j < TlPlacement.AddPcktTlPList.Count; j++) {
				if (TlPlacement.AddPcktTlPList[j].tn == tn) {
					return true;
				}
			}
			for (int j = 0; j < TlPlacement.SelectedTlList.Count; j++) {
				if (TlPlacement.SelectedTlList[j] == tn) {
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Description: This function to select a tool for TlTransfer.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="form"></param>
		/// <param name="MsgLab"></param>
		public static void SelTlTransfer(int number, Form form, Label MsgLab, bool TlDuplicate, params OptionalParaClass[] opc) {
			string useStatus = TWformObject.Instance.tool[number-1].UseStatus;
			int TlInMach = -1;
			if (useStatus.Equals("Empty")) {
				MsgLab.Text = "It's an empty tool!";
				return;
			}
			//Check for in machine tools.
			if (TlDuplicate) {
				if (ChkSameTlDuplicated(number)) {
					MessageBox.Show("The tool is already in the machine or selected!");
					return;
				}
			}
			if (useStatus.Equals("OK")) {
				if (!TlDuplicate) {
					if (ChkMasterOrAliasTlHasBeenSelected(number, out TlInMach)) {
						MessageBox.Show("The same tool [" + TlInMach.ToString() + "] is already in the machine or selected!");
						return;
					}
				}
				myStaticVar.TlTrsfSel = false;
				if (opc.Length > 0) {
					if (opc[0].serialPort1 != null) {
						opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
					} else {
						opc[0].BoolVal = true;
					}
				}
				TlPlacement.ToolNoList.Add(number);
				form.Close();
			} else if (useStatus.StartsWith("M")) {
				int index1, index2, machNo;
				index1 = useStatus.IndexOf("M");
				index2 = useStatus.IndexOf("T");
				// Status text of a tool in a machine has the form "M<machine>T<...>", so the
				// machine number is the text between the first "M" and the first "T". For example,
				// "M12T5" gives index1 = 0 and index2 = 3, so Substring(1, 2) gives "12". If there
				// is no "T", index2 is -1 and Substring throws.
				machNo = myConvertor.ToInt32(useStatus.Substring(index1+1, index2-index1-1));
				// A tool already in the machine this package is built for cannot be added to that
				// package again.
				if (machNo == TTBaseFrm.MachNo) { //check to see whether a tool is already in the machine chosen in
					//this pack.
					MessageBox.Show("This tool [" + number.ToString() + "] is already in the machine!");
					return;
				}
				
				if (!TlDuplicate) {
					if (ChkMasterOrAliasTlHasBeenSelected(number, out TlInMach)) {
						MessageBox.Show("The same tool [" + TlInMach.ToString() + "] is already in the machine or selected!");
						return;
					}
				}
				AvailableTlFrm ATlF = new AvailableTlFrm();
				ATlF.TlNumber = number;
				ATlF.ShowDialog();
				// A TlSelected above 0 means the operator picked a replacement slot from the
				// available-tool dialog. That slot is checked for duplicates again before it is
				// added.
				if (ATlF.TlSelected > 0) {
					if (TlDuplicate) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
					}
					myStaticVar.TlTrsfSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						} else {
							opc[0].BoolVal = true;
						}
					}
					TlPlacement.ToolNoList.Add(ATlF.TlSelected);
					form.Close();
				} if (ATlF.ReturnToTP) {
					myStaticVar.TlTrsfSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						}
					}
					form.Close();
				}
				ATlF.Dispose();
				return;
			} else { //no In Tray for a maaster tool hold by aliases.
				if (!TlDuplicate) {
					if (ChkMasterOrAliasTlHasBeenSelected(number, out TlInMach)) {
						MessageBox.Show("The same tool [" + TlInMach.ToString() + "] is already in the machine or selected!");
						return;
					}
				}
				AvailableTlFrm ATlF = new AvailableTlFrm();
				ATlF.TlNumber = number;
				ATlF.ShowDialog();
				if (ATlF.TlSelected > 0) {
					if (TlDuplicate) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
					}
					myStaticVar.TlTrsfSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						} else {
							opc[0].BoolVal = true;
						}
					}
					TlPlacement.ToolNoList.Add(ATlF.TlSelected);
					form.Close();
				} if (ATlF.ReturnToTP) {
					myStaticVar.TlTrsfSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						}
					}
					form.Close();
				}
				ATlF.Dispose();
			}
		}
		
		/// <summary>
		/// Description: To ensure only one CM tool or master composition tool can be inserted in a tool package
		/// for TlTransfer.
		/// </summary>
		/// <param name="tn"></param>
		/// <param name="TlInMach"></param>
		/// <returns></returns>
		public static bool ChkBinOrCMTlAsmblyHasBeenSelected(int tn, out int TlInMach, string CMBinTlTable) {
			TlInMach = -1;
			List<int> tnList = new List<int>();
			StringBuilder sb = new StringBuilder();
			// Finds every holder slot on this wall whose assembly uses the same bin or common tool
			// number as slot tn. The table name is put into the SQL as given, so only the fixed
			// names "BinTool" or "CMTool" are passed.
			sb.Append("SELECT [TlHolder].[TlNum] FROM [dbo].[TlHolder],[dbo].[TlAssembly],[dbo].["); sb.Append(CMBinTlTable); sb.Append("]");
			sb.Append(" WHERE [TlHolder].[MachTlType] ='"); sb.Append(SqlLiteral(myStaticVar.MachTlTypeChosen));
			sb.Append("' AND [TlHolder].[TlHdID] = [TlAssembly].[TlHdID] AND [");
			sb.Append(CMBinTlTable); sb.Append("].[ToolID] = [TlAssembly].[CMTlID] AND [");
			sb.Append(CMBinTlTable); sb.Append("].[ToolNum]='"); sb.Append(SqlLiteral(TWformObject.Instance.tool[tn - 1].AsgndTn)); sb.Append("'");
			SQLFunctions.GetTnList(tnList, sb.ToString());
			
			// The lists are searched in a fixed order: tools already in the machine table, then
			// tools added to the package, then selected tools. TlInMach receives the first match
			// found, and stays -1 when there is none.
			foreach (int i in tnList) {
				for (int j = 0; j < TTBaseFrm.MachTablePktTlPrList.Count; j++) {
					if (TTBaseFrm.MachTablePktTlPrList[j].tn == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			foreach (int i in tnList) {
				for (int j = 0; j < TlPlacement.AddPcktTlPList.Count; j++) {
					if (TlPlacement.AddPcktTlPList[j].tn == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			foreach (int i in tnList) {
				for (int j = 0; j < TlPlacement.SelectedTlList.Count; j++) {
					if (TlPlacement.SelectedTlList[j] == i) {
						TlInMach = i;
						return true;
					}
				}
			}
			return false;
		}
		
		/// <summary>
		/// Description: This function to select a tool assembly for TlTransfer.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void SelTlAsmblyTransfer(bool TlDuplicate, int number, Form form, SerialPort serialPort1, Label MsgLab) {
			Tool tool = TWformObject.Instance.tool[number-1];
			int TlInMach = -1;
			string useStatus = tool.UseStatus;
			if (useStatus.Equals("Empty")) {
				MsgLab.Text = "You shoulnd not choose an empty tool!";
				return;
			}
			if (TlDuplicate) {
				if (ChkSameTlDuplicated(number)) {
					MessageBox.Show("The tool is already in the machine or selected!");
					return;
				}
			}
			if (useStatus.Equals("OK")) {
				// For assemblies, 3 is checked against the BinTool table and 2 against the CMTool
				// table. Any other value adds nothing.
				if (tool.TlHdAsmby == 3) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "BinTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					myStaticVar.TlTrsfSel = false;
					serialPort1.Close(); //Use class TlData coding to check a tool data.
					TlPlacement.ToolNoList.Add(number);
					form.Close();
				} else if (tool.TlHdAsmby == 2) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "CMTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					myStaticVar.TlTrsfSel = false;
					serialPort1.Close(); //Use class TlData coding to check a tool data.
					TlPlacement.ToolNoList.Add(number);
					form.Close();
				}
			} else if (useStatus.StartsWith("M")) {
				int index1, index2, machNo;
				index1 = useStatus.IndexOf("M");
				index2 = useStatus.IndexOf("T");
				// Same parsing as for single tools: the machine number is the text between the
				// first "M" and the first "T". For example, "M3T7" gives 3.
				machNo = myConvertor.ToInt32(useStatus.Substring(index1+1, index2-index1-1));
				if (machNo == TTBaseFrm.MachNo) { //check to see whether a tool is already in the machine chosen in
					//this pack.
					MessageBox.Show("This tool [TW" + tool.ToolNum.ToString() + "/" +
									tool.AsgndTlID + "] is already in the machine!");
					return;
				}
				if (tool.TlHdAsmby == 3) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "BinTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					AvailableTlFrm ATlF = new AvailableTlFrm();
					ATlF.TlNumber = number;
					ATlF.ShowDialog();
					if (ATlF.TlSelected > 0) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						TlPlacement.ToolNoList.Add(ATlF.TlSelected);
						form.Close();
					} if (ATlF.ReturnToTP) {
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						form.Close();
					}
					ATlF.Dispose();
				} else if (tool.TlHdAsmby == 2) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "CMTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					AvailableTlFrm ATlF = new AvailableTlFrm();
					ATlF.TlNumber = number;
					ATlF.ShowDialog();
					if (ATlF.TlSelected > 0) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						TlPlacement.ToolNoList.Add(ATlF.TlSelected);
						form.Close();
					} if (ATlF.ReturnToTP) {
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						form.Close();
					}
					ATlF.Dispose();
				}
			} else { //no In Tray for a maaster tool hold by aliases.
				if (tool.TlHdAsmby == 3) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "BinTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					AvailableTlFrm ATlF = new AvailableTlFrm();
					ATlF.TlNumber = number;
					ATlF.ShowDialog();
					if (ATlF.TlSelected > 0) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						TlPlacement.ToolNoList.Add(ATlF.TlSelected);
						form.Close();
					} if (ATlF.ReturnToTP) {
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						form.Close();
					}
					ATlF.Dispose();
				} else if (tool.TlHdAsmby == 2) {
					if (!TlDuplicate) {
						if (ChkBinOrCMTlAsmblyHasBeenSelected(number, out TlInMach, "CMTool")) {
							MessageBox.Show("The same tool [TW" + 
									TWformObject.Instance.tool[TlInMach - 1].ToolNum.ToString() + "/" +
									TWformObject.Instance.tool[TlInMach - 1].AsgndTlID +
									"] is already in the machine or selected!");
							return;
						}
					}
					AvailableTlFrm ATlF = new AvailableTlFrm();
					ATlF.TlNumber = number;
					ATlF.ShowDialog();
					if (ATlF.TlSelected > 0) {
						if (ChkSameTlDuplicated(ATlF.TlSelected)) {
							MessageBox.Show("The tool is already in the machine or selected!");
							return;
						}
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						TlPlacement.ToolNoList.Add(ATlF.TlSelected);
						form.Close();
					} if (ATlF.ReturnToTP) {
						myStaticVar.TlTrsfSel = false;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						form.Close();
					}
					ATlF.Dispose();
					return;
				}
			}
		}
		
		/// <summary>
		/// Description: This function allows operator to select a master tool for converting tool code to SAM code.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void SelTlCvtToSAMCode(int number, Tool tool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = tool.UseStatus;
			//If the tool is not a empty tool, Its use status can only be OK or In Machine.
			if (useStatus.Equals("OK") || useStatus.StartsWith("M")) {
				if (tool.Alias.Equals("Master")) {
					myStaticVar.CnvtCodeSAMSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						} else {
							opc[0].BoolVal = true;
						}
					}
					CodeToSAMConvt.ToolNo = number;
					form.Close();
				} else {
					MsgLab.Text = "Please choose a master tool!";
				}
			} else {
				MsgLab.Text = "Please choose a master tool with \"OK\" or \"In Machine\" status!";
			}
		}
		
		/// <summary>
		/// Description: This function allows operator to select a master tool for assigning a tool number to a changed tool.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void SelTlAssgnTn4ChgdTl(int number, Tool tool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = tool.UseStatus;
			//If the tool is not a empty tool, Its use status can only be OK or In Machine.
			if (useStatus.Equals("OK") || useStatus.StartsWith("M")) {
				if (tool.Alias.Equals("Master")) {
					myStaticVar.AsgnTn4ChgdTlSel = false;
					if (opc.Length > 0) {
						if (opc[0].serialPort1 != null) {
							opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
						} else {
							opc[0].BoolVal = true;
						}
					}
					AssgnTn4ChgdTlFrm.ToolNo = number;
					form.Close();
				} else {
					MsgLab.Text = "Please choose a master tool!";
				}
			} else {
				MsgLab.Text = "Please choose a master tool with \"OK\" or \"In Machine\" status!";
			}
		}
		
		/// <summary>
		/// Description: This function prepares the format of INSERT INTO commands which are used to add a new
		/// tool item into the Tool table.
		/// </summary>
		/// <param name="AliasTool"></param>
		/// <returns></returns>
		public static string SetAddCmdText(Tool tool) {
			string desp;
			// Single quotes in the description are doubled for the same reason SqlLiteral doubles
			// them.
			if (tool.Description.Contains("'")) {
				desp = tool.Description.Replace("'", "''");
			} else {
				desp = tool.Description;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("INSERT INTO [dbo].[");
			sb.Append("Tool");
			sb.Append("]([ToolID],[ToolNum],[Name],[Dia],[Length],[UseStatus],[Description],[Picture],[Alias],[ToolGroup],[MachTlType],[ConsumableType],[AssignConsumable],[ToolType]) VALUES('");
			sb.Append(SqlLiteral(tool.ToolID)); sb.Append("','"); sb.Append(tool.ToolNum);
			sb.Append("','"); sb.Append(SqlLiteral(tool.TlName)); sb.Append("','"); sb.Append(tool.Dia);
			sb.Append("','"); sb.Append(tool.Length); sb.Append("','"); sb.Append(SqlLiteral(tool.UseStatus));
			sb.Append("','"); sb.Append(desp); sb.Append("','"); sb.Append(SqlLiteral(tool.Picture));
			sb.Append("','"); sb.Append(SqlLiteral(tool.Alias)); sb.Append("','"); sb.Append(SqlLiteral(tool.ToolGroup));
			sb.Append("','"); sb.Append(SqlLiteral(tool.MachTlType)); sb.Append("','"); sb.Append(SqlLiteral(tool.ConsumableType));
			sb.Append("','"); sb.Append(SqlLiteral(tool.AssignConsumable)); sb.Append("','"); sb.Append(SqlLiteral(tool.ToolType));
			sb.Append("')");
			return sb.ToString();
		}
		
		private static string SqlLiteral(object value) {
			// Doubles single quotes so the value can sit inside a quoted SQL literal. A null value
			// becomes an empty string.
			return value == null ? "" : value.ToString().Replace("'", "''");
		}
		
		/// <summary>
		/// Description: This function prepares the format of INSERT INTO commands which are used to add a new
		/// tool item into the Tool table and save data.
		/// </summary>
		/// <param name="AliasTool"></param>
		/// <returns></returns>
		public static void SaveAliasTl(Tool tool, Label MsgLab) {
			string cmd = SetAddCmdText(tool);
			if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1) {
				int tn = tool.ToolNum;
				StringBuilder sb = new StringBuilder();
				sb.Append("Create an alias tool [TW"); sb.Append(tn);
				// Position 1 of the wall type is the wall letter. For example, "MA" gives "A". The
				// wall type must be at least two characters long.
				sb.Append("] for \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
				sb.Append("\" Tool Wall");
				myFunctionModel.SaveEventLog(sb.ToString(), tn.ToString());
			} else {
				throw new Exception("Failed to save data!");
			}
		}
		
		/// <summary>
		/// Description: This function copies master tool data in the tool array to create an alias tool.
		/// </summary>
		/// <param name="tool"></param>
		/// <param name="AliasNo"></param>
		/// <param name="MasterNo"></param>
		private static void DupAliasTlData(Tool[] tool, int AliasNo, int MasterNo) {
			//Do a deep copy
			tool[AliasNo-1].CopyDataFromTool(tool[MasterNo-1]);
			
			// An alias starts without a length and with "No Data" status, so it has to be measured
			// before use.
			tool[AliasNo-1].Length = 0;
			// An alias ID is the wall type followed by the slot number. For example, wall "MA" and
			// slot 17 give "MA17".
			tool[AliasNo-1].ToolID = myStaticVar.MachTlTypeChosen + AliasNo;
			tool[AliasNo-1].ToolNum = AliasNo;
			tool[AliasNo-1].UseStatus = "No Data";
			tool[AliasNo-1].Alias = "Slave";
			// Plain tools drop the copied holder picture and profile, so the alias does not show
			// the master's holder.
			if (tool[MasterNo - 1].TlHdAsmby == 0) {
				tool[AliasNo-1].HdPicture = ""; //Not to dupplicate master tool holder picture;
				tool[AliasNo-1].HdProfile = ""; //some tool wall won't use profile to describe tool holder picture.
			}
		}
		
		/// <summary>
		/// Description: This function to generate a command for insert into tool holder table in database.
		/// </summary>
		/// <param name="tn"></param>
		/// <returns></returns>
		public static string CmdInsertHd(Tool tool) {
			string desp;
			if (tool.Description.Contains("'")) {
				desp = tool.Description.Replace("'", "''");
			} else {
				desp = tool.Description;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("INSERT INTO [dbo].[").Append("TlHolder").Append("]([TlHdID],[TlNum],[TlPicID],[Name],[UseStatus],[Description],");
			sb.Append("[Picture],[Alias],[ToolGroup],[MachTlType],[Username],[TlAssembly]) VALUES('");
			sb.Append(SqlLiteral(tool.ToolID)); sb.Append("','"); sb.Append(tool.ToolNum);
			sb.Append("','"); sb.Append(SqlLiteral(tool.HdPicID)); sb.Append("','"); sb.Append(SqlLiteral(tool.HdName));
			sb.Append("','"); sb.Append(SqlLiteral(tool.UseStatus)); sb.Append("','"); sb.Append(desp);
			sb.Append("','"); sb.Append(SqlLiteral(tool.HdPicture)); sb.Append("','"); sb.Append(SqlLiteral(tool.Alias));
			sb.Append("','"); sb.Append(SqlLiteral(tool.ToolGroup)); sb.Append("','"); sb.Append(SqlLiteral(myStaticVar.MachTlTypeChosen));
			sb.Append("','"); sb.Append(SqlLiteral(TWformObject.Instance.user.Name)); sb.Append("','"); sb.Append(1); sb.Append("')");
			return sb.ToString();
		}
		
		/// <summary>
		/// Description: This function saves a new alias tool holder into the database and logs the event.
		/// </summary>
		/// <param name="tool"></param>
		/// <param name="MsgLab"></param>
		public static void SaveAliasTlHd(Tool tool, Label MsgLab) {
			string cmd = CmdInsertHd(tool);
			if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmd) == 1) {
				int tn = tool.ToolNum;
				StringBuilder sb = new StringBuilder();
				sb.Append("Create a new alias tool holder [TW"); sb.Append(tn);
				sb.Append("] for \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1)); sb.Append("\" Tool Wall");
				myFunctionModel.SaveEventLog(sb.ToString(), tn.ToString());
			} else {
				throw new Exception("Failed to save data!");
			}
		}
		
		/// <summary>
		/// Description: Copy one master tool holder to another tool to create an alias tool holder.
		/// </summary>
		/// <param name="masterTool"></param>
		/// <param name="aliasTool"></param>
		/// <param name="AliasNo"></param>
		private static void DupAliasTlHdData(Tool masterTool, Tool aliasTool, int AliasNo) {
			//Do a deep copy
			aliasTool.CopyDataFromTool(masterTool);
			
			// An alias holder keeps all master holder data except its own ID, slot number and the
			// "Slave" mark.
			aliasTool.ToolID = myStaticVar.MachTlTypeChosen + AliasNo;
			aliasTool.ToolNum = AliasNo;
			aliasTool.Alias = "Slave";
		}
		
		/// <summary>
		/// Description: This is a function to generate "DELETE" command for delete a Tool and an Retrieve Record in TWMDB.
		/// </summary>
		/// <param name="toolID"></param>
		/// <returns></returns>
		public static string DelTlRetrieveTbCmd(string table, string toolIDstr) {
			StringBuilder sb = new StringBuilder();
			sb.Append("DELETE FROM [dbo].["); sb.Append(table);
			sb.Append("] WHERE [ToolID] IN ("); sb.Append(toolIDstr); sb.Append(")");
			return sb.ToString();
		}

        /// <summary>
        /// Description: Convert a button number on the current page to a tool number in the tool wall.
        /// </summary>
		public static int CalculateToolNumber(int number, Label startTlLab) {
			// Turns a button position on the current page into a wall slot number. For example, a
			// page starting at 41 and button 3 give 43.
			int i1 = myConvertor.ToInt32(startTlLab.Text);
			return i1 + number-1;
		}
		
		/// <summary>
		/// Description: Use for generating insert into csommand.
		/// </summary>
		/// <param name="binTl"></param>
		/// <param name="Qty"></param>
		/// <returns></returns>
		public static string InsBinTlCmd(BinTool binTl, int Qty) {
			string desp;
			if (binTl.Description.Contains("'")) {
				desp = binTl.Description.Replace("'", "''");
			} else {
				desp = binTl.Description;
			}
			StringBuilder sb = new StringBuilder();
			sb.Append("INSERT INTO [dbo].[");
			sb.Append("BinTool");
			sb.Append("]([ToolID],[ToolNum],[Name],[Dia],[Len],[UseStatus],[Description],");
			sb.Append("[TlPicID],[Picture],[ToolType]");
			sb.Append(",[ConsumableType],[AssignConsumable],[SpdlCW],[SpdlCool],[FloodCool],[Qty],[Username]) VALUES('");
			sb.Append(SqlLiteral(binTl.ToolID)); sb.Append("','"); sb.Append(binTl.ToolNum); sb.Append("','"); sb.Append(SqlLiteral(binTl.TlName));
			sb.Append("','"); sb.Append(binTl.Dia); sb.Append("','"); sb.Append(binTl.Length); sb.Append("','"); sb.Append(SqlLiteral(binTl.UseStatus));
			sb.Append("','"); sb.Append(desp); sb.Append("','"); sb.Append(SqlLiteral(binTl.TlPicID)); sb.Append("','");
			sb.Append(SqlLiteral(binTl.Picture)); sb.Append("','"); sb.Append(SqlLiteral(binTl.ToolType)); sb.Append("','");
			sb.Append(SqlLiteral(binTl.ConsumableType)); sb.Append("','");
			sb.Append(SqlLiteral(binTl.AssignConsumable)); sb.Append("','"); sb.Append(SqlLiteral(binTl.SpdlCW)); sb.Append("','"); sb.Append(SqlLiteral(binTl.SpdlCool));
			sb.Append("','"); sb.Append(SqlLiteral(binTl.FloodCool)); sb.Append("','"); sb.Append(Qty); sb.Append("','");
			sb.Append(SqlLiteral(TWformObject.Instance.user.Name)); sb.Append("')");
			return sb.ToString();
		}
		
		/// <summary>
		/// Description: Save a master tool or a common tool to a BIN tool table. The Qty input
		/// if for creating BIN tools to save the number of BIN tools created.
		/// </summary>
		/// <param name="MastTlOrCMTl"></param>
		/// <param name="tool"></param>
		/// <param name="Qty"></param>
		/// <param name="LenNoHd"></param>
		public static void SaveTlDataToBinTl(int MastTlOrCMTl, BasicTool tool, int Qty, decimal LenNoHd) {
			//1.Copy master tool to BinTool.
			string MachingDatStr, CompBannerStr, ToolFluteStr, TapPitchStr, ToolCarbDetailStr, TlCarbideDetail2Str, TlCarbideDetail3Str,
				TlShankTypeStr, TlEmaxxLenStr, BinTlEmaxLenStr;
			
			if (MastTlOrCMTl == 1) { //Master tool
				MachingDatStr = "MachingData"; CompBannerStr = "CompBanner";
				ToolFluteStr = "ToolFlute"; TapPitchStr = "TapPitch"; ToolCarbDetailStr = "ToolCarbDetail";
				TlCarbideDetail2Str = "TlCarbideDetail2"; TlCarbideDetail3Str = "TlCarbideDetail3";
				TlShankTypeStr = "TlShankType"; 
				if (tool.ToolType == "Milling") {
					TlEmaxxLenStr = "TlEmaxLen"; BinTlEmaxLenStr = "BinTlEmaxLen";
				} else {
					// Tools other than milling tools store a working length instead of an Emax
					// length. The copy method below follows this choice.
					TlEmaxxLenStr = "TlWorkLen"; //use the same data base for 5D mill, a lathe or a composition tool.
					BinTlEmaxLenStr = "BinTlWorkLen";
				}
			} else { //Common tool
				MachingDatStr = "CMTlMachingData";
				CompBannerStr = "CMTlBanner"; ToolFluteStr = "CMTFlute"; TapPitchStr = "CMTlTapPitch";
				ToolCarbDetailStr = "CMTlCarbideDetail"; TlCarbideDetail2Str = "CMTlCarbideDetail2"; TlCarbideDetail3Str = "CMTlCarbideDetail3";
				TlShankTypeStr = "CMTlShankType"; 
				if (tool.ToolType == "Milling") {
					TlEmaxxLenStr = "CMTlEmaxLen"; BinTlEmaxLenStr = "BinTlEmaxLen";
				} else {
					TlEmaxxLenStr = "CMTlWorkLen"; //use the same data base for 5D mill, a lathe or a composition tool.
					BinTlEmaxLenStr = "BinTlWorkLen";
				}
			}

			// The bin gets its own numbering: ID "BT" plus the next free bin number, for example
			// "BT12".
			int tn = SQLFunctions.GetNextAvailableBinTn();
			BinTool binTl = new BinTool();
			binTl.ToolID = "BT" + tn.ToString();
			binTl.ToolNum = tn;
			binTl.CopyTlDataFromBasicTool(tool);
			binTl.Length = LenNoHd;
			// Status is set before the first insert. For taps it is set again after the tap pitch
			// rows are copied, and the new status is written back.
			binTl.SetTlStatus("BinTlTapPitch");
			//Save data to BinTool.
			string cmdStr = InsBinTlCmd(binTl, Qty);
			SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);
			
			//2.Copy other tables
			SQLFunctions.CopyFdSpdFromTl1ToTl2(MachingDatStr, tool, "BinTlMachingData", binTl);
			SQLFunctions.CopyLogoBannerFromTl1ToTl2(CompBannerStr, tool, "BinTlBanner", binTl);
			SQLFunctions.CopyFluteFromTl1ToTl2(ToolFluteStr, tool, "BinTlFlute", binTl);
			SQLFunctions.CopyTapPitchFromTl1ToTl2(TapPitchStr, tool, "BinTlTapPitch", binTl);
			if (tool.ConsumableType == "Tap") { //There will not be carbide material for a tap.
				binTl.SetTlStatus("BinTlTapPitch");
				SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(
					"BinTool", "UseStatus", binTl.UseStatus, "ToolID", binTl.ToolID));
			}
			SQLFunctions.CopyCarbDetailFromTl1ToTl2(ToolCarbDetailStr, tool, "BinTlCarbideDetail", binTl);
			SQLFunctions.CopyCarbDetailFromTl1ToTl2(TlCarbideDetail2Str, tool, "BinTlCarbideDetail2", binTl);
			SQLFunctions.CopyCarbDetailFromTl1ToTl2(TlCarbideDetail3Str, tool, "BinTlCarbideDetail3", binTl);
			SQLFunctions.CopyShankTypeFromTl1ToTl2(TlShankTypeStr, tool, "BinTlShankType", binTl);
			if (BinTlEmaxLenStr == "BinTlEmaxLen") {
				SQLFunctions.CopyEmaxLenFromTl1ToTl2(TlEmaxxLenStr, tool, BinTlEmaxLenStr, binTl);
			} else {
				SQLFunctions.CopyWorkLenFromTl1ToTl2(TlEmaxxLenStr, tool, BinTlEmaxLenStr, binTl);
			}
			myFunctionModel.CopyTlDXFfileName(tool.ToolID, binTl.ToolID);
			//check drill angle
			SQLFunctions.CopyDrillAngleFromTl1toTl2(tool.ToolID, binTl.ToolID);
		}

		public static void SettingsDelTl(int number, Tool[] tool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			// Empty slots and tools in a machine are rejected before any confirmation dialog is
			// shown.
			if (tool[number-1].UseStatus.Equals("Empty")) {
				MsgLab.Text = "This tool is an empty tool!";
				return;
			}
			if (tool[number-1].UseStatus.StartsWith("M")) {
				MsgLab.Text = "You cannot delete this tool, please remove it from machine first!";
				return;
			}
			if (tool[number-1].Alias == "Master") {
				Tool masterTool = tool[number-1];
				bool validInpt = false;
				if (myStaticVar.SAMActivated) {
					if (YesNoSmalFrm.Show("DelMvMastTlCMTl") == DialogResult.Yes) {
						validInpt = true;
					} else {
						return;
					}
				} else {
					WarnForm WF3 = new WarnForm("DelMasterTool");
					form.Hide();
					WF3.ShowDialog(form);
					
					if (WF3.dialogResult == DialogResult.Yes) {
						validInpt = true;
						form.Show();
						WF3.Dispose();
					} else {
						WF3.Dispose();
						form.Show();
						return;
					}
				}
				if (validInpt) {
					string toolGrp = masterTool.ToolGroup;
					List<int> tnList = new List<int>();
					tnList = SQLFunctions.GetAllAliasTlOHdFromDB(
						"Tool", "ToolNum", toolGrp, "Slave", myStaticVar.MachTlTypeChosen);
					bool AliasTlInMach = false;
					string aliasTlNumStr = "TW";
					// A master cannot be deleted while any of its aliases is in a machine. The
					// blocking slots are listed as "TW5, TW9" for the message.
					foreach (int i in tnList) {
						if (TWformObject.Instance.tool[i-1].UseStatus.StartsWith("M")) {
							if (aliasTlNumStr == "TW") {
								aliasTlNumStr += i;
							} else {
								aliasTlNumStr += ", TW" + i;
							}
							AliasTlInMach = true;
						}
					}
					if (AliasTlInMach) {
						MsgLab.Text = "Not allowed to delete a master tool! You must first remove its alias tool(s) from machine [" + aliasTlNumStr + "]!";
						return;
					} else {
						myStaticVar.SettDelTool = false;
						if (opc.Length > 0) {
							if (opc[0].serialPort1 != null) {
								opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
							} else {
								opc[0].BoolVal = true;
							}
						}
						//Save deleted tool data to BinTool.
						decimal lenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
							SQLFunctions.CmdSelect("Tool", "LenNoHd", "ToolID", masterTool.ToolID), myStaticVar.ConnStrTWMDB)); //do not use Length because it may be changed.
						// The bin quantity records how many tools the group had: the master plus
						// its aliases. For example, a master with 2 aliases is saved with Qty = 3.
						SaveTlDataToBinTl(1, masterTool, tnList.Count + 1, lenNoHd);
						
						//Delete tool holder and tools in the database (TlHolder table, tool table).
						SQLFunctions.Delete("TlHolder", "TlHdID", tool[number-1].ToolID);
						string toolID = "'" + SqlLiteral(tool[number-1].ToolID) + "'";
						string toolAlsID = "";
						foreach (int i in tnList) {
							toolAlsID += ", '" + SqlLiteral(tool[i-1].ToolID) + "'";
						}
						toolID += toolAlsID; //Give field names for SQL string, before the slots below are emptied.
						// Deleting by ToolGroup removes the master row and every alias row
						// together. The expected count is the number of aliases plus one. For
						// example, 2 aliases must delete at least 3 rows before the in-memory
						// slots are cleared and the event is logged.
						if (SQLFunctions.Delete("Tool", "ToolGroup", toolGrp) >= tnList.Count+1) {
							StringBuilder alTlStr = new StringBuilder();
							SQLFunctions.DelWearOffset(tool[number-1]);
							masterTool.DelProfRoutine();
							masterTool.DelNotReturnedTlInfo();
							tool[number-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
							int cnt = 0;
							foreach (int i in tnList) {
								tool[i-1].DelNotReturnedTlInfo();
								tool[i-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
								if (cnt > 0) {
									alTlStr.Append(", ");
								}
								alTlStr.Append(i);
								cnt++;
							}
							if (myStaticVar.SAMActivated) {
								myFunctionModel.SaveDelTimeFn(myStaticVar.MachTlTypeChosen, number, false);
							}
							StringBuilder sb = new StringBuilder();
							sb.Append("Delete master tool ["); sb.Append(number);
							sb.Append("] and alias tools ["); sb.Append(alTlStr.ToString());
							sb.Append("] from \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
							sb.Append("\" Tool Wall");
							myFunctionModel.SaveEventLog(sb.ToString(), number.ToString());
						}
						string cmdStr = DelTlRetrieveTbCmd("ToolCarbDetail", toolID);
						
						SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);
						cmdStr = DelTlRetrieveTbCmd("MachingData", toolID);
						
						SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, cmdStr);
						form.Close();
						return;
					}
				}
			} else if(YesNoForm.Show() == DialogResult.Yes) {
				myStaticVar.SettDelTool = false;
				if (opc.Length > 0) {
					if (opc[0].serialPort1 != null) {
						opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
					} else {
						opc[0].BoolVal = true;
					}
				}
				decimal lenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
					SQLFunctions.CmdSelect("Tool", "LenNoHd", "ToolID", tool[number-1].ToolID), myStaticVar.ConnStrTWMDB)); //do not use Length because it may be changed.
				// An alias keeps only a reference to its master. The master's data goes to the bin
				// with quantity 1, combined with the alias's own LenNoHd.
				Tool masterTool = TWformObject.Instance.tool[tool[number-1].MasterTn - 1];
				SaveTlDataToBinTl(1, masterTool, 1, lenNoHd);
				// In-memory cleanup and logging happen only if the database row was really
				// deleted.
				if (SQLFunctions.Delete("Tool", "ToolID", tool[number-1].ToolID) > 0) {
					SQLFunctions.DelWearOffset(tool[number-1]);
					tool[number-1].DelNotReturnedTlInfo();
					tool[number-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
					StringBuilder sb = new StringBuilder();
					sb.Append("Delete alias tool [TW"); sb.Append(number);
					sb.Append("] from \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
					sb.Append("\" Tool Wall");
					myFunctionModel.SaveEventLog(sb.ToString(), number.ToString());
				}
				form.Close();
			}
		}
		
		public static void SettingsDelTlHd(int number, Tool[] tool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			// A master holder takes its alias holders with it. Any other holder is deleted alone
			// after a yes/no confirmation.
			if (tool[number-1].Alias == "Master") {
				string toolGrp = tool[number-1].ToolGroup;
				List<int> tnList = new List<int>();
				tnList = SQLFunctions.GetAllAliasTlOHdFromDB("TlHolder", "TlNum", toolGrp, "Slave", myStaticVar.MachTlTypeChosen);
				bool AliasTlInMach = false;
				string aliasTlNumStr = "TW";
				foreach (int i in tnList) {
					// TlHdAsmby 2 or 3 marks a slot that is an assembly. A master holder cannot be
					// deleted while any of its alias holders is used in one.
					if (TWformObject.Instance.tool[i-1].TlHdAsmby == 2 ||
					    TWformObject.Instance.tool[i-1].TlHdAsmby == 3) {
						if (aliasTlNumStr == "TW") {
							aliasTlNumStr += i;
						} else {
							aliasTlNumStr += ", TW" + i;
						}
						AliasTlInMach = true;
					}
				}
				if (AliasTlInMach) {
					MsgLab.Text = "Not allowed to delete a master holder! You must first break its alias assembly [" + aliasTlNumStr + "]!";
					return;
				} else {
					WarnForm WF3= new WarnForm("DelMasterTlHd");
					form.Hide();
					WF3.ShowDialog(form);
					
					if (WF3.dialogResult == DialogResult.Yes) {
						WF3.Dispose();
						myStaticVar.SettDelTool = false;
						if (opc.Length > 0) {
							if (opc[0].serialPort1 != null) {
								opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
							} else {
								opc[0].BoolVal = true;
							}
						}
						// Deleting by ToolGroup removes the master holder and all alias holders
						// together. At least aliases + 1 rows must go before the slots are reset.
						if (SQLFunctions.Delete("TlHolder", "ToolGroup", toolGrp) >= tnList.Count + 1) {
							StringBuilder alTlStr = new StringBuilder();
							tool[number-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
							int cnt = 0;
							foreach (int i in tnList) {
								tool[i-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
								if (cnt > 0) {
									alTlStr.Append(", ");
								}
								alTlStr.Append(i);
								cnt++;
							}
							StringBuilder sb = new StringBuilder();
							sb.Append("Delete master tool holder ["); sb.Append(number);
							sb.Append("] and alias tool holders ["); sb.Append(alTlStr.ToString());
							sb.Append("] from \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
							sb.Append("\" Tool Wall");
							myFunctionModel.SaveEventLog(sb.ToString(), number.ToString());
						}
						form.Close();
						return;
					} else {
						WF3.Dispose();
						form.Show();
						return;
					}
				}
			}
			
			if(YesNoForm.Show() == DialogResult.Yes) {
				myStaticVar.SettDelTool = false;
				if (opc.Length > 0) {
					if (opc[0].serialPort1 != null) {
						opc[0].serialPort1.Close(); //Use class TlData coding to check a tool data.
					} else {
						opc[0].BoolVal = true;
					}
				}
				if (SQLFunctions.Delete("TlHolder", "TlHdID", tool[number-1].ToolID) > 0) {
					tool[number-1].CopyDataFromTool(TWformObject.Instance.EmptyTool);
					StringBuilder sb = new StringBuilder();
					sb.Append("Delete tool holder [TW"); sb.Append(number);
					sb.Append("] from \""); sb.Append(myStaticVar.MachTlTypeChosen.Substring(1, 1));
					sb.Append("\" Tool Wall");
					myFunctionModel.SaveEventLog(sb.ToString(), number.ToString());
				}
				form.Close();
			}
		}

		private static void CreatAliasTlHd(int masterTn, int slaveTn, Tool masterHolder,
		                                   Tool[] toolArray, 
		                                   Form form, SerialPort serialPort1, Label MsgLab, string callFrmName)
		{
			PicL4Frm PLF1 = new PicL4Frm(2, masterHolder, masterTn, slaveTn);
			PLF1.ShowDialog();
			if (PLF1.Exit) {
				serialPort1.Close(); //Use class TlData coding to check a tool data.
				TWformObject.Run = typeof(MainForm).Name;
				form.Close();
			} else if (PLF1.SelectAct) {
				//Copy data from master tool.
				DupAliasTlHdData(masterHolder, toolArray[slaveTn-1], slaveTn);

				SaveAliasTlHd(toolArray[slaveTn-1], MsgLab);
				myStaticVar.TlNumChosen = slaveTn;
				toolArray[slaveTn - 1].MasterTn = masterTn;
				serialPort1.Close();
				TlHdAliasFrm.CallClassType = callFrmName;
				TWformObject.Run = typeof(TlHdAliasFrm).Name;
				form.Close();
			}
			PLF1.Dispose();
		}
		
		public static void CreateAliasTlOHd(int masterTn, int slaveTn, Tool[] toolArray,
		                                    Form form, SerialPort serialPort1, Label MsgLab, string callFrmName)
		{
			Tool masterTl = toolArray[masterTn - 1];
			if (masterTl.TlHdAsmby == 2 || masterTl.TlHdAsmby == 3) { //if it is a tool assembly, get its master holder ID
				if (masterTl.Alias == "Master") {
					Tool masterHolder = new Tool();
					masterHolder.ToolNum = masterTn;
					InputTlHdData(myStaticVar.MachTlTypeChosen, masterTn, masterHolder);
					// The holder row is read from TlHolder under the same slot number, then forced
					// to holder type 1 so that it is treated as a holder.
					masterHolder.TlHdAsmby = 1;
					CreatAliasTlHd(masterTn, slaveTn, masterHolder, toolArray, form, serialPort1, MsgLab, callFrmName);
				} else {
					MsgLab.Text = "Must choose a master tool holder with \"OK\" status or a tool assembly with a master tool holder!";
				}
			} else if (masterTl.TlHdAsmby == 1) { //if it is a tool holder
				if (masterTl.Alias.Equals("Master") && masterTl.UseStatus == "OK") {
					
					CreatAliasTlHd(masterTn, slaveTn, masterTl, toolArray, form, serialPort1, MsgLab, callFrmName);
				} else {
					MsgLab.Text = "Must choose a master tool holder with \"OK\" status or a tool assembly with a master tool holder!";
				}
			} else {
				if (masterTl.Alias.Equals("Master")) {
					if (masterTl.UseStatus == "OK" || masterTl.UseStatus.StartsWith("M")) {
						int tlTyp = 2;
						// When a matching bin tool exists and one is chosen, PicL4Frm is opened
						// with type 6 instead of 2. Cancelling the bin list stops the alias
						// creation.
						if (ChkHasBinTlForAliasTl(masterTl)) {
							if (YesNoSmalFrm.Show("HasBINTlForAliasTl") == DialogResult.Yes) {
								myStaticVar.SelTlTypeAct = "CreatAliasTl";
								BinTlListViewFrm.CallClassType = "TWPanelFn";
								BinTlListViewFrm BTLVF = new BinTlListViewFrm(masterTl);
								BTLVF.ShowDialog();
								BTLVF.Dispose();
								if (myStaticVar.BinTlNumChosen > 0) {
									tlTyp = 6;
								} else {
									return;
								}
								
							}
						}
						
						PicL4Frm PLF1 = new PicL4Frm(tlTyp, masterTl, masterTn, slaveTn);
						PLF1.ShowDialog();
						if (PLF1.Exit) {
							serialPort1.Close(); //Use class TlData coding to check a tool data.
							TWformObject.Run = typeof(MainForm).Name;
							form.Close();
						} else if (PLF1.SelectAct) {
							//Copy data from master tool.
							DupAliasTlData(toolArray, slaveTn, masterTn);
							
							SaveAliasTl(toolArray[slaveTn-1], MsgLab);
							//update long needed length in the database.
							SQLFunctions.Delete("ShortOfTl", "ToolID", masterTl.ToolID);
							decimal lenNoHd = myConvertor.ToDecimal(SQLFunctions.SelectOneField(
								SQLFunctions.CmdSelect("Tool", "LenNoHd", "ToolID", masterTl.ToolID), myStaticVar.ConnStrTWMDB)); //do not use Length because it may be changed.
							SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal(
								"Tool", "LenNoHd", lenNoHd, "ToolID", toolArray[slaveTn-1].ToolID));
							myStaticVar.TlNumChosen = slaveTn; //Pass it to TlAliasFrm and TlHdAliasFrm library. This has to be
							//done so because these two panels may call more tool panels.
							toolArray[slaveTn-1].MasterTn = masterTn;
							serialPort1.Close();
							TlDataAlias.CallClassType = callFrmName;
							TWformObject.Run = typeof(TlDataAlias).Name;
							form.Close();
						}
						PLF1.Dispose();
					} else {
						MsgLab.Text = "Choose a master tool with \"OK\" or \"In Machine\" status!";
					}
				} else {
					MsgLab.Text = "Choose a master tool with \"OK\" or \"In Machine\" status!";
				}
			}
		}
		
		/// <summary>
		/// Description: Check whether a BIN tool with the same specs as the master tool exists.
		/// </summary>
		/// <param name="mstTl"></param>
		/// <returns></returns>
		private static bool ChkHasBinTlForAliasTl(Tool mstTl) {
			StringBuilder sb = new StringBuilder();
			sb.Append("SELECT [ToolID] FROM [dbo].["); sb.Append("BinTool");
			sb.Append("] WHERE [Name] = @Name AND [Dia] = @Dia AND [Picture] = @Picture");
			sb.Append(" AND [ConsumableType] = @ConsumableType AND [ToolType] = @ToolType");
			// The query is parameterized. Dia is compared as text, so its string form must match
			// the stored value.
			using (SqlConnection CNCConn6 = new SqlConnection(myStaticVar.ConnStrTWMDB)) {
				SqlCommand command1 = CNCConn6.CreateCommand();
				command1.CommandText = sb.ToString();
				command1.Parameters.AddWithValue("@Name", mstTl.TlName ?? "");
				command1.Parameters.AddWithValue("@Dia", Convert.ToString(mstTl.Dia) ?? "");
				command1.Parameters.AddWithValue("@Picture", mstTl.Picture ?? "");
				command1.Parameters.AddWithValue("@ConsumableType", mstTl.ConsumableType ?? "");
				command1.Parameters.AddWithValue("@ToolType", mstTl.ToolType ?? "");
				CNCConn6.Open();
				using (SqlDataReader Fulldata = command1.ExecuteReader()) {
					if (Fulldata.HasRows) {
						Fulldata.Close();
						return true;
					}
					Fulldata.Close();
				}
				CNCConn6.Close();
			}
			return false;
		}

		/// <summary>
		/// Description: Use for output query result data to Tool type (CNCTool).
		/// </summary>
		/// <param name="MachTlType"></param>
		/// <param name="Tn"></param>
		/// <param name="TlHolder"></param>
		public static void InputTlHdData(string MachTlType, int Tn, Tool TlHolder) {
			try {
				using (SqlConnection CNCConn6 = new SqlConnection(myStaticVar.ConnStrTWMDB)) {
					StringBuilder sb1 = new StringBuilder();
					sb1.Append("SELECT [TlHdID],[Name],[UseStatus],[Description],[TlPicID],");
					sb1.Append("[Picture],[MachTlType],[Username],[TlAssembly],[Alias],[ToolGroup] FROM [dbo].[");
					sb1.Append("TlHolder"); sb1.Append("] ");
					sb1.Append(" WHERE [MachTlType] = @MachTlType");
					sb1.Append(" AND [TlNum] = @TlNum");
					SqlCommand command1 = CNCConn6.CreateCommand();
					command1.CommandText = sb1.ToString();
					command1.Parameters.AddWithValue("@MachTlType", MachTlType ?? "");
					// The slot number is sent as a string parameter.
					command1.Parameters.AddWithValue("@TlNum", Tn.ToString());
					CNCConn6.Open();
					using (SqlDataReader Fulldata = command1.ExecuteReader()) {
						// If several rows match, the last row read wins.
						while (Fulldata.Read()) {
							TlHolder.ToolID = myConvertor.ToString(Fulldata[0]);
							//Assign the other fields of the last Panel.
							TlHolder.HdName = myConvertor.ToString(Fulldata[1]);
							TlHolder.UseStatus = myConvertor.ToString(Fulldata[2]);
							TlHolder.Description = myConvertor.ToString(Fulldata[3]);
							TlHolder.HdPicID = myConvertor.ToString(Fulldata[4]);
							TlHolder.HdPicture = myConvertor.ToString(Fulldata[5]);
							TlHolder.MachTlType = myConvertor.ToString(Fulldata[6]).Trim(); //clean trailing spaces.
							TlHolder.Username = myConvertor.ToString(Fulldata[7]);
							TlHolder.TlHdAsmby = myConvertor.ToInt32(Fulldata[8]);
							TlHolder.Alias = myConvertor.ToString(Fulldata[9]);
							TlHolder.ToolGroup = myConvertor.ToString(Fulldata[10]);
						}
						Fulldata.Close();
					}
					CNCConn6.Close();
				}
			} catch (Exception e) {
				// A database failure sets Run to "ExitProgram" instead of passing the exception
				// up.
				myFunctionModel.TraceLineMsg(e.Message);
				MessageBox.Show("Failed to access database for tool data input! Exit the program!");
				TWformObject.Run = "ExitProgram";
			}
		}
		
		/// <summary>
		/// Description: This is a function to extract a tool data from barcode scanner by enter ID.
		/// </summary>
		/// <param name="data"></param>
		public static void HandleScanData(string data, Label TlNoStartLab,
		                                  Form form, SerialPort serialPort1, Label MsgLab,
		                                  string CallClassType, bool TlDuplicate)
		{
			string errMsgStr = "Tool barcode format is wrong!";
			try {
				int number = -1;
				if (myFunctionModel.ScannerDataEvaliating(data)) {
					// A scanned code is one wall letter followed by a slot number. For example,
					// "A25" opens slot 25, but only when the chosen wall is "MA".
					string TlTypeChar = data.Substring(0, 1);
					number = myConvertor.ToInt32(data.Substring(1));
					// Zero or negative numbers count as a badly formatted barcode.
					if (number > 0) {
						string errMsgStr2 = "This tool doesn't belong to this tool wall!";
						if (TlTypeChar.Equals("A")) {
							if (myStaticVar.MachTlTypeChosen == "MA")
							{
								ToolDataEvent(false, TlNoStartLab, number, TWformObject.Instance.tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
							} else {
								MsgLab.Text = errMsgStr2;
							}
						} else if (TlTypeChar.Equals("B")) {
							if (myStaticVar.MachTlTypeChosen == "MB")
							{
								ToolDataEvent(false, TlNoStartLab, number, TWformObject.Instance.tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
							} else {
								MsgLab.Text = errMsgStr2;
							}
						} else if (TlTypeChar.Equals("D")) {
							if (myStaticVar.MachTlTypeChosen == "MD")
							{
								ToolDataEvent(false, TlNoStartLab, number, TWformObject.Instance.tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
							} else {
								MsgLab.Text = errMsgStr2;
							}
						} else if (TlTypeChar.Equals("E")) {
							if (myStaticVar.MachTlTypeChosen == "ME")
							{
								ToolDataEvent(false, TlNoStartLab, number, TWformObject.Instance.tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
							} else {
								MsgLab.Text = errMsgStr2;
							}
						} else {
							MsgLab.Text = errMsgStr;
						}
					} else {
						MsgLab.Text = errMsgStr;
					}
				} else {
					MsgLab.Text = errMsgStr;
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		/// <summary>
		/// Description: This is a function to tell the panel to move to a tool data page
		/// according to either a TTBaseFrm.ToolNo or tl.Tn input.
		/// RecalTnFlag is to control whether the tool number input needs to be converted to
		/// the real one on the display.
		/// </summary>
		/// <param name="RecalTnFlag"></param>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void ToolDataEvent(bool RecalTnFlag, Label TlNoStartLab,
		                                 int number, Tool[] tool, Form form, SerialPort serialPort1, Label MsgLab,
		                                 string CallClassType, bool TlDuplicate)
		{
			try {
				if (RecalTnFlag) {
					number = CalculateToolNumber(number, TlNoStartLab);
				}
				MsgLab.Text = "";
				myStaticVar.TlNumChosen = number;
				// TlHdAsmby selects the kind of slot: 1 is a holder, 2 or 3 is an assembly, and
				// anything else is treated as a plain tool.
				if (tool[number-1].TlHdAsmby == 1) { //show tool holder version
					TlHdDataEvent(number, tool, form, serialPort1, MsgLab, CallClassType);
				} else if (tool[number-1].TlHdAsmby == 2 || tool[number-1].TlHdAsmby == 3) {
					AsmblyTlDataEvent(number, tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
				} else {
					TlEvent(number, tool, form, serialPort1, MsgLab, CallClassType, TlDuplicate);
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		/// <summary>
		/// Description: The event handler function to deal with picture click for a tool view.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void TlEvent(int number, Tool[] tool, Form form, SerialPort serialPort1, Label MsgLab,
		                           string CallClassType, bool TlDuplicate)
		{
			try {
				OptionalParaClass opc = new OptionalParaClass();
				opc.serialPort1 = serialPort1;
				if (myStaticVar.SettMTlSelTn) {
					SelTlToMove(number, tool[number -1], form, MsgLab, opc);
				}else if (myStaticVar.SettMTlSelEmpTn) { //Tool selecion in a move action.
					SelEmptyTl(number, tool[number-1], form, serialPort1, MsgLab);
				} else if (myStaticVar.SettDelTool) {
					SettingsDelTl(number, tool, form, MsgLab, opc);
				} else if (myStaticVar.TlTrsfSel) {
					if (CallClassType == typeof(TWListViewFrm).Name) {
						//Toll transfer does not have a page for individual tool.
					} else {
						SelTlTransfer(number, form, MsgLab, TlDuplicate, opc);
					}
				} else if (myStaticVar.CnvtCodeSAMSel) {
					SelTlCvtToSAMCode(number, tool[number - 1], form, MsgLab, opc);
				} else if (myStaticVar.AsgnTn4ChgdTlSel) {
					SelTlAssgnTn4ChgdTl(number, tool[number - 1], form, MsgLab, opc);
				} else if (myStaticVar.SAMasgnHdCMTl) {
					MsgLab.Text = "Please choose a holder with \"OK\" status, or a tool assembly with the same holder as you want!";
				} else {
					MasterAliasTl(number, tool[number-1], form, serialPort1, MsgLab, CallClassType);
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		/// <summary>
		/// Description: The event handler function to deal with picture click for a tool holder.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void TlHdDataEvent(int number, Tool[] tool, Form form, SerialPort serialPort1, Label MsgLab, string CallClassType)
		{
			try {
				OptionalParaClass opc = new OptionalParaClass();
				opc.serialPort1 = serialPort1;
				if (myStaticVar.TlTrsfSel) {
					MsgLab.Text = "Not allowed to transfer a tool holder!";
				} else if (myStaticVar.SettMTlSelTn) {
					SelTlToMove(number, tool[number -1], form, MsgLab, opc);
				} else if (myStaticVar.SettDelTool) {
					SettingsDelTlHd(number, tool, form, MsgLab, opc);
				} else if (myStaticVar.SAMasgnHdCMTl) {
					// An OK holder is taken directly. Otherwise the operator picks an available
					// replacement.
					if (TWformObject.Instance.tool[number - 1].UseStatus == "OK") {
						TlData.AssgndHdNo = number;
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						form.Close();
					} else {
						AvailableTlFrm ATlF = new AvailableTlFrm();
						ATlF.TlNumber = number;
						ATlF.ShowDialog();
						if (ATlF.TlSelected > 0) {
							myStaticVar.TlTrsfSel = false;
							TlData.AssgndHdNo = ATlF.TlSelected;
							form.Close();
						} if (ATlF.ReturnToTP) {
							myStaticVar.TlTrsfSel = false;
							form.Close();
						}
						ATlF.Dispose();
					}
				} else {
					if (tool[number - 1].Alias == "Slave") {
						serialPort1.Close();
						TlHdAliasFrm.CallClassType = CallClassType;
						TWformObject.Run = typeof(TlHdAliasFrm).Name;
						form.Close();
					} else {
						serialPort1.Close(); //Use class TlData coding to check a tool data.
						TlHdFrm.ShowBannerF = true;
						TlHdFrm.CallClassType = CallClassType;
						TWformObject.Run = typeof(TlHdFrm).Name;
						form.Close();
					}
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		/// <summary>
		/// Description: The event handler function to deal with picture click for a tool assembly.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="form"></param>
		/// <param name="serialPort1"></param>
		/// <param name="MsgLab"></param>
		public static void AsmblyTlDataEvent(int number, Tool[] tool, Form form, SerialPort serialPort1, Label MsgLab, string CallClassType, bool TlDuplicate)
		{
			try {
				if (myStaticVar.TlTrsfSel) {
					SelTlAsmblyTransfer(TlDuplicate, number, form, serialPort1, MsgLab);
				} else if (myStaticVar.SettMTlSelTn) {
					MsgLab.Text = "Not allowed to move a tool assembly!";
				} else if (myStaticVar.SettDelTool) {
					MsgLab.Text = "Not allowed to delete a tool assembly!";
				} else if (myStaticVar.SAMasgnHdCMTl) {
					AvailableTlFrm ATlF = new AvailableTlFrm();
					ATlF.TlNumber = number;
					ATlF.ShowDialog();
					if (ATlF.TlSelected > 0) {
						myStaticVar.TlTrsfSel = false;
						TlData.AssgndHdNo = ATlF.TlSelected;
						form.Close();
					} if (ATlF.ReturnToTP) {
						myStaticVar.TlTrsfSel = false;
						form.Close();
					}
					ATlF.Dispose();
				} else {
					serialPort1.Close(); //Use class TlData coding to check a tool data.
					TlData.ShowBannerF = true;
					TlData.CallClassType = CallClassType;
					TWformObject.Run = typeof(TlData).Name;
					form.Close();
				}
			} catch (Exception e) {
				MsgLab.Text = e.Message;
			}
		}
		
		/// <summary>
		/// Description: This is a function to show common tool pictures or status images according to the view setting.
		/// </summary>
		/// <param name="Start"></param>
		/// <param name="End"></param>
		/// <param name="tool"></param>
		/// <param name="BttnArray"></param>
		public static void CMTlStatusFlag(int Start, int End, CMTool[] tool, Button[] BttnArray, Label MsgLab) {
			if (myStaticVar.TWView == "RealView") {
				ShowCMTlPicFn(Start, End, tool, BttnArray, MsgLab);
			} else {
				ShowCMTlStatusFn(Start, End, tool, BttnArray, MsgLab);
			}
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool status image for
		/// CaldeVo_Panel.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="bttn"></param>
		public static void UpdateCMTlStatusPic(string UseStatus, Button bttn, int tn, Label lab) {
			bttn.Text = tn.ToString();
			bttn.ForeColor = Color.Black;
			if (UseStatus == "OK") {
				myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\CM1.jpg", lab);
			} else if (UseStatus == "No Data") {
				myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\CM3.jpg", lab);
			} else if (myFunctionModel.ChkTlStatusBlocked(UseStatus)) {
				myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\CM4.jpg", lab);
			} else { //In Machine or Running and no In Machine status
				myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\ETYCT40.jpg", lab);
			}
		}
		
		public static void UpdateAssgndCMTlStatusPic(string UseStatus, Button bttn, int tn, Label lab) {
			bttn.Text = tn.ToString();
			bttn.ForeColor = Color.Black;
			myGetImage.GetTlBackgroundImage(bttn, @".\TW-Pictures\ToolStatus\CMAS2.jpg", lab);
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool status image for TWListView.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="label"></param>
		/// <returns></returns>
		public static Label UpdateCMTlStatusPic(string UseStatus, Label label, int tn) {
			label.Text = tn.ToString();
			if (UseStatus == "OK") {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM1.jpg");
			} else if (UseStatus == "No Data") {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM3.jpg");
			} else if (myFunctionModel.ChkTlStatusBlocked(UseStatus)) {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\CM4.jpg");
			} else { //In Machine or Running and no In Machine status
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\ETYCT40.jpg");
			}
			return label;
		}
		
		/// <summary>
		/// Description: This is a overloaded function with two inputs to update a tool status image for TWListView.
		/// A CM tool assembled on a master holder is also treated and passed to here in this function.
		/// </summary>
		/// <param name="UseStatus"></param>
		/// <param name="label"></param>
		/// <returns></returns>
		public static Label UpdateBinTlStatusPic(string UseStatus, Label label, int tn) {
			label.Text = tn.ToString();
			if (UseStatus == "OK") {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT1.jpg");
			} else if (UseStatus == "No Data") {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT3.jpg");
			} else if (myFunctionModel.ChkTlStatusBlocked(UseStatus)) {
				label.Image = (Image) myGetImage.GetImage(@".\TW-Pictures\ToolStatus\BT4.jpg");
			}
			return label;
		}
		
		/// <summary>
		/// Description: Using ToolArray pointer for CMTool to show pictures of a tool.
		/// </summary>
		public static void ShowCMTlPicFn(int Start, int End, CMTool[] tool, Button[] BttnArray, Label MsgLab) {
			for (int i = Start; i < End; i++) {
				//If nothing has been inserted in DataBase, it will be an empty string and default data will be assigned.
				string useStatus = tool[i].UseStatus;
				string picture = tool[i].Picture;
				int tn = i+1;
				BttnArray[i - Start].Text = tn.ToString();
				if (useStatus.Equals("OK")) {
					BttnArray[i-Start].ForeColor = Color.Aqua;
					myGetImage.GetTlBackgroundImage(BttnArray[i-Start], myFunctionModel.GetTlImgPath(picture), MsgLab);
				} else {
					BttnArray[i-Start].ForeColor = Color.Black;
					UpdateCMTlStatusPic(useStatus, BttnArray[i - Start], i+1, MsgLab);
				}
			}
		}
		/// <summary>
		/// Description: Using ToolArray pointer for CMTool to show status images of a tool.
		/// </summary>
		public static void ShowCMTlStatusFn(int Start, int End, CMTool[] tool, Button[] BttnArray, Label MsgLab) {
			for (int i = Start; i < End; i++) {
				// A common tool assigned to a holder always shows the assigned image, whatever its
				// status.
				if (tool[i].AssignTlHd) {
					UpdateAssgndCMTlStatusPic(TWformObject.Instance.comTool[i].UseStatus, BttnArray[i - Start], i+1, MsgLab);
				} else {
					UpdateCMTlStatusPic(TWformObject.Instance.comTool[i].UseStatus, BttnArray[i - Start], i+1, MsgLab);
				}
			}
		}
		
		/// <summary>
		/// Description: This function is used to create a new common tool if a common tool is empty or show the corresponding
		/// data interface if a common tool is not empty.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="port"></param>
		/// <param name="form"></param>
		/// <param name="MsgLab"></param>
		public static void CommonTl(int number, CMTool tool, SerialPort port, Form form, Label MsgLab, string CallClassType) {
			if ("Empty".Equals(tool.UseStatus)) {
				CreateCommonTl(number, port, form, MsgLab, CallClassType);
			} else {
				myFunctionModel.CloseSerialport(port); //Use class TlData coding to check a tool data.
				CMTlDataFrm.ShowBannerF = true;
				CMTlDataFrm.CallClassType = CallClassType;
				TWformObject.Run = typeof(CMTlDataFrm).Name;
				form.Close();
			}
		}
		
		/// <summary>
		/// Description: This function is used to create a common tool if this common tool is empty.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="port"></param>
		/// <param name="form"></param>
		private static void CreateCommonTl(int number, SerialPort port, Form form, Label MsgLab, string CallClassType) {
			if (TWformObject.Instance.user.UserType == "Master") {
				myStaticVar.Alias = "Master";
				WarnForm WF2 = new WarnForm("CreatingNewTool");
				form.Hide();
				WF2.ShowDialog(form);
				if (WF2.dialogResult == DialogResult.Yes)
				{
					myFunctionModel.CloseSerialport(port);
					myStaticVar.SelTlTypeAct = "CreatCMTl";
					TlTypeSel.CallClassType = CallClassType;
					TlTypeSel.TWCBTNo = "C" + number;
					TlTypeSel.toolNo = number;
					TWformObject.Run = typeof(TlTypeSel).Name;
					form.Close();
				} else {
					form.Show();
				}
				WF2.Dispose();
			} else {
				MsgLab.Text = "Only Master can create or delete a tool!";
			}
		}
		
		/// <summary>
		/// Description: This is a function to search and move a tool to an empty position.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="comTool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelCMTlToMove(int number, CMTool comTool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = comTool.UseStatus;
			if (useStatus.Equals("Empty")) {
				MsgLab.Text = "Please choose a non-empty tool!";
			} else {
				// A common tool assigned to a holder cannot be moved.
				if (comTool.AssignTlHd) {
					MsgLab.Text = "Not allowed to move a Common tool once it is assigned to a holder!";
				} else {
					if (myStaticVar.SAMActivated) {
						if (YesNoSmalFrm.Show("DelMvMastTlCMTl") == DialogResult.No) {
							return;
						}
					}
					myStaticVar.SettMvCMTlSelTn = false;
					if (opc.Length > 0) {
						opc[0].BoolVal = true;
					}
					MoveTlFrm.ToolNo1 = number;
					MoveTlFrm.TlName = comTool.TlName;
					MoveTlFrm.TlPic = comTool.Picture;
					form.Close();
				}
			}
		}
		
		/// <summary>
		/// Description: This is a function to select an empty position.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="comTool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelEmptyCMTl(int number, CMTool comTool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			if (comTool.UseStatus.Equals("Empty")) {
				myStaticVar.SettMvCMTlSelEmpTn = false;
				if (opc.Length > 0) {
					opc[0].BoolVal = true;
				}
				MoveTlFrm.ToolNo2 = number;
				form.Close();
			} else {
				MsgLab.Text = "Please choose an empty tool!";
			}
		}
		
		/// <summary>
		/// Description: This function is used to break up a selected common tool.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="tool"></param>
		/// <param name="port"></param>
		/// <param name="form"></param>
		/// <param name="MsgLab"></param>
		public static bool SettingsDelCMTl(int number, CMTool comTool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			if (comTool.AssignTlHd) {
				MsgLab.Text = "Not allowed to delete a Common tool that is assigned to a tool holder!";
				return false;
			}
			if (comTool.UseStatus.Equals("Empty")) {
				MsgLab.Text = "This tool is an empty tool!";
				return false;
			}
			bool validInpt = false;
			if (myStaticVar.SAMActivated) {
				if (YesNoSmalFrm.Show("DelMvMastTlCMTl") == DialogResult.Yes) {
					validInpt = true;
				} else {
					return false;
				}
			} else if(YesNoForm.Show() == DialogResult.Yes) {
				validInpt = true;
			} else {
				return false;
			}
			
			if (validInpt) {
				myStaticVar.SettDelCMTool = false;
				if (opc.Length > 0) {
					opc[0].BoolVal = true;
				}
				// The bin quantity is taken from the CMTool row.
				int cmTlQty = myConvertor.ToInt32(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("CMTool", "Qty", "ToolID", comTool.ToolID), myStaticVar.ConnStrTWMDB));
				SaveTlDataToBinTl(2, comTool, cmTlQty, comTool.Length);
				
				// In-memory cleanup and logging run only if the row was really deleted.
				if (SQLFunctions.Delete("CMTool", "ToolID", comTool.ToolID) > 0) {
					comTool.DelProfRoutine();
					comTool.CopyDataFromCMTool(TWformObject.Instance.EmptyCMTool);
					
					if (myStaticVar.SAMActivated) {
						myFunctionModel.SaveDelTimeFn("CM40", number, true);
					}
					StringBuilder sb = new StringBuilder();
					sb.Append("Delete Common tool [C"); sb.Append(number); sb.Append(" ]"); 
					myFunctionModel.SaveEventLog(sb.ToString(), number.ToString());
				}
				form.Close();
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Description: This function is to allow operator to select a common tool for converting tool code to SAM code.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="comTool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelCMTlCvtToSAMCode(int number, CMTool comTool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = comTool.UseStatus;
			if (useStatus.Equals("OK")) {
				myStaticVar.CnvtCMTlCodeSAMSel = false;
				if (opc.Length > 0) {
					opc[0].BoolVal = true;
				}
				CodeToSAMConvt.ToolNo = number;
				form.Close();
			} else {
				MsgLab.Text = "Please choose a Common tool with \"OK\" status!";
			}
		}
		
		/// <summary>
		/// Description: This function is to allow operator to select a common tool for assigning a tool number to a changed tool.
		/// </summary>
		/// <param name="number"></param>
		/// <param name="comTool"></param>
		/// <param name="form"></param>
		/// <param name="port"></param>
		/// <param name="MsgLab"></param>
		public static void SelCMTlAsgn4ChgdTlFrm(int number, CMTool comTool, Form form, Label MsgLab, params OptionalParaClass[] opc) {
			string useStatus = comTool.UseStatus;
			if (useStatus.Equals("OK")) {
				myStaticVar.AsgnCMTn4ChgdTlSel = false;
				if (opc.Length > 0) {
					opc[0].BoolVal = true;
				}
				AssgnTn4ChgdTlFrm.ToolNo = number;
				form.Close();
			} else {
				MsgLab.Text = "Please choose a Common tool with \"OK\" status!";
			}
		}
		
		private static string HdShankDataStr(string TlHdID) {
			string shankStr = "";
			using (SqlConnection CNCConn6 = new SqlConnection(myStaticVar.ConnStrTWMDB)) {
				StringBuilder sb1 = new StringBuilder();
				sb1.Append("SELECT [Type],[Value] FROM [dbo].["); sb1.Append("HdShankType");
				sb1.Append("] WHERE [TlHdID] = @TlHdID");
				SqlCommand command1 = CNCConn6.CreateCommand();
				command1.CommandText = sb1.ToString();
				command1.Parameters.AddWithValue("@TlHdID", TlHdID ?? "");
				CNCConn6.Open();
				using (SqlDataReader Fulldata = command1.ExecuteReader()) {
					while (Fulldata.Read()) {
						int shankType = myConvertor.ToInt32(Fulldata[0]);
						// Shank type 2 is shown as a Morse taper number, for example "MT3". Type 1
						// is shown as a diameter, for example "Dia = 20". Other types show
						// nothing. The last row read decides the text.
						if (shankType == 2) {
							shankStr = "MT" + myConvertor.ToInt32(Fulldata[1]).ToString();
						} else if (shankType == 1) {
							shankStr = "Dia = " + myConvertor.ToDecimal(Fulldata[1]).ToString();
						} else {
							shankStr = "";
						}
					}
					Fulldata.Close();
				}
				CNCConn6.Close();
			}
			return shankStr;
		}
		
		public static void ShowTips(Button btt, int tn, ToolTip TWtoolTip) {
			Tool tl = TWformObject.Instance.tool[tn - 1];
			string aliasStr = tl.Alias;
			StringBuilder sb = new StringBuilder();
			if (tl.TlHdAsmby == 1) {
				sb.Append("TW"); sb.Append(tn.ToString()); sb.Append(": ");
				// An alias holder reads its shank data through the master's ID, because it has no
				// shank rows of its own.
				if (aliasStr == "Slave" && tl.MasterTn > 0) {
					sb.AppendLine("Alias Tool Holder");
					sb.Append("Name: "); sb.AppendLine(tl.HdName);
					sb.Append("Status: "); sb.AppendLine(tl.UseStatus);
					sb.Append("Master Holder #: "); sb.Append(tl.MasterTn.ToString());
					
					if (tl.HdName == "Lock Holder" || tl.HdName == "Shrink Holder" || tl.HdName == "Morse Taper Holder") {
						sb.AppendLine(); sb.Append("Shank: "); sb.Append(HdShankDataStr(tl.MasterTlID));
					}
				} else {
					sb.Append(tl.Alias); sb.AppendLine(" Tool Holder");
					sb.Append("Name: "); sb.AppendLine(tl.HdName);
					sb.Append("Status: "); sb.Append(tl.UseStatus);
					
					if (tl.HdName == "Lock Holder" || tl.HdName == "Shrink Holder" || tl.HdName == "Morse Taper Holder") {
						sb.AppendLine(); sb.Append("Shank: "); sb.Append(HdShankDataStr(tl.ToolID)); 
					}
				}
			} else if (tl.TlHdAsmby == 2 || tl.TlHdAsmby == 3) {
				sb.Append("TW"); sb.Append(tn.ToString()); sb.Append("/");
				sb.Append(tl.AsgndTlID); sb.AppendLine(": Tool Assembly");
				sb.Append("Name: "); sb.AppendLine(tl.TlName);
				sb.Append("Dia = "); sb.AppendLine(tl.Dia.ToString());
				sb.Append("Length = "); sb.AppendLine(tl.Length.ToString());
				sb.Append("Status: ");sb.AppendLine(tl.UseStatus);
				sb.Append("Master Holder #: "); sb.Append(tl.MasterTn);
			} else if (tl.UseStatus == "Empty") {
				sb.Append("TW"); sb.Append(tn.ToString()); sb.Append(": "); sb.Append("Empty Tool");
			} else {
				sb.Append("TW"); sb.Append(tn.ToString()); sb.Append(": ");
				if (aliasStr == "Slave") {
					sb.Append("Alias"); sb.AppendLine(" Tool");
					sb.Append("Name: "); sb.AppendLine(tl.TlName);
					sb.Append("Dia = "); sb.AppendLine(tl.Dia.ToString());
					sb.Append("Length = "); sb.AppendLine(tl.Length.ToString());
					sb.Append("Status: ");sb.AppendLine(tl.UseStatus);
					sb.Append("Master Tool #: "); sb.Append(tl.MasterTn);
				} else {
					sb.Append(tl.Alias); sb.AppendLine(" Tool");
					sb.Append("Name: "); sb.AppendLine(tl.TlName);
					sb.Append("Dia = "); sb.AppendLine(tl.Dia.ToString());
					sb.Append("Length = "); sb.AppendLine(tl.Length.ToString());
					sb.Append("Status: ");sb.Append(tl.UseStatus);
				}
			}
			string s = sb.ToString();
			// The tooltip is set only when its text has changed, so repeated refreshes do not
			// reset it.
			if (String.Compare(TWtoolTip.GetToolTip(btt), s) != 0) {
				TWtoolTip.SetToolTip(btt, s);
			}
		}
	}
}
