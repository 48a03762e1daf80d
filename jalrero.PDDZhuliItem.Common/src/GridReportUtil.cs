using System;
using System.Collections.Generic;
using System.Data;
using Renrafen.ToolBox.Tool.GridReport;
using grproLib;
using System.Windows.Forms;
using Renrafen.CommonUtil;
using System.Drawing;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 套打报表生成
    /// </summary>
    public static class GridReportUtil
    {
        /// <summary>
        /// 套打报表注册
        /// </summary>
        public static void RegisterGridppReport()
        {
            // A failed registration only shows this warning. Nothing is thrown, so callers carry
            // on with the unregistered component.
            GridppReport Report = new GridppReportClass();
            bool result = ((IGridppReport)Report).Register("YOUR_GRIDPP_REPORT_KEY");
            if (!result)
            {
                MessageBox.Show("Register Grid++Report Failed, Grid++Report will run in trial mode.", "Register", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// JD格式套打报表数据填充
        /// </summary>
        public static void FillRecordToReport(IGridppReport Report, DataTable datatable)
        {
            //为报表中字段重新赋值，为了服务器都能够更新到指定报表，使用DBField属性赋值
            //前台的datatable的table列与report的recordset的field的DBField属性未必相同
            //生成report的字段映射表.
            Dictionary<string, IGRField> fieldDic = new Dictionary<string, IGRField>();
            foreach (DataColumn dc in datatable.Columns)
            {
                // Keys are lower-cased so that columns and report fields match regardless of case.
                // Dictionary.Add throws if two columns lower-case to the same name.
                fieldDic.Add(dc.ColumnName.ToLower(), null);
            }
            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
            {
                string name = field.Name.ToLower();
                // A non-null DBFieldName takes precedence over Name. If several fields map to one
                // column, the last one enumerated wins.
                if (field.DBFieldName != null)
                {
                    name = field.DBFieldName.ToLower();
                }
                if (fieldDic.ContainsKey(name))
                {
                    fieldDic[name] = field;
                }
            }
            //清理没有的
            List<string> cleanKeys = new List<string>();
            // Unmatched keys are collected first and removed afterwards, because removing entries
            // while enumerating the dictionary throws. After this every value is non-null, which
            // the assignment below relies on.
            foreach (KeyValuePair<String, IGRField> kv in fieldDic)
            {
                if (kv.Value == null) cleanKeys.Add(kv.Key);
            }
            foreach (String cleanKey in cleanKeys)
            {
                fieldDic.Remove(cleanKey);
            }            
            //赋值
            foreach (DataRow row in datatable.Rows)
            {
                // Each data row becomes one record: Append, set the matched fields, then Post.
                // Columns with no field are skipped, and an empty table adds no records.
                Report.DetailGrid.Recordset.Append();
                foreach (DataColumn dc in datatable.Columns)
                {
                    String columnName = dc.ColumnName.ToLower();
                    if (fieldDic.ContainsKey(columnName))
                    {
                        fieldDic[columnName].Value = row[dc];                        
                    }
                }
                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// JD格式套打报表数据填充(改为按内存里的排序顺序打印)
        /// </summary>
        public static void FillRecordToReport(IGridppReport Report, DataView dataView)
        {
            //为报表中字段重新赋值，为了服务器都能够更新到指定报表，使用DBField属性赋值
            //前台的datatable的table列与report的recordset的field的DBField属性未必相同
            //生成report的字段映射表.
            Dictionary<string, IGRField> fieldDic = new Dictionary<string, IGRField>();
            foreach (DataColumn dc in dataView.Table.Columns)
            {
                fieldDic.Add(dc.ColumnName.ToLower(), null);
            }
            foreach (IGRField field in Report.DetailGrid.Recordset.Fields)
            {
                string name = field.Name.ToLower();
                if (field.DBFieldName != null)
                {
                    name = field.DBFieldName.ToLower();
                }
                if (fieldDic.ContainsKey(name))
                {
                    fieldDic[name] = field;
                }
            }
            //清理没有的
            List<string> cleanKeys = new List<string>();
            foreach (KeyValuePair<String, IGRField> kv in fieldDic)
            {
                if (kv.Value == null) cleanKeys.Add(kv.Key);
            }
            foreach (String cleanKey in cleanKeys)
            {
                fieldDic.Remove(cleanKey);
            }
            //赋值
            try { 
                // ToTable is used only to test for both columns. Setting Sort also reorders the
                // caller's view. Any failure is swallowed, and rows then print in the view's
                // current order.
                DataTable tempDataTable=dataView.ToTable();
                if (tempDataTable.Columns.Contains("saleCheckCode") && tempDataTable.Columns.Contains("memoBox"))
                {
                    dataView.Sort = "saleCheckCode Asc,memoBox Asc";
                }
            }
            catch
            { }
            // Iterating the view follows its sort and row filter, not the table's row order.
            foreach (DataRowView dataRowView in dataView)
            {
                Report.DetailGrid.Recordset.Append();
                foreach (DataColumn dc in dataView.Table.Columns)
                {
                    String columnName = dc.ColumnName.ToLower();
                    if (fieldDic.ContainsKey(columnName))
                    {
                        fieldDic[columnName].Value = dataRowView[dc.ColumnName];
                    }
                }
                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 色彩转换
        /// </summary>
        public static uint RGBToOleColor(byte r, byte g, byte b)
        {
            // OLE colour is laid out as 0x00BBGGRR. For example, r=255, g=128, b=0 gives
            // 128*256+255 = 33023 (0x0080FF).
            return (uint)(b * 256 * 256 + g * 256 + r);
        }
        
        /// <summary>
        /// 色彩转换
        /// </summary>
        public static uint ColorToOleColor(Color color)
        {
            return RGBToOleColor(color.R, color.G, color.B);
        }

        /// <summary>
        /// Inverse of RGBToOleColor, returned as "r,g,b". For example, 33023 gives rb=0, rg=128,
        /// rr=255, so the result is "255,128,0".
        /// </summary>
        public static string GetRGBFromOleColor(uint oleColor)
        {
            int rb = (int)oleColor / (256 * 256);
            int rg = (int)(oleColor - rb * 256 * 256) / 256;
            int rr = (int)(oleColor - rb * 256 * 256 - rg * 256);
            string rollback = rr + "," + rg + "," + rb;
            return rollback;
        }
    }
}
