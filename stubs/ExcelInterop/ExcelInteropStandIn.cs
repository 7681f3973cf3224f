// Stand-in for Microsoft.Office.Interop.Excel (Excel's COM automation), which can't be had here.
// Only the members the panel's bulk mailbox upload calls: an Application opens a workbook file and
// its first sheet answers its used rows and the text of its cells. A .xlsx is read from its
// package (shared strings and the first worksheet's XML), a .csv line by line; any other file
// answers an empty sheet.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Workbook Open(string fileName)
        {
            return new Workbook(SheetReader.Read(fileName));
        }
    }

    public class Workbook
    {
        internal Workbook(List<List<string>> rows)
        {
            Worksheets = new Sheets(new Worksheet(rows));
        }

        public Sheets Worksheets { get; }

        public void Close()
        {
        }
    }

    public class Sheets
    {
        private readonly List<Worksheet> _sheets;

        internal Sheets(params Worksheet[] sheets)
        {
            _sheets = sheets.ToList();
        }

        /// <summary>The sheet at the 1-based index.</summary>
        public object get_Item(object index)
        {
            return _sheets[Convert.ToInt32(index) - 1];
        }
    }

    public class Worksheet
    {
        internal Worksheet(List<List<string>> rows)
        {
            Cells = new Range(rows);
            UsedRange = Cells;
        }

        public Range UsedRange { get; }

        public Range Cells { get; }
    }

    /// <summary>The sheet's cells; Rows[r].Cells[c] is the cell of the 1-based row and column.</summary>
    public class Range
    {
        private readonly List<List<string>> _rows;

        internal Range(List<List<string>> rows)
        {
            _rows = rows;
        }

        public RowList Rows => new RowList(_rows);

        public void Clear()
        {
            _rows.Clear();
        }
    }

    public class RowList
    {
        private readonly List<List<string>> _rows;

        internal RowList(List<List<string>> rows)
        {
            _rows = rows;
        }

        public int Count => _rows.Count;

        public Row this[int row] => new Row(row <= _rows.Count ? _rows[row - 1] : new List<string>());
    }

    public class Row
    {
        private readonly List<string> _cells;

        internal Row(List<string> cells)
        {
            _cells = cells;
        }

        public CellList Cells => new CellList(_cells);
    }

    public class CellList
    {
        private readonly List<string> _cells;

        internal CellList(List<string> cells)
        {
            _cells = cells;
        }

        public Cell this[int column] => new Cell(column <= _cells.Count ? _cells[column - 1] : null);
    }

    public class Cell
    {
        internal Cell(string value)
        {
            Value2 = value;
        }

        /// <summary>The cell's text (null for an empty cell).</summary>
        public string Value2 { get; }
    }

    internal static class SheetReader
    {
        private static readonly XNamespace Main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";

        public static List<List<string>> Read(string fileName)
        {
            var extension = Path.GetExtension(fileName).ToLowerInvariant();
            if (extension == ".csv")
            {
                return File.ReadAllLines(fileName).Select(l => l.Split(',').Select(v => v.Trim()).ToList()).ToList();
            }

            if (extension != ".xlsx")
            {
                return new List<List<string>>();
            }

            using (var package = ZipFile.OpenRead(fileName))
            {
                var shared = new List<string>();
                var sharedEntry = package.GetEntry("xl/sharedStrings.xml");
                if (sharedEntry != null)
                {
                    using (var stream = sharedEntry.Open())
                    {
                        shared = XDocument.Load(stream).Descendants(Main + "si")
                            .Select(si => string.Concat(si.Descendants(Main + "t").Select(t => t.Value))).ToList();
                    }
                }

                var sheetEntry = package.GetEntry("xl/worksheets/sheet1.xml");
                if (sheetEntry == null)
                {
                    return new List<List<string>>();
                }

                using (var stream = sheetEntry.Open())
                {
                    var rows = new List<List<string>>();
                    foreach (var row in XDocument.Load(stream).Descendants(Main + "row"))
                    {
                        var cells = new List<string>();
                        foreach (var cell in row.Elements(Main + "c"))
                        {
                            var column = ColumnIndex((string)cell.Attribute("r"), cells.Count + 1);
                            while (cells.Count < column - 1)
                            {
                                cells.Add(null);
                            }

                            var value = (string)cell.Element(Main + "v") ?? string.Concat(cell.Descendants(Main + "t").Select(t => t.Value));
                            cells.Add((string)cell.Attribute("t") == "s" ? shared[int.Parse(value)] : value);
                        }

                        rows.Add(cells);
                    }

                    return rows;
                }
            }
        }

        /// <summary>The 1-based column of a cell reference such as "C7" (next when it has none).</summary>
        private static int ColumnIndex(string reference, int next)
        {
            if (string.IsNullOrEmpty(reference))
            {
                return next;
            }

            return reference.TakeWhile(char.IsLetter).Aggregate(0, (n, c) => n * 26 + (char.ToUpperInvariant(c) - 'A' + 1));
        }
    }
}
