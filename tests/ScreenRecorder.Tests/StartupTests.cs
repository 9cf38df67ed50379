using Bootstrap;
using Xunit;

namespace ScreenRecorder.Tests
{
    public class StartupTests
    {
        [Fact]
        public void KeyOfNoKnownPrefixIsRefused()
        {
            Assert.False(TrialLicense.GetInstance().IsKeyAccepted("x"));
        }
    }
}
