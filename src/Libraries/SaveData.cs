/*
 * Exports a linear intensity profile, and optionally the Y values of extra chart series, to
 * tab-separated text, comma- or semicolon-separated CSV, or an Excel workbook. Every exporter
 * writes the same layout. First comes a line with LISTypeRunning and the exposure time. Next is a
 * header row with the position unit, the normalized intensity column and one column per series
 * color. Last comes one row per Trame entry whose scaled position falls inside the min/max window.
 * Series values are read by the entry's position in Trame, not by its key. The four Excel methods
 * delegate to SaveExcel with a fixed format.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using FTD2XX_NET;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Security.AccessControl;
using Spire.Xls;
using Steema.TeeChart.Styles;

namespace LinNOVA.Libraries
{
    public class SaveData
    {
        public SaveData() { }

        /// <summary>
        /// Saves in txt format
        /// </summary>
        public static bool SaveText(Stream fluxDonnees, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            // A null stream returns false without writing anything.
            if (fluxDonnees != null)
            {
                // The caller's stream is disposed together with the writer when this block ends,
                // so it cannot be reused after the call.
                using (fluxDonnees)
                using (var fluxEcrire = new StreamWriter(fluxDonnees, System.Text.Encoding.UTF8))
                {
                    string unit;
                    // Scale 1 labels positions as pixels and any other value labels them µm; with
                    // scale 5, key 10 is written as position 50.
                    if (scale == 1)
                        unit = "px";
                    else
                        unit = "µm";
                    try
                    {
                        // i counts every Trame entry, including the ones filtered out below, so it
                        // remains the index into each series' YValues.
                        int i = 0;
                        string tosave;
                        // The whole file is built in one string and written once at the end, so an
                        // exception while formatting writes nothing and returns false.
                        tosave = "Barrette " + linearImage.LISTypeRunning + "\tTemps d'intégration = " + linearImage.ExposureTime + "ms\r\n";
                        tosave += "Position (" + unit + ")\tIntensité normalisée (%)";
                        // A null or empty list writes only the position and intensity columns.
                        if (flList != null)
                            if(flList.Count > 0)
                                foreach(var fl in flList)
                                    tosave += "\t" + fl.Color.Name;
                        tosave += "\r\n";
                        foreach (var element in linearImage.Trame)
                        {
                            // Both bounds are exclusive here: with min 0 and max 100, positions 0
                            // and 100 are dropped, whereas SaveExcel keeps them.
                            if (element.Key * scale > min && element.Key * scale < max)
                            {
                                // Values are formatted with the current culture, so the decimal
                                // separator follows the machine settings.
                                tosave += element.Key * scale + "\t" + Math.Round(element.Value, 2);
                                if (flList != null)
                                    if (flList.Count > 0)
                                        foreach (var fl in flList)
                                            tosave += "\t" + Math.Round(fl.YValues[i], 2);
                                tosave += "\r\n";
                            }
                            // Incremented outside the filter so that skipped entries still advance
                            // the series index.
                            i++;
                        }
                        fluxEcrire.Write(tosave);
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }

        /// <summary>
        /// Save in CSV format (,)
        /// </summary>
        public static bool SaveCSVComa(Stream fluxDonnees, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            if (fluxDonnees != null)
            {
                using (fluxDonnees)
                using (var fluxEcrire = new StreamWriter(fluxDonnees, System.Text.Encoding.UTF8))
                {
                    string unit;
                    if (scale == 1)
                        unit = "px";
                    else
                        unit = "µm";
                    try
                    {
                        int i = 0;
                        string tosave;
                        // Same layout as SaveText, with commas between columns.
                        tosave = "Barrette " + linearImage.LISTypeRunning + ",Temps d'intégration = " + linearImage.ExposureTime + "ms\r\n";
                        tosave += "Position (" + unit + "),Intensité normalisée (%)";
                        if (flList != null)
                            if (flList.Count > 0)
                                foreach (var fl in flList)
                                    tosave += "," + fl.Color.Name;
                        tosave += "\r\n";
                        foreach (var element in linearImage.Trame)
                        {
                            if (element.Key * scale > min && element.Key * scale < max)
                            {
                                // Because commas separate columns, a comma decimal separator from
                                // the current culture is turned into a dot, so 12,35 becomes
                                // 12.35; the position value is not converted.
                                tosave += element.Key * scale + "," + Math.Round(element.Value, 2).ToString().Replace(",", ".");
                                if (flList != null)
                                    if (flList.Count > 0)
                                        foreach (var fl in flList)
                                            tosave += "," + Math.Round(fl.YValues[i], 2).ToString().Replace(",", ".");
                                tosave += "\r\n";
                            }
                            i++;
                        }
                        fluxEcrire.Write(tosave);
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }

        /// <summary>
        /// Save in csv format (;)
        /// </summary>
        public static bool SaveCSVSemiColon(Stream fluxDonnees, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            if (fluxDonnees != null)
            {
                using (fluxDonnees)
                using (var fluxEcrire = new StreamWriter(fluxDonnees, System.Text.Encoding.UTF8))
                {
                    string unit;
                    if (scale == 1)
                        unit = "px";
                    else
                        unit = "µm";
                    try
                    {
                        int i = 0;
                        string tosave;
                        // Same layout as SaveText, with semicolons between columns.
                        tosave = "Barrette " + linearImage.LISTypeRunning + ";Temps d'intégration = " + linearImage.ExposureTime + "ms\r\n";
                        tosave += "Position (" + unit + ");Intensité normalisée (%)";
                        if (flList != null)
                            if (flList.Count > 0)
                                foreach (var fl in flList)
                                    tosave += ";" + fl.Color.Name;
                        tosave += "\r\n";
                        foreach (var element in linearImage.Trame)
                        {
                            if (element.Key * scale > min && element.Key * scale < max)
                            {
                                // Values keep the current culture's decimal separator unchanged,
                                // since a comma does not clash with the semicolon delimiter.
                                tosave += element.Key * scale + ";" + Math.Round(element.Value, 2);
                                if (flList != null)
                                    if (flList.Count > 0)
                                        foreach (var fl in flList)
                                            tosave += ";" + Math.Round(fl.YValues[i], 2);
                                tosave += "\r\n";
                            }
                            i++;
                        }
                        fluxEcrire.Write(tosave);
                        return true;
                    }
                    catch { return false; }
                }
            }
            return false;
        }

        /// <summary>
        /// xlsVersion is cast to ExcelVersion both to set the workbook version and to pick the save
        /// format. False is returned only if the data-row loop throws, since the headers and the
        /// save run outside the try.
        /// </summary>
        public static bool SaveExcel(string filename, LinearImage linearImage, int scale, Enum xlsVersion, double min, double max, List<FastLine> flList)
        {
			Workbook workbook = new Workbook();
			// Removing the default sheets leaves "Data" as the only worksheet.
			workbook.Worksheets.Clear();
            workbook.Version = (ExcelVersion)xlsVersion;
			Worksheet worksheet = workbook.Worksheets.Add("Data");
			worksheet.Range["A1"].Value = "Barrette " + linearImage.LISTypeRunning;
			worksheet.Range["B1"].Value = "Temps d'intégration = " + linearImage.ExposureTime + "ms";
			string unit;
			if (scale == 1)
				unit = "px";
			else
				unit = "µm";
			// i is the next sheet row, since rows 1 and 2 hold the headers. j is the current
			// column, with series starting at column 3 after position and intensity. k is the
			// entry's index in Trame, used to read YValues.
			int i = 3;
            int j = 3;
            int k = 0;
            worksheet.Range["A2"].Value = "Position (" + unit + ")";
            worksheet.Range["B2"].Value = "Intensité normalisée (%)";
            if (flList != null)
                if (flList.Count > 0)
                {
                    j = 3;
                    foreach (var fl in flList)
                    {
                        // Range[row, column] counts from 1, so series color names go in row 2 from
                        // column C onward.
                        worksheet.Range[2, j].Value = fl.Color.Name;
                        j++;
                    }
                }
            try
            {
                foreach (var element in linearImage.Trame)
                {
                    // Bounds are inclusive here, unlike the text and CSV exporters.
                    if ((element.Key * scale >= min) && (element.Key * scale <= max))
                    {
                        worksheet.Range[i, 1].NumberValue = element.Key * scale;
                        // The intensity is stored unrounded; the "0.00" format only shows it with
                        // two decimals.
                        worksheet.Range[i, 2].NumberValue = element.Value;
                        worksheet.Range[i, 2].NumberFormat = "0.00";
                        j = 3;
                        if (flList != null)
                            if (flList.Count > 0)
                            {
                                foreach (var fl in flList)
                                {
                                    worksheet.Range[i, j].NumberValue = fl.YValues[k];
                                    worksheet.Range[i, j].NumberFormat = "0.00";
                                    j++;
                                }
                            }
                        // Only kept entries advance the sheet row, so the rows stay contiguous.
                        i++;
                    }
                    // k advances for every entry, kept or not, so series values stay aligned with
                    // Trame.
                    k++;
                }
            }
            catch { return false; }
            // Only the position and intensity columns are auto-fitted; series columns keep the
            // default width.
            worksheet.AutoFitColumn(1);
            worksheet.AutoFitColumn(2);
            workbook.SaveToFile(filename, (ExcelVersion)xlsVersion);
			return true;
        }

        public static bool SaveExcel97to2003(string filename, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            // flList defaults to null in these wrappers, which SaveExcel treats as no extra
            // series.
            return SaveExcel(filename, linearImage, scale, ExcelVersion.Version97to2003, min, max, flList);
        }

        public static bool SaveExcelOpenXML2007(string filename, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            return SaveExcel(filename, linearImage, scale, ExcelVersion.Version2007, min, max, flList);
        }

        public static bool SaveExcelOpenXML2010(string filename, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            return SaveExcel(filename, linearImage, scale, ExcelVersion.Version2010, min, max, flList);
        }

        public static bool SaveExcelOpenXML2013(string filename, LinearImage linearImage, int scale, double min, double max, List<FastLine> flList = null)
        {
            return SaveExcel(filename, linearImage, scale, ExcelVersion.Version2013, min, max, flList);
        }
    }
}
