/*
 * Hosts a page of four selectable device output tests and runs the selected one on a background
 * thread. QuickPage keeps checkboxes, test controls and bordered panels in three parallel arrays,
 * so checking one box unchecks the others and makes its test current. Pressing Play posts
 * StartOutput, whose worker thread calls the test's blocking StartTest and then parks on
 * completedEvent until onStopAll signals it. Stop, a disconnect or the test itself ends the run
 * through onStopAll, which turns the device output off and clears the worker. DynamicRangeTest
 * drives a triangle output with amplitude and DC offset taken from its combo boxes, holds it for
 * 30 timer ticks unless StopTest cuts the wait short, then stops output through its QuickPage.
 */
namespace CyroTec
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class QuickPage : UserControl, IPageUserControl
    {
        /// <summary>
        /// Worker running RunTestThread; it is cleared by the worker after StartTest returns and by
        /// onStopAll.
        /// </summary>
        System.Threading.Thread runThread;
        private StartOutputCallback startOutputCB;
        private StopOutputCallback stopOutputCB;

        private AutoResetEvent completedEvent = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// The selected test, or null when no box is checked; onOutputClick does nothing while it
        /// is null.
        /// </summary>
        IQuickTest quickTest;
        IQuickTest[] quickTests;
        PanelEx[] testPanels;
        CheckBox[] checkTest;

        DynamicRangeTest dynamicRangeTest;
        FrequencyResponseTest freqResponseTest;
        InputImpedanceTest inputImpedanceTest;
        PlayRawTest playRawTest;

        private IContainer components;
        private CheckBox checkPlayRaw;
        private Button btnQuickOutput;
        private PanelEx panelPlayRaw;
        private PanelEx panelImpedance;
        private CheckBox checkImpedanceTest;
        private PanelEx panelFreqResp;
        private CheckBox checkDynamicRange;
        private CheckBox checkFreqResponse;
        private PanelEx panelDynamicRange;

        public QuickPage()
        {
            this.InitializeComponent();

            // Held as fields so onOutputClick can post them with BeginInvoke and return before the
            // start or stop runs.
            this.startOutputCB = new StartOutputCallback(this.StartOutput);
            this.stopOutputCB = new StopOutputCallback(this.onStopOutputting);
            
            this.dynamicRangeTest = new DynamicRangeTest(this);
            this.freqResponseTest = new FrequencyResponseTest();
            this.inputImpedanceTest = new InputImpedanceTest();
            this.playRawTest = new PlayRawTest(this);

            panelDynamicRange.Controls.Add(dynamicRangeTest);
            panelFreqResp.Controls.Add(freqResponseTest);
            panelImpedance.Controls.Add(inputImpedanceTest);
            panelPlayRaw.Controls.Add(playRawTest);

            dynamicRangeTest.Dock = DockStyle.Fill;
            freqResponseTest.Dock = DockStyle.Fill;
            inputImpedanceTest.Dock = DockStyle.Fill;
            playRawTest.Dock = DockStyle.Fill;

            // Parallel arrays: index 0 is dynamic range, 1 frequency response, 2 input impedance
            // and 3 play raw. UpdateCheckBox relies on one index naming a checkbox, its test and
            // its panel.
            checkTest = new System.Windows.Forms.CheckBox[] {
                checkDynamicRange,  checkFreqResponse, checkImpedanceTest,  checkPlayRaw };
            quickTests = new IQuickTest[] {
                dynamicRangeTest, freqResponseTest, inputImpedanceTest, playRawTest}; 
            testPanels = new PanelEx[] {
                panelDynamicRange, panelFreqResp, panelImpedance, panelPlayRaw };

            // Must come after the arrays: checking the box raises onDynamicRangeCheckedChanged,
            // which runs UpdateCheckBox over them. That makes the dynamic range test current and
            // sets every panel's enabled state and border.
            checkDynamicRange.Checked = true;
        }

        public bool Outputting
        {
            // Reads the device state through the SDK, not the Running flag.
            get { return MivoZaSDK.WECG400.IsPlaying(); }
        }

        public void onConnected()
        {
        }

        public void onDisconnected()
        {
            this.onStopAll();
        }

        /// <summary>
        /// Returns false without sending device commands when the device isn't playing, though it
        /// still stops the current test. It returns true after turning output off. UpdateOutputBtn
        /// and UpdateCheckBoxEnable use Invoke, so a worker calling here waits until the UI thread
        /// has applied both.
        /// </summary>
        public bool onStopAll()
        {
            this.UpdateOutputBtn("Play");

            this.UpdateCheckBoxEnable(true);
            // Releases the worker parked in RunTestThread, so it ends and restores the ready state.
            this.completedEvent.Set();

            if (!MivoZaSDK.WECG400.IsPlaying())
            {
                if (this.quickTest != null)
                    this.quickTest.StopTest();
                return false;
            }

            // Device commands are sent only while connected. After a disconnect, the output and
            // impedance settings are left alone.
            if (MainForm.Instance.Connected)
            {
                MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Off);
                MivoZaSDK.WECG400.SetInputImpedanceMode(0);
            }

            if (this.quickTest != null)
                this.quickTest.StopTest();

            // Reached only while the device is playing. Abort stops a worker that is still blocked
            // inside StartTest, and the busy status is cleared. A worker that stops its own test
            // is not aborted, so the field and the status are still reset.
            if (this.runThread != null)
            {
                if (this.runThread != Thread.CurrentThread)
                    this.runThread.Abort();
                this.runThread = null;
                MainForm.Instance.EnableBusyStatus(false);
            }

            return true;
        }

        public void onStopOutputting()
        {
            this.onStopAll();
        }

        private void StartOutput()
        {
            // The lambda reads this.quickTest when the thread starts running, not when the thread
            // is created. onOutputClick has already disabled the checkboxes, so the user can't
            // change the selection in between.
            this.runThread = new System.Threading.Thread(() => this.RunTestThread(this.quickTest));
            // Background, so the worker does not keep the process alive on exit.
            this.runThread.IsBackground = true;

            // Output is switched off before the test writes its new settings.
            MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Off);
            this.Running = true;
            // onStopAll sets this event even when nothing runs, so a leftover signal must be
            // cleared here. Otherwise the new worker would pass its WaitOne at once.
            this.completedEvent.Reset();
            this.runThread.Start();

            // Re-enables the button that onOutputClick disabled before posting this call.
            this.btnQuickOutput.Enabled = true;
        }

        private void RunTestThread(IQuickTest quickTest)
        {
            // EnterFinishState posts with BeginInvoke, so StartTest may begin before the button
            // reads Stop.
            this.EnterFinishState();
            quickTest.StartTest();
            // Cleared before parking, so a later onStopAll skips the abort for this thread and
            // releases it through completedEvent instead.
            this.runThread = null;
            // completedEvent is reset in StartOutput and set by onStopAll, so the thread stays
            // parked here until the test is stopped.
            this.completedEvent.WaitOne();
            this.EnterReadyState();
        }

        private void EnterReadyState()
		{
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.EnterReadyState));
			} else {
                btnQuickOutput.Text = "Play";
            }
        }

        private void EnterFinishState()
		{
			if (this.InvokeRequired) {
				this.BeginInvoke(new MethodInvoker(this.EnterFinishState));
			} else {
                btnQuickOutput.Text = "Stop";
            }
        }
        
        private bool Running { get; set; }


        private delegate void UpdateBtnText(string text);

        private void UpdateOutputBtn(string text)
        {
            // Invoke blocks the calling thread until the UI thread has run the update, unlike the
            // BeginInvoke used by EnterReadyState.
            if (this.InvokeRequired)
            {
                UpdateBtnText ub = new UpdateBtnText(UpdateOutputBtn);
                this.Invoke(ub, new object[] { text });
            }
            else
            {
                this.btnQuickOutput.Text = text;
            }
        }

        /// <summary>
        /// Example with sender at index 2: boxes 0, 1 and 3 are unchecked, and each one that was
        /// checked raises its handler's else branch. Test 2 then becomes quickTest. Unchecking an
        /// already unchecked box raises no event.
        /// </summary>
        private void UpdateCheckBox(object sender)
        {
            for (int i = 0; i < this.checkTest.Length; i++)
            {
                if (this.checkTest[i] == sender)
                {
                    this.quickTest = quickTests[i];
                }
                else
                {
                    this.checkTest[i].Checked = false;
                }

                // Only the checked box's panel ends up enabled with the dark border; the rest get
                // ActiveBorder.
                this.testPanels[i].Enabled = this.checkTest[i].Checked;
                this.testPanels[i].BorderColor = this.checkTest[i].Checked ? SystemColors.ControlDarkDark : SystemColors.ActiveBorder;                
            }
        }

        private delegate void UpdateCksEnable(bool onoff);
        
        private void UpdateCheckBoxEnable(bool onoff)
        {
            if (this.InvokeRequired)
            {
                UpdateCksEnable ube = new UpdateCksEnable(UpdateCheckBoxEnable);
                this.Invoke(ube, new object[] { onoff });
            }
            else
            {
                for (int i = 0; i < this.checkTest.Length; i++)
                {
                    this.checkTest[i].Enabled = onoff;
                }
            }
        }

        private void onDynamicRangeCheckedChanged(object sender, EventArgs e)
        {
            if (this.checkDynamicRange.Checked)
            {
                UpdateCheckBox(sender);
            }
            else
            {
                // Unchecking the current box leaves no test selected. quickTest is kept while the
                // device plays, so onStopAll can still stop the running test.
                panelDynamicRange.Enabled = false;
                panelDynamicRange.BorderColor = SystemColors.ActiveBorder;
                if (quickTest == dynamicRangeTest && !MivoZaSDK.WECG400.IsPlaying())
                {
                    quickTest = null;
                }
            }
        }

        /// <summary>
        /// Same pattern as the dynamic range handler, for index 1.
        /// </summary>
        private void onFreqResponseCheckedChanged(object sender, EventArgs e)
        {
            if (this.checkFreqResponse.Checked)
            {
                UpdateCheckBox(sender);
            }
            else
            {
                panelFreqResp.Enabled = false;
                panelFreqResp.BorderColor = SystemColors.ActiveBorder;
                if (quickTest == freqResponseTest && !MivoZaSDK.WECG400.IsPlaying())
                {
                    quickTest = null;
                }
            }
        }

        /// <summary>
        /// Same pattern, for index 2.
        /// </summary>
        private void onImpedanceTestCheckedChanged(object sender, EventArgs e)
        {
            if (this.checkImpedanceTest.Checked)
            {
                UpdateCheckBox(sender);
            }
            else
            {
                panelImpedance.Enabled = false;
                panelImpedance.BorderColor = SystemColors.ActiveBorder;
                if (quickTest == inputImpedanceTest && !MivoZaSDK.WECG400.IsPlaying())
                {
                    quickTest = null;
                }
            }
        }

        /// <summary>
        /// Same pattern, for index 3.
        /// </summary>
        private void onPlayRawCheckedChanged(object sender, EventArgs e)
        {
            if (this.checkPlayRaw.Checked)
            {
                UpdateCheckBox(sender);
            }
            else
            {
                panelPlayRaw.Enabled = false;
                panelPlayRaw.BorderColor = SystemColors.ActiveBorder;
                if (quickTest == playRawTest && !MivoZaSDK.WECG400.IsPlaying())
                {
                    quickTest = null;
                }
            }
        }

        private void onOutputClick(object sender, EventArgs e)
        {
            if (quickTest == null)
                return;

            if (!MainForm.Instance.Connected)
            {
                Program.ShowMessageBox(this, "Warning: device is not connected",
                    "Output", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // When idle, this disables the checkboxes for the coming run; when playing, it
            // re-enables them ahead of the stop.
            var playing = MivoZaSDK.WECG400.IsPlaying();
            UpdateCheckBoxEnable(playing);

            if (playing)
            {
                // Only a button reading Stop posts the stop. While playing with any other text,
                // the click only re-enables the checkboxes.
                if (btnQuickOutput.Text == "Stop")
                {
                    this.BeginInvoke(this.stopOutputCB);
                }
                return;
            }
            else
            {
                // Stays disabled until StartOutput runs, so a second click can't post another
                // start.
                btnQuickOutput.Enabled = false;
            }

            this.BeginInvoke(this.startOutputCB);
       }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each checkbox sits at the same Y as its panel (10, 120, 230, 368), and the Play button
        /// sits at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.checkPlayRaw = new CheckBox();
            this.btnQuickOutput = new Button();
            this.checkImpedanceTest = new CheckBox();
            this.checkDynamicRange = new CheckBox();
            this.checkFreqResponse = new CheckBox();
            this.panelImpedance = new PanelEx(this.components);
            this.panelFreqResp = new PanelEx(this.components);
            this.panelDynamicRange = new PanelEx(this.components);
            this.panelPlayRaw = new PanelEx(this.components);
            this.SuspendLayout();
            // 
            // checkPlayRaw
            // 
            this.checkPlayRaw.AutoSize = true;
            this.checkPlayRaw.Location = new Point(11, 368);
            this.checkPlayRaw.Margin = new Padding(3, 5, 3, 5);
            this.checkPlayRaw.Name = "checkPlayRaw";
            this.checkPlayRaw.Size = new Size(105, 21);
            this.checkPlayRaw.TabIndex = 3;
            this.checkPlayRaw.Text = "Play Raw Test";
            this.checkPlayRaw.UseVisualStyleBackColor = true;
            this.checkPlayRaw.CheckedChanged += new EventHandler(this.onPlayRawCheckedChanged);
            // 
            // btnQuickOutput
            // 
            this.btnQuickOutput.Location = new Point(727, 474);
            this.btnQuickOutput.Name = "btnQuickOutput";
            this.btnQuickOutput.Size = new Size(75, 26);
            this.btnQuickOutput.TabIndex = 18;
            this.btnQuickOutput.Text = "Play";
            this.btnQuickOutput.UseVisualStyleBackColor = true;
            this.btnQuickOutput.Click += new EventHandler(this.onOutputClick);
            // 
            // checkImpedanceTest
            // 
            this.checkImpedanceTest.AutoSize = true;
            this.checkImpedanceTest.Location = new Point(11, 230);
            this.checkImpedanceTest.Margin = new Padding(3, 5, 3, 5);
            this.checkImpedanceTest.Name = "checkImpedanceTest";
            this.checkImpedanceTest.Size = new Size(151, 21);
            this.checkImpedanceTest.TabIndex = 60;
            this.checkImpedanceTest.Text = "Input Impedance Test";
            this.checkImpedanceTest.UseVisualStyleBackColor = true;
            this.checkImpedanceTest.CheckedChanged += new EventHandler(this.onImpedanceTestCheckedChanged);
            // 
            // checkDynamicRange
            // 
            this.checkDynamicRange.AutoSize = true;
            this.checkDynamicRange.Location = new Point(11, 10);
            this.checkDynamicRange.Margin = new Padding(3, 5, 3, 5);
            this.checkDynamicRange.Name = "checkDynamicRange";
            this.checkDynamicRange.Size = new Size(166, 21);
            this.checkDynamicRange.TabIndex = 58;
            this.checkDynamicRange.Text = "Dynamic Range (Digital)";
            this.checkDynamicRange.UseVisualStyleBackColor = true;
            this.checkDynamicRange.CheckedChanged += new EventHandler(this.onDynamicRangeCheckedChanged);
            // 
            // checkFreqResponse
            // 
            this.checkFreqResponse.AutoSize = true;
            this.checkFreqResponse.Location = new Point(11, 120);
            this.checkFreqResponse.Margin = new Padding(3, 5, 3, 5);
            this.checkFreqResponse.Name = "checkFreqResponse";
            this.checkFreqResponse.Size = new Size(147, 21);
            this.checkFreqResponse.TabIndex = 59;
            this.checkFreqResponse.Text = "Frequency Response";
            this.checkFreqResponse.UseVisualStyleBackColor = true;
            this.checkFreqResponse.CheckedChanged += new EventHandler(this.onFreqResponseCheckedChanged);
            // 
            // panelImpedance
            // 
            this.panelImpedance.BorderColor = SystemColors.ControlDarkDark;
            this.panelImpedance.BorderSize = 1;
            this.panelImpedance.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelImpedance.Location = new Point(204, 230);
            this.panelImpedance.Name = "panelImpedance";
            this.panelImpedance.Padding = new Padding(2);
            this.panelImpedance.Size = new Size(598, 120);
            this.panelImpedance.TabIndex = 66;
            // 
            // panelFreqResp
            // 
            this.panelFreqResp.BorderColor = SystemColors.ControlDarkDark;
            this.panelFreqResp.BorderSize = 1;
            this.panelFreqResp.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelFreqResp.Location = new Point(204, 120);
            this.panelFreqResp.Name = "panelFreqResp";
            this.panelFreqResp.Padding = new Padding(2);
            this.panelFreqResp.Size = new Size(598, 90);
            this.panelFreqResp.TabIndex = 65;
            // 
            // panelDynamicRange
            // 
            this.panelDynamicRange.BorderColor = SystemColors.ControlDarkDark;
            this.panelDynamicRange.BorderSize = 1;
            this.panelDynamicRange.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelDynamicRange.Location = new Point(204, 10);
            this.panelDynamicRange.Margin = new Padding(0);
            this.panelDynamicRange.Name = "panelDynamicRange";
            this.panelDynamicRange.Padding = new Padding(2);
            this.panelDynamicRange.Size = new Size(598, 90);
            this.panelDynamicRange.TabIndex = 64;
            // 
            // panelPlayRaw
            // 
            this.panelPlayRaw.BorderColor = SystemColors.ControlDarkDark;
            this.panelPlayRaw.BorderSize = 1;
            this.panelPlayRaw.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panelPlayRaw.ForeColor = SystemColors.ControlText;
            this.panelPlayRaw.Location = new Point(204, 368);
            this.panelPlayRaw.Name = "panelPlayRaw";
            this.panelPlayRaw.Padding = new Padding(2);
            this.panelPlayRaw.Size = new Size(598, 90);
            this.panelPlayRaw.TabIndex = 19;
            // 
            // QuickPage
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.checkPlayRaw);
            this.Controls.Add(this.panelImpedance);
            this.Controls.Add(this.checkImpedanceTest);
            this.Controls.Add(this.panelFreqResp);
            this.Controls.Add(this.checkDynamicRange);
            this.Controls.Add(this.checkFreqResponse);
            this.Controls.Add(this.panelDynamicRange);
            this.Controls.Add(this.panelPlayRaw);
            this.Controls.Add(this.btnQuickOutput);
            this.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 5, 3, 5);
            this.Name = "QuickPage";
            this.Size = new Size(949, 524);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }


    public class DynamicRangeTest : UserControl, IQuickTest
    {
        /// <summary>
        /// Fixed value; it matches the 6.25 Hz shown by labelFrequencyValue.
        /// </summary>
        private double outputFrequency = 6.25;
        private double outputAmp;
        private int outputDCOffset;
        /// <summary>
        /// outputPulseWidth and outputImpedanceMode are not assigned in this class, so StartTest
        /// sends 0 for both.
        /// </summary>
        private int outputPulseWidth;
        private int outputImpedanceMode;

        /// <summary>
        /// Ticks left before DoItemWait is released; WaitTimer counts it down.
        /// </summary>
        private int waitCounter = 0;
        private System.Threading.AutoResetEvent waitEvent = new AutoResetEvent(false);
        private Multimedia.Timer waitTimer = new Multimedia.Timer();

        /// <summary>
        /// Used by StartTest to end the run through onStopOutputting once the wait is over.
        /// </summary>
        private QuickPage quickPage;

        private IContainer components;
        private Label labelWaveformValue;
        private Label label9;
        private Label label12;
        private Label labelDCOffset;
        private Label labelFrequencyValue;
        private ComboBox comboDynamicAmp;
        private ComboBox comboDynamicOffset;
        private Label label2;
        private Label label1;
        private Label label4;

        public DynamicRangeTest(QuickPage quickPage)
        {
            InitializeComponent();

            this.quickPage = quickPage;

            // Selecting index 0 raises SelectedIndexChanged, so outputAmp and outputDCOffset start
            // at 0.5 and 0.
            comboDynamicAmp.SelectedIndex = 0;
            comboDynamicOffset.SelectedIndex = 0;

            // Periodic ticks with Period 1000; WaitTimer counts them down for DoItemWait.
            waitTimer.Mode = Multimedia.TimerMode.Periodic;
            waitTimer.Resolution = 1;
            waitTimer.Period = 1000;
            waitTimer.Tick += new EventHandler(WaitTimer);
        }

        public DynamicRangeTest()
        { }

        /// <summary>
        /// Runs on QuickPage's worker thread and blocks until the wait ends. Parameters are first
        /// read from the combo boxes through Invoke.
        /// </summary>
        public void StartTest()
        {
            UpdateTestParameter();
            MainForm.Instance.SetOutputRelay();

            MivoZaSDK.WECG400.SetDCOffset(this.outputDCOffset);
            MivoZaSDK.WECG400.SetAmplitude(this.outputAmp);
            MivoZaSDK.WECG400.SetPulseWidth(this.outputPulseWidth);
            MivoZaSDK.WECG400.SetDCOffsetVariableMode(true);

            MivoZaSDK.WECG400.SetFrequency(outputFrequency);
            MivoZaSDK.WECG400.SetInputImpedanceMode(this.outputImpedanceMode);
            // The output function is chosen only after every parameter above has been written.
            MivoZaSDK.WECG400.SetOutputFunction(MivoZaSDK.OutputFunction.Output_Triangle);

            // The device is now playing, so while connected this disables the combo boxes for the
            // run.
            this.UpdateCtrlEnableStatus();

            // Holds the output for 30 ticks, or less if StopTest sets waitEvent.
            this.DoItemWait(30);

            // Ends the run from this worker. onStopAll finds runThread equal to the current thread
            // and does not abort it.
            this.quickPage.onStopOutputting();
        }

        /// <summary>
        /// Called by onStopAll; setting waitEvent releases a DoItemWait in progress.
        /// </summary>
        public void StopTest()
        {
            this.UpdateCtrlEnableStatus();
            this.waitEvent.Set();
        }

        /// <summary>
        /// Indexed by the combo SelectedIndex, in the same order as the items in
        /// InitializeComponent. For example, amplitude index 3 gives 10, and offset index 2 gives
        /// -300.
        /// </summary>
        private static double[] TestAmpList = new double[] { 0.5, 1, 2, 10 };
        private static int[] TestDcOffsetList = new int[] { 0, 300, -300 };

        private delegate void UpdateTestPara();
        
        private void UpdateTestParameter()
        {
            if (this.InvokeRequired)
            {
                UpdateTestPara ut = new UpdateTestPara(UpdateTestParameter);
                this.Invoke(ut);
            }
            else
            {
                if (comboDynamicAmp.SelectedIndex > TestAmpList.Length ||
                    comboDynamicOffset.SelectedIndex > TestDcOffsetList.Length ||
                    comboDynamicOffset.SelectedIndex < 0)
                    return;
                this.outputAmp = TestAmpList[comboDynamicAmp.SelectedIndex];
                this.outputDCOffset = TestDcOffsetList[comboDynamicOffset.SelectedIndex];
            }
        }

        /// <summary>
        /// 0 returns at once, -1 waits until StopTest sets waitEvent, and a positive count arms the
        /// timer. Reset discards a Set left over from an earlier StopTest.
        /// </summary>
        private void DoItemWait(int value)
        {
            if (value == 0)
                return;
            this.waitEvent.Reset();
            if (value == -1)
            {
                this.waitEvent.WaitOne();
            }
            else
            {
                this.waitCounter = value;
                this.waitTimer.Start();
                this.waitEvent.WaitOne();
            }
        }

        private void WaitTimer(object sender, EventArgs e)
        {
            // With a count of 30, the 30th tick brings it to 0, releases the waiter and stops the
            // timer.
            if (--this.waitCounter <= 0)
            {
                this.waitEvent.Set();
                this.waitTimer.Stop();
            }
        }

        private delegate void UpdateCtrlEnable();

        /// <summary>
        /// Controls stay enabled while disconnected or idle, and all of them are disabled while the
        /// connected device plays. The off-thread branch re-runs the whole method on the UI thread,
        /// where enable is computed again.
        /// </summary>
        private void UpdateCtrlEnableStatus()
        {
            bool enable = !MivoZaSDK.WECG400.IsPlaying();

            if (!MainForm.Instance.Connected)
            {
                enable = true;
            }

            if (this.InvokeRequired)
            {
                UpdateCtrlEnable uce = new UpdateCtrlEnable(UpdateCtrlEnableStatus);
                this.Invoke(uce);
            }
            else
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = enable;
                }
            }
        }

        private void onDynamicAmpSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTestParameter();
        }

        private void onDynamicOffsetSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateTestParameter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo item lists must keep the same order as TestAmpList and TestDcOffsetList.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelWaveformValue = new Label();
            this.label9 = new Label();
            this.label12 = new Label();
            this.labelDCOffset = new Label();
            this.labelFrequencyValue = new Label();
            this.comboDynamicAmp = new ComboBox();
            this.comboDynamicOffset = new ComboBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // labelWaveformValue
            // 
            this.labelWaveformValue.Location = new Point(110, 10);
            this.labelWaveformValue.Name = "labelWaveformValue";
            this.labelWaveformValue.Size = new Size(78, 23);
            this.labelWaveformValue.TabIndex = 40;
            this.labelWaveformValue.Text = "Triangle";
            this.labelWaveformValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new Point(550, 10);
            this.label9.Name = "label9";
            this.label9.Size = new Size(25, 23);
            this.label9.TabIndex = 46;
            this.label9.Text = "mV";
            this.label9.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(549, 43);
            this.label12.Name = "label12";
            this.label12.Size = new Size(25, 15);
            this.label12.TabIndex = 44;
            this.label12.Text = "mV";
            // 
            // labelDCOffset
            // 
            this.labelDCOffset.Location = new Point(366, 40);
            this.labelDCOffset.Name = "labelDCOffset";
            this.labelDCOffset.Size = new Size(61, 23);
            this.labelDCOffset.TabIndex = 42;
            this.labelDCOffset.Text = "DC Offset:";
            this.labelDCOffset.TextAlign = ContentAlignment.MiddleRight;
            // 
            // labelFrequencyValue
            // 
            this.labelFrequencyValue.Location = new Point(110, 40);
            this.labelFrequencyValue.Name = "labelFrequencyValue";
            this.labelFrequencyValue.Size = new Size(64, 23);
            this.labelFrequencyValue.TabIndex = 41;
            this.labelFrequencyValue.Text = "6.25 Hz";
            this.labelFrequencyValue.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboDynamicAmp
            // 
            this.comboDynamicAmp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDynamicAmp.FormattingEnabled = true;
            this.comboDynamicAmp.Items.AddRange(new object[] {
            "0.5",
            "1",
            "2",
            "10"});
            this.comboDynamicAmp.Location = new Point(438, 10);
            this.comboDynamicAmp.Margin = new Padding(3, 4, 3, 4);
            this.comboDynamicAmp.Name = "comboDynamicAmp";
            this.comboDynamicAmp.RightToLeft = RightToLeft.No;
            this.comboDynamicAmp.Size = new Size(108, 23);
            this.comboDynamicAmp.TabIndex = 47;
            this.comboDynamicAmp.SelectedIndexChanged += new EventHandler(this.onDynamicAmpSelectedIndexChanged);
            // 
            // comboDynamicOffset
            // 
            this.comboDynamicOffset.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDynamicOffset.FormattingEnabled = true;
            this.comboDynamicOffset.ImeMode = ImeMode.On;
            this.comboDynamicOffset.Items.AddRange(new object[] {
            "0",
            "300",
            "-300"});
            this.comboDynamicOffset.Location = new Point(438, 40);
            this.comboDynamicOffset.Margin = new Padding(3, 4, 3, 4);
            this.comboDynamicOffset.Name = "comboDynamicOffset";
            this.comboDynamicOffset.Size = new Size(108, 23);
            this.comboDynamicOffset.TabIndex = 49;
            this.comboDynamicOffset.SelectedIndexChanged += new EventHandler(this.onDynamicOffsetSelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(357, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 23);
            this.label2.TabIndex = 69;
            this.label2.Text = "Amplitude:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(32, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 23);
            this.label1.TabIndex = 70;
            this.label1.Text = "Waveform:";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(32, 40);
            this.label4.Name = "label4";
            this.label4.Size = new Size(67, 23);
            this.label4.TabIndex = 71;
            this.label4.Text = "Frequency:";
            this.label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // DynamicRangeTest
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.comboDynamicOffset);
            this.Controls.Add(this.comboDynamicAmp);
            this.Controls.Add(this.labelWaveformValue);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.labelDCOffset);
            this.Controls.Add(this.labelFrequencyValue);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "DynamicRangeTest";
            this.Size = new Size(665, 103);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }// end class
}
