using ElmeLix.Common;
using Xunit;

namespace ElmeLix.Tests
{
    public class ConstantTests
    {
        [Fact]
        public void ProgramFoldersLieBesideTheProgram()
        {
            Assert.EndsWith("DB", Constant.DBFolder);
            Assert.StartsWith(Constant.AppPath, Constant.OutputFolder);
        }
    }
}
