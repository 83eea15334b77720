// STAND-IN for the maker's licence and activation-code decoder (PasscodeGenerator.myDictionary40).
// The real algorithm cannot be rebuilt from its callers and no key may be made, so this stand-in
// reads nothing out of a code and refuses every code: GenPwdCodeFn never yields a code, so
// ChkActivationCodeInitialData never finds the code it was given and the program stays
// unactivated.
using System;

namespace PasscodeGenerator
{
    public class myDictionary40
    {
        private const string Refused = "The licence decoder is not available: activation code refused.";

        public void GetTWtypeTaper(string panel, string code, out string wType, out string taper)
        {
            wType = "";
            taper = "";
        }

        public string GetMAPanelFromPwd(string code) { return ""; }
        public string GetMBPanelFromPwd(string code) { return ""; }
        public string GetMDPanelFromPwd(string code) { return ""; }
        public string GetMEPanelFromPwd(string code) { return ""; }
        public string GetMFPanelFromPwd(string code) { return ""; }
        public string GetMGPanelFromPwd(string code) { return ""; }
        public string GetMHPanelFromPwd(string code) { return ""; }
        public string GetMKPanelFromPwd(string code) { return ""; }
        public string GetCommonTWPanelFromPwd(string code) { return ""; }
        public string GetBuyTypeFromPwd(string code) { return ""; }
        public string GetSoftVerTypeFromPwd(string code) { return ""; }
        public string GetUnlimitedKeyFromPwd(string code) { return ""; }
        public bool IsUnlimitedTime(string code) { return false; }
        public string GetYearKeyFromPwd(string code) { return ""; }
        public string GetTwoDigitYearFromPwd(string code) { return ""; }

        public string GenPwdCodeFn(params string[] fields)
        {
            throw new NotSupportedException(Refused);
        }
    }
}
