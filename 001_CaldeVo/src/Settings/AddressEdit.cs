/*
 * Edits the company record (row ID 1 of the Company table) and a MasterName entry in the
 * MiscString table through areas on the form that are hit-tested by cursor position. On load the
 * stored values are read into the Org* baseline fields and pushed into the text boxes. Each box's
 * TextChanged handler copies edits into a matching working field, while the country is set only by
 * clicking flag areas, through SetCountryFlag. UpdateSavePic compares working and baseline fields
 * after every change and shows NSavepic only while nothing differs; the save area acts only while
 * NSavepic is hidden. A save checks that every field is filled, writes the master name and the
 * company row, then makes the saved company values the new baseline and leaves through ReturnFn.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;

using CaldeVo.Common;

#endregion

namespace CaldeVo.Settings
{
    /// <summary>
    /// This is a administrator only function. Used to define the company information which
    /// could be printed out on some forms.
    /// </summary>
    public partial class AddressEdit : KeyBoardEditBase
    {
        #region Defintion

        /// <summary>
        /// the area to show more flags
        /// </summary>
        MyRectangle MoreFRect = new MyRectangle(778, 243, 70, 70);

        /// <summary>
        /// the area of US flag selection
        /// </summary>
        MyRectangle USRect = new MyRectangle(862, 243, 70, 70);

        /// <summary>
        /// the area of Canada flag selection
        /// </summary>
        MyRectangle CanRect = new MyRectangle(945, 243, 70, 70);



        /// <summary>
        /// This form's own hit areas, used alongside the RectArray and KeyBoardRect areas. It stays
        /// null until myInitial fills it during Load.
        /// </summary>
        MyRectangle[] myRectArray;

        /// <summary>
        /// Working copies of the values being edited, kept in step with the text boxes by the
        /// TextChanged handlers; Country changes only through SetCountryFlag. The save writes these
        /// fields, not the text box contents, so a box whose handler did not run would not be
        /// saved.
        /// </summary>
        string CompName ="";
        string Street="";
        string Province="";
        string City="";
        string PostalCode="";
        string Country="";
        string Tel="";
        string Email="";
        string MasterName = "";

        /// <summary>
        /// Baseline values last read from or written to the database. UpdateSavePic treats any
        /// difference between a working field and its baseline here as an unsaved change.
        /// </summary>
        string OrgCompName="";
        string OrgStreet="";
        string OrgProvince="";
        string OrgCity="";
        string OrgPostalCode="";
        string OrgCountry="";
        string OrgTel="";
        string OrgEmail="";
        string OriMasterName = "";

        /// <summary>
        /// Static, so one value is shared by every instance of the form. It is passed to ReturnFn
        /// both after a successful save and from the return area, and stays empty unless it is set
        /// from outside this form.
        /// </summary>
        public static string CallClassType = string.Empty;

        #endregion

        #region Initialization

        /// <summary>
        /// Only builds the designer controls; the hit areas, data and images are set up in
        /// AddressEdit_Load.
        /// </summary>
        public AddressEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// WS_EX_COMPOSITED (0x02000000) makes Windows paint the form and all its child controls in
        /// one double-buffered pass. This cuts flicker when the background image and the
        /// overlapping picture boxes redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams myCP = base.CreateParams;
                myCP.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED

                return myCP;
            }
        }

        //some initial stuff
        void myInitial()
        {
            // The order fixes the indices the click, mouse-move and hit-test code use: 0 is the
            // more-flags area, 1 is USA and 2 is Canada.
            myRectArray = new MyRectangle[] { MoreFRect, USRect, CanRect };

            // The array is passed by ref, so Co_ordinateInitial is free to adjust or replace it.
            // All later hit tests read myRectArray, not the three separate fields.
            myFunctionModel.Co_ordinateInitial(ref myRectArray);    
        }


        /// <summary>
        /// Called from the finally block of AddressEdit_Load, so the background is set even when
        /// loading the data failed. A load error here goes to MsgLab instead of escaping the Load
        /// event.
        /// </summary>
        void SetBkgImage()
        {
            try
            {
                BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\ADDR.jpg");
            }
            catch (Exception e)
            {
                MsgLab.Text = e.Message;
            }
        }


        /// <summary>
        /// Fills only the Org* baseline fields; SetTextBoxExVal copies them to the screen later. If
        /// no row has ID 1, the fields keep their empty-string defaults. If several rows matched,
        /// each pass of the loop overwrites the fields, so the last row read would win.
        /// </summary>
        void ReadDataFromDB()
        {

            //construct the connection
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                //construct the command text
                StringBuilder mySqlCmd = new StringBuilder();
                // The column order here sets the reader indices below: 0 Name, 1 Street, 2
                // Province, 3 City, 4 PostalCode, 5 Country, 6 Tel, 7 Email. Changing one without
                // the other puts values into the wrong fields.
                mySqlCmd.Append("SELECT [Name],[Street],[Province],[City],[PostalCode],[Country],[Tel],[Email] FROM [dbo].[");
                mySqlCmd.Append("Company");
                mySqlCmd.Append("] WHERE [ID]='1'");

                //construct the command
                SqlCommand myCmd = myConn.CreateCommand();
                // No parameters are used because the table name and the ID filter are both
                // constants.
                myCmd.CommandText = mySqlCmd.ToString();

                //open the connection
                myConn.Open();

                //execute
                using (SqlDataReader myReader = myCmd.ExecuteReader())
                {
                    //read the data in
                    while (myReader.Read())
                    {
                        OrgCompName = myConvertor.ToString(myReader[0]);
                        OrgStreet = myConvertor.ToString(myReader[1]);
                        OrgProvince = myConvertor.ToString(myReader[2]);
                        OrgCity = myConvertor.ToString(myReader[3]);
                        OrgPostalCode = myConvertor.ToString(myReader[4]);
                        OrgCountry = myConvertor.ToString(myReader[5]);
                        OrgTel = myConvertor.ToString(myReader[6]);
                        OrgEmail = myConvertor.ToString(myReader[7]);
                    }

                    myReader.Close();
                }

                myConn.Close();
            }
        }

       

        void ReadMasterName()
        {
            // Reads the Value column of the MiscString row whose Name is "MasterName". This
            // baseline is separate from the Company row and is also written separately, by
            // SaveMasterName.
            object o = SQLFunctions.SelectOneField(SQLFunctions.CmdSelect("MiscString",
                                                                          "Value",
                                                                          "Name",
                                                                          "MasterName"),
                myStaticVar.ConnStrTWMDB);

            OriMasterName = myConvertor.ToString(o);
        }
        

        /// <summary>
        /// Sets the working Country and shows that country's flag image, loaded from a file named
        /// after the case label. There is no try block here, so a failed image load raises an
        /// exception into the caller's handler after Country has already changed.
        /// </summary>
        void SetCountryFlag(string country)
        {
            // Assigned before the switch, so UpdateSavePic and ChkAllInputNotEmtpy see the new
            // value even for a name that has no case below.
            Country = country;

            // Matching is exact and case-sensitive: "usa" would fall to the default case. Adding a
            // country takes a case here, plus an area in both Flagpic_Click and Flagpic_MouseMove.
            switch (country)
            {
                case "Argentina":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Argentina.jpg");
                    break;

                case "Australia":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Australia.jpg");
                    break;

                case "Austria":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Austria.jpg");
                    break;

                case "Belgium":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Belgium.jpg");
                    break;

                case "Bermuda":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Bermuda.jpg");
                    break;

                case "Brasil":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Brasil.jpg");
                    break;

                case "Canada":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Canada.jpg");
                    break;

                case "Chile":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Chile.jpg");
                    break;

                case "China":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\China.jpg");
                    break;

                case "Denmark":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Denmark.jpg");
                    break;

                case "Egypt":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Egypt.jpg");
                    break;

                case "EU":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\EU.jpg");
                    break;

                case "Finland":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Finland.jpg");
                    break;

                case "France":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\France.jpg");
                    break;

                case "Germany":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Germany.jpg");
                    break;

                case "Greece":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Greece.jpg");
                    break;

                case "Holland":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Holland.jpg");
                    break;

                case "Hungary":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Hungary.jpg");
                    break;

                case "Iceland":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Iceland.jpg");
                    break;

                case "India":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\India.jpg");
                    break;

                case "Iran":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Iran.jpg");
                    break;

                case "Israel":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Israel.jpg");
                    break;

                case "Italy":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Italy.jpg");
                    break;

                case "Japan":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Japan.jpg");
                    break;

                case "Mexico":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Mexico.jpg");
                    break;

                case "Norway":

                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Norway.jpg");
                    break;

                // Labels such as Nzealand, SAfrica and UKingdom must match, character for
                // character, both the strings Flagpic_Click passes and the stored Country values.
                // The image file names use the same spelling.
                case "Nzealand":

                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Nzealand.jpg");
                    break;

                // "Other" is a selectable choice with its own image. It is distinct from the
                // default case, which hides the flag.
                case "Other":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Other.jpg");
                    break;

                case "Poland":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Poland.jpg");
                    break;


                case "Russia":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Russia.jpg");
                    break;

                case "SAfrica":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\SAfrica.jpg");
                    break;

                case "SaudiArabia":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\SaudiArabia.jpg");
                    break;

                case "Singapore":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Singapore.jpg");
                    break;

                case "SKorea":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\SKorea.jpg");
                    break;

                case "Spain":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Spain.jpg");
                    break;

                case "Sweden":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Sweden.jpg");
                    break;

                case "Switzerland":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Switzerland.jpg");
                    break;

                case "Taiwan":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\Taiwan.jpg");
                    break;

                case "UKingdom":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\UKingdom.jpg");
                    break;

                case "USA":
                    CountryFlag.Visible = true;
                    CountryFlag.BackgroundImage = (Image)myGetImage.GetImage(@".\Other Pictures\USA.jpg");
                    break;

                // Reached, for example, when the stored Country is empty. The flag box is hidden
                // but Country still holds the string passed in, so an empty value then fails the
                // save check until a flag is picked.
                default:
                    CountryFlag.Visible = false;
                    break;
            }
        }


     
        /// <summary>
        /// Pushes the baselines into the controls. Setting a Text that differs from the box's
        /// current text raises its TextChanged handler, which copies the value into the matching
        /// working field. Where the value is empty, the box and the working field already hold an
        /// empty string. After this call the working fields therefore equal the baselines, and
        /// UpdateSavePic reports no change.
        /// </summary>
        void SetTextBoxExVal()
        {
            CompanyTxtBox.Text = OrgCompName;
            StreetTxtBox.Text = OrgStreet;
            
            ProvTxtBox.Text = OrgProvince;
            CityTxtBox.Text = OrgCity;
            ZipTxtBox.Text = OrgPostalCode;

            // The country has no text box, so SetCountryFlag sets the working Country directly and
            // shows the stored flag.
            SetCountryFlag(OrgCountry);

            PhoneTxtBox.Text = OrgTel;
            EmailTxtBox.Text = OrgEmail;

            // The master name uses the same path as the other boxes: its TextChanged handler
            // copies the value into MasterName.
            MasterNameTxtBox.Text = OriMasterName;
        }

        #endregion

        #region Some On-Screen operation

        #region AddressEdit_Load

        /// <summary>
        /// Form Load
        /// </summary>
        private void AddressEdit_Load(object sender, EventArgs e)
        {
            // If any step below throws, the remaining steps are skipped and the message appears in
            // MsgLab. The background image is still set by the finally block.
            try
            {
                // Must run before any click or mouse-move handling, because those handlers index
                // myRectArray.
                myInitial();


                // Raises the message label above the text boxes and picture boxes so its messages
                // are not covered.
                MsgLab.BringToFront();

                // An inner try, so a missing flag-sheet image only shows a message and the data
                // still loads.
                try
                {
                    Flagpic.BackgroundImage = (Image)myGetImage.GetImage(@".\TW-Pictures\Settings\Flag.jpg");
                }
                catch (Exception ex)
                {
                    MsgLab.Text = ex.Message;
                }

                // Both baselines must be read before SetTextBoxExVal, which copies them into the
                // controls.
                ReadDataFromDB();

                ReadMasterName();

                SetTextBoxExVal();

              

                // NSavepic is handed to GetNSavePic first. UpdateSavePic then sets its visibility,
                // which right after loading is visible because the working and baseline fields
                // match.
                myFunctionModel.GetNSavePic(NSavepic);
                UpdateSavePic();

                // Makes the City box the current myTxtBox, gives it focus and puts the caret after
                // its last character.
                myTxtBox = CityTxtBox;
                CityTxtBox.Focus();
                myFunctionModel.SetCursorToEnd(CityTxtBox);
            }
            catch (Exception f)
            {
                MsgLab.Text = f.Message;
            }
            finally
            {
                SetBkgImage();
            }
        }

        #endregion

        #region update info

        //prepare the update sql command... 
        string SetUpdateCmdText()
        {
            // Builds a parameterized UPDATE of the row with ID 1. Every @ name here must match one
            // added in UpdateCompanyInfo. The master name is not part of this statement.
            StringBuilder myCmdText = new StringBuilder();

            myCmdText.Append("UPDATE [dbo].[");
            myCmdText.Append("Company");
            myCmdText.Append("] SET [Name] =@Name");
            myCmdText.Append(",[Street]=@Street");
            myCmdText.Append(",[City]=@City");
            myCmdText.Append(",[Province]=@Province");
            myCmdText.Append(",[PostalCode]=@PostalCode");
            myCmdText.Append(",[Country]=@Country");
            myCmdText.Append(",[Tel]=@Tel");
            myCmdText.Append(",[Email]=@Email");
            myCmdText.Append(" WHERE [ID]= '1'");

            return myCmdText.ToString();
        }


        //execute the update command with the company information as parameters
        int UpdateCompanyInfo(string cmdText)
        {
            // Sends the working fields, not the text boxes, and returns the number of affected
            // rows; AddressEdit_Click counts only 1 as success. The connection opens after the
            // parameters are added, and the using block closes it even when ExecuteNonQuery
            // throws, leaving the exception to the click handler.
            using (SqlConnection myConn = new SqlConnection(myStaticVar.ConnStrTWMDB))
            {
                SqlCommand myCmd = myConn.CreateCommand();
                myCmd.CommandText = cmdText;

                myCmd.Parameters.AddWithValue("@Name", CompName);
                myCmd.Parameters.AddWithValue("@Street", Street);
                myCmd.Parameters.AddWithValue("@City", City);
                myCmd.Parameters.AddWithValue("@Province", Province);
                myCmd.Parameters.AddWithValue("@PostalCode", PostalCode);
                myCmd.Parameters.AddWithValue("@Country", Country);
                myCmd.Parameters.AddWithValue("@Tel", Tel);
                myCmd.Parameters.AddWithValue("@Email", Email);

                myConn.Open();

                return myCmd.ExecuteNonQuery();
            }
        }


        void SaveEventLog()
        {
            // Builds one line of the form "Update Company information: Company Name [value];Street
            // [value];...;Email [value]" from the saved working fields. The master name is not
            // included, and an empty string is passed as the second argument.
            StringBuilder mySB = new StringBuilder();

            mySB.Append("Update Company information: Company Name [");
            mySB.Append(CompName);
            mySB.Append("];Street [");
            mySB.Append(Street);
            mySB.Append("];City [");
            mySB.Append(City);
            mySB.Append("];Province [");
            mySB.Append(Province);
            mySB.Append("];PostalCode [");
            mySB.Append(PostalCode);
            mySB.Append("];Country [");
            mySB.Append(Country);
            mySB.Append("];Tel [");
            mySB.Append(Tel);
            mySB.Append("];Email [");
            mySB.Append(Email);
            mySB.Append("]");

            myFunctionModel.SaveEventLog(mySB.ToString(), "");
        }

        /// <summary>
        /// Checks the fields in on-screen order and stops at the first empty one, leaving its
        /// message in MsgLab. A value of only spaces is not empty and passes. Country is checked
        /// through the working field because it has no text box.
        /// </summary>
        bool ChkAllInputNotEmtpy()
        {
            if (CompanyTxtBox.Text == "")
            {
                MsgLab.Text = "Please input company name!";
                return false;
            }

            if (StreetTxtBox.Text == "")
            {
                MsgLab.Text = "Please input street information!";
                return false;
            }

            if (CityTxtBox.Text == "")
            {
                MsgLab.Text = "Please input city name!";
                return false;
            }

            if (ProvTxtBox.Text == "")
            {
                MsgLab.Text = "Please input province!";
                return false;
            }

            if (ZipTxtBox.Text == "")
            {
                MsgLab.Text = "Please input post code!";
                return false;
            }

            if (Country == "")
            {
                MsgLab.Text = "Please input your country flag to replace the blue defaut flag!";
                return false;
            }

            if (PhoneTxtBox.Text == "")
            {
                MsgLab.Text = "Please input telephone number!";
                return false;
            }

            if (EmailTxtBox.Text == "")
            {
                MsgLab.Text = "Please input email address!";
                return false;
            }

            if (MasterNameTxtBox.Text == "")
            {
                MsgLab.Text = "Please input Tool Wall Administrator/Master Name!";
                return false;
            }

            return true;
        }


        #endregion
        /// <summary>
        /// Key response
        /// </summary>
        private void AddressEdit_Click(object sender, EventArgs e)
        {
            // Every branch runs inside this try, so a database error during a save shows its
            // message in MsgLab. In that case the baseline is not updated and the form stays open.
            try
            {
                int CursorX, CursorY;

                // Turns the click event into the cursor coordinates that every hit test below
                // uses.
                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);

                // Branch order sets priority. The RectArray areas are tested first (0 saves, 1
                // opens help, 3 returns), then this form's flag areas, and KeyBdEditBaseClick
                // receives only clicks that miss all of them. Where areas overlap, the earlier
                // branch wins.
                if (RectArray[0].IsInside(CursorX, CursorY))
                {
                    //update the database
                    if (!NSavepic.Visible)
                    {
                        // Saving needs two things: NSavepic must be hidden, meaning at least one
                        // field differs from its baseline, and every field must be filled in.
                        // Otherwise the click writes nothing, and at most leaves a validation
                        // message.
                        if (ChkAllInputNotEmtpy())
                        {
                            //save the master name
                            SaveMasterName();
                            
                            // SaveMasterName has already run and catches its own errors, so a
                            // failed master-name write still lets the company update go ahead.
                            String CmdText= SetUpdateCmdText();

                            // Exactly one changed row counts as success. Zero rows, when no row
                            // has ID 1, silently skips the flag update, baseline copy, log entry
                            // and return.
                            if (UpdateCompanyInfo(CmdText) == 1)
                            {
                                // After the company row is updated, the MiscBool row named
                                // ActCompName is set to true.
                                CmdText = SQLFunctions.CmdUpdateOneVal("MiscBool", "Value", true, "Name", "ActCompName");
                                SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdText);

                                // Makes the saved company values the new baselines, so these eight
                                // fields no longer count as changes in UpdateSavePic.
                                OrgCompName = CompName;
                                OrgPostalCode = PostalCode;
                                OrgStreet = Street;
                                OrgCity = City;
                                OrgProvince = Province;
                                OrgCountry = Country;
                                OrgTel = Tel;
                                OrgEmail = Email;

                                // Logged only after the update succeeded, so the entry records
                                // what was written.
                                SaveEventLog();

                                ReturnFn(CallClassType);
                            }
                        }
                    }
                }
                else if (RectArray[1].IsInside(CursorX, CursorY))
                {
                    //show help menu
                    myFunctionModel.Help(this.GetType().Name, this);
                }
                else if (RectArray[3].IsInside(CursorX, CursorY))
                {
                    // Leaves through ReturnFn without writing anything; unsaved edits are not
                    // stored.
                    ReturnFn(CallClassType);
                }

                    //show more flags
                else if (myRectArray[0].IsInside(CursorX, CursorY))
                {
                    // Only shows the flag sheet; picks made on it are handled by Flagpic_Click.
                    Flagpic.Visible = true;
                }

                    //set US flag
                else if (myRectArray[1].IsInside(CursorX, CursorY))
                {
                    // Has the same effect as picking USA on the flag sheet. The UpdateSavePic call
                    // after the branches then shows whether the country now differs from the
                    // stored one.
                    SetCountryFlag("USA");
                }

                    //set Canada flag
                else if (myRectArray[2].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Canada");
                }
                else
                {
                    // Clicks that miss every area go to KeyBdEditBaseClick with the same
                    // coordinates.
                    KeyBdEditBaseClick(CursorX, CursorY);
                }

                // Runs after every branch, so flag picks and edits made through the keyboard path
                // show up in NSavepic at once. After a successful save it runs after ReturnFn.
                UpdateSavePic();
            }
            catch (Exception f)
            {
                MsgLab.Text = f.Message;
            }

        }


      
        //save the master name into the database
        void SaveMasterName()
        {
            // Tries an UPDATE of the MiscString row named MasterName first, and inserts a
            // Name/Value row only when the update does not report exactly one row. So the first
            // save creates the row and later saves overwrite it. Errors go to MsgLab and are not
            // rethrown, so the caller cannot tell whether the write succeeded.
            try
            {
                string CmdTxt = SQLFunctions.CmdUpdateOneVal("MiscString",
                                                             "Value",
                                                             MasterName,
                                                             "Name",
                                                             "MasterName");

                //if update failed, it means the row is not there, so insert it into the database
                if (SQLFunctions.UpdateTables(myStaticVar.ConnStrTWMDB, CmdTxt) != 1)
                {
                    SQLFunctions.InsertTwoCols(myStaticVar.ConnStrTWMDB,
                                               "MiscString",
                                               "Name",
                                               "Value",
                                               "MasterName",
                                               MasterName);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        /// <summary>
        /// MouseMove response
        /// </summary>
        private void AddressEdit_MouseMove(object sender, MouseEventArgs e)
        {
            // Over any area IsActiveRect accepts, the cursor becomes a hand. Elsewhere the form's
            // tooltip is cleared and the move is passed on to KeyBdMouseMove with the same
            // coordinates.
            try
            {
                int MouseX = e.X;
                int MouseY = e.Y;

                //check rect 
                if (IsActiveRect(MouseX, MouseY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    //clear tooltip
                    toolTip1.SetToolTip(this, "");

                    //invoke keyboard's mouse move
                    KeyBdMouseMove(MouseX, MouseY);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }




     
        /// <summary>
        /// Sets the save state from nine field pairs: NSavepic is hidden when any working field
        /// differs from its baseline and shown when none do. The comparison is ordinal, so a change
        /// of letter case counts. For example, changing City from "Rome" to "Roma" hides NSavepic,
        /// and typing "Rome" back shows it again. A field left out of this test could never enable
        /// a save on its own.
        /// </summary>
        void UpdateSavePic()
        {

            if ((CompName != OrgCompName) ||
                (PostalCode != OrgPostalCode) ||
               (Street != OrgStreet) ||
               (City != OrgCity) ||
               (Province != OrgProvince) ||
               (Country != OrgCountry) ||
               (Tel != OrgTel) ||
               (Email != OrgEmail) ||
               (MasterName != OriMasterName))
            {
                NSavepic.Visible = false;
            }
            else
            {
                NSavepic.Visible = true;
            }
        }

        #region Txt Change Handler

        /// <summary>
        /// Each TextChanged handler clears the message, copies the box's text into its working
        /// field and re-runs UpdateSavePic. Adding a box needs both a handler like this and an
        /// entry in UpdateSavePic.
        /// </summary>
        private void CityTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing MsgLab on every change removes a validation message as soon as the user
                // edits.
                MsgLab.Text = string.Empty;

                City = CityTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        private void ProvTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                Province = ProvTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The postal code is stored exactly as typed; nothing here or in ChkAllInputNotEmtpy
        /// checks its format.
        /// </summary>
        private void ZipTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                PostalCode = ZipTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The phone number is also free text, checked only for being non-empty.
        /// </summary>
        private void PhoneTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                Tel = PhoneTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        private void StreetTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                Street = StreetTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// The email address is likewise checked only for being non-empty before a save.
        /// </summary>
        private void EmailTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                Email = EmailTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        /// <summary>
        /// CompName also feeds the event log text written after a save.
        /// </summary>
        private void CompanyTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                CompName = CompanyTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion

        

        /// <summary>
        /// handle Click event of the text boxes
        /// </summary>
        private void SetTextBoxClick(object sender, EventArgs e)
        {
            // Wired to the Click event of all eight text boxes, and makes the clicked box the
            // current myTxtBox, the field that AddressEdit_Load first sets to CityTxtBox. The as
            // cast yields null for a sender that is not a TextBoxEx.
            try
            {
                MsgLab.Text = string.Empty;

                myTxtBox = sender as TextBoxEx;
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


        private void Flagpic_Click(object sender, EventArgs e)
        {
            try
            {
                int CursorX, CursorY;

                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);

                // The coordinates are treated as relative to the flag sheet and shifted by its
                // location into the form coordinates the KeyBoardRect areas use. With the designer
                // location (0, 468), a click at (100, 40) on the sheet is tested as (100, 508).
                CursorX += Flagpic.Location.X;
                CursorY += Flagpic.Location.Y;

                // Each listed KeyBoardRect index maps to one country. Unlisted indices, such as 1,
                // 4 or 15, do nothing. After a pick the sheet stays open until the area at index
                // 13 is clicked. This index list must stay in step with Flagpic_MouseMove.
                if (KeyBoardRect[0].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Chile");
                }

                else if (KeyBoardRect[2].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("SaudiArabia");
                }


                else if (KeyBoardRect[3].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("SAfrica");
                }


                else if (KeyBoardRect[5].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Finland");
                }


                else if (KeyBoardRect[6].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Switzerland");
                }


                else if (KeyBoardRect[7].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Russia");
                }

                else if (KeyBoardRect[8].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("China");
                }


                else if (KeyBoardRect[9].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Australia");
                }


                else if (KeyBoardRect[10].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Bermuda");
                }


                else if (KeyBoardRect[11].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("EU");
                }

                else if (KeyBoardRect[12].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Germany");
                }


                else if (KeyBoardRect[13].IsInside(CursorX, CursorY))
                {
                    // Index 13 closes the sheet without changing the country.
                    Flagpic.Visible = false;
                }


                else if (KeyBoardRect[14].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Mexico");
                }


                else if (KeyBoardRect[16].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Israel");
                }


                else if (KeyBoardRect[19].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Norway");
                }


                else if (KeyBoardRect[20].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Spain");
                }


                else if (KeyBoardRect[21].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Taiwan");
                }

                else if (KeyBoardRect[22].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("SKorea");
                }


                else if (KeyBoardRect[23].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("UKingdom");
                }


                else if (KeyBoardRect[24].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Iceland");
                }


                else if (KeyBoardRect[25].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Other");
                }

                else if (KeyBoardRect[26].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Denmark");
                }


                else if (KeyBoardRect[27].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Holland");
                }


                else if (KeyBoardRect[28].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Brasil");
                }


                else if (KeyBoardRect[30].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Iran");
                }


                else if (KeyBoardRect[33].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Sweden");
                }

                else if (KeyBoardRect[34].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Italy");
                }


                else if (KeyBoardRect[36].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Japan");
                }


                else if (KeyBoardRect[37].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("India");
                }


                else if (KeyBoardRect[38].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Nzealand");
                }


                else if (KeyBoardRect[40].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Belgium");
                }


                else if (KeyBoardRect[41].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("France");
                }


                else if (KeyBoardRect[42].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Argentina");
                }


                else if (KeyBoardRect[44].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Egypt");
                }


                else if (KeyBoardRect[47].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Greece");
                }


                else if (KeyBoardRect[48].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Hungary");
                }


                else if (KeyBoardRect[50].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Singapore");
                }


                else if (KeyBoardRect[54].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Poland");
                }


                else if (KeyBoardRect[55].IsInside(CursorX, CursorY))
                {
                    SetCountryFlag("Austria");
                }


                // Runs even when no area matched, so the save state reflects any country just
                // picked.
                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }

        }


        private void Flagpic_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int MouseX = e.X;
                int MouseY = e.Y;

                // The same shift into form coordinates as in Flagpic_Click, so both handlers test
                // the same spots.
                MouseX += Flagpic.Location.X;
                MouseY += Flagpic.Location.Y;

                // The index set matches the country areas in Flagpic_Click, so the hand cursor
                // appears exactly where a click changes the flag.
                if (KeyBoardRect[0].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[2].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[3].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[5].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[6].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[7].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[8].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[9].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[10].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[11].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[12].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[14].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[16].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[19].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[20].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[21].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[22].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[23].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[24].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[25].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[26].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[27].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[28].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[30].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[33].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[34].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[36].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[37].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[38].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[40].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[41].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[42].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[44].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[47].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[48].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[50].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[54].IsInside(MouseX, MouseY) ||
                    KeyBoardRect[55].IsInside(MouseX, MouseY))
                {
                    myFunctionModel.SetHandCursor(this);
                }
                else if (KeyBoardRect[13].IsInside(MouseX, MouseY))
                {
                    // Index 13 is the close area and the only area on the sheet with a tooltip.
                    myFunctionModel.ShowToolTipMsg(toolTip1, Flagpic, "Click here to close this window");
                    myFunctionModel.SetHandCursor(this);
                }
                else
                {
                    //clear tooltip
                    toolTip1.SetToolTip(Flagpic, "");
                    // Outside every area the sheet's tooltip is cleared and the arrow cursor
                    // restored. The form's own MouseMove instead passes such moves to
                    // KeyBdMouseMove.
                    myFunctionModel.SetArrowCursor(this);
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }



     
        //check if the cursor is on an active area
        bool IsActiveRect(int cursorX, int cursorY)
        {
            // Accepts exactly the areas AddressEdit_Click handles before it falls through to the
            // keyboard: RectArray entries 0, 1 and 3, and all three entries of myRectArray.
            // RectArray entry 2 is not used by this form.
            if (RectArray[0].IsInside(cursorX, cursorY) ||
                RectArray[1].IsInside(cursorX, cursorY) ||
                RectArray[3].IsInside(cursorX, cursorY) ||
                myRectArray[0].IsInside(cursorX, cursorY) ||
                myRectArray[1].IsInside(cursorX, cursorY) ||
                myRectArray[2].IsInside(cursorX, cursorY))
            {
                return true;
            }

            return false;
        }


        //double click to minimize the window
        private void AddressEdit_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int CursorX, CursorY;

                myFunctionModel.GetCursoXY(out CursorX, out CursorY, e, MsgLab);

                // A double-click minimizes the window unless it lands on an active area or on
                // KeyBoardRect[56]; in those cases the empty branch leaves the window as it is.
                if (IsActiveRect(CursorX, CursorY) ||
                    KeyBoardRect[56].IsInside(CursorX, CursorY))
                {
                    //do not minimized
                }
                else
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }


       

        /// <summary>
        /// Follows the same pattern as the other text boxes. The master name is written by
        /// SaveMasterName, not by the Company UPDATE.
        /// </summary>
        private void MasterNameTxtBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                MsgLab.Text = string.Empty;

                MasterName = MasterNameTxtBox.Text;

                UpdateSavePic();
            }
            catch (Exception ex)
            {
                MsgLab.Text = ex.Message;
            }
        }

        #endregion
    }
}
