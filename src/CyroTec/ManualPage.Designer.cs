namespace CyroTec
{
    partial class ManualPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelWaveformType = new System.Windows.Forms.Label();
            this.labelFrequency = new System.Windows.Forms.Label();
            this.numFrequency = new System.Windows.Forms.NumericUpDown();
            this.comboWaveform = new System.Windows.Forms.ComboBox();
            this.labelAmplitude = new System.Windows.Forms.Label();
            this.numBPM = new System.Windows.Forms.NumericUpDown();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.numPulseWidth = new System.Windows.Forms.NumericUpDown();
            this.labelPulseWidth = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelOutput = new System.Windows.Forms.Label();
            this.checkDCOffsetVariable = new System.Windows.Forms.CheckBox();
            this.comboImpedance = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.numDCOffset = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.labelDCOffset = new System.Windows.Forms.Label();
            this.btnManualOutput = new System.Windows.Forms.Button();
            this.panelContainer = new System.Windows.Forms.Panel();
            this.labelCommonGnd = new System.Windows.Forms.Label();
            this.checkCommonGnd = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).BeginInit();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelWaveformType
            // 
            this.labelWaveformType.Location = new System.Drawing.Point(17, 18);
            this.labelWaveformType.Name = "labelWaveformType";
            this.labelWaveformType.Size = new System.Drawing.Size(104, 26);
            this.labelWaveformType.TabIndex = 2;
            this.labelWaveformType.Text = "Waveform";
            this.labelWaveformType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelFrequency
            // 
            this.labelFrequency.Location = new System.Drawing.Point(40, 58);
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.Size = new System.Drawing.Size(81, 25);
            this.labelFrequency.TabIndex = 3;
            this.labelFrequency.Text = "Frequency";
            this.labelFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numFrequency
            // 
            this.numFrequency.DecimalPlaces = 2;
            this.numFrequency.Location = new System.Drawing.Point(131, 58);
            this.numFrequency.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.numFrequency.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numFrequency.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.numFrequency.Name = "numFrequency";
            this.numFrequency.Size = new System.Drawing.Size(120, 25);
            this.numFrequency.TabIndex = 4;
            this.numFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFrequency.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFrequency.ValueChanged += new System.EventHandler(this.onFrequencyValueChanged);
            // 
            // comboWaveform
            // 
            this.comboWaveform.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWaveform.FormattingEnabled = true;
            this.comboWaveform.Items.AddRange(new object[] {
            "Sine",
            "Triangle",
            "Square",
            "Rectangle Pulse",
            "Triangle Pulse",
            "Exponential",
            "ECG"});
            this.comboWaveform.Location = new System.Drawing.Point(131, 18);
            this.comboWaveform.Name = "comboWaveform";
            this.comboWaveform.Size = new System.Drawing.Size(120, 25);
            this.comboWaveform.TabIndex = 5;
            this.comboWaveform.SelectedIndexChanged += new System.EventHandler(this.onWaveformSelectedIndexChanged);
            // 
            // labelAmplitude
            // 
            this.labelAmplitude.Location = new System.Drawing.Point(30, 137);
            this.labelAmplitude.Name = "labelAmplitude";
            this.labelAmplitude.Size = new System.Drawing.Size(91, 25);
            this.labelAmplitude.TabIndex = 6;
            this.labelAmplitude.Text = "Amplitude";
            this.labelAmplitude.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numBPM
            // 
            this.numBPM.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBPM.Location = new System.Drawing.Point(131, 97);
            this.numBPM.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.numBPM.Maximum = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            this.numBPM.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numBPM.Name = "numBPM";
            this.numBPM.Size = new System.Drawing.Size(120, 25);
            this.numBPM.TabIndex = 12;
            this.numBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBPM.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.numBPM.ValueChanged += new System.EventHandler(this.onBPMValueChanged);
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numAmplitude.Location = new System.Drawing.Point(131, 137);
            this.numAmplitude.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numAmplitude.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(120, 25);
            this.numAmplitude.TabIndex = 37;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] {
            100,
            0,
            0,
            131072});
            this.numAmplitude.ValueChanged += new System.EventHandler(this.onAmplitudeValueChanged);
            // 
            // numPulseWidth
            // 
            this.numPulseWidth.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numPulseWidth.Location = new System.Drawing.Point(131, 177);
            this.numPulseWidth.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numPulseWidth.Name = "numPulseWidth";
            this.numPulseWidth.Size = new System.Drawing.Size(120, 25);
            this.numPulseWidth.TabIndex = 5;
            this.numPulseWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPulseWidth.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numPulseWidth.ValueChanged += new System.EventHandler(this.onPulseWidthValueChanged);
            // 
            // labelPulseWidth
            // 
            this.labelPulseWidth.Location = new System.Drawing.Point(20, 177);
            this.labelPulseWidth.Name = "labelPulseWidth";
            this.labelPulseWidth.Size = new System.Drawing.Size(101, 25);
            this.labelPulseWidth.TabIndex = 10;
            this.labelPulseWidth.Text = "Pulse Width";
            this.labelPulseWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(259, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 17);
            this.label5.TabIndex = 11;
            this.label5.Text = "Hz";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(259, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "BPM";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(259, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(27, 17);
            this.label7.TabIndex = 13;
            this.label7.Text = "mV";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(259, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 17);
            this.label8.TabIndex = 14;
            this.label8.Text = "ms";
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(365, 169);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(43, 17);
            this.labelOutput.TabIndex = 10;
            this.labelOutput.Text = "label1";
            this.labelOutput.Visible = false;
            // 
            // checkDCOffsetVariable
            // 
            this.checkDCOffsetVariable.AutoSize = true;
            this.checkDCOffsetVariable.Location = new System.Drawing.Point(498, 51);
            this.checkDCOffsetVariable.Name = "checkDCOffsetVariable";
            this.checkDCOffsetVariable.Size = new System.Drawing.Size(74, 21);
            this.checkDCOffsetVariable.TabIndex = 9;
            this.checkDCOffsetVariable.Text = "Variable";
            this.checkDCOffsetVariable.UseVisualStyleBackColor = true;
            this.checkDCOffsetVariable.CheckedChanged += new System.EventHandler(this.onDCOffsetVariableChanged);
            // 
            // comboImpedance
            // 
            this.comboImpedance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboImpedance.FormattingEnabled = true;
            this.comboImpedance.Items.AddRange(new object[] {
            "100 Ω (Shorted)",
            "620 kΩ / 4.7 nF",
            "10 MΩ / 180 pF",
            "200 MΩ / 10 pF"});
            this.comboImpedance.Location = new System.Drawing.Point(497, 96);
            this.comboImpedance.Name = "comboImpedance";
            this.comboImpedance.Size = new System.Drawing.Size(121, 25);
            this.comboImpedance.TabIndex = 8;
            this.comboImpedance.SelectedIndexChanged += new System.EventHandler(this.onImpedanceModeChange);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(624, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(27, 17);
            this.label12.TabIndex = 7;
            this.label12.Text = "mV";
            // 
            // numDCOffset
            // 
            this.numDCOffset.Increment = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numDCOffset.Location = new System.Drawing.Point(498, 18);
            this.numDCOffset.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numDCOffset.Minimum = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
            this.numDCOffset.Name = "numDCOffset";
            this.numDCOffset.Size = new System.Drawing.Size(120, 25);
            this.numDCOffset.TabIndex = 1;
            this.numDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numDCOffset.ValueChanged += new System.EventHandler(this.onDCOffsetValueChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(381, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 26);
            this.label10.TabIndex = 1;
            this.label10.Text = "Input Impedance";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.Location = new System.Drawing.Point(411, 18);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new System.Drawing.Size(80, 26);
            this.labelDCOffset.TabIndex = 0;
            this.labelDCOffset.Text = "DC Offset";
            this.labelDCOffset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnManualOutput
            // 
            this.btnManualOutput.Location = new System.Drawing.Point(727, 474);
            this.btnManualOutput.Name = "btnManualOutput";
            this.btnManualOutput.Size = new System.Drawing.Size(75, 26);
            this.btnManualOutput.TabIndex = 17;
            this.btnManualOutput.Text = "Play";
            this.btnManualOutput.UseVisualStyleBackColor = true;
            this.btnManualOutput.Click += new System.EventHandler(this.onOutputClick);
            // 
            // panelContainer
            // 
            this.panelContainer.BackColor = System.Drawing.Color.Transparent;
            this.panelContainer.Controls.Add(this.labelCommonGnd);
            this.panelContainer.Controls.Add(this.comboWaveform);
            this.panelContainer.Controls.Add(this.labelOutput);
            this.panelContainer.Controls.Add(this.labelAmplitude);
            this.panelContainer.Controls.Add(this.labelPulseWidth);
            this.panelContainer.Controls.Add(this.label5);
            this.panelContainer.Controls.Add(this.checkCommonGnd);
            this.panelContainer.Controls.Add(this.checkDCOffsetVariable);
            this.panelContainer.Controls.Add(this.numPulseWidth);
            this.panelContainer.Controls.Add(this.numFrequency);
            this.panelContainer.Controls.Add(this.comboImpedance);
            this.panelContainer.Controls.Add(this.numBPM);
            this.panelContainer.Controls.Add(this.label8);
            this.panelContainer.Controls.Add(this.label6);
            this.panelContainer.Controls.Add(this.label12);
            this.panelContainer.Controls.Add(this.numAmplitude);
            this.panelContainer.Controls.Add(this.numDCOffset);
            this.panelContainer.Controls.Add(this.labelFrequency);
            this.panelContainer.Controls.Add(this.labelWaveformType);
            this.panelContainer.Controls.Add(this.label7);
            this.panelContainer.Controls.Add(this.label10);
            this.panelContainer.Controls.Add(this.labelDCOffset);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelContainer.Location = new System.Drawing.Point(0, 0);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(816, 221);
            this.panelContainer.TabIndex = 38;
            // 
            // labelCommonGnd
            // 
            this.labelCommonGnd.Location = new System.Drawing.Point(296, 137);
            this.labelCommonGnd.Name = "labelCommonGnd";
            this.labelCommonGnd.Size = new System.Drawing.Size(195, 26);
            this.labelCommonGnd.TabIndex = 38;
            this.labelCommonGnd.Text = "Signal Ground connect to GND Ground";
            this.labelCommonGnd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // checkCommonGnd
            // 
            this.checkCommonGnd.AutoSize = true;
            this.checkCommonGnd.Location = new System.Drawing.Point(498, 139);
            this.checkCommonGnd.Name = "checkCommonGnd";
            this.checkCommonGnd.Size = new System.Drawing.Size(15, 14);
            this.checkCommonGnd.TabIndex = 9;
            this.checkCommonGnd.UseVisualStyleBackColor = true;
            this.checkCommonGnd.CheckedChanged += new System.EventHandler(this.onDCOffsetVariableChanged);
            // 
            // ManualPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnManualOutput);
            this.Controls.Add(this.panelContainer);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ManualPage";
            this.Size = new System.Drawing.Size(816, 614);
            ((System.ComponentModel.ISupportInitialize)(this.numFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPulseWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDCOffset)).EndInit();
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label labelWaveformType;
        private System.Windows.Forms.Label labelFrequency;
        private System.Windows.Forms.NumericUpDown numFrequency;
        private System.Windows.Forms.ComboBox comboWaveform;
        private System.Windows.Forms.Label labelAmplitude;
        private System.Windows.Forms.NumericUpDown numBPM;
        private System.Windows.Forms.NumericUpDown numAmplitude;
        private System.Windows.Forms.NumericUpDown numPulseWidth;
        private System.Windows.Forms.Label labelPulseWidth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label labelDCOffset;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numDCOffset;
        private System.Windows.Forms.Button btnManualOutput;
        private System.Windows.Forms.ComboBox comboImpedance;
        private System.Windows.Forms.CheckBox checkDCOffsetVariable;
        private System.Windows.Forms.Label labelOutput;
        private System.Windows.Forms.Panel panelContainer;
        private System.Windows.Forms.Label labelCommonGnd;
        private System.Windows.Forms.CheckBox checkCommonGnd;
    }
}
