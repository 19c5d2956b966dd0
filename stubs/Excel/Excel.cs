// Stand-in for Microsoft Excel, a host program that does not run here: the Excel members BarList
// calls, reading and writing real .xls files through NPOI. Range and Sheets are the project's own
// interfaces (src/Microsoft/Office/Interop/Excel); the classes here implement them.
using System;
using System.Collections;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        /// <summary>
        /// Does nothing here, while Excel's Quit shuts down the Excel application.
        /// </summary>
        public void Quit() { }
    }

    public class Workbooks
    {
        // a new workbook holds one sheet, as Excel's does
        public Workbook Add(object Template)
        {
            Workbook workbook = new Workbook(new HSSFWorkbook());
            workbook.Worksheets.Add(Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            return workbook;
        }

        public Workbook Open(string Filename)
        {
            using (FileStream stream = File.OpenRead(Filename))
            {
                // Reads only the .xls (BIFF) format through HSSFWorkbook, whereas Excel also opens
                // .xlsx and other formats.
                return new Workbook(new HSSFWorkbook(stream));
            }
        }
    }

    public class Workbook
    {
        private readonly IWorkbook book;

        internal Workbook(IWorkbook book)
        {
            this.book = book;
            Worksheets = new WorkbookSheets(book);
        }

        public Sheets Worksheets { get; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Every argument but Filename is ignored and the book is always written as .xls, while
            // Excel applies FileFormat, Password and AccessMode.
            using (FileStream stream = File.Create(Filename.ToString()))
            {
                book.Write(stream);
            }
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            // SaveChanges and Filename are ignored, so nothing is saved on close, whereas Excel
            // saves to Filename when SaveChanges is true.
            book.Close();
        }
    }

    internal class WorkbookSheets : Sheets
    {
        private readonly IWorkbook book;

        internal WorkbookSheets(IWorkbook book)
        {
            this.book = book;
        }

        // Index counts from 1, as in Excel
        public object this[object Index] => new Worksheet(book.GetSheetAt(Convert.ToInt32(Index) - 1));

        // the new sheet goes before the active one and becomes the active one, as in Excel
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After and Count are ignored, while Excel places the new sheet by Before or
            // After and adds Count sheets.
            int position = book.NumberOfSheets == 0 ? 0 : book.ActiveSheetIndex;
            ISheet sheet = book.CreateSheet("Sheet" + (book.NumberOfSheets + 1));
            book.SetSheetOrder(sheet.SheetName, position);
            book.SetActiveSheet(position);
            return new Worksheet(sheet);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < book.NumberOfSheets; i++)
                yield return new Worksheet(book.GetSheetAt(i));
        }
    }

    public class Worksheet
    {
        internal const int MaxRow = 65536, MaxColumn = 256;
        private readonly ISheet sheet;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public Range Cells => new SheetRange(sheet, 1, 1, MaxRow, MaxColumn, SheetRange.Unit.Cell);

        public Range Rows => new SheetRange(sheet, 1, 1, MaxRow, MaxColumn, SheetRange.Unit.Row);

        public Range Columns => new SheetRange(sheet, 1, 1, MaxRow, MaxColumn, SheetRange.Unit.Column);
    }

    // A block of cells (1-based, inclusive bounds), counted by cells, rows or columns as Excel counts it.
    internal class SheetRange : Range
    {
        internal enum Unit { Cell, Row, Column }

        private readonly ISheet sheet;
        private readonly int top, left, bottom, right;
        private readonly Unit unit;

        internal SheetRange(ISheet sheet, int top, int left, int bottom, int right, Unit unit)
        {
            this.sheet = sheet;
            this.top = top;
            this.left = left;
            this.bottom = bottom;
            this.right = right;
            this.unit = unit;
        }

        public Range Cells => new SheetRange(sheet, top, left, bottom, right, Unit.Cell);

        public Range Rows => new SheetRange(sheet, top, left, bottom, right, Unit.Row);

        public Range EntireColumn => new SheetRange(sheet, 1, left, Worksheet.MaxRow, right, Unit.Column);

        public int Count
        {
            get
            {
                if (unit == Unit.Row) return bottom - top + 1;
                if (unit == Unit.Column) return right - left + 1;
                return (bottom - top + 1) * (right - left + 1);
            }
        }

        // the cell at RowIndex, ColumnIndex counted from this range's top left corner
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = top + Convert.ToInt32(RowIndex) - 1, column = left + Convert.ToInt32(ColumnIndex) - 1;
                return new SheetRange(sheet, row, column, row, column, Unit.Cell);
            }
            set { Write(top + Convert.ToInt32(RowIndex) - 1, left + Convert.ToInt32(ColumnIndex) - 1, value); }
        }

        public object Value2
        {
            get { return Read(top, left); }
            set { Write(top, left, value); }
        }

        // columns take the width of their longest text; row heights follow their text already
        public object AutoFit()
        {
            if (unit == Unit.Column)
            {
                int last = 0;
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                    last = Math.Max(last, sheet.GetRow(r)?.LastCellNum ?? 0);
                for (int c = left - 1; c < Math.Min(right, last); c++)
                    sheet.AutoSizeColumn(c);
            }
            return true;
        }

        // the block of filled cells around this range, bounded by empty rows and columns
        public Range CurrentRegion
        {
            get
            {
                int t = top, l = left, b = bottom, r = right;
                bool grown = true;
                while (grown)
                {
                    grown = false;
                    if (t > 1 && AnyFilled(t - 1, Math.Max(l - 1, 1), t - 1, Math.Min(r + 1, Worksheet.MaxColumn))) { t--; grown = true; }
                    if (b < Worksheet.MaxRow && AnyFilled(b + 1, Math.Max(l - 1, 1), b + 1, Math.Min(r + 1, Worksheet.MaxColumn))) { b++; grown = true; }
                    if (l > 1 && AnyFilled(t, l - 1, b, l - 1)) { l--; grown = true; }
                    if (r < Worksheet.MaxColumn && AnyFilled(t, r + 1, b, r + 1)) { r++; grown = true; }
                }
                return new SheetRange(sheet, t, l, b, r, Unit.Cell);
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = top; r <= bottom; r++)
                for (int c = left; c <= right; c++)
                    yield return new SheetRange(sheet, r, c, r, c, Unit.Cell);
        }

        private bool AnyFilled(int rowFrom, int columnFrom, int rowTo, int columnTo)
        {
            for (int r = rowFrom; r <= Math.Min(rowTo, sheet.LastRowNum + 1); r++)
                for (int c = columnFrom; c <= columnTo; c++)
                    if (Read(r, c) != null) return true;
            return false;
        }

        private object Read(int row, int column)
        {
            ICell cell = sheet.GetRow(row - 1)?.GetCell(column - 1);
            if (cell == null) return null;
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric: return cell.NumericCellValue;
                case CellType.Boolean: return cell.BooleanCellValue;
                case CellType.String: return cell.StringCellValue.Length > 0 ? cell.StringCellValue : null;
                default: return null;
            }
        }

        private void Write(int row, int column, object value)
        {
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.GetCell(column - 1) ?? sheetRow.CreateCell(column - 1);
            // Strings, bools and DateTimes are all written as text here, so a date is not stored
            // as a serial number and a bool not as the TRUE or FALSE value Excel would store.
            if (value == null) cell.SetCellType(CellType.Blank);
            else if (value is string || value is bool || value is DateTime) cell.SetCellValue(value.ToString());
            else cell.SetCellValue(Convert.ToDouble(value));
        }
    }
}
