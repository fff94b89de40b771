/*
 * Checks the global environment. XPRS.Init is reference counted, so IsInitialized stays true until
 * Free has been called as many times as Init. The licensing entry points all throw an
 * XPRSException.
 */
using Optimizer;
using Xunit;

namespace xprsdn.Tests
{
    public class EnvironmentTests
    {
        [Fact]
        public void InitIsCountedAndChecksTheVersion()
        {
            XPRS.Init();
            XPRS.Init();
            Assert.True(XPRS.IsInitialized);
            Assert.Equal("47.01.01", XPRS.GetVersion());
            Assert.Contains("stand-in", XPRS.GetBanner());
            XPRS.Free();
            Assert.True(XPRS.IsInitialized);
            XPRS.Free();
            Assert.False(XPRS.IsInitialized);
        }

        [Fact]
        public void LicenceManagementRefuses()
        {
            // Init and the Free in the finally block stay paired, so the count returns to its
            // earlier value even when an assertion fails.
            XPRS.Init();
            try
            {
                int code = 0;
                string msg = "";
                Assert.Throws<XPRSException>(() => XPRS.License(ref code, ref msg));
                Assert.Throws<XPRSException>(() => XPRS.BeginLicensing());
                Assert.Throws<XPRSException>(() => XPRS.GetDaysLeft());
            }
            finally
            {
                XPRS.Free();
            }
        }
    }
}
