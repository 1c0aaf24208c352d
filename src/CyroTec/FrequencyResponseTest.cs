/*
 * Lets the user pick one test frequency and plays a sine at it when the Quick Test worker thread
 * calls StartTest. StartTest first pulls the chosen frequency across to the UI thread and switches
 * the output relay on through MainForm. It then sets up the generator through the device SDK with
 * zero DC offset and impedance mode 0, and refreshes which controls are enabled. StopTest only
 * refreshes the enabled state.
 */
namespace CyroTec
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 1 mV sine at a frequency chosen from the list. The output runs until the user presses Stop.
    /// </summary>
    public class FrequencyResponseTest : UserControl, IQuickTest
    {
        private double outputFrequency;

        private Label label1;
        private Label labelWaveform;
        private Label label2;
        private Label labelAmp;
        private Label label4;
        private ComboBox comboFrequency;
        private Label labelHz;

        public FrequencyResponseTest()
        {
            InitializeComponent();

            // Starts at 0.67 Hz; with a DropDownList the user cannot clear the choice, so
            // SelectedIndex stays a valid index into TestFrequencyList.
            comboFrequency.SelectedIndex = 0;
        }

        public void StartTest()
        {
            // Called from the worker thread, so it marshals to the UI thread to read the combo box.
            UpdateTestParameter();
            MainForm.Instance.SetOutputRelay();

            MivoZaSDK.WECG400.SetDCOffset(0);
            MivoZaSDK.WECG400.SetAmplitude(1);
            MivoZaSDK.WECG400.SetFrequency(this.outputFrequency);
            MivoZaSDK.WECG400.SetInputImpedanceMode(0);
            MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Sine);

            this.UpdateCtrlEnableStatus();
        }

        public void StopTest()
        {
            this.UpdateCtrlEnableStatus();
        }

        /// <summary>
        /// Entries line up with the combo box items by index.
        /// </summary>
        private static double[] TestFrequencyList = new double[] { 0.67, 1, 2, 5, 10, 20, 40, 100, 150 };

        private delegate void UpdateTestPara();

        private void UpdateTestParameter()
        {
            if (this.InvokeRequired)
            {
                // Invoke waits for the UI thread, so outputFrequency is already set when StartTest
                // goes on to SetFrequency; for example, index 3 gives 5 Hz.
                this.Invoke(new UpdateTestPara(UpdateTestParameter));
            }
            else
            {
                this.outputFrequency = TestFrequencyList[comboFrequency.SelectedIndex];
            }
        }

        private delegate void UpdateCtrlEnable();

        private void UpdateCtrlEnableStatus()
        {
            // Controls stay enabled unless the device is both connected and playing, so after a
            // successful start the frequency list locks. When called from the worker thread, this
            // value is dropped and the Invoke call below computes it again on the UI thread.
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
            this.label2.Location = new Point(357, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 23);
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
            "1",
            "2",
            "5",
            "10",
            "20",
            "40",
            "100",
            "150"});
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
            // FrequencyResponseTest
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
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrequencyResponseTest";
            this.Size = new Size(594, 86);
            this.ResumeLayout(false);
        }
    }
}
