/*
 * Lets the user set up and start a single waveform output on the connected WECG400 device by hand.
 * Private fields hold the chosen waveform, frequency, amplitude, pulse width, DC offset and
 * impedance mode. The value-change handlers update those fields and re-clamp the linked controls,
 * and updateFrequency keeps frequency and BPM in step. The Play button queues StartOutput on the
 * UI thread, which sends the stored settings to the SDK before switching the output function on,
 * and onStopAll switches it off and resets the device settings. onConnected must run after a
 * device connects so that the impedance list and the DC-offset checkbox suit its model and
 * hardware version.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace CyroTec
{
    public partial class ManualPage : UserControl, IPageUserControl
    {
        /// <summary>
        /// When set, onStopAll aborts this thread, clears it and ends the main form's busy status.
        /// </summary>
        private Thread threadWorking;
        /// <summary>
        /// onOutputClick queues these delegates with BeginInvoke, so starting and stopping run on
        /// the UI thread after the click handler has returned.
        /// </summary>
        private StartOutputCallback startOutputCB;
        private StopOutputCallback stopOutputCB;
        /// <summary>
        /// The selected waveform, computed as the combo index plus one and cast to the SDK enum.
        /// </summary>
        private MivoZaSDK.OutputFunction outputFunction;
        private int outputPulseWidth;
        /// <summary>
        /// DC offset in mV, written by onDCOffsetValueChanged after any snapping.
        /// </summary>
        private int outputDCOffset;
        /// <summary>
        /// Index into comboImpedance, passed unchanged to SetInputImpedanceMode.
        /// </summary>
        private int outputImpedanceMode;
        /// <summary>
        /// Starts at 1.0 to match numFrequency's designer value of 1 Hz.
        /// </summary>
        private double outputFrequency = 1.0;
        private double outputAmplitude = 1.0;

        /// <summary>
        /// Raised with comboWaveform as sender and null event arguments whenever the waveform
        /// selection is handled.
        /// </summary>
        public EventHandler WaveformTypeSelectedChanged;

        public ManualPage()
        {
            InitializeComponent();

            startOutputCB = new StartOutputCallback(StartOutput);
            stopOutputCB = new StopOutputCallback(onStopOutputting);

            // Start with the first waveform, the first impedance and a fixed DC offset.
            comboWaveform.SelectedIndex = 0;
            comboImpedance.SelectedIndex = 0;
            checkDCOffsetVariable.Checked = false;

            comboWaveform.SelectedIndexChanged += new EventHandler(onWaveformSelectedIndexChanged);
            comboImpedance.SelectedIndexChanged += new EventHandler(onImpedanceModeChange);
            checkDCOffsetVariable.CheckedChanged += new EventHandler(onDCOffsetVariableChanged);
        }

        /// <summary>
        /// Asks the device on every read instead of caching a state.
        /// </summary>
        public bool Outputting { get { return MivoZaSDK.WECG400.IsPlaying(); } }

        public void onConnected()
        {
            // The signal-ground option is enabled only for model numbers above 1.
            foreach (Control ctl in new Control[] { labelCommonGnd, checkCommonGnd })
            {
                ctl.Enabled = (MainForm.Instance.ModelInfo.ModelNumber > 1);
            }
            string[] impedances1 = {
                "100 Ω (Shorted)",
                "620 kΩ / 4.7 nF",
                "10 MΩ / 180 pF"
            };

            string[] impedances2 = {
                "100 Ω (Shorted)",
                "620 kΩ / 4.7 nF",
                "10 MΩ / 180 pF",
                "200 MΩ / 10 pF"
            };

            // Model 1 gets the three-entry list, and any other model gets all four entries.
            string[] impedances = (MainForm.Instance.ModelInfo.ModelNumber == 1)
                                ? impedances1 : impedances2;
            comboImpedance.Items.Clear();
            foreach (var str in impedances)
            {
                comboImpedance.Items.Add(str);
            }
            // Selecting index 0 after refilling the list runs the impedance handler, which leaves
            // outputImpedanceMode at 0.
            comboImpedance.SelectedIndex = 0;

            // For model 1 (and model 2 below, with "1.0"), a hardware version for which
            // CheckVersion returns zero or less shows the Variable box unchecked. Otherwise the
            // box is checked and hidden, which forces variable DC offset on. Other models keep the
            // current state.
            if (MainForm.Instance.ModelInfo.ModelNumber == 1)
            {
                if (Utils.CheckVersion(MainForm.Instance.HWVersion, "1.1") <= 0)
                {
                    checkDCOffsetVariable.Checked = false;
                    checkDCOffsetVariable.Visible = true;
                }
                else
                {
                    checkDCOffsetVariable.Checked = true;
                    checkDCOffsetVariable.Visible = false;
                }
            }

            if (MainForm.Instance.ModelInfo.ModelNumber == 2)
            {
                if (Utils.CheckVersion(MainForm.Instance.HWVersion, "1.0") <= 0)
                {
                    checkDCOffsetVariable.Checked = false;
                    checkDCOffsetVariable.Visible = true;
                }
                else
                {
                    checkDCOffsetVariable.Checked = true;
                    checkDCOffsetVariable.Visible = false;
                }
            }
        }

        public void onDisconnected()
        {
            // onStopAll re-enables the panel only while connected, so the panel is enabled
            // directly here.
            onStopAll();
            panelContainer.Enabled = true;
        }

        /// <summary>
        /// Returns false without touching the device when nothing is playing, though the button
        /// label is still reset. Otherwise it returns true.
        /// </summary>
        public bool onStopAll()
        {
            btnManualOutput.Text = "Play";

            if (MivoZaSDK.WECG400.IsPlaying() == false)
            {
                return false;
            }
            if (MainForm.Instance.Connected)
            {
                // The output is switched off first, and then the DC offset, impedance and ground
                // settings go back to their defaults.
                int ret = MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Off);
                MivoZaSDK.WECG400.SetDCOffsetVariableMode(false);
                MivoZaSDK.WECG400.SetDCOffset(0);

                MivoZaSDK.WECG400.SetInputImpedanceMode(0);
                MivoZaSDK.WECG400.SetSignalGroundToGNDGround(false);
                labelOutput.Text = string.Format("OutputFunction.Output_Off: {0}", ret);
                UpdateCtrlEnableStatus();
            }
            // Re-applies the limits for the current waveform and resyncs the frequency and
            // amplitude controls.
            onWaveformSelectedIndexChanged(null, null);

            if (threadWorking != null)
            {
                threadWorking.Abort();
                threadWorking = null;
                MainForm.Instance.EnableBusyStatus(false);
            }
            return true;
        }

        /// <summary>
        /// Target of stopOutputCB, and also the path StartOutput takes when the device rejects the
        /// output.
        /// </summary>
        public void onStopOutputting()
        {
            onStopAll();
        }

        /// <summary>
        /// Runs on the UI thread through startOutputCB because it reads checkbox states and updates
        /// controls. Every parameter is sent before SetOutputFunction starts the output, and a
        /// return value of 0 counts as success.
        /// </summary>
        void StartOutput()
        {
            MainForm.Instance.SetOutputRelay();
            MivoZaSDK.WECG400.SetPulseWidth(outputPulseWidth);
            MivoZaSDK.WECG400.SetDCOffsetVariableMode(checkDCOffsetVariable.Checked);
            MivoZaSDK.WECG400.SetDCOffset(outputDCOffset);
            MivoZaSDK.WECG400.SetAmplitude(outputAmplitude);
            MivoZaSDK.WECG400.SetFrequency(outputFrequency);

            MivoZaSDK.WECG400.SetInputImpedanceMode(outputImpedanceMode);
            MivoZaSDK.WECG400.SetSignalGroundToGNDGround(checkCommonGnd.Checked);
            int ret = MivoZaSDK.WECG400.SetOutputFunction(outputFunction);
            labelOutput.Text = "SetOutputFunc:" + ret;

            // Re-enables the button that onOutputClick disabled, whether the start succeeded or
            // not.
            btnManualOutput.Enabled = true;
            if (ret == 0)
            {
                btnManualOutput.Text = "Stop";
                UpdateCtrlEnableStatus();
            }
            else
            {
                onStopOutputting();
                Program.ShowMessageBox(this, "Error: output waveform failed", "Output", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UpdateCtrlEnableStatus()
        {
            // Locks the whole settings panel while the device reports that it is playing.
            bool enabled = !MivoZaSDK.WECG400.IsPlaying();
            panelContainer.Enabled = enabled;
        }

        /// <summary>
        /// Clamps outputFrequency and outputAmplitude to the current control limits, writes them
        /// back to the controls, and derives BPM and the pulse-width limit from the frequency.
        /// </summary>
        private void updateFrequency()
        {
            // Clamping must happen first because assigning a NumericUpDown value outside its
            // Minimum..Maximum range throws.
            if (outputFrequency > (double)numFrequency.Maximum)
            {
                outputFrequency = (double)numFrequency.Maximum;
            }
            if (outputFrequency < (double)numFrequency.Minimum)
            {
                outputFrequency = (double)numFrequency.Minimum;
            }
            numFrequency.Value = (decimal)outputFrequency;
            // BPM is rounded to the nearest whole beat, so 1.5 Hz gives 1.5*60+0.5 = 90.5, which
            // truncates to 90. When this changes numBPM, onBPMValueChanged recomputes
            // outputFrequency from the rounded BPM and re-enters this method.
            numBPM.Value = (int)(numFrequency.Value * 60 + 0.5M);

            if ( outputFunction == MivoZaSDK.OutputFunction.Output_RectanglePulse 
              || outputFunction == MivoZaSDK.OutputFunction.Output_TrianglePulse)
            {
                // Pulse width in ms is capped at one period and at no more than 300. At 4 Hz the
                // cap is 1000/4 = 250, and at 2 Hz the period gives 500, so the cap is 300.
                numPulseWidth.Maximum = Math.Min((int)(1000 / outputFrequency), 300);
            }

            if (outputAmplitude > (double)numAmplitude.Maximum)
            {
                outputAmplitude = (double)numAmplitude.Maximum;
            }
            if (outputAmplitude < (double)numAmplitude.Minimum)
            {
                outputAmplitude = (double)numAmplitude.Minimum;
            }
            numAmplitude.Value = (decimal)outputAmplitude;
        }

        private void onWaveformSelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo index 0 maps to enum value 1, so the combo items must stay in the same order
            // as the SDK enum.
            outputFunction = (MivoZaSDK.OutputFunction)(comboWaveform.SelectedIndex + 1);
            // Pulse width can be edited only for the two pulse waveforms.
            numPulseWidth.Enabled = (comboWaveform.SelectedIndex + 1 == (int)MivoZaSDK.OutputFunction.Output_RectanglePulse)
                                 || (comboWaveform.SelectedIndex + 1 == (int)MivoZaSDK.OutputFunction.Output_TrianglePulse);

            if (WaveformTypeSelectedChanged != null)
            {
                WaveformTypeSelectedChanged(comboWaveform, null);
            }

            // Each waveform group sets its own amplitude and BPM limits, and the frequency limits
            // are derived as BPM/60. For example, 30000 BPM gives 500 Hz and 3 BPM gives 0.05 Hz.
            // A waveform that matches no case keeps the previous limits.
            switch (outputFunction)
            {
                case MivoZaSDK.OutputFunction.Output_Sine:
                case MivoZaSDK.OutputFunction.Output_Triangle:
                case MivoZaSDK.OutputFunction.Output_Square:
                {
                    numAmplitude.Maximum = +10.00M;
                    numAmplitude.Minimum = -10.00M;
                    numBPM.Maximum = 30000;
                    numBPM.Minimum = 3;
                    numBPM.Increment = 60;
                    numFrequency.Maximum = numBPM.Maximum / 60;
                    numFrequency.Minimum = numBPM.Minimum / 60;
                }
                break;

                case MivoZaSDK.OutputFunction.Output_ECG2_27:
                {
                    numAmplitude.Maximum = +5.00M;
                    numAmplitude.Minimum = -5.00M;
                    numBPM.Maximum = 360;
                    numBPM.Minimum = 1;
                    numBPM.Increment = 60;
                    numFrequency.Maximum = numBPM.Maximum / 60;
                    numFrequency.Minimum = 0.02M;
                }
                break;

                case MivoZaSDK.OutputFunction.Output_RectanglePulse:
                case MivoZaSDK.OutputFunction.Output_TrianglePulse:
                case MivoZaSDK.OutputFunction.Output_Exponential:
                {
                    numAmplitude.Maximum = +5.00M;
                    numAmplitude.Minimum = -5.00M;
                    numBPM.Maximum = 300;
                    numBPM.Minimum = 3;
                    numBPM.Increment = 60;
                    numFrequency.Maximum = numBPM.Maximum / 60;
                    numFrequency.Minimum = numBPM.Minimum / 60;
                }
                break;
            }

            // A frequency inside the new limits raises no change event, so the pulse-width limit
            // is brought up to date here.
            updateFrequency();
        }

        private void onDCOffsetVariableChanged(object sender, EventArgs e)
        {
            // Variable mode allows -1000..+1000 mV in steps of 100. Fixed mode allows only -300, 0
            // and +300, and the value resets to 0.
            if (checkDCOffsetVariable.Checked)
            {
                numDCOffset.Maximum = +1000;
                numDCOffset.Minimum = -1000;
                numDCOffset.Increment = 100;
            }
            else
            {
                numDCOffset.Maximum = +300;
                numDCOffset.Minimum = -300;
                numDCOffset.Value = 0;
                numDCOffset.Increment = 300;
            }
        }

        private void onImpedanceModeChange(object sender, EventArgs e)
        {
            outputImpedanceMode = comboImpedance.SelectedIndex;
        }

        private void onDCOffsetValueChanged(object sender, EventArgs e)
        {
            // In fixed mode any value snaps by its sign, so 120 becomes +300 and -5 becomes -300.
            // The re-entered handler then finds ±300 and leaves it unchanged.
            if (!checkDCOffsetVariable.Checked)
            {
                if (numDCOffset.Value > 0)
                {
                    numDCOffset.Value = +300;
                }
                else if (numDCOffset.Value < 0)
                {
                    numDCOffset.Value = -300;
                }
                else
                {
                    numDCOffset.Value = 0;
                }
            }
            outputDCOffset = (int)numDCOffset.Value;
        }

        private void onFrequencyValueChanged(object sender, EventArgs e)
        {
            outputFrequency = (double)numFrequency.Value;
            updateFrequency();
        }

        private void onBPMValueChanged(object sender, EventArgs e)
        {
            // Converts BPM to Hz, so 90 BPM gives 1.5 Hz.
            outputFrequency = (double)numBPM.Value / 60;
            updateFrequency();
        }

        private void onAmplitudeValueChanged(object sender, EventArgs e)
        {
            outputAmplitude = (double)numAmplitude.Value;
        }

        private void onPulseWidthValueChanged(object sender, EventArgs e)
        {
            numPulseWidth.Minimum = 1;
            outputPulseWidth = (int)numPulseWidth.Value;
        }

        private void onOutputClick(object sender, EventArgs e)
        {
            // Without a connection the click only shows a warning.
            if (MainForm.Instance.Connected == false)
            {
                Program.ShowMessageBox(this, "Warning: device is not connected", "Output", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // While the device is playing, a click stops the output only if the button reads
            // "Stop".
            if (MivoZaSDK.WECG400.IsPlaying())
            {
                if (btnManualOutput.Text == "Stop")
                {
                    this.BeginInvoke(stopOutputCB);
                }
            }
            else
            {
                bool outputting = MivoZaSDK.WECG400.IsPlaying();
                // The button stays disabled until StartOutput re-enables it, which blocks repeated
                // clicks.
                btnManualOutput.Enabled = false;
                if (outputting)
                {
                    // If the device reports playing at this point, a background thread waits 200
                    // ms before it queues StartOutput.
                    new Thread(() =>
                    {
                        Thread.Sleep(200);
                        this.BeginInvoke(startOutputCB);
                    })
                    {
                        IsBackground = true
                    }.Start();
                }
                else
                {
                    this.BeginInvoke(startOutputCB);
                }
            }
        }
    }
}
