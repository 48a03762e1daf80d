using Renrafen.CommonUtil;
using Xunit;

namespace PddZhuli.Tests
{
    // 019's global namespace AppConfig would hide the class
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    public class CommonUtilTests
    {
        // the data layer picks its database and connection from the config file shipped with the program (the tests' copy names their own database)
        [Fact]
        public void AppConfigReadsTheShippedConfig()
        {
            Assert.Equal(DbTypeEnum.MySql, AppConfig.DbType);
            Assert.Equal("renrafen_test", AppConfig.GetConfig("AppConfig", "MySqlConn", "Database"));
            Assert.Contains("Server=127.0.0.1;Port=3306;Database=renrafen_test;", AppConfig.MySql_Conn);
            // a (group, section, key) call without the key answers ""; a (section, key, default) call its setting or its default
            Assert.Equal("", AppConfig.GetConfig("AppConfig", "MySqlConn", "NoSuchKey"));
            Assert.Equal("", AppConfig.GetConfig("AppConfig", "Domain", "WebSite"));
            Assert.Equal("http://127.0.0.1:8090/", AppConfig.GetConfig("UpdateHost", "DownloadUrl", "http://kucun.pdd321.com/"));
            Assert.Equal("28", AppConfig.GetConfig("AlibabaSetting", "AlibabaPreSize", "28"));
        }

        // MySQL gets backtick quoting only if Mysql and MySql are one value
        [Fact]
        public void MysqlIsMySql()
        {
            Assert.Equal(DbTypeEnum.MySql, DbTypeEnum.Mysql);
        }

        // entity getters read unset or null columns as the type's default, and numbers stored as text
        [Fact]
        public void DataConvertTurnsEmptyValuesIntoDefaults()
        {
            EntityCustom row = new EntityCustom("sp_sku");
            Assert.Equal(0, DataConvert.ToInt(row["id"]));
            Assert.Equal("", DataConvert.ToString(row["spec"]));
            row["ID"] = System.DBNull.Value;
            Assert.Equal(0, DataConvert.ToInt(row["id"]));
            row["id"] = "12";
            Assert.Equal(12, DataConvert.ToInt(row["Id"]));
            Assert.Equal(12.5m, DataConvert.ToDecimal("12.5"));
            Assert.True(DataConvert.ToBoolean("True"));
            Assert.False(DataConvert.ToBoolean("FALSE"));
        }
    }
}
