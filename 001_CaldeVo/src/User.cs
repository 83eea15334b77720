/*
 * Holds one user's name, password, type and permission flags as a value type, so assigning a User
 * copies all its fields. Both permission methods read the flags of TWformObject.Instance.user
 * rather than those of the instance they are called on. When the flag is off, they write a warning
 * into the given label and return false.
 */
using System.IO;           //StreamWriter, StreamReader

namespace CaldeVo
{
    public struct User
    {
        public string Name;
        public string Password;
        public string UserType;
        public bool ToolManagement;         
        public bool ToolTransfer;
        public bool JobControl;
        public bool MCodeEdit; //UI-8 #2 Edit M code
        public bool GCodeEdit; //UI-8 #3 Edit G code
        public bool MA;
        public bool MB;
        public bool MD;
        public bool ME;
        public bool MF;
        public bool MG;
        public bool MH;
        public bool MK;

        public bool AllowEditMasterCodePermission(System.Windows.Forms.Label MsgLab)
        {
            if (!TWformObject.Instance.user.MCodeEdit)
            {
                MsgLab.Text = "Warning: You have no permission to change Master-codes!";
                return false;
            }
            return true;
        }
        public bool AllowEditGcodePermission(System.Windows.Forms.Label MsgLab)
        {
            if (!TWformObject.Instance.user.GCodeEdit)
            {
                MsgLab.Text = "Warning: You have no permission to change G-codes!";
                return false;
            }
            return true;
        }
    }

}
