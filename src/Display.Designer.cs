namespace LinNOVA
{
    partial class Display
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.tChart1 = new Steema.TeeChart.TChart();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelExposureTime = new System.Windows.Forms.Label();
            this.numericExposureTime = new System.Windows.Forms.NumericUpDown();
            this.buttonAcquire = new System.Windows.Forms.Button();
            this.buttonKeep = new System.Windows.Forms.Button();
            this.labelScale = new System.Windows.Forms.Label();
            this.numericScale = new System.Windows.Forms.NumericUpDown();
            this.labelMin = new System.Windows.Forms.Label();
            this.numericMin = new System.Windows.Forms.NumericUpDown();
            this.labelMax = new System.Windows.Forms.Label();
            this.numericMax = new System.Windows.Forms.NumericUpDown();
            this.buttonSave = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericExposureTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMax)).BeginInit();
            this.SuspendLayout();
            // 
            // tChart1
            // 
            this.tChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tChart1.Location = new System.Drawing.Point(0, 31);
            this.tChart1.Name = "tChart1";
            this.tChart1.Size = new System.Drawing.Size(984, 530);
            this.tChart1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.labelExposureTime);
            this.flowLayoutPanel1.Controls.Add(this.numericExposureTime);
            this.flowLayoutPanel1.Controls.Add(this.buttonAcquire);
            this.flowLayoutPanel1.Controls.Add(this.buttonKeep);
            this.flowLayoutPanel1.Controls.Add(this.labelScale);
            this.flowLayoutPanel1.Controls.Add(this.numericScale);
            this.flowLayoutPanel1.Controls.Add(this.labelMin);
            this.flowLayoutPanel1.Controls.Add(this.numericMin);
            this.flowLayoutPanel1.Controls.Add(this.labelMax);
            this.flowLayoutPanel1.Controls.Add(this.numericMax);
            this.flowLayoutPanel1.Controls.Add(this.buttonSave);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(984, 31);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // labelExposureTime
            // 
            this.labelExposureTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelExposureTime.AutoSize = true;
            this.labelExposureTime.Name = "labelExposureTime";
            this.labelExposureTime.TabIndex = 0;
            this.labelExposureTime.Text = "Temps d\'intégration (ms)";
            // 
            // numericExposureTime
            // 
            this.numericExposureTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericExposureTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericExposureTime.Name = "numericExposureTime";
            this.numericExposureTime.Size = new System.Drawing.Size(70, 20);
            this.numericExposureTime.TabIndex = 1;
            this.numericExposureTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // buttonAcquire
            // 
            this.buttonAcquire.AutoSize = true;
            this.buttonAcquire.Name = "buttonAcquire";
            this.buttonAcquire.TabIndex = 2;
            this.buttonAcquire.Text = "Acquérir";
            this.buttonAcquire.UseVisualStyleBackColor = true;
            this.buttonAcquire.Click += new System.EventHandler(this.buttonAcquire_Click);
            // 
            // buttonKeep
            // 
            this.buttonKeep.AutoSize = true;
            this.buttonKeep.Name = "buttonKeep";
            this.buttonKeep.TabIndex = 3;
            this.buttonKeep.Text = "Mémoriser la courbe";
            this.buttonKeep.UseVisualStyleBackColor = true;
            this.buttonKeep.Click += new System.EventHandler(this.buttonKeep_Click);
            // 
            // labelScale
            // 
            this.labelScale.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelScale.AutoSize = true;
            this.labelScale.Name = "labelScale";
            this.labelScale.TabIndex = 4;
            this.labelScale.Text = "Échelle (µm/pixel, 1 = px)";
            // 
            // numericScale
            // 
            this.numericScale.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numericScale.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericScale.Name = "numericScale";
            this.numericScale.Size = new System.Drawing.Size(70, 20);
            this.numericScale.TabIndex = 5;
            this.numericScale.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelMin
            // 
            this.labelMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMin.AutoSize = true;
            this.labelMin.Name = "labelMin";
            this.labelMin.TabIndex = 6;
            this.labelMin.Text = "Min";
            // 
            // numericMin
            // 
            this.numericMin.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericMin.Name = "numericMin";
            this.numericMin.Size = new System.Drawing.Size(70, 20);
            this.numericMin.TabIndex = 7;
            // 
            // labelMax
            // 
            this.labelMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMax.AutoSize = true;
            this.labelMax.Name = "labelMax";
            this.labelMax.TabIndex = 8;
            this.labelMax.Text = "Max";
            // 
            // numericMax
            // 
            this.numericMax.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.numericMax.Name = "numericMax";
            this.numericMax.Size = new System.Drawing.Size(70, 20);
            this.numericMax.TabIndex = 9;
            this.numericMax.Value = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            // 
            // buttonSave
            // 
            this.buttonSave.AutoSize = true;
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Enregistrer…";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // Display
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tChart1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Display";
            this.Text = "LinNOVA";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericExposureTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericMax)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Steema.TeeChart.TChart tChart1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label labelExposureTime;
        private System.Windows.Forms.NumericUpDown numericExposureTime;
        private System.Windows.Forms.Button buttonAcquire;
        private System.Windows.Forms.Button buttonKeep;
        private System.Windows.Forms.Label labelScale;
        internal System.Windows.Forms.NumericUpDown numericScale;
        private System.Windows.Forms.Label labelMin;
        internal System.Windows.Forms.NumericUpDown numericMin;
        private System.Windows.Forms.Label labelMax;
        internal System.Windows.Forms.NumericUpDown numericMax;
        private System.Windows.Forms.Button buttonSave;
    }
}
