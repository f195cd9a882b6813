/*
 * Wraps a ClosedXML workbook behind a COM-visible class, so callers can build, load, edit and save
 * spreadsheets through plain row, column and string arguments. One workbook and one current sheet
 * are held at a time, and every cell, column and merge call acts on that sheet. AddSheet or Load
 * must run before any of those calls. CreateStyle stores styles in a list and returns their index,
 * which the SetCellValue methods take as an optional styleId.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ClosedXML.Excel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class WorkbookXLSX
    {
        private XLWorkbook wb;
        /// <summary>
        /// Current sheet, replaced by AddSheet and Load; CloneSheet does not change it.
        /// </summary>
        private IXLWorksheet sheet;
        /// <summary>
        /// A style's position in this list is the id handed back by CreateStyle.
        /// </summary>
        private List<IXLStyle> styles = new List<IXLStyle>();

        public string PropertiesLastModifiedBy { get { return wb.Properties.LastModifiedBy; } }

        /// <summary>
        /// Stamps the workbook's LastModifiedBy with the assembly's product name and file version,
        /// joined by a space.
        /// </summary>
        public WorkbookXLSX()
        {
            wb = new XLWorkbook();
            var asm = Assembly.GetExecutingAssembly();
            string product = asm.GetCustomAttribute<AssemblyProductAttribute>().Product;
            string version = asm.GetCustomAttribute<AssemblyFileVersionAttribute>().Version;
            wb.Properties.LastModifiedBy = product + " " + version;
        }

        public void AddSheet(string name)
        {
            sheet = wb.AddWorksheet(name);
        }
        /// <summary>
        /// The start argument counts from 1, so start 3 with lenght 2 sets characters 3 and 4 of
        /// the cell's rich text bold and underlined.
        /// </summary>
        public void ApplyBoldUnderline(int row, int column, int start, int lenght)
        {
            sheet.Cell(row, column).GetRichText().Substring(start - 1, lenght).SetBold().SetUnderline();   
        }

        /// <summary>
        /// The copy is added to this workbook under newName, taken from the sheet at position
        /// sheetNum.
        /// </summary>
        public void CloneSheet(int sheetNum, string newName)
        {
            wb.Worksheets.Worksheet(sheetNum).CopyTo(newName);
        }
        /// <summary>
        /// Ids count up from 0, so the first style created is 0. A fontSize of 0 or less keeps the
        /// default size, and a null format keeps the default number format.
        /// </summary>
        public short CreateStyle(short fontSize = -1, bool fontBold = false, bool fontItalic = false, WorkbookXLSX_HorizontalAlignment horizontalAlignment = WorkbookXLSX_HorizontalAlignment.Left, string format = null)
        {
            var style = XLWorkbook.DefaultStyle;
            if (fontSize > 0)
            {
                style.Font.FontSize = fontSize;
            }
            style.Font.Italic = fontItalic;
            style.Font.Bold = fontBold;
            // The cast uses the enum's numbers, so each WorkbookXLSX_HorizontalAlignment value
            // must equal the matching XLAlignmentHorizontalValues number.
            style.Alignment.Horizontal = (XLAlignmentHorizontalValues)horizontalAlignment;
            if (format!=null)
            {
                style.NumberFormat.SetFormat(format);
            }
            styles.Add(style);
            return (short)(styles.Count - 1);
        }

        public string GetCellValue(int row, int column)
        {
            return sheet.Cell(row, column).GetString();
        }

        public double  GetCellValueNumeric(int row, int column)
        {
            return  sheet.Cell(row, column).GetDouble();   
        }
        public DateTime GetCellValueDate(int row, int column)
        {
            return sheet.Cell(row, column).GetDateTime();
        }

        public int GetLastRowNum()
        {
            return sheet.LastRowUsed().RowNumber();
        }
        public int GetLastColNum()
        {
            return sheet.LastColumnUsed().ColumnNumber();
        }

        /// <summary>
        /// Replaces the whole workbook, disposing the one before, and selects its first sheet.
        /// Styles already created stay in the list.
        /// </summary>
        public void Load(string filePath)
        {
            wb.Dispose();
            wb = new XLWorkbook(filePath);
            sheet = wb.Worksheet(1);
        }

        public void MergeCells(string range)
        {
            sheet.Range(range).Merge();
        }

        /// <summary>
        /// Disposes the workbook after writing it, so this ends work on the current workbook.
        /// </summary>
        public bool SaveAs(string filePath)
        {
            wb.SaveAs(filePath);
            wb.Dispose();
            return true;
        }

        /// <summary>
        /// Returns null on success, otherwise the message of the exception thrown by SaveAs.
        /// </summary>
        public string SaveAsReturnErrorMessage(string filePath)
        {
            try
            {
                SaveAs(filePath);
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        public void SetCellValue(int row, int column, string value, short styleId = -1)
        {
            var cell = sheet.Cell(row, column);
            cell.Value = value;
            // The default of -1 leaves the cell's style unchanged.
            if (styleId != -1)
            {
                cell.Style = styles[styleId];
            }
        }
        public void SetCellValueNumeric(int row, int column, double value, short styleId = -1)
        {
            var cell = sheet.Cell(row, column);
            cell.Value = value;
            if (styleId != -1)
            {
                cell.Style = styles[styleId];
            }
        }

        public void SetCellValueDate(int row, int column, DateTime value, short styleId = -1)
        {
            var cell = sheet.Cell(row, column);
            cell.Value = value;
            if (styleId != -1)
            {
                cell.Style = styles[styleId];
            }
        }
        public void SetColumnWidth(int columnIndex, int width)
        {
            sheet.Columns(columnIndex, columnIndex).Width = width;
            // A width of 0 also hides the column.
            if (width == 0)
            {
                sheet.Columns(columnIndex, columnIndex).Hide();
            }
        }
        public void SetColumnWidthRange(string range, int width)
        {
            sheet.Columns(range).Width = width;
        }
    }

    /// <summary>
    /// The numbers are passed straight to ClosedXML's horizontal alignment enum by CreateStyle.
    /// </summary>
    public enum WorkbookXLSX_HorizontalAlignment : int
    {
        Right = 7,
        Left = 6,
        Center = 0
    }
}
