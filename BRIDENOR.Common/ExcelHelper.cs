/*
 * Reads the first sheet of an .xlsx or .xls file into a DataTable, turns such a table into JSON,
 * and accepts uploaded .xlsx files by saving them briefly under uploads\excel, reading them and
 * deleting them. In the other direction, it writes DataTables to workbooks, either built from
 * scratch or filled into a copy of a template from the FileTemplate folder. Template exports share
 * the workbook field and need a fixed order of calls. InitializeWorkbook copies the template to
 * the destination and loads that copy into the field, the caller fills cells on a named sheet, and
 * WriteToExcelWithNPOI overwrites the destination with the field. One instance therefore must not
 * run two template exports at the same time. ExportExcel streams a finished file to the current
 * HTTP response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System.Data;
using System.Web.UI;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using System.Web;
using NPOI.HSSF.Util;
using NPOI.SS.Util;

namespace BRIDENOR.Common
{
    /// <summary>  
    /// Excel工具  
    /// </summary>  
    public class ExcelHelper
    {
        /// <summary>
        /// Holds the workbook loaded by InitializeWorkbook for the template exports, and is what
        /// WriteToExcelWithNPOI saves. It stays null until InitializeWorkbook has run, and each
        /// template export replaces it.
        /// </summary>
        XSSFWorkbook workbook;
        /// <summary>  
        /// 读取excel 默认第一行为标头  
        /// </summary>  
        /// <param name="fileName">excel文档路径</param>  
        /// <returns></returns> 
        public DataTable ExcelToDataTable(string fileName, bool isFirstRowColumn)
        {
            // Reads only sheet index 0. Row 0 fixes how many columns are read, and
            // isFirstRowColumn decides whether row 0 supplies the column names or is read as data.
            // Any exception is written to the console and rethrown unchanged.
            IWorkbook workbook = null;
            ISheet sheet = null;
            DataTable data = new DataTable();
            // Index of the first sheet row that is copied as data. One of the two branches below
            // sets it.
            int startRow = 0;
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                // The ".xlsx" test must run first because ".xls" is also found inside ".xlsx". If
                // the name contains neither, workbook stays null and GetSheetAt throws into the
                // catch below.
                if (fileName.IndexOf(".xlsx") > 0)
                {
                    //2007版本  
                    workbook = new XSSFWorkbook(file);
                }
                else if (fileName.IndexOf(".xls") > 0)
                {
                    //2003版本  
                    workbook = new HSSFWorkbook(file);
                }

                sheet = workbook.GetSheetAt(0);
                if (sheet != null)
                {
                    // LastCellNum is one past the last cell index, so a header in A..E gives 5.
                    // This count caps every data row, so cells to the right of the first row's
                    // last cell are never read.
                    IRow firstRow = sheet.GetRow(0);
                    int cellCount = firstRow.LastCellNum;

                    if (isFirstRowColumn)
                    {
                        // Only header cells that exist and hold non-empty text become columns. A
                        // gap shifts the DataTable's column positions away from the sheet's,
                        // because data rows below are stored by sheet index j.
                        for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                string cellValue = cell.StringCellValue;
                                if (!string.IsNullOrEmpty(cellValue))
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    data.Columns.Add(column);
                                }
                            }
                        }
                        // Data starts on the row after the first physical row. With FirstRowNum 0,
                        // the header is row 0 and data begins at row 1.
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        // These columns are unnamed, so DataTable names them Column1, Column2 and
                        // so on as they are added.
                        for (int i = 0; i < cellCount; ++i)
                        {
                            data.Columns.Add(new DataColumn());
                        }
                        startRow = sheet.FirstRowNum;
                    }

                    //最后一行的标号  
                    int rowCount = sheet.LastRowNum;
                    // LastRowNum is the zero-based index of the last row, so the <= is needed to
                    // include it.
                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        // Reading ends at the first missing row, the first row with no cells, or
                        // the first row whose first present cell renders as empty text. Rows after
                        // such a row are not read, even if they hold data.
                        if (row == null) break;
                        if (row.Cells.Count <= 0) break;
                        if (row.Cells[0].ToString() == "") break;
                        DataRow dataRow = data.NewRow();
                        // Starts at this row's first present cell, so leading empty columns stay
                        // DBNull.
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        { 
                            ICell cell = row.GetCell(j);
                            // Missing and blank cells leave the DataRow value as DBNull.
                            if (cell != null && cell.CellType != CellType.Blank)
                            {
                                //日期处理   
                                if (cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell))
                                {
                                    dataRow[j] = cell.DateCellValue.ToString("yyyy-MM-dd");
                                }
                                else if (cell.CellType == CellType.Formula)
                                {
                                    // For a formula cell whose format ends in "%", the cell is
                                    // switched to string type and its text is parsed and scaled by
                                    // 100, so a text of 0.25 yields "25". The switch changes only
                                    // the in-memory workbook, which is never saved.
                                    if (cell.CellStyle.GetDataFormatString().EndsWith("%"))
                                    {
                                        row.GetCell(j).SetCellType(CellType.String);
                                        dataRow[j] = (Convert.ToDouble(row.GetCell(j).StringCellValue) * 100).ToString();

                                    }
                                    else
                                    {
                                        row.GetCell(j).SetCellType(CellType.String);
                                        dataRow[j] = row.GetCell(j).StringCellValue;
                                    }
                                
                                    
                                }
                                else
                                {
                                    // Strings, booleans, numbers without a date format and any
                                    // other cell types take NPOI's ToString text.
                                    dataRow[j] = cell.ToString();
                                }
                            }
                        }
                        data.Rows.Add(dataRow);
                    }
                }

                return data;
            }
            catch (Exception e)
            {
                // The message goes to the console, and the bare throw keeps the original exception
                // and stack for the caller.
                Console.WriteLine("Exception: " + e.Message);
                throw;
            }
        }

        /// <summary>  
        /// 读取excel 默认第一行为标头  
        /// </summary>  
        /// <param name="fileName">excel文档路径</param>  
        /// <returns></returns> 
        public DataTable ExcelToDataTableShipto(string fileName, bool isFirstRowColumn)
        {
            // Works like ExcelToDataTable with one difference in column 0. That column is always
            // taken as text, even when the cell is blank, and is left-padded with zeros when its
            // length is 6 to 9 characters.
            IWorkbook workbook = null;
            ISheet sheet = null;
            DataTable data = new DataTable();
            int startRow = 0;
            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fileName.IndexOf(".xlsx") > 0)
                {
                    //2007版本  
                    workbook = new XSSFWorkbook(file);
                }
                else if (fileName.IndexOf(".xls") > 0)
                {
                    //2003版本  
                    workbook = new HSSFWorkbook(file);
                }

                sheet = workbook.GetSheetAt(0);
                if (sheet != null)
                {
                    IRow firstRow = sheet.GetRow(0);
                    int cellCount = firstRow.LastCellNum;

                    if (isFirstRowColumn)
                    {
                        for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                string cellValue = cell.StringCellValue;
                                if (!string.IsNullOrEmpty(cellValue))
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    data.Columns.Add(column);
                                }
                            }
                        }
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        for (int i = 0; i < cellCount; ++i)
                        {
                            data.Columns.Add(new DataColumn());
                        }
                        startRow = sheet.FirstRowNum;
                    }

                    //最后一行的标号  
                    int rowCount = sheet.LastRowNum;
                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null) break;
                        if (row.Cells.Count <= 0) break;
                        if (row.Cells[0].ToString() == "") break;
                        DataRow dataRow = data.NewRow();
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            ICell cell = row.GetCell(j);
                            if (cell != null)
                            {
                                // Padding brings codes of 6–9 characters to 10. For example,
                                // "12345678" (8 characters) becomes "0012345678". Lengths outside
                                // 6–9 pass through unchanged. Each case's continue skips the date
                                // and formula handling below, so column 0 never goes through it.
                                if (j == 0)
                                {
                                    switch (cell.ToString().Length)
                                    {
                                        case 9:
                                            dataRow[j] = "0" + cell.ToString();
                                            continue;
                                        case 8:
                                            dataRow[j] = "00" + cell.ToString();
                                            continue;
                                        case 7:
                                            dataRow[j] = "000" + cell.ToString();
                                            continue;
                                        case 6:
                                            dataRow[j] = "0000" + cell.ToString();
                                            continue;
                                        default:
                                            dataRow[j] = cell.ToString();
                                            continue;
                                    }
                                }
                                // Columns after the first follow the same rules as
                                // ExcelToDataTable.
                                if (cell.CellType != CellType.Blank)
                                {
                                    //日期处理   
                                    if (cell.CellType == CellType.Numeric && DateUtil.IsCellDateFormatted(cell))
                                    {
                                        dataRow[j] = cell.DateCellValue.ToString("yyyy-MM-dd"); 
                                    }
                                    else if (cell.CellType == CellType.Formula)
                                    {
                                        if (cell.CellStyle.GetDataFormatString().EndsWith("%"))
                                        {
                                            row.GetCell(j).SetCellType(CellType.String);
                                            dataRow[j] = (Convert.ToDouble(row.GetCell(j).StringCellValue) * 100).ToString();

                                        }
                                        else
                                        {
                                            row.GetCell(j).SetCellType(CellType.String);
                                            dataRow[j] = row.GetCell(j).StringCellValue;
                                        }


                                    }
                                    else
                                    {
                                        dataRow[j] = cell.ToString();
                                    }
                                }
                            }
                        }
                        data.Rows.Add(dataRow);
                    }
                }

                return data;
            }
            catch (Exception e)
            {
                Console.WriteLine("Exception: " + e.Message);
                throw;
            }
        }

        public string ExcelToJson(string path, int column, string str)
        {
            // Stays empty when the sheet has no data rows, so an empty string is returned in that
            // case as well.
            string json = string.Empty;
            DataTable dt = ExcelToDataTable(path, true);
            // str is a comma-separated list of new column names, matched to the columns by
            // position.
            dt = RenameTable(dt, str);
            if (dt.Rows.Count > 0)
            {
                // Drops the first data row, meaning the sheet row directly under the header. The
                // sheet is expected to carry a second header-like line there.
                dt.Rows.Remove(dt.Rows[0]);
                List<DataRow> list = new List<DataRow>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row counts as blank when every value trims to empty. DBNull renders as "",
                    // so a row of missing cells is blank too.
                    bool isBlank = true;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        if (!string.IsNullOrEmpty(dt.Rows[i][j].ToString().Trim()))
                        {
                            isBlank = false;

                        }
                    }
                    if (isBlank)
                    {
                        // Blank rows are gathered first and removed after the loop, because
                        // removing rows while indexing through dt.Rows would skip the row after
                        // each removal.
                        list.Add(dt.Rows[i]);
                    }
                }
                foreach (DataRow dr in list)
                {
                    dt.Rows.Remove(dr);
                }
                // An empty string also comes back when every remaining row was blank.
                if (dt.Rows.Count == 0)
                {
                    return "";
                }
                // Json.NET writes a DataTable as a JSON array with one object per row, keyed by
                // column name.
                json = JsonConvert.SerializeObject(dt);

            }
            return json;
        }

        public DataTable RenameTable(DataTable dt, string str)
        {
           
                // Column i takes the i-th name in str. Fewer names than columns makes strArr[i]
                // throw, extra names are ignored, and a repeated name makes DataTable reject the
                // rename.
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    string[] strArr = str.Split(',');
                    dt.Columns[i].ColumnName = strArr[i];
                }
            return dt;

        }

        public DataTable GetExcelData(HttpPostedFile file, int column, ref string errorMsg)
        {
            try
            {
                // Checks the upload, saves it with a timestamped name, reads it through
                // ExcelToDataTable with the header row, and then deletes the saved copy. A
                // rejected type or size returns null with errorMsg set. Any other failure sets
                // errorMsg to the exception message and rethrows it.
                string fileName = string.Empty;
                string filePath = string.Empty;
                var originalName = Path.GetFileName(file.FileName);
                // 大小  
                var filesize = file.ContentLength;
                // The extension is compared to ".xlsx" case-sensitively, so a file ending in
                // ".XLSX" is rejected.
                string extension = Path.GetExtension(originalName);
                string baseName = Path.GetFileNameWithoutExtension(originalName);
                //文件大小  
                int size = 1024 * 50 * 1000;
                string allowedExtension = ".xlsx";
                //生成新的文件名  
                fileName = baseName + DateTime.Now.ToString("yyyyMMddhhmmss") + extension;
                if (allowedExtension != extension)
                {
                    errorMsg = "文件类型不对，只能导入xlsx格式的文件";
                    return null;
                }
                if (filesize >= size)
                {
                    errorMsg = "上传文件超过50M，不能上传";
                    return null;
                }
                string path = AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                filePath = Path.Combine(path, fileName);
                //上传文件  
                file.SaveAs(filePath);
                // The saved copy is deleted only after a successful read. If reading throws,
                // control jumps to the catch and the file stays in uploads\excel.
                DataTable dt = ExcelToDataTable(filePath, true);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return dt;
            }
            catch (Exception ex)
            {
                // The caller gets both errorMsg and the rethrown exception.
                errorMsg = ex.Message;
                throw;
            }
        }
        /// <summary>
        /// 客户/电话护体入库Loction code + Code 写到一个模板里
        /// </summary>
        /// <param name="file"></param>
        /// <param name="column"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public DataTable GetExcelDataShiptoUpload(HttpPostedFile file, int column, ref string errorMsg)
        {
            try
            {
                // Same steps and checks as GetExcelData, except that the file is read with
                // ExcelToDataTableShipto, so codes in the first column get their leading zeros.
                string fileName = string.Empty;
                string filePath = string.Empty;
                var originalName = Path.GetFileName(file.FileName);
                // 大小  
                var filesize = file.ContentLength;
                string extension = Path.GetExtension(originalName);
                string baseName = Path.GetFileNameWithoutExtension(originalName);
                //文件大小  
                int size = 1024 * 50 * 1000;
                string allowedExtension = ".xlsx";
                //生成新的文件名  
                fileName = baseName + DateTime.Now.ToString("yyyyMMddhhmmss") + extension;
                if (allowedExtension != extension)
                {
                    errorMsg = "文件类型不对，只能导入xlsx格式的文件";
                    return null;
                }
                if (filesize >= size)
                {
                    errorMsg = "上传文件超过50M，不能上传";
                    return null;
                }
                string path = AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                filePath = Path.Combine(path, fileName);
                //上传文件  
                file.SaveAs(filePath);
                DataTable dt = ExcelToDataTableShipto(filePath, true);
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
                return dt;
            }
            catch (Exception ex)
            {
                errorMsg = ex.Message;
                throw;
            }
        }
        
        public string ExportExport(string filename, DataSet ds, List<string> tableNames)
        {
            // Creates one sheet per table, named by the entry at the same index in tableNames, so
            // tableNames needs at least as many entries as ds has tables. Row 0 holds the column
            // captions, which default to the column names, and data follows from row 1.
            IWorkbook destinationWorkbook = new XSSFWorkbook();
            for (int tableIndex = 0; tableIndex < ds.Tables.Count; tableIndex++)
            {
                ISheet destinationSheet = destinationWorkbook.CreateSheet(tableNames[tableIndex]);
                int rowIndex = 0;
                IRow headerRow = destinationSheet.CreateRow(0);



                foreach (DataColumn column in ds.Tables[tableIndex].Columns)
                {

                    headerRow.CreateCell(column.Ordinal).SetCellValue(column.Caption);

                }

                rowIndex = 1;
                foreach (DataRow row in ds.Tables[tableIndex].Rows)
                {
                    IRow dataRow = destinationSheet.CreateRow(rowIndex);
                    foreach (DataColumn column in ds.Tables[tableIndex].Columns)
                    {
                        string cellText = row[column].ToString();

                        // The column's .NET type picks the Excel cell type. Each value goes
                        // through ToString and TryParse, so a value that fails to parse is written
                        // as false or 0.
                        switch (column.DataType.ToString())
                        {
                            case "System.DateTime":

                                // A DBNull or unparsable date leaves dateV at DateTime.MinValue,
                                // which fails the 500-year test, so no cell is created at all. A
                                // valid date is written as short-date text in the current culture,
                                // not as an Excel date.
                                DateTime dateV = new DateTime();
                                DateTime.TryParse(row[column].ToString(), out dateV);
                                if (dateV > DateTime.Now.AddYears(-500))
                                {

                                    dataRow.CreateCell(column.Ordinal).SetCellValue(dateV.ToShortDateString());
                                }
                                break;
                            case "System.String"://字符串类型
                                dataRow.CreateCell(column.Ordinal).SetCellValue(cellText);
                                break;
                            case "System.Boolean"://布尔型
                                bool boolV = false;
                                bool.TryParse(cellText, out boolV);
                                dataRow.CreateCell(column.Ordinal).SetCellValue(boolV);
                                break;
                            case "System.Int16"://整型
                            case "System.Int32":
                            case "System.Int64":
                            case "System.Byte":
                                long intV = 0;
                                long.TryParse(cellText, out intV);
                                dataRow.CreateCell(column.Ordinal).SetCellValue(intV);
                                break;
                            case "System.Decimal"://浮点型
                            case "System.Double":
                                double doubV = 0;
                                double.TryParse(cellText, out doubV);
                                dataRow.CreateCell(column.Ordinal).SetCellValue(doubV);
                                break;
                            case "System.DBNull"://空值处理
                                dataRow.CreateCell(column.Ordinal).SetCellValue("");
                                break;
                            default:
                                dataRow.CreateCell(column.Ordinal).SetCellValue(cellText);
                                break;
                        }
                    }
                    rowIndex++;
                }

            }

            // The file goes to uploads\excel under the base directory and replaces any file with
            // the same name. This method does not create that folder. The full path is returned.
            string destination =  System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\", filename);
            FileStream fs = new FileStream(destination, FileMode.Create);
            destinationWorkbook.Write(fs);
            return destination;
        }

        public string ExportExport(string filename, DataTable dts)
        {
            // Same layout and type rules as the DataSet overload, for a single table on one sheet
            // with a default name.
            IWorkbook book = new XSSFWorkbook();

            ISheet sheet = book.CreateSheet();

            IRow headerRow = sheet.CreateRow(0);

            foreach (DataColumn column in dts.Columns)
            {

                headerRow.CreateCell(column.Ordinal).SetCellValue(column.Caption);
            
            }

            int rowIndex = 1;
            foreach (DataRow row in dts.Rows)
            {
                IRow dataRow = sheet.CreateRow(rowIndex);
                foreach (DataColumn column in dts.Columns)
                {
                    string cellText = row[column].ToString();

                    switch (column.DataType.ToString())
                    {
                        case "System.DateTime":

                            DateTime dateV = new DateTime();
                            DateTime.TryParse(row[column].ToString(), out dateV);
                            if (dateV > DateTime.Now.AddYears(-500))
                            {

                                dataRow.CreateCell(column.Ordinal).SetCellValue(dateV.ToShortDateString());
                            }
                            break;
                        case "System.String"://字符串类型
                            dataRow.CreateCell(column.Ordinal).SetCellValue(cellText);
                            break;
                        case "System.Boolean"://布尔型
                            bool boolV = false;
                            bool.TryParse(cellText, out boolV);
                            dataRow.CreateCell(column.Ordinal).SetCellValue(boolV);
                            break;
                        case "System.Int16"://整型
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            long intV = 0;
                            long.TryParse(cellText, out intV);
                            dataRow.CreateCell(column.Ordinal).SetCellValue(intV);
                            break;
                        case "System.Decimal"://浮点型
                        case "System.Double":
                            double doubV = 0;
                            double.TryParse(cellText, out doubV);
                            dataRow.CreateCell(column.Ordinal).SetCellValue(doubV);
                            break;
                        case "System.DBNull"://空值处理
                            dataRow.CreateCell(column.Ordinal).SetCellValue("");
                            break;
                        default:
                            dataRow.CreateCell(column.Ordinal).SetCellValue(cellText);
                            break;
                    }
                }

                rowIndex++;
            }
            string destination = Path.Combine(AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\", filename);
            FileStream fs = new FileStream(destination, FileMode.Create);
            book.Write(fs);

            return destination;
        }

        /// <summary>
        /// 通用导出方法(增加引用Offer模版,Req1模版,Req2模版)
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dts"></param>
        /// <param name="role"></param>
        /// <param name="strType"></param>
        public string ExportByRole(string filename, DataTable dts, string strType,string role,string OfferNO)
        {
            // The template file comes from the key strType + "_" + role. For example, "Offer_PM"
            // selects Offer_PM.xlsx. An unmatched key leaves filePath empty, so InitializeWorkbook
            // receives the FileTemplate folder itself instead of a file.
            string filePath = "";
            switch (strType + "_" + role)
            { 
                case "Offer_SALES":
                case "Offer_BDM":                 
                case "Offer_DGM":
                case "Offer_SM":
                    filePath = "Offer_Sales.xlsx";
                    break;
                case "Offer_COORDINATOR":
                case "Offer_GM":
                case "Offer_ADMIN":
                    filePath = "Offer_Coordinator.xlsx";
                    break;
                case "Offer_COC":
                    filePath = "Offer_CoC.xlsx";
                    break;
                case "Offer_PM":
                    filePath = "Offer_PM.xlsx";
                    break;
                case "Order_SALES":
                case "Order_BDM":
                case "Order_SM":
                    filePath = "Order_Sales.xlsx";
                    break;
                case "Order_COORDINATOR":
                case "Order_GM":
                case "Order_ADMIN":
                    filePath = "Order_Coordinator.xlsx";
                    break;
                 case "Order_COC":
                    filePath = "Order_CoC.xlsx";
                    break;
                case "Order_PM":
                    filePath = "Order_PM.xlsx";
                    break; 
                case "MLFB_ADMIN":
                    filePath = "MLFB_Admin.xlsx";
                    break;
                default :
                    break;
            }
            //处理模版
          
            filePath = AppDomain.CurrentDomain.BaseDirectory + "FileTemplate\\" + filePath;

            // The output folder is created if it is missing. The caller's file name is appended as
            // given.
            string path = AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\";
            string destination = path + filename;
           
            if (!Directory.Exists(path))
            {
                    Directory.CreateDirectory(path);
            }
            //实例化一个指向XLS模版的Workbook
            InitializeWorkbook(filePath, destination);
            //获取Sheet
            ISheet sheet = workbook.GetSheet(strType);
            //保存套裁后，在PAB输入Cost Review No 从第2行(索引从0计数)，第3个单元格开始
            sheet.GetRow(1).GetCell(2).SetCellValue(OfferNO);

            //插入行数
            int tempRowNum = 4;
            //复制模版第5行的单元格样式
            var fontRow = sheet.GetRow(4);
            // Template row 4 (Excel row 5) supplies each column's data style. Row 5 (Excel row 6)
            // supplies the footer styles and, as text in each cell, the column letter to total.
            // Both rows are read before the loop, because the loop's CreateRow calls at indexes 4
            // and 5 replace them.
            var fontFormatRow = sheet.GetRow(5);
            foreach (DataRow row in dts.Rows)
            {
                int colIndex = 0;
                IRow dataRow = sheet.CreateRow(tempRowNum);
                IRow footerRow = null;
                bool isLastRow = false;
                // Table row k (counting from 1) lands at index k + 3, so the last row is reached
                // when Count equals tempRowNum - 3. For example, 3 rows fill indexes 4, 5 and 6,
                // and the footer is created at index 7. An empty table gives no rows and no
                // footer.
                if (dts.Rows.Count == (tempRowNum - 3))
                {
                    isLastRow = true;
                    footerRow = sheet.CreateRow(tempRowNum + 1);
                }


                foreach (DataColumn column in dts.Columns)
                {
                    ICell footerCell = null;
                    // Cells are placed by column position in the table. Each one takes the style
                    // of the same column in the template row, so the template needs a cell in
                    // every used column or GetCell returns null.
                    ICell NewCell = dataRow.CreateCell(colIndex);
                    if (isLastRow)
                    {
                        footerCell = footerRow.CreateCell(colIndex);
                    }
                    string cellText = row[column].ToString();

                    switch (column.DataType.ToString())
                    {
                        case "System.DateTime":

                            DateTime dateV = new DateTime();
                            DateTime.TryParse(row[column].ToString(), out dateV);
                            // Unlike ExportExport, every date is written. A DBNull or unparsable
                            // value appears as the short-date text of DateTime.MinValue.
                            NewCell.SetCellValue(dateV.ToShortDateString());

                            break;
                        case "System.String"://字符串类型
                            NewCell.SetCellValue(cellText);
                            break;
                        case "System.Boolean"://布尔型

                            bool boolV = false;
                            bool.TryParse(cellText, out boolV);
                            NewCell.SetCellValue(boolV);
                            break;
                        case "System.Int16"://整型
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            long intV = 0;
                            long.TryParse(cellText, out intV);
                            NewCell.SetCellValue(intV);
                            break;
                        case "System.Decimal"://浮点型
                        case "System.Double":
                            double doubV = 0;
                            double.TryParse(cellText, out doubV);
                            NewCell.SetCellValue(doubV);
                            break;
                        case "System.DBNull"://空值处理
                            NewCell.SetCellValue("");
                            break;
                        default:
                            NewCell.SetCellValue(cellText);
                            break;
                    }
                    NewCell.CellStyle = fontRow.GetCell(colIndex).CellStyle;
                    if (isLastRow)
                    {
                        if (colIndex == 0)
                        {
                            // Column 0 of the footer always gets a fixed label. Other columns get
                            // a SUM only when the format row names a letter for them.
                            footerCell.SetCellValue("汇总");
                        }
                        else if (fontFormatRow.Cells[colIndex].StringCellValue != "")
                        {
                            // The range runs from Excel row 5 (the first data row) to Excel row
                            // tempRowNum + 1 (the last data row). With 3 rows and a letter F, that
                            // gives SUM(F5:F7). Cells[colIndex] indexes the row's present cells,
                            // so it lines up with the column only when the format row has a cell
                            // at every position.
                            footerCell.CellFormula = "SUM(" + fontFormatRow.Cells[colIndex].StringCellValue + "5:" + fontFormatRow.Cells[colIndex].StringCellValue + (tempRowNum+1) + ")";
                        }
                        footerCell.CellStyle = fontFormatRow.GetCell(colIndex).CellStyle;
                    }
                    colIndex++;
                }
                tempRowNum++;
            }
            // NPOI does not compute formula results, so this flag makes Excel recalculate the SUM
            // footers when the file is opened.
            sheet.ForceFormulaRecalculation = true;
            // Saves the filled field workbook over the template copy at destination.
            WriteToExcelWithNPOI(destination);
            return destination;
        }
        /// <summary>
        /// 通用导出方法(Req1模版,Req2模版)
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dts"></param>
        /// <param name="strType"></param>
        /// <param name="status"></param>
        public string ExportByStatus(string filename, DataTable dts, string strType, string status ,string Req_NO)
        {
            // Fills a template exactly like ExportByRole does, except that the template depends
            // only on status. "2" and "9" share a template, and an unmatched status leaves
            // filePath empty in the same way.
            string filePath = "";
            switch (status)
            {
                case "0":
                    filePath = "PabOrder_0.xlsx";
                    break;
                case "1":
                    filePath = "PabOrder_1.xlsx";
                    break;
                case "2":
                    filePath = "PabOrder_2.xlsx";
                    break;
                case "9":
                    filePath = "PabOrder_2.xlsx";
                    break; 
                case "distributor":
                    filePath = "PabOrder_5.xlsx";
                    break;
                case "pab":
                    filePath = "PabOrder_6.xlsx";
                    break; 
                case "admin":
                    filePath = "PabOrder_7.xlsx";
                    break; 
                default :
                    break;
            }

            // Template and output paths are built from the base directory by simple string
            // joining.
            filePath = AppDomain.CurrentDomain.BaseDirectory + "FileTemplate\\" + filePath;
            string path = AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\";
            string destination = path + filename;
            
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            //实例化一个指向XLS模版的Workbook
            InitializeWorkbook(filePath, destination);
            //获取Sheet
            ISheet sheet = workbook.GetSheet(strType);
            //保存套裁后，在PAB输入Cost Review No 从第2行(索引从0计数)，第3个单元格开始
            sheet.GetRow(1).GetCell(2).SetCellValue(Req_NO);

            //插入行数
            int tempRowNum = 4;
            //复制模版第5行的单元格样式
            var fontRow = sheet.GetRow(4);
            // Same two template rows as in ExportByRole: data styles, then footer styles and
            // column letters to total.
            var fontFormatRow = sheet.GetRow(5);
            foreach (DataRow row in dts.Rows)
            {
                int colIndex = 0;
                IRow dataRow = sheet.CreateRow(tempRowNum);
                IRow footerRow = null;
                bool isLastRow = false;
                // Same row arithmetic as ExportByRole: data begins at index 4, and the footer
                // follows directly after the last data row.
                if (dts.Rows.Count == (tempRowNum - 3))
                {
                    isLastRow = true;
                    footerRow = sheet.CreateRow(tempRowNum + 1);
                }


                foreach (DataColumn column in dts.Columns)
                {
                    ICell footerCell = null;
                    ICell NewCell = dataRow.CreateCell(colIndex);
                    if (isLastRow)
                    {
                        footerCell = footerRow.CreateCell(colIndex);
                    }
                    string cellText = row[column].ToString();

                    switch (column.DataType.ToString())
                    {
                        case "System.DateTime":

                            DateTime dateV = new DateTime();
                            DateTime.TryParse(row[column].ToString(), out dateV);
                            NewCell.SetCellValue(dateV.ToShortDateString());

                            break;
                        case "System.String"://字符串类型
                            NewCell.SetCellValue(cellText);
                            break;
                        case "System.Boolean"://布尔型

                            bool boolV = false;
                            bool.TryParse(cellText, out boolV);
                            NewCell.SetCellValue(boolV);
                            break;
                        case "System.Int16"://整型
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            long intV = 0;
                            long.TryParse(cellText, out intV);
                            NewCell.SetCellValue(intV);
                            break;
                        case "System.Decimal"://浮点型
                        case "System.Double":
                            double doubV = 0;
                            double.TryParse(cellText, out doubV);
                            NewCell.SetCellValue(doubV);
                            break;
                        case "System.DBNull"://空值处理
                            NewCell.SetCellValue("");
                            break;
                        default:
                            NewCell.SetCellValue(cellText);
                            break;
                    }
                    NewCell.CellStyle = fontRow.GetCell(colIndex).CellStyle;
                    if (isLastRow)
                    {
                        if (colIndex == 0)
                        {
                            footerCell.SetCellValue("汇总");
                        }
                        else if (fontFormatRow.Cells[colIndex].StringCellValue != "")
                        {
                            // Example: 2 data rows end at index 5 (Excel row 6), so a letter G
                            // gives SUM(G5:G6).
                            footerCell.CellFormula = "SUM(" + fontFormatRow.Cells[colIndex].StringCellValue + "5:" + fontFormatRow.Cells[colIndex].StringCellValue + (tempRowNum + 1) + ")";
                        }
                        footerCell.CellStyle = fontFormatRow.GetCell(colIndex).CellStyle;
                    }
                    colIndex++;
                }
                tempRowNum++;
            }
            sheet.ForceFormulaRecalculation = true;
            WriteToExcelWithNPOI(destination);
            return destination;
        }

        /// <summary>
        /// 通用导出方法
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dts"></param>
        /// <param name="strType"></param>
        /// <param name="templateFile"></param>
        public string ExportTemplate(string filename, DataTable dts, string strType,string templateFile)
        {
            //处理模版
            templateFile = AppDomain.CurrentDomain.BaseDirectory + "FileTemplate\\" + templateFile;

            // templateFile names a file inside the FileTemplate folder. strType names the sheet in
            // it that receives the data.
            string path = AppDomain.CurrentDomain.BaseDirectory + "uploads\\excel\\";
            string destination = path + filename;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            //实例化一个指向XLS模版的Workbook
            InitializeWorkbook(templateFile, destination);
            //获取Sheet
            ISheet sheet = workbook.GetSheet(strType);


            // Row 1 of the template gives the style for each column. Data starts at that same row,
            // so the template's row 0 header stays and row 1 is overwritten.
            var fontRow = sheet.GetRow(1);
            int rowIndex = 1;
            foreach (DataRow row in dts.Rows)
            {
                int colIndex = 0;
                IRow dataRow = sheet.CreateRow(rowIndex);


                foreach (DataColumn column in dts.Columns)
                {
                    ICell NewCell = dataRow.CreateCell(colIndex);
                    string cellText = row[column].ToString();

                    switch (column.DataType.ToString())
                    {
                        case "System.DateTime":

                            DateTime dateV = new DateTime();
                            DateTime.TryParse(row[column].ToString(), out dateV);
                            // As in ExportByRole, a DBNull or unparsable date is written as the
                            // short date of DateTime.MinValue.
                            NewCell.SetCellValue(dateV.ToShortDateString());

                            break;
                        case "System.String"://字符串类型
                            NewCell.SetCellValue(cellText);
                            break;
                        case "System.Boolean"://布尔型

                            bool boolV = false;
                            bool.TryParse(cellText, out boolV);
                            NewCell.SetCellValue(boolV);
                            break;
                        case "System.Int16"://整型
                        case "System.Int32":
                        case "System.Int64":
                        case "System.Byte":
                            long intV = 0;
                            long.TryParse(cellText, out intV);
                            NewCell.SetCellValue(intV);
                            break;
                        case "System.Decimal"://浮点型
                        case "System.Double":
                            double doubV = 0;
                            double.TryParse(cellText, out doubV);
                            NewCell.SetCellValue(doubV);
                            break;
                        case "System.DBNull"://空值处理
                            NewCell.SetCellValue("");
                            break;
                        default:
                            NewCell.SetCellValue(cellText);
                            break;
                    }

                    // The template row must hold a cell for every table column, or GetCell returns
                    // null here.
                    NewCell.CellStyle = fontRow.GetCell(colIndex).CellStyle;
                    colIndex++;
                }
                rowIndex++;
            }
            sheet.ForceFormulaRecalculation = true;
            WriteToExcelWithNPOI(destination);
            return destination;
        }
        
        /// <summary>
        /// 导出数据到Excel文件
        /// </summary>
        /// <param name="dts"></param>
        /// <param name="filepath"></param>
        public void ExportToFile(string filepath, DataTable dts)
        {
            // Builds a new workbook with one default sheet: the captions in row 0, then every
            // value as plain text from row 1. Nothing is parsed by type here.
            IWorkbook book = new XSSFWorkbook();

            ISheet sheet = book.CreateSheet();

            IRow headerRow = sheet.CreateRow(0);

            foreach (DataColumn column in dts.Columns)
            {

                headerRow.CreateCell(column.Ordinal).SetCellValue(column.Caption);

            }

            int rowIndex = 1;
            foreach (DataRow row in dts.Rows)
            {
                IRow dataRow = sheet.CreateRow(rowIndex);
                foreach (DataColumn column in dts.Columns)
                {
                    dataRow.CreateCell(column.Ordinal).SetCellValue(row[column].ToString());
                }

                rowIndex++;
            }

            // The using block closes the stream after writing. The target folder must already
            // exist, and any existing file is replaced.
            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                //写入
                book.Write(fs);
            }
        }

        public string ExportExportByTemplate(string excelOutputPath, string filename, DataTable dtHead, DataTable dtBody)
        {
            try
            {
                // Fills a fixed event template. Header values go on the "Event Registration"
                // sheet, then body rows follow. The result is "ok", or the text of any exception,
                // which is caught and never thrown.
                string templateFile = AppDomain.CurrentDomain.BaseDirectory + "FileTemplate\\EventTemplate.xlsx";
               
                // excelOutputPath is joined to filename by plain concatenation, so it must end
                // with a path separator.
                string destination = excelOutputPath + filename;
                   
               
                if (!Directory.Exists(excelOutputPath))
                {
                    Directory.CreateDirectory(excelOutputPath);
                }
                //实例化一个指向XLS模版的Workbook
                InitializeWorkbook(templateFile, destination);
                //获取Sheet
                ISheet sheet = workbook.GetSheet("Event Registration");
                
                ICellStyle centerStyle = workbook.CreateCellStyle();
                centerStyle.Alignment = HorizontalAlignment.Center;
                // Header value i goes to column D (index 3) of row 5 + 2i, so values 0, 1 and 2
                // land on indexes 5, 7 and 9. Only dtHead's first row is used, and each target row
                // must exist in the template.
                int eachRowSpacing = 2;
                for (int i = 0; i < dtHead.Columns.Count; i++)
                {
                    IRow cellRow1 = sheet.GetRow((eachRowSpacing * i) + 5);
                    cellRow1.GetCell(3).SetCellValue(dtHead.Rows[0][i].ToString().Trim());
                }
                // Template row 23 (Excel row 24) provides the style, formula and cell type for
                // each body column. Body row i is written at index 23 + i.
                var fontRow = sheet.GetRow(23);
                for (int i = 0; i < dtBody.Rows.Count; i++)
                {
                    IRow dataRow = sheet.CreateRow(i + 23);
                    for (int j = 0; j < dtBody.Columns.Count; j++)
                    {
                        var templateCell = fontRow.GetCell(j);
                        ICell NewCell = dataRow.CreateCell(j);
                        NewCell.CellStyle = templateCell.CellStyle;
                        try
                        {
                            // When the template cell has no usable formula, the empty catch
                            // swallows the failure, so such cells get only style, type and value.
                            if (templateCell.CellFormula != "")
                            {
                                // Formulas are adjusted by text replacement of "24" with the new
                                // Excel row number. For i = 2, "E24*F24" becomes "E26*F26". Every
                                // "24" in the formula text is replaced.
                                NewCell.SetCellFormula(templateCell.CellFormula.Replace("24", (24 + i).ToString()));
                            }
                        }
                        catch (Exception)
                        {
                            
                            
                        }
                        NewCell.SetCellType(templateCell.CellType);
                        // Each body value is written as trimmed text, whatever the template cell's
                        // type.
                        NewCell.SetCellValue(dtBody.Rows[i][j].ToString().Trim());
                        
                    }
                }

                sheet.ForceFormulaRecalculation = true;
                WriteToExcelWithNPOI(destination);
                // Success and failure both come back as a string, so callers test for "ok" instead
                // of catching exceptions.
                return "ok";
                
                
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }



        public string AKeyOrderByTemplate(string excelOutputPath, string filename, DataTable dtHead, DataTable dtBody)
        {
            try
            {
                // Fills a fixed order template on the "sheet1" sheet. The result is "ok", or the
                // exception text, as in ExportExportByTemplate.
                string templateFile = AppDomain.CurrentDomain.BaseDirectory + "FileTemplate\\Copy of PeldeTec.xlsx";

                string destination = excelOutputPath + filename;


                if (!Directory.Exists(excelOutputPath))
                {
                    Directory.CreateDirectory(excelOutputPath);
                }
                //实例化一个指向XLS模版的Workbook
                InitializeWorkbook(templateFile, destination);
                //获取Sheet
                ISheet sheet = workbook.GetSheet("sheet1");

                ICellStyle centerStyle = workbook.CreateCellStyle();
                centerStyle.Alignment = HorizontalAlignment.Center;
                
                // Header value i goes to column B (index 1) of row i for i = 0 to 12. dtHead's
                // first row therefore needs at least 13 columns, and template rows 0–12 must
                // exist.
                for (int i = 0; i < 13; i++)
                {
                    IRow cellRow1 = sheet.GetRow(i);
                    cellRow1.GetCell(1).SetCellValue(dtHead.Rows[0][i].ToString().Trim());
                }
                // Body row i is written at index 15 + i, with template row 15 supplying styles and
                // formulas. The last dtBody column is never written.
                var fontRow = sheet.GetRow(15);
                // Tracks the index of the last body row so the footer goes right below it. With an
                // empty dtBody it stays 0, and the footer is created at index 1.
                int dataRowLast = 0;
                for (int i = 0; i < dtBody.Rows.Count; i++)
                {
                    dataRowLast=i+15;
                    IRow dataRow = sheet.CreateRow(dataRowLast);
                    for (int j = 0; j < dtBody.Columns.Count-1; j++)
                    {
                        var templateCell = fontRow.GetCell(j);
                        ICell NewCell = dataRow.CreateCell(j);
                        NewCell.CellStyle = templateCell.CellStyle;
                        try
                        {
                            if (templateCell.CellFormula != "")
                            {
                                // Formulas are copied unchanged here, so their references stay as
                                // written in the template row.
                                NewCell.SetCellFormula(templateCell.CellFormula);
                            }
                        }
                        catch (Exception)
                        {


                        }
                        NewCell.SetCellType(templateCell.CellType);
                        // Column 0 gets a running number that starts at 1 instead of the table's
                        // value. The other columns take trimmed text.
                        if (j == 0)
                        {
                            NewCell.SetCellValue(i + 1);
                        }
                        else
                        {
                            NewCell.SetCellValue(dtBody.Rows[i][j].ToString().Trim());
                            
                        }
                    }
                }
                // A single bordered, centered, bold style is shared by all eleven footer cells, so
                // the merged blocks show continuous borders.
                ICellStyle footerStyle = workbook.CreateCellStyle();
                footerStyle.BorderBottom = BorderStyle.Thin;
                footerStyle.BorderLeft = BorderStyle.Thin;
                footerStyle.BorderRight = BorderStyle.Thin;
                footerStyle.BorderTop = BorderStyle.Thin;
                footerStyle.BottomBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                footerStyle.LeftBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                footerStyle.RightBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                footerStyle.TopBorderColor = NPOI.HSSF.Util.HSSFColor.Black.Index;
                footerStyle.Alignment = HorizontalAlignment.Center;

                IFont boldFont = workbook.CreateFont();
                boldFont.Boldweight = (short)FontBoldWeight.Bold;
                footerStyle.SetFont(boldFont);

                // The footer row is split into A:B, C:D, E:H and I:K. The labels sit in columns 0
                // and 4, so they fill A:B and E:H, and C:D and I:K stay empty beside them.
                sheet.AddMergedRegion(new CellRangeAddress(dataRowLast + 1, dataRowLast + 1, 0, 1));
                sheet.AddMergedRegion(new CellRangeAddress(dataRowLast + 1, dataRowLast + 1, 2, 3));
                sheet.AddMergedRegion(new CellRangeAddress(dataRowLast + 1, dataRowLast + 1, 4, 7));
                sheet.AddMergedRegion(new CellRangeAddress(dataRowLast + 1, dataRowLast + 1, 8, 10));
                var fontEndRow = sheet.CreateRow(dataRowLast+1);
                for (int i = 0; i < 11; i++)
                {
                    var footerCell = fontEndRow.CreateCell(i);
                    switch (i)
                    {
                        case 0:
                            footerCell.SetCellValue("Total Amount without VAT (订单不含税总价):");
                            break;
                        case 4:
                            footerCell.SetCellValue("Total with VAT  (订单含税总价):");
                            break;
                    }
                    footerCell.CellStyle = footerStyle;
                }
                // Row height is in twentieths of a point, so 20*40 makes the footer row 40 points
                // tall.
                fontEndRow.Height = 20*40;
                sheet.ForceFormulaRecalculation = true;
                WriteToExcelWithNPOI(destination);
                return "ok";


            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }



        //导出到Excel
        public static void ExportExcel(string filepath)
        {
            // Relies on HttpContext.Current, so it works only on a thread that is handling a web
            // request.
            HttpResponse resp;
            resp = HttpContext.Current.Response;

            System.IO.FileInfo file = new System.IO.FileInfo(filepath);

            // Clears anything already buffered so that only the file is sent. The client receives
            // it as an attachment under the file's own name, with its exact length.
            resp.Clear();

            resp.Buffer = true;
            resp.AppendHeader("Content-Disposition", "attachment;filename=" + file.Name);

            resp.ContentEncoding = System.Text.Encoding.UTF8;

            resp.ContentType = "application/vnd.ms-excel";
            resp.AddHeader("Content-Length", file.Length.ToString());

            //写文件
            byte[] fileBuffer = new byte[file.Length];
            // The whole file is read into memory and then written to the response in one call.
            using (System.IO.FileStream fs = file.OpenRead())
            {
                fs.Read(fileBuffer, 0, fileBuffer.Length);
                fs.Flush();
                fs.Close();
            }
            resp.BinaryWrite(fileBuffer);

            // Response.End ends the request right here, so no code after a call to this method
            // runs for that request.
            HttpContext.Current.Response.End();

        }

        /// <summary>
        /// Creates or truncates the destination and closes it, copies the template over it with
        /// overwrite allowed, then opens the copy read-only and loads it into the workbook field. A
        /// missing template makes File.Copy throw, after the destination has already been created.
        /// </summary>
        private void InitializeWorkbook(string sTempFileName, string sNewFileName)
        {
            //创建新的Excel文件之前如果该文件已经存在，则先删除该文件.  
            FileStream file = new FileStream(sNewFileName, FileMode.Create);
            if (file == null)
            {
                return;
            }
            //关闭文件流  
            file.Close();
            //将模板excel中的数据写入到新的excel中.  
            File.Copy(sTempFileName, sNewFileName, true);
            file = new FileStream(sNewFileName, FileMode.Open, FileAccess.Read);
            workbook = new XSSFWorkbook(file);
            if (workbook == null)
            {
                return;
            }
        }

        private void WriteToExcelWithNPOI(string sNewFileName)
        {
            // FileMode.Create truncates the destination, which is then filled with the field
            // workbook, so InitializeWorkbook must have run first.
            FileStream file = new FileStream(sNewFileName, FileMode.Create);
            //将excel工作表对象的数据写入新创建的excel文档.
            workbook.Write(file);
            //关闭文件流
            file.Close();
        }
    }
}
