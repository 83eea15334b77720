namespace CaldeVo.Settings
{
    public class MyFormControl
    {
        /// <summary>
        /// Form names handed to SecuGuide; ToString() gives the name it switches on.
        /// </summary>
        public enum FormName
        {
            UserAccount
        }
    }
}
