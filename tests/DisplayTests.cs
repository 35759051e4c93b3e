using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

// FTD2XX_FRAME, which the FTDI stand-in reads, is process-wide.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LinNOVA.Tests
{
    public class DisplayTests : IDisposable
    {
        /// <summary>
        /// The folder has a random name and Dispose deletes it with its contents, so frame and
        /// export files never outlive a test.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Display display = new Display();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the culture in
        /// force before fr-FR is set.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        // A culture with a decimal comma, which the CSV exports treat apart.
        public DisplayTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentCulture = culture;
            // Clearing the variable matters: a path left over from the previous test would let
            // AcquireWithoutSensorFails find a sensor.
            Environment.SetEnvironmentVariable("FTD2XX_FRAME", null);
            display.Dispose();
            Directory.Delete(folder, true);
        }

        private void Connect(string type, params int[] counts)
        {
            string path = Path.Combine(folder, "frame.txt");
            File.WriteAllLines(path, new[] { type }.Concat(counts.Select(c => c.ToString())));
            Environment.SetEnvironmentVariable("FTD2XX_FRAME", path);
        }

        /// <summary>
        /// Pixels 1 to 3: the kept first frame is 12.35, 50, 100 %; the current one 0, 25, 75 %.
        /// </summary>
        private string ExportAfterKeptCurve(int format, int scale, int min, int max)
        {
            Connect("LIS-3", 8093, 32767, 65535);
            Assert.True(display.Acquire());
            display.KeepCurve();
            // This rewrites the same file. The device stays open and Write rereads the file for
            // each command, so the second Acquire gets the new counts while keeping the
            // description read at opening.
            Connect("LIS-3", 0, 16384, 49151);
            Assert.True(display.Acquire());
            // NumericUpDown throws when a value falls outside its range, so scale must stay within
            // 1 to 1000 and min and max within 0 to 10000000.
            display.numericScale.Value = scale;
            display.numericMin.Value = min;
            display.numericMax.Value = max;
            string fileName = Path.Combine(folder, "export");
            // Format is the 1-based filter index: 1 text, 2 comma CSV, 3 semicolon CSV, 4 Excel
            // 97-2003, 5 to 7 Excel 2007, 2010 and 2013.
            Assert.True(display.Export(fileName, format));
            return fileName;
        }

        [Fact]
        public void AcquirePlotsTheFrameAndTitlesTheWindow()
        {
            Connect("LIS-3", 0, 32767, 65535);
            Assert.True(display.Acquire());
            Assert.Equal("Barrette LIS-3", display.Text);
            Assert.Equal(new[] { 1, 2, 3 }, display.linearImage.Trame.Keys);
            // Rounding is needed because 32767 gives 49.9992 %, not exactly 50.
            Assert.Equal(new double[] { 0, 50, 100 }, display.linearImage.Trame.Values.Select(v => Math.Round(v)));
            Assert.Equal(display.linearImage.Trame.Values, display.profile.YValues);
        }

        [Fact]
        public void AcquireWithoutSensorFails()
        {
            Assert.False(display.Acquire());
            Assert.Empty(display.linearImage.Trame);
            Assert.Empty(display.profile.YValues);
        }

        [Fact]
        public void TextExcludesBothBoundsAndAddsTheKeptCurve()
        {
            // With scale 1, min 1 and max 3, only pixel 2 lies strictly inside the bounds. Its
            // line holds the current 25 % and the kept 50 %, and the kept column is titled Blue,
            // the first colour in keptColors.
            string[] lines = File.ReadAllLines(ExportAfterKeptCurve(1, 1, 1, 3));
            Assert.Equal(new[] { "Barrette LIS-3\tTemps d'intégration = 10ms", "Position (px)\tIntensité normalisée (%)\tBlue", "2\t25\t50" }, lines);
        }

        [Fact]
        public void CommaCsvWritesMicrometresWithDecimalPoint()
        {
            // Scale 7 puts pixels 1 to 3 at 7, 14 and 21 µm, all inside 0 to 100. That makes two
            // header lines plus three rows, five in all.
            string[] lines = File.ReadAllLines(ExportAfterKeptCurve(2, 7, 0, 100));
            Assert.Equal("Position (µm),Intensité normalisée (%),Blue", lines[1]);
            Assert.Equal("7,0,12.35", lines[2]);
            Assert.Equal(5, lines.Length);
        }

        [Fact]
        public void SemicolonCsvKeepsTheCultureDecimalSeparator()
        {
            // Max 2 excludes pixel 2 at position 2, leaving only pixel 1, written with the fr-FR
            // comma.
            string[] lines = File.ReadAllLines(ExportAfterKeptCurve(3, 1, 0, 2));
            Assert.Equal("Barrette LIS-3;Temps d'intégration = 10ms", lines[0]);
            Assert.Equal(new[] { "1;0;12,35" }, lines.Skip(2));
        }

        [Fact]
        public void Excel97IncludesBothBounds()
        {
            using (var stream = File.OpenRead(ExportAfterKeptCurve(4, 1, 1, 3)))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheet("Data");
                Assert.Equal("Barrette LIS-3", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Blue", sheet.GetRow(1).GetCell(2).StringCellValue);
                // NPOI rows are 0-based: row 0 holds the title, row 1 the headers, and rows 2 to 4
                // pixels 1 to 3, so bounds 1 and 3 are both kept.
                Assert.Equal(new double[] { 1, 2, 3 }, Enumerable.Range(2, 3).Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue));
                // The cell stores the unrounded value, 12.349…, and only its "0.00" format shows
                // it as 12.35.
                Assert.Equal(100.0 * 8093 / 65535, sheet.GetRow(2).GetCell(2).NumericCellValue, 9);
                Assert.Equal("0.00", sheet.GetRow(2).GetCell(1).CellStyle.GetDataFormatString());
                Assert.Null(sheet.GetRow(5));
            }
        }

        [Fact]
        public void Excel2013WritesOpenXmlInMicrometres()
        {
            using (var stream = File.OpenRead(ExportAfterKeptCurve(7, 7, 10, 21)))
            {
                ISheet sheet = new XSSFWorkbook(stream).GetSheet("Data");
                Assert.Equal("Position (µm)", sheet.GetRow(1).GetCell(0).StringCellValue);
                // Positions 7, 14 and 21 µm with bounds 10 and 21 keep 14 and 21. Max 21 is
                // included, so row 4 is the first missing row.
                Assert.Equal(new double[] { 14, 21 }, Enumerable.Range(2, 2).Select(r => sheet.GetRow(r).GetCell(0).NumericCellValue));
                Assert.Null(sheet.GetRow(4));
            }
        }

        [Fact]
        public void CurveKeptBeforeTheFirstFrameIsNotSaved()
        {
            // Keeping a curve before any frame plots the still-empty Trame, so the kept curve has
            // no points, and the test expects that export to fail.
            display.KeepCurve();
            Connect("LIS-3", 0, 16384, 49151);
            Assert.True(display.Acquire());
            Assert.False(display.Export(Path.Combine(folder, "export.txt"), 1));
        }
    }
}
