using System.Data.SqlClient;
using LogisticsSystemBll.Helper;
using Xunit;

namespace LogisticsSystem.Tests
{
    public class DBHelperTests
    {
        [Fact]
        public void ErrorReachesCallerAsSqlException()
        {
            Assert.Throws<SqlException>(() => DBHelper.GetDataTable("select nosuchcolumn from nosuchtable", DBHelper.cytconnstr));
        }
    }
}
