/*
 * Display names of tools and holders as forty-one string constants, ordered alphabetically by
 * value. Unlike the other constant groups, the values are capitalized words with spaces and
 * sometimes hyphens rather than copies of the field names. Any lookup must therefore match the
 * value text exactly, including spaces, hyphens and case, and not the field name.
 */
namespace CaldeVo
{
    /// <summary>
    /// Tool names of Master Tool Tables
    /// </summary>
    public struct TWToolName
    {
        public const string BallnoseEndMill = "Ballnose End Mill";
        public const string Boring = "Boring";
        public const string ChamferDrill = "Chamfer Drill";
        public const string ColletHolder = "Collet Holder";
        public const string CommonCavity = "Common Cavity";
        public const string CompressionTapHolder = "Compression Tap Holder";
        public const string Drill = "Drill";
        public const string DrillChuckHolder = "Drill Chuck Holder";
        /// <summary>
        /// The value keeps its hyphen while the field name drops it; Indexable Drill-Mill below
        /// follows the same pattern.
        /// </summary>
        public const string DrillMill = "Drill-Mill";
        /// <summary>
        /// The field names EndMillFinish and EndMillRough are shortened, but the stored text ends
        /// in Finishing and Roughing.
        /// </summary>
        public const string EndMillFinish = "End Mill Finishing";
        public const string EndMillRough = "End Mill Roughing";
        public const string Engraver = "Engraver";
        public const string FaceBurnishing = "Face Burnishing";
        public const string FaceMill = "Face Mill";
        public const string Holder = "Holder";
        public const string IndexableBallnoseMill = "Indexable Ballnose Mill";
        public const string IndexableChamferMill = "Indexable Chamfer Mill";
        public const string IndexableDrill = "Indexable Drill";
        public const string IndexableDrillMill = "Indexable Drill-Mill";
        public const string IndexableEndMill = "Indexable End Mill";
        public const string IndexableFaceMill = "Indexable Face Mill";
        public const string IndexablePorting = "Indexable Porting";
        public const string IndexableThreadMill = "Indexable Thread Mill";
        public const string IndexableUndercutMill = "Indexable Undercut Mill";
        public const string InsideBurnishing = "Inside Burnishing";
        public const string LockHolder = "Lock Holder";
        public const string MorseTaperHolder = "Morse Taper Holder";
        /// <summary>
        /// The field name has no hyphen, while the stored value is hyphenated as O-Ring Making.
        /// </summary>
        public const string ORingMaking = "O-Ring Making";
        public const string OtherCavity = "Other Cavity";
        public const string OutsideBurnishing = "Outside Burnishing";
        public const string Porting = "Porting";
        public const string Reamer = "Reamer";
        public const string RoundedEndMill = "Rounded End Mill";
        public const string ShellMillHolder = "Shell Mill Holder";
        public const string ShrinkHolder = "Shrink Holder";
        public const string StepDrill = "Step Drill";
        public const string SunCavity = "Sun Cavity";
        public const string Tap = "Tap";
        public const string TaperedEndMill = "Tapered End Mill";
        public const string ThreadMill = "Thread Mill";
        public const string UndercutMill = "Undercut Mill";
    }
}
