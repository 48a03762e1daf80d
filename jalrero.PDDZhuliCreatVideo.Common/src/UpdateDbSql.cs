namespace jalrero.PDDZhuliCreatVideo.Common
{
    /// <summary>
    /// 工具数据库的建表语句（MariaDB，表名小写，同主程序的表），由宿主的IUpgradeToolDb按版本执行
    /// </summary>
    public static class UpdateDbSql
    {
        public static string GetUpdateSql()
        {
            string xmlstring = "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>";
            xmlstring += "<Table Name=\"sp_pddItem\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS sp_pdditem
                (
                 commitId nvarchar(100) NOT NULL PRIMARY KEY,
                 goods_name nvarchar(255) NULL,
                 shopid int NULL,
                 is_onsale int NULL,
                 category_name3 nvarchar(255) NULL,
                 out_goods_sn nvarchar(255) NULL,
                 minSinglePrice nvarchar(255) NULL,
                 maxSinglePrice nvarchar(255) NULL,
                 minTeamPrice nvarchar(255) NULL,
                 maxTeamPrice nvarchar(255) NULL,
                 catchUrl text NULL,
                 errorMsg text NULL,
                 picPath text NULL,
                 video text NULL,
                 fileId nvarchar(100) NULL,
                 videoStatus nvarchar(100) NULL,
                 rate nvarchar(255) NULL,
                 rate_to_be nvarchar(255) NULL,
                 unit_id nvarchar(255) NULL,
                 cpsstatus nvarchar(255) NULL,
                 cpsstatus_to_be nvarchar(255) NULL,
                 coupon_id nvarchar(255) NULL,
                 coupon_start_time nvarchar(255) NULL,
                 coupon_end_time nvarchar(255) NULL,
                 discount nvarchar(255) NULL,
                 init_quantity nvarchar(255) NULL,
                 remain_quantity nvarchar(255) NULL,
                 relationStatus nvarchar(255) NULL,
                 uploadPrice nvarchar(255) NULL,
                 catchPost nvarchar(255) NULL,
                 catchPrice decimal(18,2) NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "</root>";
            return xmlstring;
        }
    }
}
