/*
 * Starts the application: opens a trace log file, enables visual styles, forces the en-US input
 * language and culture, stops if another process with the same module name is running, and then
 * runs MainProgFunctions.myApplication in a loop. The static flags progRun and ReRun are shared
 * with the rest of the program. If ReRun is set to true while myApplication runs, the loop builds
 * a fresh MainProgFunctions and starts again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using CaldeVo.Common;


namespace CaldeVo
{
    static class Program
    {
        public static bool progRun = false;       //set when any prog runs
        public static bool ReRun = false;

        public static String TWMDirPath;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()   //must be void in order to be the entry point of programs
        {
            try
            {
                // If the trace file cannot be created, the IOException is swallowed and the
                // program runs without a file listener.
                TextWriterTraceListener myWriter = new TextWriterTraceListener(System.IO.File.CreateText(@"C:\MITARIX\Files\TraceOutput.txt"));
                Trace.Listeners.Add(myWriter);
            }
            catch (IOException)
            {
            }
            Trace.Indent();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                progRun = true;
                CheckInstanceOfApp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static void CheckInstanceOfApp()
        {
            try
            {
                // A failure while switching the language or culture is only traced, and startup
                // goes on.
                var ci = new System.Globalization.CultureInfo("en-US", false);
                InputLanguage.CurrentInputLanguage = InputLanguage.FromCulture(ci);

                if (System.Globalization.CultureInfo.CurrentCulture.Name != "en-US")
                {
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US", false);
                }
            }
            catch (Exception ex)
            {
                myFunctionModel.TraceLineMsg(ex.Message);
            }

            myFunctionModel.TraceLineMsg("CaldeVo software starts running.");

            String mName = Process.GetCurrentProcess().MainModule.ModuleName;
            string processesByName = Path.GetFileNameWithoutExtension(mName);
            // The list includes this process, so a count above one means another copy is already
            // running, and this copy returns without showing anything.
            Process[] processes = Process.GetProcessesByName(processesByName);

            if (processes.Length > 1)
                return;

            try
            {
                do
                {
                    progRun = true;
                    // ReRun is cleared before each pass, so the loop ends unless ReRun is set
                    // again during myApplication.
                    ReRun = false;

                    TWMDirPath = Directory.GetCurrentDirectory();

                    MainProgFunctions myApp = new MainProgFunctions();
                    myApp.myApplication();
                } while (ReRun);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

    }
}
