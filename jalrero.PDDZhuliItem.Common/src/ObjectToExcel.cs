using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace jalrero.PDDZhuliItem.Common
{
    public static class ObjectToExcel
    {
        public static MemoryStream OrderToExcel<T>(List<T> list, string[] propertyName, string[] titleName,
            int number, string title)
        {
            MemoryStream ms = new MemoryStream();
            try
            {
                List<String> strPropertyLst = new List<string>();
                if (propertyName != null)
                {
                    strPropertyLst.AddRange(propertyName);
                }
                List<String> strTitleLst = new List<string>();
                if (titleName != null)
                {
                    strTitleLst.AddRange(titleName);
                }

                var rowIndex = 0;
                var rowIndex2 = 1;
                var workBook = new HSSFWorkbook();
                ISheet sheet = null;
                IRow row = null;

                if (list.Count > 0)
                {
                    var pPropertyInfos = list[0].GetType().GetProperties();
                    for (var i = 0; i < list.Count; i++)
                    {
                        if (rowIndex == number || i == 0)
                        {
                            sheet = workBook.CreateSheet("Sheet" + rowIndex2);
                            IRow row0 = sheet.CreateRow(0);
                            ICell cellInfo = row0.CreateCell(0);
                            cellInfo.SetCellValue(title);
                            ICellStyle headStyle = workBook.CreateCellStyle();
                            headStyle.Alignment = HorizontalAlignment.Center;
                            headStyle.VerticalAlignment = VerticalAlignment.Center;
                            IFont font = workBook.CreateFont();
                            font.FontHeightInPoints = 16;
                            font.Boldweight = short.MaxValue;
                            headStyle.SetFont(font);
                            cellInfo.CellStyle = headStyle;
                            row0.Height = 600;
                            sheet.AddMergedRegion(new CellRangeAddress(0, 0, 0, titleName.Length - 1));
                            row = sheet.CreateRow(1);
                            for (var j = 0; j < strPropertyLst.Count; j++)
                            {
                                if (strPropertyLst.Count == 0)
                                {
                                    row.CreateCell(j).SetCellValue(pPropertyInfos[j].Name);
                                }
                                else
                                {
                                    foreach (var item in pPropertyInfos)
                                    {
                                        if (item.Name == strPropertyLst[j])
                                        {
                                            row.CreateCell(j).SetCellValue(strTitleLst[j]);
                                        }
                                    }
                                }
                            }
                            rowIndex = 2;
                            rowIndex2++;
                        }

                        IRow dataRow = sheet.CreateRow(rowIndex);
                        for (var j = 0; j < strPropertyLst.Count; j++)
                        {
                            if (strPropertyLst.Count == 0)
                            {
                                var name0 = pPropertyInfos[j].GetValue(list[i], null);
                                dataRow.CreateCell(j).SetCellValue(name0.ToString());
                            }
                            else
                            {
                                for (var k = 0; k < pPropertyInfos.Length; k++)
                                {
                                    if (pPropertyInfos[k].Name == strPropertyLst[j])
                                    {
                                        var name = pPropertyInfos[k].GetValue(list[i], null);
                                        if (strPropertyLst[j].IndexOf("Time", StringComparison.Ordinal) > -1)
                                        {
                                            name = Convert.ToDateTime(name)
                                                .ToString("yyyy-MM-dd HH:mm:ss");
                                        }
                                        dataRow.CreateCell(j)
                                            .SetCellValue(Convert.ToString(name));
                                    }
                                }
                            }
                        }
                        rowIndex++;
                    }
                }
                workBook.Write(ms);
                ms.Flush();
                ms.Position = 0;
                return ms;
            }
            catch (Exception)
            {
                ms.Close();
                throw;
            }
        }

        public static DataTable ExcelToOrder(Stream fs, string fileName, out string msg)
        {
            DataTable dvalue = null;
            msg = "";
            if (fileName.Length > 31)
            {
                fileName.Substring(0, 31);
            }
            dvalue = ExcelToDataTable(fs, fileName, "", false, out msg);
            return dvalue;
        }

        private static DataTable ExcelToDataTable(Stream fs, string fileName, string sheetName, bool isFirstRowColumn,
            out string msg)
        {
            IWorkbook workbook = null;
            ISheet sheet = null;
            DataTable data = new DataTable();
            int startRow = 0;
            msg = "";
            try
            {
                if (fileName.IndexOf(".xlsx") >= 0)
                {
                    workbook =
                        new XSSFWorkbook(fs);
                }
                else if (fileName.IndexOf(".xls") >= 0)
                {
                    workbook = new HSSFWorkbook(fs);
                }
                if (sheetName != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                    if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                    {
                        sheet = workbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = workbook.GetSheetAt(0);
                }
                if (sheet != null)
                {
                    IRow firstRow = sheet.GetRow(0);
                    int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数
                    var columnMap = new Dictionary<int, DataColumn>();

                    if (isFirstRowColumn)
                    {
                        for (var i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                string cellValue = cell.StringCellValue;
                                if (cellValue != null)
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    data.Columns.Add(column);
                                    columnMap[i] = column;
                                }
                            }
                        }
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        for (var i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                var name = i.ToString();
                                if (name != null)
                                {
                                    DataColumn column = new DataColumn(name);
                                    data.Columns.Add(column);
                                    columnMap[i] = column;
                                }
                            }
                        }
                        startRow = sheet.FirstRowNum;
                    }

                    int rowCount = sheet.LastRowNum;
                    if (rowCount > 0)
                    {
                        for (var i = startRow; i <= rowCount; ++i)
                        {
                            IRow row = sheet.GetRow(i);
                            if (row == null) continue;
                            DataRow dataRow = data.NewRow();
                            for (var j = row.FirstCellNum; j < cellCount; ++j)
                            {
                                ICell cell = row.GetCell(j);
                                if (cell != null && columnMap.ContainsKey(j))
                                {
                                    dataRow[columnMap[j]] = cell.ToString();
                                }
                            }
                            data.Rows.Add(dataRow);
                        }
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                msg = ex.Message;
            }
            return null;
        }
    }
}
