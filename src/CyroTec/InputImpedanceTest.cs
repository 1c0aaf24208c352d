/*
 * Lets the user pick a frequency, an input impedance mode and a DC offset, and plays a sine with
 * them when the Quick Test worker thread calls StartTest. StartTest reads all three choices into
 * fields on the UI thread and switches the output relay on through MainForm. It then sends the
 * offset, amplitude, frequency and impedance mode to the device SDK and selects the sine function.
 * Last, it locks or unlocks the combo boxes from the device state, which StopTest also refreshes.
 */
namespace CyroTec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 1 mV sine with a frequency, an input impedance and a DC offset chosen from the lists. The
    /// output runs until the user presses Stop.
    /// </summary>
    public class InputImpedanceTest : UserControl, IQuickTest
    {
        private double outputFrequency;
        private int outputDCOffset;
        private int outputImpedanceMode;

        private Label label1;
        private Label labelWaveform;
        private Label label2;
        private Label labelAmp;
        private Label label4;
        private ComboBox comboFrequency;
        private Label labelHz;
        private Label label5;
        private ComboBox comboImpedance;
        private Label labelDCOffset;
        private ComboBox comboOffset;
        private Label labelmV;

        public InputImpedanceTest()
        {
            InitializeComponent();

            comboFrequency.SelectedIndex = 0;
            comboImpedance.SelectedIndex = 0;
            // Each list starts at its first entry, so the three lookups in UpdateTestParameter get
            // an index that is in range.
            comboOffset.SelectedIndex = 0;
        }

        public void StartTest()
        {
            UpdateTestParameter();
            MainForm.Instance.SetOutputRelay();

            // The fields were filled synchronously on the UI thread just above; with the offset
            // list at index 2 this sends -300, which the form labels as mV.
            MivoZaSDK.WECG400.SetDCOffset(this.outputDCOffset);
            MivoZaSDK.WECG400.SetAmplitude(1);
            MivoZaSDK.WECG400.SetFrequency(this.outputFrequency);
            MivoZaSDK.WECG400.SetInputImpedanceMode(this.outputImpedanceMode);
            MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Sine);

            this.UpdateCtrlEnableStatus();
        }

        public void StopTest()
        {
            this.UpdateCtrlEnableStatus();
        }

        /// <summary>
        /// Entries line up with the combo box items by index. The impedance index is the mode
        /// passed to SetInputImpedanceMode, as on the Manual page.
        /// </summary>
        private static double[] TestFrequencyList = new double[] { 0.67, 40 };
        /// <summary>
        /// Matches the offset combo's three items in order: index 0 gives 0, index 1 gives 300 and
        /// index 2 gives -300.
        /// </summary>
        private static int[] TestDcOffsetList = new int[] { 0, 300, -300 };

        private delegate void UpdateTestPara();

        private void UpdateTestParameter()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateTestPara(UpdateTestParameter));
            }
            else
            {
                this.outputFrequency = TestFrequencyList[comboFrequency.SelectedIndex];
                // No table is used here: the combo index itself is the mode, so item 0 gives mode
                // 0 and item 1 gives mode 1.
                this.outputImpedanceMode = comboImpedance.SelectedIndex;
                this.outputDCOffset = TestDcOffsetList[comboOffset.SelectedIndex];
            }
        }

        private delegate void UpdateCtrlEnable();

        private void UpdateCtrlEnableStatus()
        {
            // Controls are disabled only while the device is connected and playing; a call from
            // the worker thread re-reads this state on the UI thread through Invoke.
            bool enable = !MivoZaSDK.WECG400.IsPlaying() || !MainForm.Instance.Connected;

            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateCtrlEnable(UpdateCtrlEnableStatus));
            }
            else
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = enable;
                }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.labelWaveform = new Label();
            this.label2 = new Label();
            this.labelAmp = new Label();
            this.label4 = new Label();
            this.comboFrequency = new ComboBox();
            this.labelHz = new Label();
            this.label5 = new Label();
            this.comboImpedance = new ComboBox();
            this.labelDCOffset = new Label();
            this.comboOffset = new ComboBox();
            this.labelmV = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(32, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 23);
            this.label1.Text = "Waveform:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelWaveform
            // 
            this.labelWaveform.Location = new Point(110, 10);
            this.labelWaveform.Name = "labelWaveform";
            this.labelWaveform.Size = new Size(78, 23);
            this.labelWaveform.Text = "Sine";
            this.labelWaveform.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Location = new Point(320, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(104, 23);
            this.label2.Text = "Amplitude:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelAmp
            // 
            this.labelAmp.Location = new Point(438, 10);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new Size(108, 23);
            this.labelAmp.Text = "1 mV";
            this.labelAmp.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new Point(32, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 23);
            this.label4.Text = "Frequency:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboFrequency
            // 
            this.comboFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboFrequency.Items.AddRange(new object[] {
            "0.67",
            "40"});
            this.comboFrequency.Location = new Point(110, 40);
            this.comboFrequency.Name = "comboFrequency";
            this.comboFrequency.Size = new Size(108, 23);
            // 
            // labelHz
            // 
            this.labelHz.Location = new Point(222, 40);
            this.labelHz.Name = "labelHz";
            this.labelHz.Size = new Size(25, 23);
            this.labelHz.Text = "Hz";
            this.labelHz.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Location = new Point(320, 40);
            this.label5.Name = "label5";
            this.label5.Size = new Size(104, 23);
            this.label5.Text = "Input Impedance:";
            this.label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboImpedance
            // 
            this.comboImpedance.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboImpedance.Items.AddRange(new object[] {
            "100 Ω (Shorted)",
            "620 kΩ / 4.7 nF"});
            this.comboImpedance.Location = new Point(438, 40);
            this.comboImpedance.Name = "comboImpedance";
            this.comboImpedance.Size = new Size(108, 23);
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.Location = new Point(320, 70);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new Size(104, 23);
            this.labelDCOffset.Text = "DC Offset:";
            this.labelDCOffset.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboOffset
            // 
            this.comboOffset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboOffset.Items.AddRange(new object[] {
            "0",
            "300",
            "-300"});
            this.comboOffset.Location = new Point(438, 70);
            this.comboOffset.Name = "comboOffset";
            this.comboOffset.Size = new Size(108, 23);
            // 
            // labelmV
            // 
            this.labelmV.Location = new Point(550, 70);
            this.labelmV.Name = "labelmV";
            this.labelmV.Size = new Size(25, 23);
            this.labelmV.Text = "mV";
            this.labelmV.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // InputImpedanceTest
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelWaveform);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelAmp);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboFrequency);
            this.Controls.Add(this.labelHz);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.comboImpedance);
            this.Controls.Add(this.labelDCOffset);
            this.Controls.Add(this.comboOffset);
            this.Controls.Add(this.labelmV);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "InputImpedanceTest";
            this.Size = new Size(594, 116);
            this.ResumeLayout(false);
        }
    }
}
