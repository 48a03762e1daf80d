namespace jalrero.PDDZhuliItem.Common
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
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 cat_id nvarchar(255) NULL,
                 goods_type nvarchar(255) NULL,
                 country nvarchar(255) NULL,
                 country_id nvarchar(255) NULL,
                 warehouse nvarchar(255) NULL,
                 customs nvarchar(255) NULL,
                 is_customs int NULL,
                 is_pre_sale nvarchar(255) NULL,
                 pre_sale_time nvarchar(255) NULL,
                 is_refundable nvarchar(255) NULL,
                 shipment_limit_second nvarchar(255) NULL,
                 goods_name nvarchar(255) NULL,
                 market_price nvarchar(255) NULL,
                 share_desc text NULL,
                 goods_desc text NULL,
                 image_url text NULL,
                 thumb_url text NULL,
                 hd_thumb_url text NULL,
                 allowed_region text NULL,
                 customer_num nvarchar(255) NULL,
                 buy_limit nvarchar(255) NULL,
                 order_limit nvarchar(255) NULL,
                 shopid int NULL,
                 upload_state int NULL,
                 category_name nvarchar(255) NULL,
                 category_name2 nvarchar(255) NULL,
                 category_name3 nvarchar(255) NULL,
                 groupNum int NULL,
                 commitId nvarchar(255) NULL,
                 errorMsg text NULL,
                 isNewLunbo tinyint(1) NULL,
                 catchUrl text NULL,
                 out_goods_sn nvarchar(255) NULL,
                 shelf_life int NULL,
                 production_license nvarchar(255) NULL,
                 production_standard_number nvarchar(255) NULL,
                 start_production_date datetime NULL,
                 end_production_date datetime NULL,
                 weight nvarchar(255) NULL,
                 fabric nvarchar(255) NULL,
                 fabric_content nvarchar(255) NULL,
                 minSinglePrice nvarchar(255) NULL,
                 maxSinglePrice nvarchar(255) NULL,
                 minTeamPrice nvarchar(255) NULL,
                 maxTeamPrice nvarchar(255) NULL,
                 picPath text NULL,
                 uploadTime datetime NULL,
                 is_folt nvarchar(255) NULL,
                 secondHand nvarchar(255) NULL,
                 isFromSSFX nvarchar(255) NULL,
                 SysId int NULL,
                 fromItemKey nvarchar(255) NULL,
                 fromItemName nvarchar(255) NULL,
                 fromItemPicUrl text NULL,
                 fromItemNum nvarchar(255) NULL,
                 fromItemSaleState nvarchar(255) NULL,
                 oldPrice nvarchar(255) NULL,
                 postFee nvarchar(255) NULL,
                 quan_guo_lian_bao nvarchar(255) NULL,
                 zhi_huan_bu_xiu nvarchar(255) NULL,
                 video text NULL,
                 fileId nvarchar(255) NULL,
                 originCountryId nvarchar(255) NULL,
                 templateid nvarchar(255) NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"sp_sku\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS sp_sku
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 onlineid nvarchar(255) NULL,
                 is_onsale nvarchar(255) NULL,
                 limit_quantity nvarchar(255) NULL,
                 quantity_delta nvarchar(255) NULL,
                 thumb_url text NULL,
                 multi_price nvarchar(255) NULL,
                 price nvarchar(255) NULL,
                 spec text NULL,
                 itemid int NULL,
                 out_sku_sn nvarchar(255) NULL,
                 specId nvarchar(255) NULL,
                 FromSkuId nvarchar(255) NULL,
                 FromSkuNum int NULL,
                 FromSkuProperty nvarchar(255) NULL,
                 FromSkuName nvarchar(255) NULL,
                 FromSkuShowName nvarchar(255) NULL,
                 oldPrice nvarchar(255) NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"sp_img\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS sp_img
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 itemid int NULL,
                 url text NULL,
                 width int NULL,
                 height int NULL,
                 type nvarchar(255) NULL,
                 priority int NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"sp_property\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS sp_property
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 propertyid nvarchar(255) NULL,
                 name_alias nvarchar(255) NULL,
                 pid nvarchar(255) NULL,
                 input_type nvarchar(255) NULL,
                 value_format nvarchar(255) NULL,
                 template_module_id nvarchar(255) NULL,
                 template_pid nvarchar(255) NULL,
                 value text NULL,
                 value_unit nvarchar(255) NULL,
                 vid nvarchar(255) NULL,
                 itemid int NULL,
                 remark1 nvarchar(255) NULL,
                 remark2 nvarchar(255) NULL,
                 remark3 nvarchar(255) NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"sp_Props\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS sp_props
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 item_id int NULL,
                 vid nvarchar(255) NULL,
                 pid nvarchar(255) NULL,
                 prop_name nvarchar(255) NULL,
                 prop_value nvarchar(255) NULL,
                 group_name nvarchar(255) NULL,
                 sku_img text NULL,
                 group_id nvarchar(255) NULL,
                 spec_id nvarchar(255) NULL,
                 template_pid nvarchar(255) NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"pdd_template\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS pdd_template
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 templateid nvarchar(255) NULL,
                 templatename nvarchar(255) NULL,
                 shopid int NULL,
                 type int NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "<Table Name=\"pdd_uploadInfo\" Version=\"1.0.0.1\"><mycreatesql>";
            xmlstring += @"CREATE TABLE IF NOT EXISTS pdd_uploadinfo
                (
                 id int NOT NULL AUTO_INCREMENT PRIMARY KEY,
                 shopid int NULL,
                 sysid nvarchar(255) NULL,
                 itemonlinekey nvarchar(255) NULL,
                 modifytime datetime NULL
                )";
            xmlstring += "</mycreatesql></Table>";
            xmlstring += "</root>";
            return xmlstring;
        }
    }
}
