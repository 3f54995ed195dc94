using System.Configuration;
using LogisticsSystemBll.Helper;
using Xunit;

namespace LogisticsSystem.Tests
{
    public class XMLHelperTests
    {
        // sLogin writes the login through XMLHelper; sMain reads it through ConfigurationManager.
        [Fact]
        public void WrittenSettingIsReadBackByConfigurationManager()
        {
            string old = ConfigurationManager.AppSettings["UserId"];
            try
            {
                XMLHelper.getInstance.WriteNode("UserId", "4242");
                Assert.Equal("4242", ConfigurationManager.AppSettings["UserId"]);
            }
            finally
            {
                XMLHelper.getInstance.WriteNode("UserId", old);
            }
        }
    }
}
