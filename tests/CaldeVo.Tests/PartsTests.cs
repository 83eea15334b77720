using System;
using CaldeVo.Common;
using Xunit;

namespace CaldeVo.Tests
{
    // The rules the screens and the start-up rest on, in parts 003, 004 and 006.
    public class PartsTests
    {
        [Fact]
        public void TouchAreaExcludesItsEdges()
        {
            // The window bounds set below are 10..110 and 20..70, that is left plus width and top
            // plus height.
            MyRectangle r = new MyRectangle(10, 20, 100, 50);
            Assert.False(r.IsInside(50, 40)); // window bounds not set yet: nothing is inside
            r.winLeft = 10; r.winTop = 20; r.winRight = 110; r.winBottom = 70;
            // IsInside is strict on every side: x from 11 to 109 and y from 21 to 69 count, and
            // the border lines do not.
            Assert.True(r.IsInside(11, 21));
            Assert.True(r.IsInside(109, 69));
            Assert.False(r.IsInside(10, 40));
            Assert.False(r.IsInside(110, 40));
            Assert.False(r.IsInside(50, 20));
            Assert.False(r.IsInside(50, 70));
        }

        [Fact]
        public void UsageCounterTextSurvivesEncodeAndDecode()
        {
            // The text MainProgFunctions.UpdateTimeRunByUser writes; GetUsedTimeSec reads line 2
            // (seconds run) and line 4 (version) back.
            string text = "This file should not be changed!\n12/13/2026 10:00:00 AM\n86400\nVersion:\n1.2.3\nAll right reserved!\n12/13/2026 10:00:00 AM\n";
            UTF8twedf obj = new UTF8twedf();
            string encoded, decoded;
            obj.UTF8EncodedFn(text, out encoded);
            // The seconds must not show in plain text in the stored file.
            Assert.DoesNotContain("86400", encoded);
            Assert.EndsWith("\n", encoded);
            obj.UTF8DecodedStringFn(encoded, out decoded);
            // Both line endings are split on, so the indexes hold whichever ending the decoder
            // writes.
            string[] msg = decoded.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            Assert.Equal("86400", msg[2]);
            Assert.Equal("1.2.3", msg[4]);
        }

        [Fact]
        public void ConvertorDefaultsDatabaseNullsAndReadsNonSystemToolMarker()
        {
            Assert.Equal(0, myConvertor.ToInt32(DBNull.Value));
            Assert.Equal(0, myConvertor.ToInt32(""));
            Assert.Equal(30000, myConvertor.ToInt32("NST"));
            Assert.Equal(0m, myConvertor.ToDecimal(null));
            Assert.Equal("", myConvertor.ToString(DBNull.Value));
            // Only null, DBNull and "" default; a lone blank reaches the parse and fails.
            Assert.Throws<FormatException>(() => myConvertor.ToInt32(" "));
            Assert.Throws<FormatException>(() => myConvertor.ToBool(""));
        }
    }
}
