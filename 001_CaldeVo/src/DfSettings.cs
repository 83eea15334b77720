/*
 * Shared store of string-to-integer dictionaries, one for each tool, holder or drill category
 * named in the fields. Every member is static, so all callers read and change the same dictionary
 * instances, and a change made through one reference is seen everywhere. No field has an
 * initializer, so each one stays null until some code assigns it, and a lookup before that throws
 * NullReferenceException.
 */
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// Internal, so these dictionaries are visible only within this assembly, and the class holds no
/// instance state.
/// </summary>
internal class DfSettings
{
	/// <summary>
	/// Values are plain ints with no range check here. A missing key makes the indexer throw
	/// KeyNotFoundException, so a caller that needs a fallback should use TryGetValue.
	/// </summary>
	internal static Dictionary<string, int> DfHldrLineWide;
	internal static Dictionary<string, int> DfDriTlLineWide;
	internal static Dictionary<string, int> DfMillingTlLineWide;
	internal static Dictionary<string, int> DfRoughingTlLineWide;
	internal static Dictionary<string, int> DfFinishingTlLineWide;
	internal static Dictionary<string, int> DfMandrLineWide;
	internal static Dictionary<string, int> DfCMonsideTlLineWide;
	internal static Dictionary<string, int> DfExistingHldrLineWide;
	internal static Dictionary<string, int> DfViewerTlHldrLineWide;
	internal static Dictionary<string, int> DfTapTlLineWide;
	internal static Dictionary<string, int> DfNonSysTlLineWide;
	internal static Dictionary<string, int> DfMillingTlNoColLnWide;
	internal static Dictionary<string, int> DfThrdMillingTlLineWide;
	internal static Dictionary<string, int> DfUndercutTlLineWide;
	internal static Dictionary<string, int> DfTapHolderLineWide;
	internal static Dictionary<string, int> DfBallnMillingTlLineWide;
	internal static Dictionary<string, int> DfTapHolderLWTwiceDia275;
	internal static Dictionary<string, int> DfReamerLineWide;
	internal static Dictionary<string, int> DfBoringLineWide;
	#region From 19.0
	/// <summary>
	/// Region grouping has no run-time effect; these are ordinary static fields like those above.
	/// </summary>
	internal static Dictionary<string, int> DfSquatEndMillLineWide;
	internal static Dictionary<string, int> DfFcMlToolLineWide;
	internal static Dictionary<string, int> DfThMlCompLnWide;
	internal static Dictionary<string, int> DfODThread;
	internal static Dictionary<string, int> DfManFilling70;
	internal static Dictionary<string, int> DfManFilling80;
	internal static Dictionary<string, int> DfManFilling90;
	internal static Dictionary<string, int> DfManFilling100;
	#region From 22.1.0.51
	internal static Dictionary<string, int> DfBarlDrillLineWide;
	internal static Dictionary<string, int> DfSpFormLineWide;
	internal static Dictionary<string, int> DfSpFormLWTwiceDia;
	internal static Dictionary<string, int> DfTaperTapLineWide;
	internal static Dictionary<string, int> DfChuckToolLineWide;
	internal static Dictionary<string, int> DfChuckHldrLWTwiceDia;
	internal static Dictionary<string, int> DfNtlHldrLnWd;
	/// <summary>
	/// Twelve size-based holder dictionaries follow: plain, A and B sets for each of the four sizes
	/// 20, 30, 40 and 50.
	/// </summary>
	internal static Dictionary<string, int> DfHldrLnWdSize20;
	internal static Dictionary<string, int> DfHldrLnWdSize30;
	internal static Dictionary<string, int> DfHldrLnWdSize40;
	internal static Dictionary<string, int> DfHldrLnWdSize50;
	internal static Dictionary<string, int> DfHldrLnWdSize20A;
	internal static Dictionary<string, int> DfHldrLnWdSize30A;
	internal static Dictionary<string, int> DfHldrLnWdSize40A;
	internal static Dictionary<string, int> DfHldrLnWdSize50A;
	internal static Dictionary<string, int> DfHldrLnWdSize20B;
	internal static Dictionary<string, int> DfHldrLnWdSize30B;
	internal static Dictionary<string, int> DfHldrLnWdSize40B;
	internal static Dictionary<string, int> DfHldrLnWdSize50B;
	internal static Dictionary<string, int> DfPortingLineWide;
	internal static Dictionary<string, int> DfDovetailLineWide;
	internal static Dictionary<string, int> DfPortingTlLineWide;
	#endregion
	#endregion

	/// <summary>
	/// These ten fields are named after tool forms rather than carrying a line width suffix, but
	/// they have the same string-to-int shape.
	/// </summary>
	internal static Dictionary<string, int> DfStdEndMill;
	internal static Dictionary<string, int> DfStdSlotEndMill;
	internal static Dictionary<string, int> DfStdTaperedEM;
	internal static Dictionary<string, int> DfStdCornRadEndMill;
	internal static Dictionary<string, int> DfStdBallnE;
	internal static Dictionary<string, int> DfFcMill;
	internal static Dictionary<string, int> DfOpStdDrill;
	internal static Dictionary<string, int> DfOpStubDrill;
	internal static Dictionary<string, int> DfOpJobberDrill;
	internal static Dictionary<string, int> DfOpTaperedDrill;
}
