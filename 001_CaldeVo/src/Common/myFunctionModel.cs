/*
 * Gathers the shared static helpers the tool-wall forms call. They cover default-browser lookup
 * and launch, serial-port setup and line-by-line sending, G-code scanning for tool numbers and
 * program stamps, SQL text for the event log and tool status, and activation-code checking that
 * sets the panel limits. Many helpers read or write the same process-wide state: the tool,
 * comTool, machine and jobTimer arrays, user, scanner and presetter in TWformObject.Instance, and
 * the chosen machine-tool type, connection strings, number format and panel limits in myStaticVar.
 * Navigation helpers hide the caller, show a modal form, then re-show the caller or exit it
 * depending on the child's Exit flag. Tool numbers are 1-based and index those arrays at tn - 1,
 * with 30000 marking a non-system tool. Caught errors go to a message label, to TraceLineMsg, or
 * become an empty or false result; none is rethrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using CaldeVo.JobControl;
using System.Net;
using System.Management;
using System.Text.RegularExpressions;
using System.Drawing;
using PasscodeGenerator;
using Microsoft.Win32;
using OnOffButton;
namespace CaldeVo.Common
{
    public static class myFunctionModel
    {
        /// <summary>
        /// Starts the default browser's executable with url as its only argument, so the page opens
        /// in that browser instead of going through the shell's URL handler. When
        /// GetDefaultBrowserPath finds nothing, or its lookup failed, the user sees a message box
        /// and nothing is started.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            string browserPath = GetDefaultBrowserPath();
            if (string.IsNullOrEmpty(browserPath))
            {
                MessageBox.Show("No default browser found!");
                return;
            }

            Process.Start(browserPath, url);
        }

		//Get default browser
		public static string GetDefaultBrowserPath()
		{
			// keyPath is the per-user http association, and its UserChoice subkey holds the ProgId
			// the user picked. user_choice is a command path under HKEY_CLASSES_ROOT whose
			// $BROWSER$ placeholder is replaced by that ProgId.
			string keyPath = @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http";
			string user_choice = "$BROWSER$\\shell\\open\\command";
			RegistryKey key = null;
			string browserPath = "";

			try
			{
				// The user's explicit pick is tried first. Without UserChoice, two fallbacks
				// follow in order: the machine-wide HTTP open command under HKEY_CLASSES_ROOT,
				// then the default value of the per-user http key itself. If all three are
				// missing, the result is an empty string.
				key = Registry.CurrentUser.OpenSubKey(keyPath + "\\UserChoice", false);
				//if user haven't chosen the default browser.
				if (key == null)
				{
					key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command", false);
                    if (key == null)
                    {
                        key = Registry.CurrentUser.OpenSubKey(keyPath, false);
                        if (key == null) return string.Empty;
                    }
					browserPath = CleanifyBrowserPath(key.GetValue(null) as string);
					key.Close();
					return browserPath;
				}
				//user defined browser choice was retrieved
				string progId = (key.GetValue("ProgId").ToString());
				key.Close();

				// now look up the path of the executable
				string concreteSubKey = user_choice.Replace("$BROWSER$", progId);
				RegistryKey finalKey = Registry.ClassesRoot.OpenSubKey(concreteSubKey, false);
				browserPath = CleanifyBrowserPath(finalKey.GetValue(null) as string);
				finalKey.Close();
				return browserPath;
			}
			catch
			{
				return "";
			}
		}

		//Tidy up the browser
		private static string CleanifyBrowserPath(string browserPath)
		{
			// Reduces a registry command line to the executable path. The text is lower-cased and
			// its quotes dropped, then everything after the last ".exe" is cut off. Example:
			// "\"C:\Apps\Web\web.exe\" -- \"%1\"" becomes "c:\apps\web\web.exe -- %1" and then
			// "c:\apps\web\web.exe". A value that already ends in "exe" is returned as it is after
			// lower-casing.
			browserPath = browserPath.ToLower().Replace("\"", "");
			if (!browserPath.EndsWith("exe"))
			{
				browserPath = browserPath.Substring(0, browserPath.LastIndexOf(".exe") + 4);
			}
			return browserPath;
		}

        /// <summary>
        /// Maps the Windows NT major.minor version to a release name and prefixes "Windows ". For
        /// example 5.1 gives "Windows XP", 6.1 gives "Windows 7", and any 6.x above 6.1 gives
        /// "Windows 8". Non-NT platforms and majors outside 5, 6 and 10 return an empty string,
        /// because the prefix is only added when a name was found.
        /// </summary>
        public static string getOSInfo()
        {
            //Get Operating system information.
            OperatingSystem os = Environment.OSVersion;
            //Get version information about the os.
            Version vs = os.Version;

            //Variable to hold our return value
            string operatingSystem = "";

            if (os.Platform == PlatformID.Win32NT)
            {
                switch (vs.Major)
                {
                    case 5:
                        if (vs.Minor == 0)
                            operatingSystem = "2000";
                        else
                            operatingSystem = "XP";
                        break;
                    case 6:
                        if (vs.Minor == 0)
                            operatingSystem = "Vista";
                        else if (vs.Minor == 1)
                            operatingSystem = "7";
                        else
                            operatingSystem = "8";
                        break;
                    case 10:
                        operatingSystem = "10";
                        break;
                    default:
                        break;
                }
            }
            //Make sure we actually got something in our OS check
            if (operatingSystem != "")
            {
                //Got something.  Let's prepend "Windows".
                operatingSystem = "Windows " + operatingSystem;
            }
            //Return the information we've gathered.
            return operatingSystem;
        }



        /// <summary>
        /// Reads the tool's DXF profile (tlID plus ".DXF" in the fixed profile folder) and returns
        /// the slope dy/dx of the last sloped segment, scanning from the end of the point list
        /// toward the start. minCutR gets the absolute X of that segment's later point. Example
        /// with points (0,0), (1,0), (3,2): at i = 2, x1 = 3, y1 = 2, x2 = 1, y2 = 0, so DA = (0 -
        /// 2) / (1 - 3) = 1 and minCutR = 3. A missing file, or a profile whose segments are all
        /// horizontal or vertical, leaves both results at 0.
        /// </summary>
        public static float ChamferAlphaFromProfile(string tlID, out float minCutR)
        {
            minCutR = 0;
            float DA = 0;
            DXFParser dxfToRead = new DXFParser(Color.Olive);
            List<ProfilePoint> myAllMsdPointList = new List<ProfilePoint>();
            List<ProfilePoint> myDetailedAllMsdPointList = new List<ProfilePoint>();
            string DxfName = @"C:\SAM\Profile\Tool\" + tlID + ".DXF";
            if (File.Exists(DxfName))
            {
                // The point list is cleared before reading, so points from an earlier read on this
                // parser do not mix with this profile. RestoreHdPointData then works on the
                // freshly read points before the scan below.
                dxfToRead.AllMsdPointList.Clear();
                dxfToRead.ReadFromFile(DxfName);

                dxfToRead.RestoreHdPointData(-0.00009F);


                for (int i = (dxfToRead.AllMsdPointList.Count - 1); i >= 1; i--)
                {
                    float x1, x2, y1, y2;
                    x1 = dxfToRead.AllMsdPointList[i].pt.X;
                    y1 = dxfToRead.AllMsdPointList[i].pt.Y;
                    x2 = dxfToRead.AllMsdPointList[i - 1].pt.X;
                    y2 = dxfToRead.AllMsdPointList[i - 1].pt.Y;
                    // Horizontal segments (equal Y) and vertical segments (equal X) are skipped.
                    // The vertical check also keeps the division below from having a zero
                    // denominator.
                    if (y2 != y1 && x2 != x1)
                    {
                        DA = (y2 - y1) / (x2 - x1);
                        minCutR = Math.Abs(x1);
                        break;
                    }
                }
            }
            return DA;
        }


        /// <summary>
        /// Reads the stored activation code through SQLFunctions and decodes its purchase-type
        /// field with myDictionary40. ChkActivationCodeInitialData uses the same decoder when it
        /// validates a code.
        /// </summary>
        public static string GetBuyType()
        {
            string pwd = SQLFunctions.GetActivationCode();
            myDictionary40 passcode = new myDictionary40();
            string BuyType = passcode.GetBuyTypeFromPwd(pwd);
            return BuyType;
        }

        /// <summary>
        /// Sums the byte lengths of the files matching pattern (for example "*.jpg") in the
        /// TW-Pictures\TlPicUsing folder, resolved against the current working directory.
        /// Directory.GetFiles throws if that folder is missing, and no matches give 0. The total is
        /// a long, so large picture sets do not overflow it.
        /// </summary>
        public static long GetAllFileSizeSum(string filePath, string pattern)
        {
            string[] files = Directory.GetFiles("TW-Pictures\\TlPicUsing\\", pattern);
            long totalFileSize = 0;
            foreach (string path in files)
            {
                FileInfo info = new FileInfo(path);
                totalFileSize = totalFileSize + info.Length;
            }
            return totalFileSize;
        }

		//Initialize the scanner port.
		public static void IniScannerPort(SerialPort port, Label MsgLab)
		{
			// Configures and opens the scanner port from the shared scanner settings, but only
			// when that device is switched on; otherwise the port is left alone. OpenSerialPort
			// traces its own open errors, so this catch receives errors from the SerialPort
			// property setters. Examples are a new PortName on a port that is already open, or
			// StopBits.None from myConvertToStopBits. The message goes to MsgLab.
			try
			{
				if (TWformObject.Instance.Scanner.SetOn)
				{
					myFunctionModel.IniSerialPortV(port, TWformObject.Instance.Scanner.PortName,
					TWformObject.Instance.Scanner.BaudRate,
					TWformObject.Instance.Scanner.myParity,
					TWformObject.Instance.Scanner.DataBits,
					TWformObject.Instance.Scanner.myStopBits,
					TWformObject.Instance.Scanner.myHandshake,
					TWformObject.Instance.Scanner.myEncoding);
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = "Scanner serial port error: " + ex.Message;
			}
		}

		public static void IniPresetterPort(SerialPort port, Label MsgLab)
		{
			// Follows the same sequence as IniScannerPort, driven by the presetter settings and
			// reported with a presetter-specific message.
			try
			{
				if (TWformObject.Instance.presetter.SetOn)
				{
					myFunctionModel.IniSerialPortV(port, TWformObject.Instance.presetter.PortName,
						TWformObject.Instance.presetter.BaudRate,
						TWformObject.Instance.presetter.myParity,
						TWformObject.Instance.presetter.DataBits,
						TWformObject.Instance.presetter.myStopBits,
						TWformObject.Instance.presetter.myHandshake,
						TWformObject.Instance.presetter.myEncoding);
				}
			}
			catch (Exception ex)
			{
				MsgLab.Text = "Pre-setter serial port error: " + ex.Message;
			}
		}


        /// <summary>
        /// Derives the window rectangle from the form position: left and top are copied from
        /// frmLeft and frmTop, and right and bottom add Width and Hight. Example: frmLeft 10,
        /// frmTop 20, Width 100, Hight 50 gives 10, 20, 110, 70. The rectangle is returned so
        /// Co_ordinateInitial can store it back into its array slot.
        /// </summary>
        private static MyRectangle InitialObject(MyRectangle Rect)
        {
            Rect.winLeft = Rect.frmLeft;
            Rect.winTop = Rect.frmTop;
            Rect.winRight = Rect.winLeft + Rect.Width;
            Rect.winBottom = Rect.winTop + Rect.Hight;

            return Rect;
        }


        /// <summary>
        /// Opens the tool wall either as a list view or as the graphic wall for the chosen
        /// machine-tool type. action is set true on entry and back to false in finally, so the
        /// caller's flag reads as busy for the whole modal session. It is cleared even when a form
        /// throws.
        /// </summary>
        public static void GoToToolWallViewOrListView(ref bool action, bool TlDuplicate, Label MsgLab, MyBaseForm form)
        {
			action = true;
			
			try
            {
				// The list view replaces the per-type wall whenever TWView holds this value.
				// ChkActivationCodeInitialData sets and stores that value for subscription and
				// purchase codes.
				if (myStaticVar.TWView == "TWListView")
				{
                    CaldeVo.ToolStatus.TWListViewFrm TWListView = new CaldeVo.ToolStatus.TWListViewFrm(TlDuplicate);
					form.ShowDialogForm(TWListView);
				}
				else
				{

					// Each of the eight listed type codes is passed unchanged to GoTW4050. Any
					// other MachTlTypeChosen value opens nothing and leaves MsgLab as it was.
					if (myStaticVar.MachTlTypeChosen == "MA")
					{
						GoTW4050("MA", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MB")
					{
						GoTW4050("MB", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MD")
					{
						GoTW4050("MD", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "ME")
					{
						GoTW4050("ME", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MF")
					{
						GoTW4050("MF", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MG")
					{
						GoTW4050("MG", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MH")
					{
						GoTW4050("MH", MsgLab, form, TlDuplicate);
					}
					else if (myStaticVar.MachTlTypeChosen == "MK")
					{
						GoTW4050("MK", MsgLab, form, TlDuplicate);
					}
				}
			}
			finally
			{
				action = false;
			}
		}

		/// <summary>
		/// Picks the wall form from the taper stored in MachTaper for the given type. Tapers 30 and
		/// 40 open one of two forms depending on the TWType column; 50, HSK63 and HSK100 open TW50.
		/// Each branch hides the caller and shows the wall modally. It then calls the caller's
		/// ExitFn when the wall's Exit flag is set, or shows the caller again, and finally disposes
		/// the wall. callerForm must be a MyBaseForm for the exit cast to work. An unknown or empty
		/// taper writes a prompt to MsgLab instead.
		/// </summary>
		public static void GoTW4050 (string MachTaper,Label MsgLab, Form callerForm, bool TlDuplicate)
        {
            string cmdTaper = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", MachTaper);
            string TlTaper = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTaper, myStaticVar.ConnStrTWMDB));
            if (TlTaper == "40" || TlTaper == "30")
            {
                // Note that the TWType lookup keys on myStaticVar.MachTlTypeChosen rather than on
                // the MachTaper argument. When called from GoToToolWallViewOrListView the two hold
                // the same code.
                string TWType = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "TWType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB).ToString();
                if (TWType.Equals("Kern"))
                {
                    CaldeVo.ToolStatus.KernPanelFrm kernPanelFrm = new CaldeVo.ToolStatus.KernPanelFrm(TlDuplicate);

					// Hiding first leaves only the wall on screen, and passing the caller as owner
					// keeps the dialog above it. The Dispose after ShowDialog is needed because a
					// form shown modally is not disposed when it closes.
					callerForm.Hide();
					kernPanelFrm.ShowDialog(callerForm);
					if (kernPanelFrm.Exit)
					{
						((MyBaseForm)callerForm).ExitFn();
					}
					else
					{
						callerForm.Show();
					}
					kernPanelFrm.Dispose();
				}
				else 
				{
                    CaldeVo.ToolStatus.TW40 TW40 = new CaldeVo.ToolStatus.TW40(TlDuplicate);

					callerForm.Hide();
					TW40.ShowDialog(callerForm);
					if (TW40.Exit)
					{
						((MyBaseForm)callerForm).ExitFn();
					}
					else
					{
						callerForm.Show();
					}
					TW40.Dispose();
				}
            }
            else if (TlTaper == "50" || TlTaper == "HSK63" || TlTaper == "HSK100")
            {
                CaldeVo.ToolStatus.TW50 TW50 = new CaldeVo.ToolStatus.TW50(TlDuplicate);
				
				callerForm.Hide();
				TW50.ShowDialog(callerForm);
				if (TW50.Exit)
				{
					((MyBaseForm)callerForm).ExitFn();
				}
				else
				{
					callerForm.Show();
				}
				TW50.Dispose();
			}
			else
			{
                MsgLab.Text = "Please create tool wall module first!";
			}


		}


        /// <summary>
        /// Rewrites every rectangle in RectArray through InitialObject and stores each result back
        /// at the same index, so the window coordinates persist even if MyRectangle is a value
        /// type. Writing array elements inside foreach is allowed, because an array enumerator does
        /// not detect changes the way a List does.
        /// </summary>
        public static void Co_ordinateInitial(ref MyRectangle[] RectArray)
        {
            int i = 0;
            foreach (MyRectangle rect1 in RectArray)
            {
                RectArray[i] = InitialObject(rect1);
                i++;
            }
        }


        /// <summary>
        /// Adds the number that follows myChar in line to TnList when the upper-cased line contains
        /// myChar. Because myChar is compared against upper-cased text, it must itself be upper
        /// case. Zero and numbers already in the list are skipped, so the list holds distinct
        /// positive tool numbers in first-seen order.
        /// </summary>
        private static void SetTnList(ref List<int> TnList, string line, string myChar)
        {
            if (line.ToUpper().Contains(myChar))
            {
                int T = GetNumber(line, myChar);
                if (T > 0 && (!TnList.Contains(T)))
                {
                    TnList.Add(T);
                }
            }
        }

        /// <summary>
        /// Works like SetTnList except that 0 is accepted, so a zero from GetNumber is stored once
        /// like any other number.
        /// </summary>
        private static void SetHDnList(ref List<int> HDnList, string line, string myChar)
        {
            if (line.ToUpper().Contains(myChar))
            {
                int HD = GetNumber(line, myChar);
                if (HD >= 0 && (!HDnList.Contains(HD)))
                {
                    HDnList.Add(HD);
                }
            }
        }

        /// <summary>
        /// Returns the pocket number that holds toolNo, or 0 when none matches or TWorTC is neither
        /// "TW" nor "TC". In TW mode each pocket's tool is looked up in TWformObject.Instance.tool
        /// and compared by MasterTn, so any tool whose master is toolNo matches. In TC mode the
        /// pocket's Tn is compared directly. The first matching pocket in list order wins.
        /// </summary>
        public static int SearchPocketNo(int toolNo, string TWorTC, List<PocketToolJobTool> MachPktTlJbtlList)
        {
            int PktNo = 0;
            if (TWorTC == "TW")
            {
                for (int i = 0; i < MachPktTlJbtlList.Count; i++)
                {
                    int tn = MachPktTlJbtlList[i].Tn;
                    // A tn of 0 is an empty pocket and 30000 marks a non-system tool with no entry
                    // in the tool array. Both are skipped before tn - 1 is used as an index.
                    if (tn > 0 && tn != 30000)
                    {
                        Tool tool1 = (TWformObject.Instance.tool[tn - 1]);
                        int MasterTn = tool1.MasterTn;
                        if (MasterTn.Equals(toolNo))
                        {
                            PktNo = MachPktTlJbtlList[i].Pn;
                            return PktNo;
                        }
                    }

                }
            }
            else if (TWorTC == "TC")
            {
                for (int i = 0; i < MachPktTlJbtlList.Count; i++)
                {
                    int tn = MachPktTlJbtlList[i].Tn;
                    if (tn.Equals(toolNo))
                    {
                        PktNo = MachPktTlJbtlList[i].Pn;
                        return PktNo;
                    }

                }
            }
            return PktNo;
        }


        /// <summary>
        /// Collects at most one tool number from a G-code line. The controller type picks the
        /// syntax object, whose RemoveCmtContentForLine is applied to line first; line is passed by
        /// ref, so the search below sees the edited text. TnList is always a new list and stays
        /// empty when myChar is not found. Example with myChar "T": "T12 M06" gives [12].
        /// </summary>
        public static void FindTnInOneLine(out List<int> TnList, string line, string myChar, string cntrlType)
        {
            TnList = new List<int>();
            IGcodeSyntax gcodeSyntax;
            if (cntrlType.Equals("Fadal 88"))
            {
                gcodeSyntax = new Fadal88CodeSyntax();
            }
            else
            {
                gcodeSyntax = new HaasFanucCodeSyntax();
            }
            gcodeSyntax.RemoveCmtContentForLine(ref line);
            // This Contains test is case-sensitive on the edited line, so an upper-case myChar
            // does not match a lower-case letter in the line. SetTnList then checks again against
            // the upper-cased line.
            if (line.Contains(myChar))
            {
                SetTnList(ref TnList, line, myChar);
            }  
        }
	                        
	    /// <summary>
	    /// Reads the run of decimal digits right after the first occurrence of myChar in the
	    /// upper-cased str and converts it with myConvertor.ToInt32. Example: str "g43 h12 z1.0"
	    /// with myChar "H" finds index 4, starts at 5, collects "12", stops at the space and
	    /// returns 12. Signs, dots and spaces end the run, so "T-5" collects no digits.
	    /// </summary>
	    public static int GetNumber (string str, string myChar)
	    {
		    string cmp = "0123456789";
		    StringBuilder sb = new StringBuilder ();
		    int startIndex = str.ToUpper().IndexOf (myChar) + myChar.Length ;
		    string cmStr;
		    while (startIndex < str.Length)
		    {
			    cmStr = str.Substring (startIndex, 1);
			    if (cmp.Contains (cmStr))
			    {
				    sb.Append (cmStr);
			    } else 
			    { 
				    break; 
			    }
			    startIndex++;
		    }
		    int T = myConvertor.ToInt32 (sb.ToString ());
		    return T;
	    }
	
        /// <summary>
        /// Copies every line setting onto sp and then tries to open it. An empty portName falls
        /// back to "COM1", and DTR is raised before the open. OpenSerialPort swallows open errors,
        /// so callers can tell whether the port opened only from sp.IsOpen. Exceptions from the
        /// property setters, by contrast, reach the caller.
        /// </summary>
        public static void IniSerialPortV(SerialPort sp, String portName, int baudRate, Parity parity, int dataBit, StopBits stpBit, Handshake handShake, Encoding encoding)
        {
            if (portName == "")
            {
                portName = "COM1";
            }
            sp.PortName = portName;
            sp.BaudRate = baudRate;
            sp.Parity = parity;
            sp.DataBits = dataBit;
            sp.StopBits = stpBit;
            sp.Handshake = handShake;
            sp.Encoding = encoding;
            sp.DtrEnable = true;
            OpenSerialPort(sp);

        }

        /// <summary>
        /// Closes sp only when it is open, so a second call, or a call on a port never opened, does
        /// nothing. Close errors are traced rather than thrown.
        /// </summary>
        public static void CloseSerialport(SerialPort sp)
        {
            try
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Opens sp only when the system lists at least one serial port and sp is not yet open. A
        /// configured name that is not present, or a port held by another program, makes Open
        /// throw; the error is traced and the port stays closed.
        /// </summary>
        public static void OpenSerialPort(SerialPort sp)
        {
            try
            {
                if (SerialPort.GetPortNames().Length > 0 && !sp.IsOpen)
                {
                    sp.Open();
                }
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
            }
        }

        /// <summary>
        /// Tells whether machine MachNo (1-based) has enough setup to be used. The basic test needs
        /// a name, a pocket count and an offset constant. The advanced version also needs a
        /// controller, a pocket spacing and a maximum tool length. Numeric fields only have to be
        /// non-zero, so negative values pass.
        /// </summary>
        public static bool ChkMachReady(int MachNo)
        {
            bool ready = false;
            int n = MachNo - 1;
            string name = TWformObject.Instance.machine[n].Name;
            decimal OffsetConst = TWformObject.Instance.machine[n].OffsetConst;
            int machPocket = TWformObject.Instance.machine[n].Pocket;
            string Controller = TWformObject.Instance.machine[n].Controller;
            decimal pktSpace = TWformObject.Instance.machine[n].PktSpace;
            decimal MaxTlLen = TWformObject.Instance.machine[n].MaxTlLen;
            if (myStaticVar.AdvancedVer)
            {
                if (name != "" && machPocket != 0 && OffsetConst != 0 && Controller != "" && pktSpace != 0 && MaxTlLen != 0)
                {
                    ready = true;
                }
            }
            else if (name != "" && machPocket != 0 && OffsetConst != 0)
            {
                ready = true;
            }
            return ready;
        }


        /// <summary>
        /// Clears msg and toggles machine MachNo through a new OnOffMach bound to the button and
        /// label. A machine whose RunOn is set is switched off, and any other is switched on.
        /// </summary>
        public static void TurnOnOffMachine(OnOffButton.OnOffButton ob, int MachNo, Label msg)
        {
            msg.Text = "";
            OnOffMach onOffMach = new OnOffMach(ob, MachNo, msg);
            int n = MachNo - 1;
            if (TWformObject.Instance.machine[n].RunOn)
            {
                onOffMach.MachOffFn();
            }
            else
            { 
                onOffMach.MachOnFn();
            }
        }

        /// <summary>
        /// Shows the help form modally over callerForm, passes the calling screen's name through
        /// CallClassType, and disposes the form after it closes.
        /// </summary>
        public static void Help(string callername, Form callerForm)
        {
            CaldeVo.HelpForm helpForm1 = new CaldeVo.HelpForm();
            helpForm1.CallClassType = callername;
            helpForm1.ShowDialog(callerForm);
            helpForm1.Dispose();
        }

        /// <summary>
        /// Shows the table form modally for callerID. Afterwards callerForm is made visible again
        /// if the table form left it hidden.
        /// </summary>
        public static void myTableFrm(string callerID, Form callerForm)
        {
            TableForm tableForm = new TableForm(callerID);
            tableForm.ShowDialog(callerForm);
            tableForm.Dispose();
            if (!callerForm.Visible)
            {
                callerForm.Visible = true;
            }
        }

        /// <summary>
        /// Returns a three-character memory type for controller. The four named controllers answer
        /// "CMC" without reading a file. Others read the controller's _hef.pst file, find the first
        /// "CtrlMemoryType", skip the key and one separator character, and take the next three
        /// characters; "CtrlMemoryType=XYZ" gives "XYZ". A missing file, or text too short for the
        /// slice, throws; the error is traced and an empty string returned.
        /// </summary>
        public static string GetCtrlMemoryType(string controller)
        {
            if (controller == "Fanuc 21i-MB" || controller == "Fanuc 0i" || controller == "Fanuc 21i Dual Pallet" || controller == "Haas Mill")
            {
                return "CMC";
            }
            try
            {
                UTF8twedf twFile = new UTF8twedf();
                string filePath = string.Concat(@"C:\SAM\Controllers\Mill\", controller, "_hef.pst");
                string fileContent = "";
                twFile.UTF8DecodedFilePathFn(filePath, out fileContent);

                int startIndex = fileContent.IndexOf("CtrlMemoryType");
                int valueIndex = startIndex + "CtrlMemoryType".Length + 1;
                return fileContent.Substring(valueIndex, 3);
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
                return string.Empty;
            }


        }

        /// <summary>
        /// Uses the same key-and-slice lookup as GetCtrlMemoryType for the "L1or11" key, with the
        /// four named controllers answering "L11" directly. Example: "L1or11=L11" gives "L11". The
        /// slice is always three characters, so any non-empty result has exactly three.
        /// </summary>
        public static string GetL1orL11(string controller)
        {
            if (controller == "Fanuc 0i" || controller == "Fanuc 21i-MB" || controller == "Fanuc 21i Dual Pallet" || controller == "Haas Mill")
            {
                return "L11";
            }

            try
            {
                UTF8twedf twFile = new UTF8twedf();

                string filePath = string.Concat(@"C:\SAM\Controllers\Mill\", controller, "_hef.pst");
                string fileContent = "";
                twFile.UTF8DecodedFilePathFn(filePath, out fileContent);

                int startIndex = fileContent.IndexOf("L1or11");
                int valueIndex = startIndex + "L1or11".Length + 1;
                return fileContent.Substring(valueIndex, 3);
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Inserts str at tb's caret, or over its selection, by placing str on the clipboard and
        /// calling Paste. This also replaces whatever the user had on the clipboard. ReadOnly is
        /// cleared only for the paste and restored afterwards to whatever it was.
        /// </summary>
        public static void PasteString(TextBoxBase tb, string str)
        {
            bool readOnly = tb.ReadOnly;
            if (readOnly) tb.ReadOnly = false;
            Clipboard.SetDataObject(str);
            tb.Paste();
            tb.ReadOnly = readOnly;
        }

        /// <summary>
        /// Check if is in the modifiable location.
        /// </summary>
        /// <returns>If the location is modifable, return true;
        ///	otherwise, return false.
        ///	</returns>
        public static bool CheckEditStatus(TextBoxBase rtb, string addorDel)
        {	//TextBox's text should be input starting from no.1 char.
            // Decides whether the caret sits in a value that follows an address letter. It walks
            // left from the character beside the caret over digits, dots and minus signs until it
            // meets another character. Example: "X12.5" with the caret at 3 and "Add" starts at
            // index 2 ('2'), passes '1', reaches 'X' and returns true. "G12" returns false because
            // G is not in the letter set. Empty text, a Del at or past the end, or a number run
            // that reaches the start all return false.
            int cp = rtb.SelectionStart;//耳腕的位置是指标签的位置，从第一个字符算，就是1；从第二个字符算，就是2.
            bool edit = false;
            string currentStr;
            // Both patterns are matched against a single character, so Matches counts 1 for a hit
            // and 0 for a miss. IgnoreCase lets lower-case letters count as addresses.
            Regex rgNum = new Regex("[0-9.-]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex rgLetter = new Regex("[XYZABCUVWFSQIJKRD]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            bool flag = true;//flag is true mean going "while" executing.
            int i = 0;//set offset

            // With the caret at 0, or an addorDel value other than the three handled here, i stays
            // 0 and only the first character is examined.
            if ((addorDel.Equals("Add") || addorDel.Equals("Backspace")) && cp > 0)
            {	//If the addorDel is Add or Backspace, choose the previous char; BackSpace actually does'nt delete char, it just selects the number or letter before the location.
                i = cp - 1;
            }
            else if (addorDel.Equals("Del") && cp > 0 && rtb.Text.Length > cp)
            {	//if the addorDel is Del,delete the current char. I met a error that is exception out of Index, so I add "&RTB1.Text.Length>cp".
                i = cp;
            }
            if (rtb.Text.Length == 0 || (addorDel.Equals("Del") && cp >= rtb.Text.Length))
            {
                return edit;
            }
            while (flag)
            {	// Go determining
                currentStr = rtb.Text[i].ToString();
                //Check if the location is at the input field.
                MatchCollection ck_num = rgNum.Matches(currentStr);
                if (ck_num.Count != 1)
                {
                    flag = false;
                    //Check if the char is in control code block.
                    MatchCollection ck_letter = rgLetter.Matches(currentStr);
                    if (ck_letter.Count == 1)
                    {
                        // W and C count as editable addresses unless the character just before
                        // them is T. At index 0 there is no earlier character, so edit stays
                        // false.
                        if (currentStr.ToUpper()=="W" || currentStr.ToUpper() == "C")//W is for work coordinate, C is for complete cycle code.
                        {
                            //T is for sub feed speed, W is first coming out character for G54 value.
                            if (i > 0)
                            {
                                if (rtb.Text[i - 1].ToString() == "T")
                                {
                                    edit = false;
                                }
                                else
                                {
                                    edit = true;
                                }
                            }
                        }
                        else
                        {
                            edit = true;
                        }
                    }
                }
                // The index moves left even after the stop character has been handled. The loop
                // ends on the stop flag, or once it passes the start of the text.
                i--;
                if (i < 0) flag = false;
            }
            return edit;
        }

        /// <summary>
        /// All three decimal setters format with the shared myStaticVar.MyFormat, so labels,
        /// buttons and boxes show the same number of places. The TextBox overload is also an
        /// extension method.
        /// </summary>
        public static void SetDecimalFormat(Label lb, decimal Value)
        {
            lb.Text = Value.ToString(myStaticVar.MyFormat);
        }

        public static void SetDecimalFormat(OnOffButton.OnOffButton bt, decimal Value)
        {
            bt.OffText = Value.ToString(myStaticVar.MyFormat);
        }

        public static void SetDecimalFormat(this TextBox tb, decimal Value)
        {
            tb.Text = Value.ToString(myStaticVar.MyFormat);
        }

        /// <summary>
        /// Shows the value as a whole number, e.g. 12.6 becomes "13" and 12.4 becomes "12".
        /// </summary>
        public static void SetIntFormat(TextBox tb, decimal Value)
        {
            tb.Text = Value.ToString("#0");
        }

        /// <summary>
        /// Blanks the box when its text converts to zero, so an unset value shows as empty rather
        /// than 0. Non-zero text is left as typed.
        /// </summary>
        public static void ZeroToEmpty(this TextBoxEx tb)
        {
            decimal val = myConvertor.ToDecimal(tb.Text);
            if (val == 0)
            {
                tb.Text = string.Empty;
            }
        }

        /// <summary>
        /// Return false if the input string is not a number only int
        /// </summary>
        public static bool IntEvaliating(string inputStr)
        {
            // Accepts only unsigned digit strings: "0042" passes, while "", "-1", "1.0" and " 12"
            // fail. The anchors span the whole text, so Matches finds one match or none.
            bool evalFlag = false;
            Regex rg = new Regex("^[0-9]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            MatchCollection ck_str = rg.Matches(inputStr);
            if (ck_str.Count == 1)
            {
                evalFlag = true;
            }
            return evalFlag;
        }

        /// <summary>
        /// Accepts numeric passwords of 4 to 12 digits: "1234" passes, while "123" and any 13-digit
        /// string fail.
        /// </summary>
        public static bool ChkPwdFormat(string pwd)
        {
            if (IntEvaliating(pwd) && pwd.Length >= 4 && pwd.Length < 13)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts one letter from A to E in either case followed by at least one digit, e.g.
        /// "b12345". "F1", "A" and "AB1" fail.
        /// </summary>
        public static bool ScannerDataEvaliating(string inputStr)
        {
            bool evalFlag = false;
            Regex rg = new Regex("^[AaBbCcDdEe][0-9]+$", RegexOptions.IgnoreCase | RegexOptions.Compiled);

            MatchCollection ck_str = rg.Matches(inputStr);
            if (ck_str.Count == 1)
            {
                evalFlag = true;
            }
            return evalFlag;
        }

        public static bool ValidateForInt(TextBox tb, Label msg)
        {
			// Normalises a box that should hold an integer. Empty text is allowed, and text that
			// converts is written back in canonical form, e.g. "007" becomes "7". When the
			// conversion throws, the last character is removed, which undoes one invalid keystroke
			// at the end. The caret then moves to the end and msg asks for an integer.
			try
			{
				if (tb.Text == "")
				{
					return true;
				}
				int temp = myConvertor.ToInt32(tb.Text);
				tb.Text = temp.ToString();
				return true;
			}
			catch
			{
                 tb.Text = tb.Text.Substring(0, tb.Text.Length - 1);
				 myFunctionModel.SetCursorToEnd(tb);
                 msg.Text = "Please input integer data!";
				 return false;
			}
        }

        /// <summary>
        /// Parses the box with Convert.ToDecimal, which follows the current culture's number
        /// format, and rewrites it in MyFormat. Text that does not parse, including an empty box,
        /// is cleared and the method returns false.
        /// </summary>
        public static bool ValidateForDecimal(TextBox tb)
        {
            try
            {
				decimal decimaltmp = Convert.ToDecimal(tb.Text);
				SetDecimalFormat(tb, decimaltmp);
                return true;
            }
            catch
            {
                tb.Text = "";
				return false;
            }
        }

        /// <summary>
        /// Removes the first comma from the box after a warning that only "." is accepted, e.g.
        /// "1,5" becomes "15" and "12," becomes "12". Later commas stay. Returns true only when
        /// there was no comma, and clears the box if anything throws.
        /// </summary>
        public static bool ChkCommaInputForDecimal(this TextBox tb)
        {
            try
            {
                string str = tb.Text;
                if (str.Contains(","))
                {
                    MessageBox.Show(@"It only accepts ""."" as decimal separator!");
                    int commaIndex = str.IndexOf(',');
                    string subStr1;
                    string subStr2="";
                    if (commaIndex < (str.Length - 1))
                    {
                        subStr1 = str.Substring(0,commaIndex) ;
                        subStr2 = str.Substring(commaIndex + 1);
                    }
                    else
                    {
                        subStr1 = str.Substring(0, commaIndex);
                    }
                    tb.Text = subStr1 + subStr2;
					SetCursorToEnd(tb);
                    return false;
                }
                else
                    return true;
            }
            catch 
            {
                tb.Text = "";
				return false;
            }
        }


        /// <summary>
        /// Returns the Pic column of the ToolPic row whose ID is Index, read over the SPDB
        /// connection.
        /// </summary>
        public static string GetPic(string Index)
        {
            string SCommand = SQLFunctions.CmdSelect("ToolPic", "Pic", "ID", Index);
            return myConvertor.ToString(SQLFunctions.SelectOneField(SCommand, myStaticVar.ConnStrSPDB));
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal: it's becomes
        /// it''s. null passes through, and appending null to a StringBuilder adds nothing.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds and runs one INSERT into EventLog with the current user, the action text and the
        /// tool text. The timestamp uses DateTime's default string form for the current culture.
        /// Returns true only when exactly one row was affected.
        /// </summary>
        public static bool SaveEventLog(string actions, string tn)
        {
            StringBuilder MyCmd = new StringBuilder();
            MyCmd.Append("INSERT INTO [dbo].[").Append("EventLog").Append("]([EventDT],[UserName],[Actions],[Tool]) VALUES('");
            MyCmd.Append(DateTime.Now).Append("','").Append(EscapeSql(TWformObject.Instance.user.Name)).Append("','").Append(EscapeSql(actions)).Append("','").Append(EscapeSql(tn)).Append("')");
            string SCommand = MyCmd.ToString();
            int rowA = SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SCommand);
            if (rowA == 1)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Combines a machine offset constant with a tool length. A positive constant has the
        /// length subtracted; zero or a negative constant has it added. Example: the inch demo
        /// constant 20.5626 with a 4.0 tool gives 16.5626, and -10 with 4 gives -6.
        /// </summary>
        public static decimal LengthOffsetFn(decimal machOffset, decimal length)
        {
            if (machOffset > 0)
            {
                return (machOffset - length);
            }
            else
            {
                return (machOffset + length);
            }
        }

        /// <summary>
        /// The cursor is set on the whole form, so child controls that do not set their own cursor
        /// show it as well.
        /// </summary>
        public static void SetHandCursor(Form form)
        {
            form.Cursor = Cursors.Hand;
        }

        public static void SetArrowCursor(Form form)
        {
            form.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Maps a stored parity name back to the enum. Any other text, including "None", gives
        /// Parity.None.
        /// </summary>
        public static Parity myConvertToParity(object obj)
        {
            Parity p = Parity.None;
            switch (myConvertor.ToString(obj))
            {
                case "Even":
                    p = Parity.Even;
                    break;
                case "Mark":
                    p = Parity.Mark;
                    break;
                case "Odd":
                    p = Parity.Odd;
                    break;
                case "Space":
                    p = Parity.Space;
                    break;
                default:
                    break;
            }
            return p;
        }

        /// <summary>
        /// Maps a stored stop-bits name to the enum. Unmatched text gives StopBits.None, which the
        /// SerialPort.StopBits setter rejects with an exception. IniSerialPortV then fails, and
        /// IniScannerPort or IniPresetterPort reports it in their label.
        /// </summary>
        public static StopBits myConvertToStopBits(object obj)
        {
            StopBits s = StopBits.None;
            switch (myConvertor.ToString(obj))
            {
                case "One":
                    s = StopBits.One;
                    break;
                case "OnePointFive":
                    s = StopBits.OnePointFive;
                    break;
                case "Two":
                    s = StopBits.Two;
                    break;
                default:
                    break;
            }
            return s;
        }

        /// <summary>
        /// Maps a stored handshake name to the enum. Unmatched text, including "None", gives
        /// Handshake.None.
        /// </summary>
        public static Handshake myConvertToHandshake(object obj)
        {
            Handshake h = Handshake.None;
            switch (myConvertor.ToString(obj))
            {
                case "RequestToSend":
                    h = Handshake.RequestToSend;
                    break;
                case "RequestToSendXOnXOff":
                    h = Handshake.RequestToSendXOnXOff;
                    break;
                case "XOnXOff":
                    h = Handshake.XOnXOff;
                    break;
                default:
                    break;
            }
            return h;
        }

        /// <summary>
        /// Maps a stored encoding name to an Encoding; "Default" and any unmatched text give
        /// Encoding.Default. myConvertEncodingToString writes the same names this switch reads, so
        /// a value saved through it reads back to the same encoding.
        /// </summary>
        public static Encoding myConvertToEncoding(object obj)
        {
            Encoding e = Encoding.Default;
            switch (myConvertor.ToString(obj))
            {
                case "ASCII":
                    e = Encoding.ASCII;
                    break;
                case "BigEndianUnicode":
                    e = Encoding.BigEndianUnicode;
                    break;
                case "Unicode":
                    e = Encoding.Unicode;
                    break;
                case "UTF32":
                    e = Encoding.UTF32;
                    break;
                case "UTF7":
                    e = Encoding.UTF7;
                    break;
                case "UTF8":
                    e = Encoding.UTF8;
                    break;
                default:
                    break;
            }
            return e;
        }

        /// <summary>
        /// Compares by reference against the static Encoding instances, so only those exact objects
        /// get their names. Any other instance, even one for the same code page, is written as
        /// "Default".
        /// </summary>
        public static string myConvertEncodingToString(Encoding obj)
        {
            string s;
            if (obj == Encoding.ASCII)
            {
                s = "ASCII";
            }
            else if (obj == Encoding.BigEndianUnicode)
            {
                s = "BigEndianUnicode";
            }
            else if (obj == Encoding.Unicode)
            {
                s = "Unicode";
            }
            else if (obj == Encoding.UTF32)
            {
                s = "UTF32";
            }
            else if (obj == Encoding.UTF7)
            {
                s = "UTF7";
            }
            else if (obj == Encoding.UTF8)
            {
                s = "UTF8";
            }
            else
            {
                s = "Default";
            }
            return s;
        }
					
        /// <summary>
        /// Returns the panel limit for a machine-tool type from myStaticVar.
        /// ChkActivationCodeInitialData fills these limits, so before it runs they hold their
        /// initial values. Unknown codes return 0.
        /// </summary>
        public static int GetPanels(string MachTlType)
        {
            int Panel = 0;
            switch (MachTlType)
            {
                case "MA":
                    Panel = myStaticVar.MAmaxPanel;
                    break;
                case "MB":
                    Panel = myStaticVar.MBmaxPanel;
                    break;
                case "MD":
                    Panel = myStaticVar.MDmaxPanel;
                    break;
                case "ME":
                    Panel = myStaticVar.MEmaxPanel;
                    break;
                case "MF":
                    Panel = myStaticVar.MFmaxPanel;
                    break;
                case "MG":
                    Panel = myStaticVar.MGmaxPanel;
                    break;
                case "MH":
                    Panel = myStaticVar.MHmaxPanel;
                    break;
                case "MK":
                    Panel = myStaticVar.MKmaxPanel;
                    break;
                case "CM40":
                    Panel = myStaticVar.CMTlmaxPanel;
                    break;
                default:
                    break;
            }
            return Panel;
        }

        /// <summary>
        /// Reads the MachCount column of the MachTaper row for MachTlType.
        /// </summary>
        public static int GetMachCount(string MachTlType)
        {
			string cmdCount = SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", MachTlType);
			return (myConvertor.ToInt32(SQLFunctions.SelectOneField(cmdCount, myStaticVar.ConnStrTWMDB)));
        }

        /// <summary>
        /// Writes the taper for MachTlType to the label, prefixed with "Taper " when it is 30, 40
        /// or 50, e.g. "Taper 40". HSK and other values are shown as stored. The return value is
        /// always 0.
        /// </summary>
        public static int GetTaper(string MachTlType, Label taper)
        {
            string cmdTaper = SQLFunctions.CmdSelect("MachTaper", "Taper", "MachTlType", MachTlType);
            string TlTaper = myConvertor.ToString(SQLFunctions.SelectOneField(cmdTaper, myStaticVar.ConnStrTWMDB));
            if (TlTaper == "40" || TlTaper == "50" || TlTaper == "30")
            {
                taper.Text = "Taper " + TlTaper;
            }
            else
            {
                taper.Text = TlTaper;
            }
            return 0;

        }


        /// <summary>
        /// Downloads the version text file from the update server and returns its trimmed contents.
        /// Any network or read error returns an empty string. The reader is closed explicitly, and
        /// the WebClient is disposed by the using block.
        /// </summary>
        public static string GetNewVersionFromServer()
        {
            try
            {
                string NewVersionStr="";
                
                using (WebClient webclient = new WebClient())
                {
                    Stream Stre = webclient.OpenRead("http://www.vendor-updates.example/TWM_Version/version.txt");
                    StreamReader reader = new StreamReader(Stre);
                    NewVersionStr = reader.ReadToEnd().Trim();
                    reader.Close();
                }

                return NewVersionStr;
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
                return "";
            }
        }


        /// <summary>
        /// Splits minutes into hours and remaining minutes, e.g. 135 gives 2 and 15. Below 60, hrs
        /// stays 0 and min equals totalMin.
        /// </summary>
        public static void TimeConverter(int totalMin, out int hrs, out int min)
        {
            hrs = 0;
            min = totalMin;
            if (totalMin >= 60)
            {
                hrs = totalMin / 60;
                min = min - hrs * 60;
            }

        }

        /// <summary>
        /// Splits seconds into two-digit hour, minute and second strings, e.g. 3725 gives "01",
        /// "02", "05" and 59 gives "00", "00", "59". Each unit starts as "00" and is overwritten
        /// only when the value reaches it. Hours of 100 or more print with three digits.
        /// </summary>
        public static void TimeConverter(int seconds, out string hrs, out string min, out string scd)
        {
            hrs = "00";
            min = "00";
            scd = "00";
            if (seconds >= 3600)
            {
                int h = seconds / 3600;
                hrs = FormatMinSec(h);
                seconds = seconds - h * 3600;
                if (seconds >= 60)
                {
                    int mm = seconds / 60;
                    min = FormatMinSec(mm);
                    seconds = seconds - mm * 60;
                    scd = FormatMinSec(seconds);
                }
                else
                {
                    scd = FormatMinSec(seconds);
                }

            }
            else if (seconds >= 60)
            {
                int m = seconds / 60;
                min = FormatMinSec(m);
                seconds = seconds - m * 60;
                scd = FormatMinSec(seconds);
            }
            else
            {
                scd = FormatMinSec(seconds);
            }
        }

        /// <summary>
        /// Pads 0 to 9 with a leading zero: 7 becomes "07", and 42 stays "42".
        /// </summary>
        public static string FormatMinSec(int input)
        {
            string output;
            if (input >= 10)
            {
                output = input.ToString();
            }
            else
            {
                output = "0" + input.ToString();
            }
            return output;
        }


        /// <summary>
        /// Writes Contents to filePath and replaces any earlier text, because FileMode.Create
        /// truncates an existing file. FileShare.ReadWrite lets other readers and writers open the
        /// file while it is being written.
        /// </summary>
        public static void SaveFiles(string filePath, string Contents)
        {
            if (!File.Exists(filePath)) File.Create(filePath).Close();
            using (StreamWriter sw = new StreamWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite)))//避免线程争用
            {
                sw.Write(Contents);
                sw.Close();
            }
        }

        public static void ClearToolData()
        {
            // CopyDataFromTool is called on each existing slot with the shared EmptyTool as
            // source. The array keeps its element objects rather than receiving new ones.
            for (int i = 0; i < TWformObject.Instance.tool.Length; i++)
            {
                TWformObject.Instance.tool[i].CopyDataFromTool(TWformObject.Instance.EmptyTool);
            }
        }

        public static void ClearMachineData()
        {
            // Runs the same per-slot reset for machines, with EmptyMachine as the source.
            for (int i = 0; i < TWformObject.Instance.machine.Length; i++)
            {
                TWformObject.Instance.machine[i].CopyDataFromMachine(TWformObject.Instance.EmptyMachine);
            }
        }

        public static void ClearJbTimerData()
        {
            // Resets only the job timers of the currently chosen machine group,
            // myStaticVar.MachGroupChosen; other groups are untouched.
            for (int i = 0; i < TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen].Length; i++)
            {
                CopyJobTimer(ref TWformObject.Instance.jobTimer[myStaticVar.MachGroupChosen][i], TWformObject.Instance.EmptyJobTimer);
            }
        }

        /// <summary>
        /// Copies the four timer fields from oriJobTimer. The target is passed by ref, so when it
        /// is an array slot the writes land in the stored element even if JobTimer is a value type.
        /// </summary>
        public static void CopyJobTimer(ref JobTimer targetJobTimer, JobTimer oriJobTimer)
        {
            targetJobTimer.startTime = oriJobTimer.startTime;
            targetJobTimer.timeAddedSecond = oriJobTimer.timeAddedSecond;
            targetJobTimer.timeOri = oriJobTimer.timeOri;
            targetJobTimer.uploadDate = oriJobTimer.uploadDate;
        }


        public static void SetCursorToEnd(RichTextBox rtb)
        {
            // Collapses the selection to a caret after the last character, so further typing
            // appends.
            rtb.Select(rtb.Text.Length, 0);
        }
        public static void SetCursorToEnd(this TextBox tbx)
        {
            tbx.Select(tbx.Text.Length, 1);
        }

        public static void DelEventFn(string userName)
        {
            // Deletes every EventLog row whose UserName equals userName.
            SQLFunctions.Delete("EventLog", "UserName", userName);
        }


        /// <summary>
        /// Loads the image at path into pb when the file exists. Otherwise pb keeps its current
        /// image and msgLabel reports that the picture is missing.
        /// </summary>
        public static void GetTlImage(PictureBox pb, string path, Label msgLabel)
        {
            if (File.Exists(path))
            {
                pb.Image = myGetImage.GetImage(path);
            }
            else
            {
                msgLabel.Text = "Tool picture file is not found!";
            }


        }

        public static bool validateEmailInput(string inputStr)
        {
            bool evalFlag = false;
            Regex rg = new Regex(@"\b[A-Z0-9._%-]+@[A-Z0-9.-]+\.[A-Z]{2,4}\b", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            MatchCollection ck_str = rg.Matches(inputStr);
            if (ck_str.Count == 1)
            {
                evalFlag = true;
            }
            return evalFlag;
        }

        public static string ChangeDatetimeToDateString(DateTime datetime)
        {
            // The "/" in this format is the culture's date separator, so under cultures that use
            // another separator that character appears instead. ChkTlImgFileModifiedFn turns "-"
            // and "." back into "/" for its digest text.
            return datetime.ToString("MM/dd/yyyy");
        }

        /// <summary>
        /// If TlLen is lower than MinLen, return true, otherwise, return false.
        /// </summary>
        /// <param name = "TlLen" > the length of each tool </param>
        /// <returns>If TlLen is lower than MinLen, return true,
        /// otherwise, return false.
        /// </returns>
        public static bool TlLenLessThanMinLen(decimal TlLen, decimal MinLen)
        {
            // A MinLen of zero or less turns the check off, so any tool length passes.
            if ((MinLen > 0) && (TlLen < MinLen))
            {
                return true;
            }
            return false;
        }

		public static bool SendSetup(string sendText, SerialPort serialPort1, Label MsgLab, ProgressBar pbar)
		{
			// Sends sendText to the device line by line, updates pbar after each line and reports
			// the outcome in MsgLab. Lines are split on CRLF or LF, and each is written with
			// WriteLine, which appends the port's NewLine. A trailing line break in sendText
			// therefore sends one extra empty line. A closed port, or a write that exceeds the
			// 5000 ms timeout, stops the transfer and returns false; the bar is hidden in every
			// case.
			MsgLab.Text = "";
            int i;
            bool success;
            string[] readtext = sendText.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            pbar.Visible = true;//For process bar
			pbar.Value = 0;
			try
			{
				// Drops bytes still waiting in the output buffer, so nothing queued earlier goes
				// out ahead of the new text.
				serialPort1.DiscardOutBuffer();
				for (i = 0; i < (readtext.Length); i++)
				{
					serialPort1.WriteTimeout = 5000;//How about freezing? So need to set!
					serialPort1.WriteLine(readtext[i]);
					ProgressBarValue(pbar, (i + 1), readtext.Length);//For pbar
				}
				MsgLab.Text = "Transmission Completed.";
				success = true;
			}
			catch
			{
				MsgLab.Text = "Failed to transmit data!";
				success = false;
			}
			finally
			{
				pbar.Visible = false;
			}
            return success;
		}


        /// <summary>
        /// Builds the machine's offset file name from the chosen type and machine number. Example
        /// for type "MA", machine 2: "O007_MA2.SAM", or "O007_MA2LDR.SAM" when LDROffset is set.
        /// </summary>
        public static string O007FileName(int MachNo, bool LDROffset)
        {
            string filename;
            if (LDROffset)
            {
                filename = "O007_" + myStaticVar.MachTlTypeChosen + MachNo.ToString() + "LDR.SAM";
            }
            else
            {
                filename = "O007_" + myStaticVar.MachTlTypeChosen + MachNo.ToString() + ".SAM";
            }
            return filename;
        }

        public static string PrintSetupFileName(int MachNo)
        {
            // Uses the same naming scheme for the print-setup file, e.g. "PrintSetup_MA2.SAM".
            string filename = "PrintSetup_" + myStaticVar.MachTlTypeChosen + MachNo.ToString() + ".SAM";
            return filename;
        }

        public static int GetTnInMachPkt(DataGridView dgv, int currentRow)
        {
            // Reads a tool number from a machine-pocket grid row. When column 1 starts with "C"
            // (any case) or "BT" (upper case only), the number comes from column 5; otherwise
            // column 1 is converted. A null cell in column 1 throws.
            if (dgv[1, currentRow].Value.ToString().ToUpper().StartsWith("C") || dgv[1, currentRow].Value.ToString().StartsWith("BT"))
            {
                return myConvertor.ToInt32(dgv[5, currentRow].Value);
            }
            return myConvertor.ToInt32(dgv[1, currentRow].Value);
        }

        public static int GetTnInSelTlDgv(DataGridView dgv, int currentRow)
        {
            // Applies the same rule to the tool-selection grid, with column 0 as the tool column
            // and column 2 as the number. Here both prefixes are tested case-insensitively.
            if (dgv[0, currentRow].Value.ToString().ToUpper().StartsWith("C") || dgv[0, currentRow].Value.ToString().ToUpper().StartsWith("BT"))
            {
                return myConvertor.ToInt32(dgv[2, currentRow].Value);
            }
            return myConvertor.ToInt32(dgv[0, currentRow].Value);
        }

        public static string GetPnFromTlUseStatus(string InMachUseStatus)
        {
            // Returns the text after the first "T" in a use-status string, e.g. "M2T15" gives
            // "15". With no T the result is empty.
            string Pn = "";
            //MachPocket dgv has 'tn'&'pn' but MastSel dgv only has 'tn' so can't use these code to get pn.
            if (InMachUseStatus.Contains("T"))
            {
                string str = InMachUseStatus;
                int tnIndex = str.IndexOf("T");
                Pn = str.Substring(tnIndex + 1);
            }
            return Pn;
        }

        public static void TlDescription(DataGridView dgv, RichTextBox tb, int type, int currentRow)
        {
            // Writes the description of the tool on currentRow into tb. Type 1 reads a
            // machine-pocket grid through GetTnInMachPkt. Type 2 reads a selection grid: a "C" row
            // uses column 2, and when that is 0 it uses the number after the C as a common-tool
            // index, so "C7" shows comTool[6]. A "BT" row uses column 2, and other rows use column
            // 0. An empty grid or an unknown type leaves tb unchanged; a tool number of 0 blanks
            // it.
            if (dgv.RowCount > 0)
            {
                int tn = 0;
                switch (type)
                {
                    case 1:
                        //For Network
                        tn = GetTnInMachPkt(dgv, currentRow);
                        if (tn > 0)
                        {
                            tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                        }
                        else
                        {
                            tb.Text = "";
                        }
                        break;
                    case 2:
                        //For Selecting tool
                        if (dgv[0, currentRow].Value.ToString().ToUpper().StartsWith("C"))
                        {
                            //For Selecting from TC
                            tn = myConvertor.ToInt32(dgv[2, currentRow].Value);
                            if (tn > 0)
                            {
                                tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                            }
                            else
                            {
                                string tlNo = myConvertor.ToString(dgv[0, currentRow].Value);
                                tn = myConvertor.ToInt16(tlNo.Substring(1));
                                if (tn > 0)
                                {
                                    tb.Text = TWformObject.Instance.comTool[tn - 1].TlDes();
                                }
                                else
                                {
                                    tb.Text = "";
                                }
                            }

                        }
                        else if (dgv[0, currentRow].Value.ToString().ToUpper().StartsWith("BT"))
                        {
                            //For Selecting from BT
                            tn = myConvertor.ToInt32(dgv[2, currentRow].Value);
                            if (tn > 0)
                            {
                                tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                            }
                            else
                            {
                                tb.Text = "";
                            }
                        }
                        else
                        {
                            tn = myConvertor.ToInt32(dgv[0, currentRow].Value);
                            if (tn > 0)
                            {
                                tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                            }
                            else
                            {
                                tb.Text = "";
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        public static void TlDescription(DataGridView dgv, RichTextBox tb, int type, int currentRow, List<NonSysTool> NSTList)
        {
            // This overload can also describe non-system tools, marked by tool number 30000, from
            // NSTList. Type 1 matches the entry whose pocket Pn equals currentRow + 1, since rows
            // are 0-based and pockets 1-based. Type 2 matches the entry whose list index equals
            // the text in column 2. If no entry matches, tb keeps its old text; if several match,
            // the last one written wins.
            if (dgv.RowCount > 0)
            {
                int tn = 0;
                switch (type)
                {
                    case 1:
                        //For Network
                        tn = GetTnInMachPkt(dgv, currentRow);
                        if (tn > 0)
                        {
                            if (tn == 30000)
                            {
                                //Pocket has Non-system tool
                                for (int i = 0; i < NSTList.Count; i++)
                                {
                                    if (NSTList[i].Pn == (currentRow + 1))
                                    {
                                        StringBuilder strNsTl = new StringBuilder();
                                        strNsTl.Append("Non-System Tool in pocket [").Append(NSTList[i].Pn).AppendLine("]: ");
                                        strNsTl.AppendLine("Name = " + NSTList[i].Name);
                                        strNsTl.AppendLine("Length = " + NSTList[i].Len);
                                        strNsTl.AppendLine("Dia = " + NSTList[i].Dia);
                                        // The stored offset location is shown only when it lies
                                        // beyond the grid's row count; otherwise the pocket number
                                        // is shown. Example with 20 rows and pocket 5: an offset
                                        // location of 25 prints 25, while 3 prints 5.
                                        int tnOLoc = NSTList[i].OffsetLocation;
                                        //The tn of offset location may greater than emp tool wall rows.
                                        if (tnOLoc > dgv.RowCount)
                                        {
                                            strNsTl.AppendLine("Offset Location = " + tnOLoc);
                                        }
                                        else
                                        {
                                            strNsTl.AppendLine("Offset Location = " + NSTList[i].Pn);
                                        }
                                        tb.Text = strNsTl.ToString();
                                    }
                                }
                            }
                            else
                            {
                                tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                            }
                        }
                        else
                        {
                            tb.Text = "";
                        }
                        break;
                    case 2:
                        //For Selecting tool
                        tn = GetTnInSelTlDgv(dgv, currentRow);
                        if (tn > 0)
                        {
                            if (tn == 30000)
                            {
                                //selected the Non-system tool
                                for (int i = 0; i < NSTList.Count; i++)
                                {
                                    if (dgv[2, currentRow].Value.ToString() == i.ToString())
                                    {
                                        StringBuilder strNsTl = new StringBuilder();
                                        strNsTl.AppendLine("Non-System Tool:");
                                        strNsTl.AppendLine("Name = " + NSTList[i].Name);
                                        strNsTl.AppendLine("Length = " + NSTList[i].Len);
                                        strNsTl.AppendLine("Dia = " + NSTList[i].Dia);
                                        strNsTl.AppendLine("Offset Location = " + NSTList[i].OffsetLocation);
                                        tb.Text = strNsTl.ToString();
                                    }
                                }
                            }
                            else
                            {
                                tb.Text = TWformObject.Instance.tool[tn - 1].TlDes();
                            }
                        }
                        else
                        {
                            tb.Text = "";
                        }
                        break;
                    default:
                        break;
                }
            }
        }


        public static void GetCursoXY(out int X, out int Y, EventArgs e, Label msg)
        {
            // e must be a MouseEventArgs; for any other event type the as cast gives null and the
            // next line throws. Reading the position also clears msg.
            MouseEventArgs mouseA = e as MouseEventArgs;
            X = mouseA.X;
            Y = mouseA.Y;
            msg.Text = "";
        }

        public static void GetNSavePic(this PictureBox pb)
        {
            // Sets pb's background to the fixed NSave.jpg picture from the application's relative
            // Common pictures folder.
            pb.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\Common\NSave.jpg");
        }

        public static void SaveInsRemTlInfo(int MachNo, string InstallRemovTlInfo)
        {
            // Writes the install/remove text to the machine's print-setup file in C:\SAM\Files,
            // creating the folder if needed. SaveFiles replaces any previous content.
            string Dir = @"C:\SAM\Files\";
            if (!Directory.Exists(Dir)) { Directory.CreateDirectory(Dir); }
            string TlInfo = Dir + PrintSetupFileName(MachNo);
            if (!File.Exists(TlInfo)) File.Create(TlInfo).Close();
            SaveFiles(TlInfo, InstallRemovTlInfo);
        }

        public static void SaveFile007(string FileContent, string FileName)
        {
            // Saves FileContent to C:\SAM\Files under FileName, such as a name built by
            // O007FileName, creating the folder first and overwriting an older file.
            string Dir = @"C:\SAM\Files\";
            if (!Directory.Exists(Dir)) { Directory.CreateDirectory(Dir); }
            string FilePath = Dir + FileName;
            if (!File.Exists(FilePath)) File.Create(FilePath).Close();
            SaveFiles(FilePath, FileContent);
        }


        public static void SetKhakiColor(TextBoxEx tbx)
        {
            // These setters change only BackColor. Khaki and White are the two fixed states
            // offered, and SetBackColor takes any colour.
            tbx.BackColor = Color.Khaki;
        }
        public static void SetKhakiColor(Label lb)
        {
            lb.BackColor = Color.Khaki;
        }
        public static void SetWhiteColor(TextBoxEx tbx)
        {
            tbx.BackColor = Color.White;
        }
        public static void SetWhiteColor(Label lb)
        {
            lb.BackColor = Color.White;
        }
        public static void SetBackColor(Label lb, Color color)
        {
            lb.BackColor = color;
        }

        public static void ShowOriJbTn(int row, DataGridView dgv, Label msg)
        {
            // Shows the original job tool number for a pocket-grid row when it differs from the
            // current one. It acts only when columns 1, 3 and 4 hold values, column 3 is true and
            // column 4 is not "0". Rows whose tool column contains "C" or "BT" compare column 5
            // with column 4; others compare column 1. msg is never cleared here, so an earlier
            // message stays when nothing differs.
            if (dgv != null)
            {
                if (dgv.RowCount > 0)
                {
                    if (dgv[1, row].Value != null && dgv[3, row].Value != null && dgv[4, row].Value != null)
                    {
                        // Equals(true) needs the cell to hold a boxed bool true; a string "True"
                        // does not match.
                        if (dgv[3, row].Value.Equals(true) && dgv[4, row].Value.ToString() != "0")
                        {
                            if (dgv[1, row].Value.ToString().ToUpper().Contains("C") || dgv[1, row].Value.ToString().ToUpper().Contains("BT"))
                            {
                                if (dgv[5, row].Value.ToString() != dgv[4, row].Value.ToString())
                                {
                                    msg.Text = "Original tool number is " + dgv[4, row].Value;
                                }
                            }
                            else if (dgv[1, row].Value.ToString() != dgv[4, row].Value.ToString())
                            {
                                msg.Text = "Original tool number is " + dgv[4, row].Value;
                            }
                        }
                    }
                }
            }
        }

        public static void ClearJbTnMachPkt(int MachNo, int MaxMachPn)
        {
            // Builds one UPDATE per pocket index, each setting CurrJobUse to false and OriJobTn to
            // 0, and runs the batch in a single UpdateTables call. The WHERE clause filters on the
            // machine's CNCID alone, so each statement covers every pocket row of that machine.
            // MachNo is 1-based.
            StringBuilder MyCmd = new StringBuilder();
            for (int i = 0; i < MaxMachPn; i++)
            {
                MyCmd.Append("UPDATE [dbo].[").Append("MachinePocket").Append("] SET [CurrJobUse] = '").Append(false).Append("',[OriJobTn] = '0'");
                MyCmd.Append(" WHERE [CNCID] = '").Append(TWformObject.Instance.machine[MachNo - 1].CNCID).AppendLine("'");
            }
            string MyCmdStr = MyCmd.ToString();
            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, MyCmdStr);
        }

        /// <summary>  ///Enter to Edit Tool Data page
        /// </summary>
        public static void ToEditTlData(int MachNo, int tn, string type, Form form)
        {
            // Opens the editor for tool tn (1-based) on machine MachNo. A slave alias with
            // TlHdAsmby 0 gets TlDataAlias, and every other tool gets TlData. The static
            // CallClassType is set to type before the editor is created. form is hidden while the
            // editor runs, then shown and activated again unless the editor set Exit.
            Tool cmt = TWformObject.Instance.tool[tn - 1];
            if (cmt.TlHdAsmby == 0 && cmt.Alias.Equals("Slave"))
            {
                form.Hide();
                CaldeVo.ToolStatus.TlDataAlias.CallClassType = type;
                CaldeVo.ToolStatus.TlDataAlias tlDataAlias = new CaldeVo.ToolStatus.TlDataAlias(tn, MachNo);
                tlDataAlias.ShowDialog(form);
                if (tlDataAlias.Exit)
                {
					// On exit the caller is handled by its type name. A placement form is asked to
					// return to the main form, a tool changer gets its Exit flag set and stays
					// hidden, and any other form is closed.
					if (form.GetType().Name == typeof (CaldeVo.ToolTransfer.TlPlacement).Name)
					{
                        ((CaldeVo.ToolTransfer.TlPlacement)form).ExitReturn(typeof(CaldeVo.Mainpage.MainForm).Name);
					}
					else if (form.GetType().Name == "TlChangerFrm")
					{
                        ((CaldeVo.ToolTransfer.TlChangerFrm)form).Exit = true;
					}
					else
					{
						form.Close();
					}
                }
                else
                {
                    form.Show();
                    form.Activate();
                }
                tlDataAlias.Dispose();
            }
			else
			{
				form.Hide();
				CaldeVo.ToolStatus.TlData.CallClassType = type;
				CaldeVo.ToolStatus.TlData tlData = new CaldeVo.ToolStatus.TlData(tn, MachNo);
				tlData.ShowDialog(form);
				if (tlData.Exit)
				{
					// In this branch the placement form is closed when ExitReturn returns true and
					// shown again when it returns false.
					if (form.GetType().Name == typeof(CaldeVo.ToolTransfer.TlPlacement).Name)
					{
						if (((CaldeVo.ToolTransfer.TlPlacement)form).ExitReturn(typeof(CaldeVo.Mainpage.MainForm).Name))
						{
							form.Close();
						}
						else
						{
							form.Show();
						}
					}
					else if (form.GetType().Name == "TlChangerFrm")
					{
						((CaldeVo.ToolTransfer.TlChangerFrm)form).Exit = true;
					}
					else
					{
						form.Close();
					}
				}
				else
				{
					form.Show();
					form.Activate();
				}
				tlData.Dispose();
			}
        }


        public static void ToolShow(Form frm, string CallClassType)
        {
            // Clears the chosen tool numbers and sets the tool-type selector for a plain show with
            // no wall or tool number. Its type name goes into TWformObject.Run, and then frm is
            // closed. All of these fields are set before Close is called, so whatever reads
            // TWformObject.Run afterwards sees the new selection.
            myStaticVar.TlNumChosen = 0;
            myStaticVar.CMTlNumChosen = 0;
            myStaticVar.SelTlTypeAct = "TlShow";
            CaldeVo.ToolStatus.TlTypeSel.CallClassType = CallClassType;
            CaldeVo.ToolStatus.TlTypeSel.TWCBTNo = string.Empty;
            CaldeVo.ToolStatus.TlTypeSel.toolNo = 0;
            TWformObject.Run = typeof(CaldeVo.ToolStatus.TlTypeSel).Name;
            frm.Close();
        }

        public static decimal CalSurfaceSpd(string unitType, decimal sp, decimal dia)
        {	//SFM = RPM * PI * D / 12 , where D is diameter
            //SMM = RPM * PI * D / 1000 , where D is diameter mm
            decimal sfspd = 0;
            // Example: 1000 rpm with a 0.5 in cutter gives 1000 × π × 0.5 / 12 ≈ 130.9 surface
            // feet per minute. 1000 rpm with a 10 mm cutter gives about 31.4 m/min. Any unitType
            // other than "inch" is treated as metric.
            if (unitType == "inch")
            {
                sfspd = sp * 3.14159265358979m * dia / 12;
            }
            else
            {
                sfspd = sp * 3.14159265358979m * dia / 1000;
            }
            return sfspd;
        }

        /// <summary>
        /// Inverse of CalSurfaceSpd: 130.9 surface feet per minute on a 0.5 in cutter gives about
        /// 1000 rpm. dia must be non-zero, because decimal division by zero throws
        /// DivideByZeroException.
        /// </summary>
        public static decimal CalSpeedBySurfaceSpd(string unitType, decimal sfspd, decimal dia)
        {
            decimal sp = 0;
            if (unitType == "inch")
            {
                sp = sfspd * 12 / 3.14159265358979m / dia;
            }
            else
            {	//RPM = SM * 1000 / PI / D
                sp = sfspd * 1000 / 3.14159265358979m / dia;
            }
            return sp;
        }

        public static decimal FeedByTPI(decimal sp, decimal TPI)
        {	//Feed = speed / TPI ; For Thre Speed (can't affect to tool life in table)
            decimal fd;
            // Example: 1000 rpm at 20 threads per inch gives a feed of 50 per minute.
            if (TPI != 0)
            {
                fd = sp / TPI;
            }
            else
            {	//To avoid the error "Attempted to divide by zero"
                fd = 0;
            }
            return fd;
        }

        public static decimal FeedBymmPitch(decimal sp, decimal mmPit)
        {	//Feed = speed * pitch ; For Thre Speed (can't affect to tool life in table)
            // Example: 1000 rpm with a 1.5 mm pitch gives 1500 mm per minute; a zero pitch gives 0
            // without any check.
            return sp * mmPit;
        }

        public static void GetTlTypePic(PictureBox pb)
        {
            // Picks the background picture for the chosen machine-tool type from the images
            // preloaded in myStaticVar. The wall style named in the TWType column chooses between
            // a type's two images. Types outside the eight listed codes leave pb unchanged.
            string TWType = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "TWType", "MachTlType", myStaticVar.MachTlTypeChosen), myStaticVar.ConnStrTWMDB).ToString();
            if (myStaticVar.MachTlTypeChosen == "MA")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernA;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineA;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MB")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernB;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineB;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MD")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernD;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineD;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "ME")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernE;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineE;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MF")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernF;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineF;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MG")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernG;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineG;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MH")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernH;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineH;
                }
            }
            else if (myStaticVar.MachTlTypeChosen == "MK")
            {
                if (TWType == "Kern")
                {
                    pb.BackgroundImage = myStaticVar.imgTWkernK;
                }
                else
                {
                    pb.BackgroundImage = myStaticVar.imgMachineK;
                }
            }
        }

        public static void SetLogoPic(PictureBox TlLogopicbox, string strLogo, string TlImgFile, string tlImgPath)
        {
            //load logo PictureBox
            if (strLogo != string.Empty)
            {
                TlLogopicbox.BackgroundImage = myGetImage.GetImage(tlImgPath + strLogo);
            }
            else if (TlImgFile.StartsWith("@"))
            {
                TlLogopicbox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\OURLogo.jpg");
            }
            else
            {
                TlLogopicbox.BackgroundImage = myGetImage.GetImage(@".\TW-Pictures\ToolStatus\TlLogoPic.jpg");
            }
        }

        public static void SetBannerPic(PictureBox Bannerpic, string Banner, string tlImgPath)
        {
            // Shows the banner from tlImgPath when a banner name is given, and hides the picture
            // box otherwise.
            if (Banner != string.Empty)
            {
                Bannerpic.Visible = true;
                Bannerpic.BackgroundImage = myGetImage.GetImage(tlImgPath + Banner);
            }
            else
            {
                Bannerpic.Visible = false;
            }
        }

        public static string GetTlImgPath(string picFile)
        {
            // Resolves a tool picture name to a file path. Names starting with "@" always map to
            // C:\SAM\TlImages. Other names are looked for in the relative TW-Pictures\TlPicUsing
            // folder and fall back to C:\SAM\TlImages when not found. Example: "@drill.jpg" gives
            // C:\SAM\TlImages\@drill.jpg. A null name throws, is traced and yields an empty
            // string.
            try
            {
                string ImgPath;
                if (picFile.StartsWith("@"))
                {
                    ImgPath = "C:\\SAM\\TlImages\\" + picFile;
                }
                else
                {
                    ImgPath = ".\\TW-Pictures\\TlPicUsing\\" + picFile;
                    if (!File.Exists(ImgPath))//For the later version.
                    {
                        ImgPath = "C:\\SAM\\TlImages\\" + picFile;
                    }
                }
                return ImgPath;
            }
            catch (Exception ex)
            {
                TraceLineMsg(ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Return true when own img exist, return false when no own img.
        /// </summary>
        public static bool HasMyOwnImg()
        {
            // Any file matching "@*.jpg" in C:\SAM\TlImages counts. Directory.GetFiles throws if
            // that folder does not exist.
            string[] files = Directory.GetFiles("C:\\SAM\\TlImages\\", "@*.jpg");
            if (files.Length > 0) return true;
            return false;
        }



        public static string SetUpdateTlStatusCmdText(int tn, string status)
        {
            // Builds, but does not run, the UPDATE that sets a tool's UseStatus and the current
            // user name. Assembly types 2 and 3 update the TlAssembly row keyed by TlHdID, and
            // every other tool updates its Tool row keyed by ToolID. The status and user name pass
            // through EscapeSql.
            StringBuilder str = new StringBuilder();
            Tool tool = TWformObject.Instance.tool[tn - 1];
            if (tool.TlHdAsmby == 2 || tool.TlHdAsmby == 3)//If tool is a Asse Mster that has sub tools
            {
                str.Append("UPDATE [dbo].[").Append("TlAssembly").Append("] SET [UseStatus]= '");
                str.Append(EscapeSql(status)).Append("',[Username]='").Append(EscapeSql(TWformObject.Instance.user.Name));
                str.Append("' WHERE [TlHdID]= '").Append(tool.ToolID).Append("'");
            }
            else//If tool is single tool
            {
                str.Append("UPDATE [dbo].[").Append("Tool").Append("] SET [UseStatus]='");
                str.Append(EscapeSql(status)).Append("', [Username] ='").Append(EscapeSql(TWformObject.Instance.user.Name));
                str.Append("' WHERE [ToolID]= '").Append(tool.ToolID).Append("'");
            }
            return (str.ToString());
        }

        public static bool UserNoAccMApermission()
        {//for User type, there is no MA permission.
            // Returns true when access is to be refused: an account of type "User" working on type
            // MA without the MA permission flag. Every other user type, and every other
            // machine-tool type, returns false.
            if (TWformObject.Instance.user.UserType == "User" && myStaticVar.MachTlTypeChosen == "MA" && !TWformObject.Instance.user.MA)
            {
                return true;
            }
            return false;
        }

        public static void OnOffBttnClickFn(OnOffButton.OnOffButton ob)
        {
            // Flips the button's On state.
            if (ob.On)
            {
                ob.On = false;
            }
            else
            {
                ob.On = true;
            }

        }

        public static void ShowToolTipMsg(ToolTip toolTip, DataGridView dgv, string msg)
        {
            // Each ShowToolTipMsg overload sets the tip only when its current text differs.
            // Repeated calls with the same message leave the existing tooltip as it is.
            if (string.Compare(toolTip.GetToolTip(dgv), msg) != 0)
            {
                toolTip.SetToolTip(dgv, msg);
            }
        }

        public static void ShowToolTipMsg(ToolTip toolTip, Form form, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(form), msg) != 0)
            {
                toolTip.SetToolTip(form, msg);
            }
        }

        public static void ShowToolTipMsg(ToolTip toolTip, Label lab, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(lab), msg) != 0)
            {
                toolTip.SetToolTip(lab, msg);
            }
        }
        public static void ShowToolTipMsg(ToolTip toolTip, OnOffButton.OnOffButton bttn, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(bttn), msg) != 0)
            {
                toolTip.SetToolTip(bttn, msg);
            }
        }
        public static void ShowToolTipMsg(ToolTip toolTip, PictureBox pb, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(pb), msg) != 0)
            {
                toolTip.SetToolTip(pb, msg);
            }
        }
        public static void ShowToolTipMsg(ToolTip toolTip, Button pb, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(pb), msg) != 0)
            {
                toolTip.SetToolTip(pb, msg);
            }
        }
        public static void ShowToolTipMsg(ToolTip toolTip, DoubleBufferPanel panel, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(panel), msg) != 0)
            {
                toolTip.SetToolTip(panel, msg);
            }
        }
        public static void ShowToolTipMsg(ToolTip toolTip, TextBoxEx tb, string msg)
        {
            if (string.Compare(toolTip.GetToolTip(tb), msg) != 0)
            {
                toolTip.SetToolTip(tb, msg);
            }
        }

        public static void TutorialVideo()
        {
            // Opens the how-to page through LaunchBrowser, so the same default-browser lookup and
            // no-browser message apply.
            myFunctionModel.LaunchBrowser(@"http://www.product-site.example/howto.htm");
        }

        public static void ShowJobFolder(TextBox tb, Point SingleLinePoint, Size SingleLineSize, Point MultiLinePoint, Size MultilineSize, Label MsgLab)
        {
            // Switches tb between a one-line and a multi-line layout depending on whether its text
            // fits. The text width, measured in tb's font, is compared with the box width plus two
            // dot widths. For a 200-pixel box and a 4-pixel dot, text of 208 pixels or more
            // switches to MultiLinePoint and MultilineSize. Errors go to MsgLab.
            try
            {
                Graphics g = Graphics.FromHwnd(tb.Handle);
                int suffixW = g.MeasureString(".", tb.Font).ToSize().Width;
                int tbW = tb.Width;

                if (g.MeasureString(tb.Text, tb.Font).ToSize().Width >= (tbW + 2 * suffixW))
                {
                    tb.Multiline = true;
                    tb.Location = MultiLinePoint;
                    tb.Size = MultilineSize;
                }
                else
                {
                    tb.Multiline = false;
                    tb.Location = SingleLinePoint;
                    tb.Size = SingleLineSize;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }



        }


        public static void ShowJobFolder(TextBox tb, Point SingleLinePoint, Size SingleLineSize, BorderStyle SingBordStyle, Point MultiLinePoint, Size MultilineSize, BorderStyle MultBordStyle, Label MsgLab)
        {
            // Runs the same fit test as the overload above and also applies the border style that
            // belongs to the chosen layout.
            try
            {
                Graphics g = Graphics.FromHwnd(tb.Handle);
                int suffixW = g.MeasureString(".", tb.Font).ToSize().Width;
                int tbW = tb.Width;

                if (g.MeasureString(tb.Text, tb.Font).ToSize().Width >= (tbW + 2 * suffixW))
                {
                    tb.Multiline = true;
                    tb.Location = MultiLinePoint;
                    tb.Size = MultilineSize;
                    tb.BorderStyle = MultBordStyle;
                }
                else
                {
                    tb.Multiline = false;
                    tb.Location = SingleLinePoint;
                    tb.Size = SingleLineSize;
                    tb.BorderStyle = SingBordStyle;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        public static string AddTimestamp(string code, string controllerType)
        {
            // Stamps the first program-number word of a G-code text with a timestamp comment. The
            // whole text is upper-cased first. Each word that is an O followed by letters, digits
            // or ._+- has its full line rebuilt, and the controller's syntax object decides
            // whether the word lies in a comment. The first word outside a comment gets the stamp
            // after its trimmed line, and the result is returned at once. If none qualifies, the
            // upper-cased text comes back otherwise unchanged.
            DateTime dt = DateTime.Now;
            string timestamp = "TIMESTAMP";
            string warning = "WARNING";
            StringBuilder sb = new StringBuilder();
            code = code.ToUpper();


            Regex rgO = new Regex(@"O[A-Z0-9._+-]+", RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match m = rgO.Match(code);
            IGcodeSyntax gcodeSyntax;
            if (controllerType.Equals("Fadal 88"))
            {
                gcodeSyntax = new Fadal88CodeSyntax();
            }
            else
            {
                gcodeSyntax = new HaasFanucCodeSyntax();
            }

            while (m.Success)
            {
                string mValue = m.Value;
                int indexOfMValue = code.IndexOf(mValue);
                string prefixStr1 = "";
                // prefixStr2 and suffixStr1 split the text at the word, and code moves past the
                // rest of that line, so the next search starts on the following line. Example:
                // "%\nO1234 (PART)\nG0X0\n" gives prefixStr1 "%\n", the line "O1234 (PART)\n" and
                // code "G0X0\n".
                string prefixStr2 = code.Substring(0, indexOfMValue);
                string suffixStr1 = code.Substring(indexOfMValue);
                code = code.Substring(indexOfMValue + mValue.Length);
                if (code.Contains("\n"))
                {
                    int indexOfN = code.IndexOf("\n");
                    code = code.Substring(indexOfN + 1);
                }
                else
                {
                    code = "";
                }
                if (prefixStr2.Contains("\n"))
                {
                    int indexOfN = prefixStr2.LastIndexOf("\n");
                    prefixStr1 = prefixStr2.Substring(0, indexOfN + 1);
                    prefixStr2 = prefixStr2.Substring(indexOfN + 1);
                }
                if (suffixStr1.Contains("\n"))
                {
                    int indexOfN = suffixStr1.IndexOf("\n");
                    suffixStr1 = suffixStr1.Substring(0, indexOfN + 1);
                }
                string str = prefixStr2 + suffixStr1;
                // For the example above, a word outside a comment produces "%\nO1234 (PART)", then
                // the timestamp comment ending in CRLF, then "G0X0\n".
                if (!gcodeSyntax.IsInCmtLineForOnlyLetter(str, mValue))
                {
                    string timestampStr = "<!-" + timestamp + ":[" + dt.ToString() + "]. " + warning + ": DO NOT CHANGE!-->\r\n";
                    // A following line that holds both TIMESTAMP and WARNING is an earlier stamp
                    // and is dropped, so stamps do not pile up. When no line break remains, the
                    // checked line is empty and nothing is dropped.
                    int nIndex = code.IndexOf("\n");
                    string nLineStr = code.Substring(0, nIndex + 1);
                    if (nLineStr.Contains(timestamp) && nLineStr.Contains(warning))
                    {
                        code = code.Substring(nIndex + 1);
                    }

                    if (prefixStr1 != "")
                    {
                        sb.Append(prefixStr1);
                    }
                    // Trimming removes the line's own line break, so the stamp lands on the same
                    // line as the program word. An older stamp inside that line, from the first
                    // "<!-" to the last "-->", is removed first.
                    str = str.Trim();
                    if (str.Contains("<!-") && str.Contains("-->"))//Delete the old timestamp.
                    {
                        string pattern = "<!-.*-->";
                        Regex rgTimestamp = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled);
                        Match mTimestamp = rgTimestamp.Match(str);
                        if (mTimestamp.Success)
                        {
                            string mStrTimestamp = mTimestamp.Value;
                            str = str.Replace(mStrTimestamp, "");
                        }
                    }
                    sb.Append(str);
                    sb.Append(timestampStr);
                    sb.Append(code);
                    return sb.ToString();
                }
                // A word inside a comment leaves its line as it was, and the search continues in
                // the text after that line.
                sb.Append(prefixStr1);
                sb.Append(str);
                m = rgO.Match(code);
            }
            sb.Append(code);
            return sb.ToString();
        }

        public static void SaveDelTimeFn(string MachTlType, int tn, bool CommTl)
        {
            // Records the current time as the deletion time of tool tn for MachTlType. The
            // DelMastCMTl row is updated, and a row is inserted when the update does not affect
            // exactly one row. The same time is then stored on the in-memory comTool or tool entry
            // (tn is 1-based), so database and memory hold the same moment. The time is written in
            // DateTime's default culture format.
            StringBuilder sb = new StringBuilder();
            DateTime dt = DateTime.Now;
            sb.Append("UPDATE [dbo].[").Append("DelMastCMTl").Append("] SET [DelTime] ='").Append(dt);
            sb.Append("'WHERE [MachTlType]='").Append(MachTlType).Append("' AND [ToolNum] = '").Append(tn).Append("'");
            if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString()) != 1)
            {
                SQLFunctions.InsertThreeCols(myStaticVar.ConnStrTWMDB, "DelMastCMTl", "MachTlType", "ToolNum", "DelTime", MachTlType, tn.ToString(), dt.ToString());
            }
            if (CommTl)
            {
                TWformObject.Instance.comTool[tn - 1].DelTime = dt;
            }
            else
            {
                TWformObject.Instance.tool[tn - 1].DelTime = dt;
            }
        }

        public static void SetSAMJobsPath()
        {
            // Sets SAMJobsPath to the jobs folder for the chosen mill, lathe or combi type. An
            // unknown type leaves the previous path in place.
            switch (myStaticVar.MachTlTypeChosen)
            {
                case "MA":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MA";
                    break;
                case "MB":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MB";
                    break;
                case "MD":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MD";
                    break;
                case "ME":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\ME";
                    break;
                case "MF":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MF";
                    break;
                case "MG":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MG";
                    break;
                case "MH":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MH";
                    break;
                case "MK":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Mill\MK";
                    break;
                case "LA":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Lathe\LA";
                    break;
                case "LB":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Lathe\LB";
                    break;
                case "LD":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Lathe\LD";
                    break;
                case "LE":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Lathe\LE";
                    break;
                case "CA":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Combi\CA";
                    break;
                case "CB":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Combi\CB";
                    break;
                case "CD":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Combi\CD";
                    break;
                case "CE":
                    myStaticVar.SAMJobsPath = @"C:\SAM\Jobs\Combi\CE";
                    break;
                default:
                    break;
            }
        }

        public static string GetFileContent(string path)
        {
            string content = "";
            // Reads the whole file as text with FileShare.ReadWrite, so a file another process
            // holds open for writing can still be read. A missing file throws
            // FileNotFoundException to the caller.
            using (StreamReader sr1 = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                content = sr1.ReadToEnd();
                sr1.Close();
            }
            return content;
        }

        public static bool ChkIsReturnNotExit()
        {
            // True when any of the six listed myStaticVar selection flags is set; the common-tool
            // variant below checks its own five flags.
            if (myStaticVar.TlTrsfSel || myStaticVar.CnvtCodeSAMSel || myStaticVar.AsgnTn4ChgdTlSel || myStaticVar.SettDelTool || myStaticVar.SettMTlSelTn || myStaticVar.SettMTlSelEmpTn)
            {
                return true;
            }
            return false;
        }

        public static bool ChkIsReturnNotExitCMTl()
        {
            if (myStaticVar.SettMvCMTlSelTn || myStaticVar.SettMvCMTlSelEmpTn || myStaticVar.SettDelCMTool || myStaticVar.CnvtCMTlCodeSAMSel || myStaticVar.AsgnCMTn4ChgdTlSel)
            {
                return true;
            }
            return false;
        }

        public static bool ChkActivationCodeInitialData(string passCode, bool toSaveTWTypeFlag, string cpuInfo)
        {
            // Validates passCode against this computer's cpuInfo and applies its limits to
            // myStaticVar. Each field is decoded with myDictionary40, and a fresh code is
            // generated from a digest of cpuInfo plus all the fields. The code is accepted only
            // when that regenerated code equals passCode exactly. Accepted codes set the panel
            // limits, the time flag and the activated flag, and with toSaveTWTypeFlag they are
            // also written to the database. A rejected code or an expired subscription resets the
            // limits to one MA panel and returns false; an exception returns false without that
            // reset.
            try
            {
                // The demo code skips all decoding: it gives one MA panel and no others, sets
                // activated, and leaves the database untouched.
                if (passCode == "<DEMO_ACTIVATION_CODE>")//Demo activation code.
                {    //Set myStaticVar.MAmaxPanel etc.:
                    myStaticVar.MAmaxPanel = 1;
                    myStaticVar.MBmaxPanel = 0;
                    myStaticVar.MDmaxPanel = 0;
                    myStaticVar.MEmaxPanel = 0;
                    myStaticVar.MFmaxPanel = 0;
                    myStaticVar.MGmaxPanel = 0;
                    myStaticVar.MHmaxPanel = 0;
                    myStaticVar.MKmaxPanel = 0;
                    myStaticVar.CMTlmaxPanel = 0;
                    myStaticVar.SAMActivated = true;
                    return true;
                }

                MD5 md5 = new MD5();
                myDictionary40 ml = new myDictionary40();

                string UnlimitedKey = ml.GetUnlimitedKeyFromPwd(passCode);
                bool TimeUnlimited = ml.IsUnlimitedTime(passCode);

                string MAWType;
                string MATlTaper;
                ml.GetTWtypeTaper("MA", passCode, out MAWType, out MATlTaper);
                string MAPanel = ml.GetMAPanelFromPwd(passCode);

                string MBWType;
                string MBTlTaper;
                ml.GetTWtypeTaper("MB", passCode, out MBWType, out MBTlTaper);
                string MBPanel = ml.GetMBPanelFromPwd(passCode);

                string MDWType;
                string MDTlTaper;
                ml.GetTWtypeTaper("MD", passCode, out MDWType, out MDTlTaper);
                string MDPanel = ml.GetMDPanelFromPwd(passCode);

                string MEWType;
                string METlTaper;
                ml.GetTWtypeTaper("ME", passCode, out MEWType, out METlTaper);
                string MEPanel = ml.GetMEPanelFromPwd(passCode);

                string MFWType;
                string MFTlTaper;
                ml.GetTWtypeTaper("MF", passCode, out MFWType, out MFTlTaper);
                string MFPanel = ml.GetMFPanelFromPwd(passCode);

                string MGWType;
                string MGTlTaper;
                ml.GetTWtypeTaper("MG", passCode, out MGWType, out MGTlTaper);
                string MGPanel = ml.GetMGPanelFromPwd(passCode);

                string MHWType;
                string MHTlTaper;
                ml.GetTWtypeTaper("MH", passCode, out MHWType, out MHTlTaper);
                string MHPanel = ml.GetMHPanelFromPwd(passCode);

                string MKWType;
                string MKTlTaper;
                ml.GetTWtypeTaper("MK", passCode, out MKWType, out MKTlTaper);
                string MKPanel = ml.GetMKPanelFromPwd(passCode);

                string CommonTWPanel = ml.GetCommonTWPanelFromPwd(passCode);
                string BuyType = ml.GetBuyTypeFromPwd(passCode);
                string YearKey = ml.GetYearKeyFromPwd(passCode);
                string SoftVerType = ml.GetSoftVerTypeFromPwd(passCode);
                // AdvancedVer needs both the code's version type and the AdvancedVer flag in
                // MiscBool. It is assigned before the code comparison below, so it keeps this
                // value even when the code is then rejected.
                if (SoftVerType == "Advanced" && myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "AdvancedVer"), myStaticVar.ConnStrTWMDB)))
                {
                    myStaticVar.AdvancedVer = true;
                }
                else
                {
                    myStaticVar.AdvancedVer = false;
                }

                // The digest input is cpuInfo followed by every decoded field in a fixed order.
                // Changing that order, or the set of fields, changes the regenerated code, so
                // codes issued earlier would no longer match.
                string OriStr = cpuInfo + UnlimitedKey + MAWType + MATlTaper + MAPanel + MBWType + MBTlTaper + MBPanel +
                    MDWType + MDTlTaper + MDPanel + MEWType + METlTaper + MEPanel + MFWType + MFTlTaper + MFPanel + MGWType + MGTlTaper +
                    MGPanel + MHWType + MHTlTaper + MHPanel + MKWType + MKTlTaper + MKPanel + CommonTWPanel + BuyType + YearKey + SoftVerType;

                string tmpStr = md5.getMD5ofStr(OriStr);
                // Only the first nine characters of the digest go into the code generator.
                tmpStr = tmpStr.Substring(0, 9);

                //Evaluating pass code by MD5 method
                //Generate Passcode: 
                string Pwd = ml.GenPwdCodeFn(tmpStr, UnlimitedKey, MAWType, MATlTaper, MAPanel, MBWType, MBTlTaper, MBPanel, MDWType, MDTlTaper, MDPanel, MEWType, METlTaper, MEPanel,
                                             MFWType, MFTlTaper, MFPanel, MGWType, MGTlTaper, MGPanel, MHWType, MHTlTaper, MHPanel, MKWType, MKTlTaper, MKPanel, CommonTWPanel, BuyType, YearKey, SoftVerType);

                if (Pwd == passCode)
                {
                    if (BuyType == "Subscription")//For checking subscriptionn yearkey
                    {
                        //Expire of subscription
                        string verino = myStaticVar.Version.Substring(0, 2);
                        // A subscription stays valid only while the first two characters of
                        // myStaticVar.Version equal the two-digit year carried in the code.
                        // Otherwise the restricted limits are applied and false is returned.
                        if (verino != ml.GetTwoDigitYearFromPwd(passCode))
                        {
                            //this is for subscription.
                            myStaticVar.MAmaxPanel = 1;
                            myStaticVar.MBmaxPanel = 0;
                            myStaticVar.MDmaxPanel = 0;
                            myStaticVar.MEmaxPanel = 0;
                            myStaticVar.MFmaxPanel = 0;
                            myStaticVar.MGmaxPanel = 0;
                            myStaticVar.MHmaxPanel = 0;
                            myStaticVar.MKmaxPanel = 0;
                            myStaticVar.CMTlmaxPanel = 0;
                            myStaticVar.SAMActivated = false;
                            return false;
                        }
                    }

                    // Subscription and purchase codes force the list view and store that choice in
                    // MiscString. GoToToolWallViewOrListView reads it through TWView.
                    if (BuyType == "Subscription" || BuyType == "Purchase")//for subscription or purchase both show list view
                    {
                        myStaticVar.TWView = "TWListView";
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString", "Value", myStaticVar.TWView, "Name", "TWView"));
                    }
                    if (TimeUnlimited)
                    {
                        myStaticVar.TimeUnlimited = true;
                    }
                    else
                    {
                        myStaticVar.TimeUnlimited = false;
                    }
                    myStaticVar.MAmaxPanel = myConvertor.ToInt32(MAPanel);
                    myStaticVar.MBmaxPanel = myConvertor.ToInt32(MBPanel);
                    myStaticVar.MDmaxPanel = myConvertor.ToInt32(MDPanel);
                    myStaticVar.MEmaxPanel = myConvertor.ToInt32(MEPanel);
                    myStaticVar.MFmaxPanel = myConvertor.ToInt32(MFPanel);
                    myStaticVar.MGmaxPanel = myConvertor.ToInt32(MGPanel);
                    myStaticVar.MHmaxPanel = myConvertor.ToInt32(MHPanel);
                    myStaticVar.MKmaxPanel = myConvertor.ToInt32(MKPanel);
                    int commTlmaxP = myConvertor.ToInt32(CommonTWPanel);
                    // A common-tool panel count of 0 or less from the code still gives one panel.
                    if (commTlmaxP > 0)
                    {
                        myStaticVar.CMTlmaxPanel = commTlmaxP;
                    }
                    else
                    {
                        myStaticVar.CMTlmaxPanel = 1;
                    }
                    myStaticVar.SAMActivated = true;
                    // With toSaveTWTypeFlag set, the code is stored as ActivationCode. Each type
                    // whose wall type is not "None" has its MachTaper row updated to the code's
                    // panel count, taper and wall type, or inserted with those values and a
                    // machine count of 4. Existing rows with fewer than 4 machines are raised to
                    // 4. The common-tool row CM40 is always updated or inserted, using wall type
                    // ToolWall and a machine count of 0 on insert.
                    if (toSaveTWTypeFlag)
                    {
                        SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MiscString", "Value", passCode, "Name", "ActivationCode"));
                        if (MAWType != "None")
                        {
                            // Counting the rows first decides between UPDATE and INSERT. The same
                            // block repeats for MB, MD, ME, MF, MG, MH and MK, changing only the
                            // type code and its fields.
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MA").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MAmaxPanel, "MachTlType", "MA"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MATlTaper, "MachTlType", "MA"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MAWType, "MachTlType", "MA"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MA"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MA"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MA", MATlTaper, myStaticVar.MAmaxPanel, 4, MAWType);
                            }
                        }
                        if (MBWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MB").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MBmaxPanel, "MachTlType", "MB"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MBTlTaper, "MachTlType", "MB"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MBWType, "MachTlType", "MB"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MB"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MB"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MB", MBTlTaper, myStaticVar.MBmaxPanel, 4, MBWType);
                            }
                        }
                        if (MDWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MD").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MDmaxPanel, "MachTlType", "MD"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MDTlTaper, "MachTlType", "MD"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MDWType, "MachTlType", "MD"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MD"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MD"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MD", MDTlTaper, myStaticVar.MDmaxPanel, 4, MDWType);
                            }
                        }
                        if (MEWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("ME").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MEmaxPanel, "MachTlType", "ME"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", METlTaper, "MachTlType", "ME"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MEWType, "MachTlType", "ME"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "ME"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "ME"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "ME", METlTaper, myStaticVar.MEmaxPanel, 4, MEWType);
                            }
                        }
                        if (MFWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MF").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MFmaxPanel, "MachTlType", "MF"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MFTlTaper, "MachTlType", "MF"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MFWType, "MachTlType", "MF"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MF"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MF"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MF", MFTlTaper, myStaticVar.MFmaxPanel, 4, MFWType);
                            }
                        }
                        if (MGWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MG").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MGmaxPanel, "MachTlType", "MG"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MGTlTaper, "MachTlType", "MG"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MGWType, "MachTlType", "MG"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MG"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MG"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MG", MGTlTaper, myStaticVar.MGmaxPanel, 4, MGWType);
                            }
                        }
                        if (MHWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MH").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MHmaxPanel, "MachTlType", "MH"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MHTlTaper, "MachTlType", "MH"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MHWType, "MachTlType", "MH"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MH"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MH"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MH", MHTlTaper, myStaticVar.MHmaxPanel, 4, MHWType);
                            }
                        }
                        if (MKWType != "None")
                        {
                            StringBuilder sbC = new StringBuilder();
                            sbC.AppendLine("SELECT COUNT(*)");
                            sbC.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                            sbC.Append("WHERE [MachTlType] ='").Append("MK").Append("'");
                            if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbC.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                            {
                                StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.MKmaxPanel, "MachTlType", "MK"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Taper", MKTlTaper, "MachTlType", "MK"));
                                sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", MKWType, "MachTlType", "MK"));
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                                int MachCount = myConvertor.ToInt16(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MachTaper", "MachCount", "MachTlType", "MK"), myStaticVar.ConnStrTWMDB));
                                if (MachCount < 4)
                                {
                                    SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, SQLFunctions.CmdUpdateOneVal("MachTaper", "MachCount", "4", "MachTlType", "MK"));
                                }
                            }
                            else
                            {
                                SQLFunctions.InsertMachTaper("MachTaper", "MK", MKTlTaper, myStaticVar.MKmaxPanel, 4, MKWType);
                            }
                        }
                        StringBuilder sbComm = new StringBuilder();
                        sbComm.AppendLine("SELECT COUNT(*)");
                        sbComm.Append("FROM [dbo].[").Append("MachTaper").AppendLine("]");
                        sbComm.Append("WHERE [MachTlType] ='").Append("CM40").Append("'");
                        if (myConvertor.ToInt32(SQLFunctions.SelectOneField(sbComm.ToString(), myStaticVar.ConnStrTWMDB)) > 0)
                        {
                            StringBuilder sb = new StringBuilder();//Update tool wall data to default.Careful changes.
                            sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "Panel", myStaticVar.CMTlmaxPanel, "MachTlType", "CM40"));
                            sb.AppendLine(SQLFunctions.CmdUpdateOneVal("MachTaper", "TWType", "ToolWall", "MachTlType", "CM40"));
                            SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, sb.ToString());
                        }
                        else
                        {
                            SQLFunctions.InsertMachTaper("MachTaper", "CM40", "CM40", myStaticVar.CMTlmaxPanel, 0, "ToolWall");
                        }
                    }
                    return true;
                }
                else
                {
                    // A mismatched code falls back to the restricted state: one MA panel, no
                    // others, and not activated.
                    myStaticVar.MAmaxPanel = 1;
                    myStaticVar.MBmaxPanel = 0;
                    myStaticVar.MDmaxPanel = 0;
                    myStaticVar.MEmaxPanel = 0;
                    myStaticVar.MFmaxPanel = 0;
                    myStaticVar.MGmaxPanel = 0;
                    myStaticVar.MHmaxPanel = 0;
                    myStaticVar.MKmaxPanel = 0;
                    myStaticVar.CMTlmaxPanel = 0;
                    myStaticVar.SAMActivated = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // An exception returns false but leaves myStaticVar as far as it had got, so the
                // limits or AdvancedVer may already have changed.
                TraceLineMsg(ex.Message);
                return false;//To avoid unexpected error.
            }
        }


        public static bool ProfileOn()
        {
            // Reads the TlProfileOn flag from MiscBool.
            return myConvertor.ToBool(SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscBool", "Value", "Name", "TlProfileOn"), myStaticVar.ConnStrTWMDB));
        }

        public static void CopyTlDXFfileName(string oriTlID, string newTlID)
        {
            // Copies a tool's DXF profile to the new tool id when a profile exists. File.Copy
            // without overwrite throws IOException if the new id already has a profile.
            string oriPath = @"C:\SAM\Profile\Tool\" + oriTlID + ".DXF";
            string newPath = @"C:\SAM\Profile\Tool\" + newTlID + ".DXF";
            if (File.Exists(oriPath))//To void the error of no dxf's this time, but duplicate tool later.
            {
                File.Copy(oriPath, newPath);
            }
        }

        public static void ChangeTlDXFfileName(string oriTlID, string newTlID)
        {
            // Renames the profile to the new tool id when one exists. File.Move throws if a file
            // with the destination name already exists.
            string oriPath = @"C:\SAM\Profile\Tool\" + oriTlID + ".DXF";
            string newPath = @"C:\SAM\Profile\Tool\" + newTlID + ".DXF";
            if (File.Exists(oriPath))//To void the error of no dxf's this time, but duplicate tool later.
            {
                File.Move(oriPath, newPath);
            }

        }

        public static bool ChkTlStatusNotReadyForUse(string status)
        {
            // Not ready means blocked, or one of "No Data" and "In Tray". Comparisons are exact
            // and case-sensitive.
            if (ChkTlStatusBlocked(status) || status == "No Data" || status == "In Tray")
            {
                return true;
            }
            return false;
        }

        public static bool ChkTlStatusBlocked(string status)
        {
            // Lists the five blocking statuses. Any other text, including an empty one, counts as
            // not blocked.
            if (status == "Broken" || status == "No Consumable" || status == "Other" || status == "Service" || status == "Borrowed")
            {
                return true;
            }
            return false;
        }

        public static void SetDemoMachData(string MachTlType, string cncId, int machNo)
        {
			// Fills the shared DemoMach with a fixed 20-pocket demo machine for MachTlType, cncId
			// and machNo. The branches differ only in unit-dependent values: the metric ones are
			// the inch ones times 25.4. Examples are 12 in to 305 mm maximum length, 4 in to 102
			// mm pocket spacing, and an offset of 20.5626 to 522.2901. All other settings are the
			// same in both, including 9600 baud, 8 data bits, no parity and one stop bit.
			if (myStaticVar.UnitType == "inch")
			{
				TWformObject.Instance.DemoMach.BaudRate = 9600;
				TWformObject.Instance.DemoMach.CNCID = cncId;
				TWformObject.Instance.DemoMach.Controller = "Haas Mill";
				TWformObject.Instance.DemoMach.DataBits = 8;
				TWformObject.Instance.DemoMach.DataTransOn = false;
				TWformObject.Instance.DemoMach.IniStartZ = (decimal)1;
				TWformObject.Instance.DemoMach.JobFolder = "";
				TWformObject.Instance.DemoMach.JobNo = "";
				TWformObject.Instance.DemoMach.JobSetupMthd = "SAM";
				TWformObject.Instance.DemoMach.JobWait = "";
				TWformObject.Instance.DemoMach.MachNo = machNo;
				TWformObject.Instance.DemoMach.MachTlType = MachTlType;
				TWformObject.Instance.DemoMach.Material = "";
				TWformObject.Instance.DemoMach.MaxTlLen = (decimal)12;
				TWformObject.Instance.DemoMach.MultiSetupOn = false;
				TWformObject.Instance.DemoMach.myEncoding = Encoding.Default;
				TWformObject.Instance.DemoMach.myHandshake = Handshake.None;
				TWformObject.Instance.DemoMach.myParity = Parity.None;
				TWformObject.Instance.DemoMach.myStopBits = StopBits.One;
				TWformObject.Instance.DemoMach.Name = "Demo Machine";
				TWformObject.Instance.DemoMach.OffsetConst = (decimal)20.5626;
				TWformObject.Instance.DemoMach.OffsetInMachine = false;
				TWformObject.Instance.DemoMach.PktSpace = (decimal)4;
				TWformObject.Instance.DemoMach.Pocket = 20;
				TWformObject.Instance.DemoMach.PortName = "";
				TWformObject.Instance.DemoMach.Qty = 0;
				TWformObject.Instance.DemoMach.RandomAcc = false;
				TWformObject.Instance.DemoMach.RunOn = false;
				TWformObject.Instance.DemoMach.SpindleCool = false;
				TWformObject.Instance.DemoMach.SpindleTrans = true;
				TWformObject.Instance.DemoMach.TableMove = false;
				TWformObject.Instance.DemoMach.RmvdTlOffSetZeroOn = false;
				TWformObject.Instance.DemoMach.TlWait = false;
				TWformObject.Instance.DemoMach.X = (decimal)0;
				TWformObject.Instance.DemoMach.Y = (decimal)0;
				TWformObject.Instance.DemoMach.Z = (decimal)0;
                TWformObject.Instance.DemoMach.TWIGsetup = true;
			}
			else
			{
				TWformObject.Instance.DemoMach.BaudRate = 9600;
				TWformObject.Instance.DemoMach.CNCID = cncId;
				TWformObject.Instance.DemoMach.Controller = "Haas Mill";
				TWformObject.Instance.DemoMach.DataBits = 8;
				TWformObject.Instance.DemoMach.DataTransOn = false;
				TWformObject.Instance.DemoMach.IniStartZ = (decimal)25;
				TWformObject.Instance.DemoMach.JobFolder = "";
				TWformObject.Instance.DemoMach.JobNo = "";
				TWformObject.Instance.DemoMach.JobSetupMthd = "SAM";
				TWformObject.Instance.DemoMach.JobWait = "";
				TWformObject.Instance.DemoMach.MachNo = machNo;
				TWformObject.Instance.DemoMach.MachTlType = MachTlType;
				TWformObject.Instance.DemoMach.Material = "";
				TWformObject.Instance.DemoMach.MaxTlLen = (decimal)305;
				TWformObject.Instance.DemoMach.MultiSetupOn = false;
				TWformObject.Instance.DemoMach.myEncoding = Encoding.Default;
				TWformObject.Instance.DemoMach.myHandshake = Handshake.None;
				TWformObject.Instance.DemoMach.myParity = Parity.None;
				TWformObject.Instance.DemoMach.myStopBits = StopBits.One;
				TWformObject.Instance.DemoMach.Name = "Demo Machine";
				TWformObject.Instance.DemoMach.OffsetConst = (decimal)522.2901;
                TWformObject.Instance.DemoMach.OffsetInMachine = false;
				TWformObject.Instance.DemoMach.PktSpace = (decimal)102;
				TWformObject.Instance.DemoMach.Pocket = 20;
				TWformObject.Instance.DemoMach.PortName = "";
				TWformObject.Instance.DemoMach.Qty = 0;
				TWformObject.Instance.DemoMach.RandomAcc = false;
				TWformObject.Instance.DemoMach.RunOn = false;
				TWformObject.Instance.DemoMach.SpindleCool = false;
				TWformObject.Instance.DemoMach.SpindleTrans = true;
				TWformObject.Instance.DemoMach.TableMove = false;
                TWformObject.Instance.DemoMach.RmvdTlOffSetZeroOn = false;
                TWformObject.Instance.DemoMach.TlWait = false;
				TWformObject.Instance.DemoMach.X = (decimal)0;
				TWformObject.Instance.DemoMach.Y = (decimal)0;
				TWformObject.Instance.DemoMach.Z = (decimal)0;
                TWformObject.Instance.DemoMach.TWIGsetup = true;
			}
        }

        public static void CopyFiles(string FromPath, string ToPath, Label lb)
        {
            // Copies FromPath to ToPath and overwrites an existing target. A missing source only
            // writes a message to lb.
            if (File.Exists(FromPath))
            {
                if (File.Exists(ToPath))
                {
                    File.Copy(FromPath, ToPath, true);
                }
                else
                {
                    File.Copy(FromPath, ToPath);
                }
            }
				
            else
            {
                lb.Text = "The file " + FromPath + " doesn't exist in the folder";
            }
        }

		public static void BackgoundWorkerReportProgress(BackgroundWorker worker, int i, int total)
		{
			// Converts i of total to a whole percentage. Decimal division avoids integer
			// truncation before the multiply, and the cast truncates the result, e.g. 3 of 8 gives
			// 37. total must be non-zero. ReportProgress throws unless the worker has
			// WorkerReportsProgress enabled.
			int progress = (int)((decimal)i / (decimal)total * 100);
			worker.ReportProgress(progress);
		}

		public static void ProgressBarValue(ProgressBar progressbar, int i, int total)
		{
			// Writes the same percentage to the bar. The bar's Maximum must be at least the
			// computed value, or the assignment throws ArgumentOutOfRangeException.
			int progress = (int)((decimal)i / (decimal)total * 100);
			progressbar.Value = progress;
		}

        private static string SetGetEmaxConditionCmd(string tlIDColName, string tlID)
        {
            // Builds a WHERE fragment that matches a tool id in the given column and the currently
            // selected material, e.g. " [ToolID] ='12' AND [PMaterialID] ='3'".
            StringBuilder condition = new StringBuilder();
            condition.Append(" [").Append(tlIDColName).Append("] ='").Append(EscapeSql(tlID)).Append("' AND [PMaterialID] ='");
            condition.Append(myStaticVar.SelMaterialID).Append("'");
            return condition.ToString();
        }

		public static void SetZeroIfEmpty(TextBoxEx current_tbx, TextBoxEx tbx)
		{
			// Puts "0" into tbx when it is empty and is not the box being edited, so fields the
			// user left blank read as zero.
			if (current_tbx != tbx && tbx.Text == "")
			{
				tbx.Text = "0";
			}
		}

        #region Log function for bug tracking

        /// <summary>
        /// Writes a time-stamped line through the Trace listeners for bug tracking.
        /// </summary>
        [Conditional("TRACE")]
        public static void TraceLineMsg(string msg)
        {
            //TraceLine Function can be used successfully in both debug mode and release mode
            Trace.WriteLine("[" + DateTime.Now.ToLocalTime() + ":] " + msg);
            // The Conditional attribute means calls to this method only take effect in code
            // compiled with the TRACE symbol defined. Without it, catch blocks whose only action
            // is this call drop the error without a record. Flush pushes the line to every
            // listener at once.
            Trace.Flush();
        }

        #endregion
        public static void ProgCorrptedWarn(string picName)
        {
            // Shows the corrupted-image warning for picName through YesNoSmalFrm with the
            // "ProgCorrupted" key. What happens after that is up to that form.
            string tlWarnMsg = "The tool image file '" + picName + "' has been modified! The program will exit! Please contact us to solve the problem!";
            YesNoSmalFrm.Show("ProgCorrupted", tlWarnMsg);
        }

        /// <summary>
        /// The tool image file may has been corrupted. When tool desigmer change or delete tool image file, we must change the MD5 value in ToolStatus database.
        /// </summary>
        /// <param name="fname">The tool image file name.</param>
        /// <returns>True means the tool image file has been corrupted, while false means does not fix file corruption.</returns>
        public static bool ChkTlImgFileModifiedFn(string fname)
        {
            // Compares a digest of the image's last-write date and size with the one stored in
            // TlImgName. The database depends on where GetTlImgPath found the file:
            // C:\SAM\TlImages uses the user-image database, and the application folder uses SPDB.
            // With no stored value the file is not checked and the result is false.
            string connStr;
            string imgPath = GetTlImgPath(fname);
            if (imgPath == @"C:\SAM\TlImages\" + fname)//store path is different in TlImgName table of two databases benefit for SQLServerLocalDB ddl query statement.
            {
                connStr = myStaticVar.ConnStrUserImgDB;
            }
            else
            {
                connStr = myStaticVar.ConnStrSPDB;
            }
    
            MD5 md5 = new MD5();
            StringBuilder cmd_upDateI = new StringBuilder();
            cmd_upDateI.Append("SELECT [Value] FROM [dbo].[").Append("TlImgName").Append("] WHERE [ImageName] = '");
            cmd_upDateI.Append(EscapeSql(fname)).Append("'");
            string md5VlRlt = myConvertor.ToString(SQLFunctions.SelectOneField(cmd_upDateI.ToString(), connStr));
            if (md5VlRlt != "")
            {
                // The date is normalised to "/" separators, so the same file gives the same text
                // on cultures that print "-" or ".". The digest input is that date, then "!@#",
                // then the byte size, e.g. a date string followed by "!@#2048". A file missing at
                // this point makes FileInfo.Length throw to the caller.
                string lastWriteTime = File.GetLastWriteTime(imgPath).ToString("MM/dd/yyyy");
                if (lastWriteTime.Contains("-")) //Because we have compare the files with different computers, sometimes, the lastWriteTime will be displayed by "yyyy-MM-dd" format in others computers, cause confusing
                {
                    lastWriteTime = lastWriteTime.Replace("-", "/");
                }
                if (lastWriteTime.Contains("."))
                {
                    lastWriteTime = lastWriteTime.Replace(".", "/");
                }
                FileInfo fileInfo = new FileInfo(imgPath);
                long fileSize = fileInfo.Length;
                string str = lastWriteTime + "!@#" + Convert.ToString(fileSize);
                String mvRlt = md5.getMD5ofStr(str);
                if (mvRlt != md5VlRlt)//The tool image file has been modified!
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ChkDotTextBoxEx(string var)
        {
            // True only for the text ".", which is how a number typed as ".5" begins.
            if (var == ".")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ChkDotMinusPlusTextBoxEx(this string var)
        {
            // True for the partial entries ".", "-", "+", "-." and "+.". These are the first
            // keystrokes of a signed or fractional number but do not yet convert to a decimal. The
            // method is also an extension on string.
            if (var == "." || var == "-" || var == "+" || var == "-." || var == "+.")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool ChkDotTextBoxEx(object sender)
        {
            // sender must be a TextBoxEx; for any other type the as cast gives null and reading
            // Text throws. The same holds for the overload below.
            TextBoxEx tb = sender as TextBoxEx;
            if (ChkDotTextBoxEx(tb.Text))
            {
                return true;
            }
            return false;
        }

        public static bool ChkDotMinusPlusTextBoxEx(object sender)
        {
            TextBoxEx tb = sender as TextBoxEx;
            if (ChkDotMinusPlusTextBoxEx(tb.Text))
            {
                return true;
            }
            return false;
        }

        public static byte[] GetBytes(string str)
        {
            // Copies the string's UTF-16 code units byte for byte, two bytes per char in the
            // machine's byte order, with no encoding step, so "AB" becomes 4 bytes. GetString
            // reverses it.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        public static string GetString(byte[] bytes)
        {
            // bytes must have an even length. With an odd count the copy exceeds the char buffer
            // and Buffer.BlockCopy throws ArgumentException.
            char[] chars = new char[bytes.Length / sizeof(char)];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }
    }

}
