/*
 * Checks that Utility strips a video path down to its bare name, turns a capture file's six-digit
 * suffix into a colon-separated time, and returns null when that suffix is absent.
 */
using ElmeLix.Apps;
using Xunit;

namespace ElmeLix.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void CaptureFileNameGivesVideoTime()
        {
            // DShow names a capture <folder>\<video name>_HHMMSS.jpg; a dropped capture gets that time
            string video = Utility.GetPureNameFromFileName(Utility.GetFileNameFromPath(@"D:\영상\관로_12.avi"));
            Assert.Equal("관로_12", video);
            Assert.Equal("01:02:05", Utility.GetTimeFromCapFile(@"D:\영상\" + video + "_010205.jpg"));
            Assert.Equal("JPG", Utility.GetFileExtFromFileName("/tmp/영상/" + video + "_010205.jpg").ToUpper());
            // With no time suffix, the result is null rather than an empty string.
            Assert.Null(Utility.GetTimeFromCapFile("/tmp/사진/관로_12.jpg"));
        }
    }
}
