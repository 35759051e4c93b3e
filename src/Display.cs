using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LinNOVA.Libraries;
using Steema.TeeChart.Styles;

namespace LinNOVA
{
    public partial class Display : Form
    {
        // Kept curves take these colours in turn. Each colour's name titles its export column.
        private static readonly Color[] keptColors = { Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Brown };

        internal readonly LinearImage linearImage = new LinearImage();
        internal readonly FastLine profile;
        private readonly List<FastLine> keptCurves = new List<FastLine>();

        public Display()
        {
            InitializeComponent();
            profile = new FastLine(tChart1.Chart);
            profile.Color = Color.Red;
        }

        /// <summary>
        /// Reads a frame with the chosen integration time and plots it. Returns false when no
        /// sensor is found.
        /// </summary>
        public bool Acquire()
        {
            linearImage.ExposureTime = (int)numericExposureTime.Value;
            if (!linearImage.Acquire())
                return false;
            Plot(profile);
            Text = "Barrette " + linearImage.LISTypeRunning;
            return true;
        }

        /// <summary>
        /// Adds the current frame to the chart as a kept curve, which every export writes as a
        /// column of its own.
        /// </summary>
        public void KeepCurve()
        {
            var curve = new FastLine(tChart1.Chart);
            curve.Color = keptColors[keptCurves.Count % keptColors.Length];
            Plot(curve);
            keptCurves.Add(curve);
        }

        /// <summary>
        /// Writes the current frame and the kept curves to fileName. format is the index, from 1,
        /// of the save dialog's filter, in SaveData's order.
        /// </summary>
        public bool Export(string fileName, int format)
        {
            int scale = (int)numericScale.Value;
            double min = (double)numericMin.Value;
            double max = (double)numericMax.Value;
            bool saved = false;
            switch (format)
            {
                case 1: saved = SaveData.SaveText(File.Create(fileName), linearImage, scale, min, max, keptCurves); break;
                case 2: saved = SaveData.SaveCSVComa(File.Create(fileName), linearImage, scale, min, max, keptCurves); break;
                case 3: saved = SaveData.SaveCSVSemiColon(File.Create(fileName), linearImage, scale, min, max, keptCurves); break;
                case 4: saved = SaveData.SaveExcel97to2003(fileName, linearImage, scale, min, max, keptCurves); break;
                case 5: saved = SaveData.SaveExcelOpenXML2007(fileName, linearImage, scale, min, max, keptCurves); break;
                case 6: saved = SaveData.SaveExcelOpenXML2010(fileName, linearImage, scale, min, max, keptCurves); break;
                case 7: saved = SaveData.SaveExcelOpenXML2013(fileName, linearImage, scale, min, max, keptCurves); break;
            }
            if (!saved)
                Trace.WriteLine(DateTime.Now + " Fichier non enregistré : " + fileName);
            return saved;
        }

        private void Plot(FastLine line)
        {
            line.Clear();
            foreach (var element in linearImage.Trame)
                line.Add(element.Key, element.Value);
        }

        private void buttonAcquire_Click(object sender, EventArgs e)
        {
            if (!Acquire())
                MessageBox.Show("Aucune barrette n'a été trouvée.", "LinNOVA", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void buttonKeep_Click(object sender, EventArgs e)
        {
            KeepCurve();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "Texte (*.txt)|*.txt|CSV (,) (*.csv)|*.csv|CSV (;) (*.csv)|*.csv|Excel 97-2003 (*.xls)|*.xls"
                    + "|Excel 2007 (*.xlsx)|*.xlsx|Excel 2010 (*.xlsx)|*.xlsx|Excel 2013 (*.xlsx)|*.xlsx";
                if (dialog.ShowDialog(this) == DialogResult.OK && !Export(dialog.FileName, dialog.FilterIndex))
                    MessageBox.Show("Le fichier n'a pas été enregistré.", "LinNOVA", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
