/*
 * Holds the program's shared tool, machine and user data in one lazily created object: fixed-size
 * arrays for tools, CM tools, job timers and machines, and placeholder objects used as empty
 * values. Because the constructor is private, code reaches it only through Instance.
 */
using System.Windows.Forms;
using CaldeVo.ToolTransfer;

namespace CaldeVo
{
    public class TWformObject
    {
        #region<ExitProgram>
        public const string ExitProgram = "ExitProgram";
        #endregion

        /// <summary>
        /// Creates the object on the first read and returns that same object on every later read.
        /// </summary>
        public static TWformObject Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new TWformObject();
                }
                return instance;
            }
        }

		public static string Run=string.Empty;

		private static TWformObject instance;

        /// <summary>
        /// Other code reads this as tool[tn - 1], so tool numbers 1 to 320 map to indexes 0 to 319;
        /// each slot starts null until filled.
        /// </summary>
        public Tool[] tool = new Tool[320];
        public CMTool[] comTool = new CMTool[320];
        /// <summary>
        /// Only the outer array of three is created here; each inner array stays null until
        /// assigned.
        /// </summary>
        public JobTimer[][] jobTimer = new JobTimer[3][];
        public Machine[] machine = new Machine[4];
        public User user;

        public Tool EmptyTool = new Tool();
        public CMTool EmptyCMTool = new CMTool();
        public Machine EmptyMachine = new Machine();
        public JobTimer EmptyJobTimer;

        public Presetter presetter;
        public Presetter Scanner;

        public Machine DemoMach = new Machine();

        private TWformObject()
        {
        }
    }
}
