// Stand-in for Spire.XLS, with only the members LinNOVA calls, written through NPOI: cells are
// kept until SaveToFile, which writes .xls (HSSF) for Version97to2003 and .xlsx (XSSF) otherwise.
using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Spire.Xls
{
    public enum ExcelVersion
    {
        Version97to2003,
        Version2007,
        Version2010,
        Version2013
    }

    public class Workbook
    {
        /// <summary>
        /// A new workbook starts with no worksheets in this stub, whereas a new Spire.XLS Workbook
        /// already holds default sheets.
        /// </summary>
        public WorksheetsCollection Worksheets { get; } = new WorksheetsCollection();

        public ExcelVersion Version { get; set; }

        public void SaveToFile(string fileName, ExcelVersion version)
        {
            IWorkbook book = version == ExcelVersion.Version97to2003 ? (IWorkbook)new HSSFWorkbook() : new XSSFWorkbook();
            // One style a number format: .xls allows only about 4000 styles.
            var styles = new Dictionary<string, ICellStyle>();
            foreach (Worksheet worksheet in Worksheets)
            {
                ISheet sheet = book.CreateSheet(worksheet.Name);
                foreach (CellRange range in worksheet.Range.Cells.Values)
                {
                    IRow row = sheet.GetRow(range.Row - 1) ?? sheet.CreateRow(range.Row - 1);
                    ICell cell = row.CreateCell(range.Column - 1);
                    if (range.Value != null)
                        cell.SetCellValue(range.Value);
                    else
                        cell.SetCellValue(range.NumberValue);
                    if (range.NumberFormat != null)
                    {
                        if (!styles.ContainsKey(range.NumberFormat))
                        {
                            styles[range.NumberFormat] = book.CreateCellStyle();
                            styles[range.NumberFormat].DataFormat = book.CreateDataFormat().GetFormat(range.NumberFormat);
                        }
                        cell.CellStyle = styles[range.NumberFormat];
                    }
                }
                foreach (int column in worksheet.AutoFitColumns)
                    sheet.AutoSizeColumn(column - 1);
            }
            using (FileStream stream = File.Create(fileName))
                book.Write(stream);
        }
    }

    public class WorksheetsCollection : List<Worksheet>
    {
        public Worksheet Add(string name)
        {
            var worksheet = new Worksheet(name);
            Add(worksheet);
            return worksheet;
        }
    }

    public class Worksheet
    {
        internal readonly List<int> AutoFitColumns = new List<int>();

        public Worksheet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public CellRanges Range { get; } = new CellRanges();

        public void AutoFitColumn(int columnIndex)
        {
            AutoFitColumns.Add(columnIndex);
        }
    }

    /// <summary>
    /// Cells by 1-based row and column, or by a name such as "B2".
    /// </summary>
    public class CellRanges
    {
        internal readonly Dictionary<Tuple<int, int>, CellRange> Cells = new Dictionary<Tuple<int, int>, CellRange>();

        public CellRange this[int row, int column]
        {
            get
            {
                var key = Tuple.Create(row, column);
                if (!Cells.ContainsKey(key))
                    Cells[key] = new CellRange { Row = row, Column = column };
                return Cells[key];
            }
        }

        public CellRange this[string name]
        {
            get
            {
                int column = 0, i = 0;
                // Only single-cell names such as "B2" work here; a range address such as "A1:B2"
                // makes int.Parse throw, while Spire.XLS accepts it.
                for (; char.IsLetter(name[i]); i++)
                    column = column * 26 + char.ToUpperInvariant(name[i]) - 'A' + 1;
                return this[int.Parse(name.Substring(i)), column];
            }
        }
    }

    public class CellRange
    {
        internal int Row, Column;

        public string Value { get; set; }

        public double NumberValue { get; set; }

        public string NumberFormat { get; set; }
    }
}
