using System.ComponentModel;

namespace CaldeVo.JobControl
{
    /// <summary>
    /// Both overloads return the G-code and give a message through the out parameter, which must be
    /// assigned on every return path, including failure.
    /// </summary>
    interface IGcodeGenerator
    {
        /// <summary>
        /// To generate the G-Code
        /// </summary>
        /// <param name="ProgramNumber">ProgramNumber of the program G-Code</param>
        /// <param name="worker">BackgroundWorker for the TWIG</param>
        /// <param name="e">DoWorkEventArgs for the TWIG</param>
        /// <returns>G-Code output in string.</returns>
        string GenerateG_CODE(out string MsgGCode, string ProgramNumber, BackgroundWorker worker, DoWorkEventArgs e);
        /// <summary>
        /// To generate the G-Code
        /// </summary>
        /// <param name="ProgramNumber">ProgramNumber of the program G-Code</param>
        /// <returns>G-Code output in string.</returns>
        string GenerateG_CODE(out string MsgGCode, string ProgramNumber);
    }

    /// <summary>
    /// To validate the G-Code syntax
    /// </summary>
    internal interface IGcodeSyntax
    {
        /// <summary>
        /// To check if it has Sub-program and marcro call
        /// </summary>
        /// <returns>bool result</returns>
        bool CheckHasSubprogMacroCall();
        /// <summary>
        /// To check the given string if it's in the comment line either Letter + Number, for example, G09, M08, S3000, T5, D1, H5
        /// </summary>
        /// <param name="line">line content is the given string from the Editablexrj richTextBox</param>
        /// <param name="checkStr">a specific text to be checked if it exist in the comment line or not</param>
        /// <param name="letterCount">count the number of letter in checkStr before the code start the checking</param>
        /// <returns>bool result</returns>
        bool IsInCmtLineForLetterNum(string line, string checkStr, int letterCount);
        /// <summary>
        /// To check the given string if it's in the comment line only Letter, for example, X and Y
        /// </summary>
        /// <param name="line">line content is the given string from the Editablexrj richTextBox</param>
        /// <param name="letters">letterd for the checkStr to know the final string length before the code start the checking</param>
        /// <returns>bool result</returns>
        bool IsInCmtLineForOnlyLetter(string line, string letters);
        /// <summary>
        /// To check if the T-Code given is in the correct format.
        /// </summary>
        /// <returns>bool result</returns>
        bool ChkTNoFormat();
        /// <summary>
        /// To check if there is any Subroutine syntax error.
        /// </summary>
        /// <param name="ScannerMsg">Syntax error message given to the User</param>
        /// <returns>bool result</returns>
        bool CheckSubroutineIsIncorrect(out string ScannerMsg);
        /// <summary>
        /// To remove the comment content from the given line in works in parameter.
        /// </summary>
        /// <param name="line">given by ref</param>
        void RemoveCmtContentForLine(ref string line);
    }
}
