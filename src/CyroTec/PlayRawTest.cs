/*
 * Lets the user pick a text waveform file, parses its header and samples, copies the samples into
 * unmanaged memory and passes them to the WECG400 output for playback. LoadFile(string) drives
 * each load. It shows the path, then calls the stream overload to fill SampleRate,
 * NumberOfSignals, the signal name and the AC/DC lists. Then it swaps the native buffers held in
 * rawData. StartTest runs only once rawData.Size is non-zero, and SignalOutputHandler asks the
 * owning page to stop when output ends.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using MivoZaSDK;
using System.Runtime.InteropServices;

namespace CyroTec
{
    public partial class PlayRawTest :  UserControl,  IQuickTest
    {
        /// <summary>
        /// StartTest and the output callback both call the page's onStopOutputting. The delegate is
        /// created once and kept in a field, so the same instance is registered on every start.
        /// </summary>
        public PlayRawTest(QuickPage quickPage)
        {
            InitializeComponent();
            this.quickPage = quickPage;
            signalOutputcb = new SignalOutputCallback(SignalOutputHandler);
            textTime.Text = "00:00:00:000";
        }

        /// <summary>
        /// Calls no InitializeComponent, so it builds no child controls, page or callback.
        /// </summary>
        public PlayRawTest()
        {
        }

        private SignalOutputCallback signalOutputcb;
        private QuickPage quickPage;
        /// <summary>
        /// Hold boxed doubles, one per data line. DcRaw gets a 0.0 for each AC sample, so both
        /// lists keep the same length.
        /// </summary>
        private ArrayList AcRaw = new ArrayList();
        private ArrayList DcRaw = new ArrayList();
        /// <summary>
        /// Holds the rate, sample count and native AC/DC pointers of the last load. The pointers
        /// are freed only when a later successful load replaces them.
        /// </summary>
        private PLAY_RAW_DATA rawData;
        private delegate void UpdateCtrlEnable();

        public void StartTest()
        {
            // Size is kept only by a successful LoadFile, so a zero here means no file has been
            // read, the last load failed or the file held no samples.
            if (rawData.Size == 0)
            {
                Program.ShowMessageBox(this, "Error: load data failed", "Output", MessageBoxButtons.OK, MessageBoxIcon.Error);
                quickPage.onStopOutputting();
                return; 
            }               

            MainForm.Instance.SetOutputRelay();
            WECG400.EnableLoop(checkLoop.Checked);   
            WECG400.LoadRawData (out rawData);
            WECG400.RegisterSignalOutputCallback(signalOutputcb);
            WECG400.SetOutputFunction(OutputFunction.Output_RawData);
            // Runs after raw-data output is selected, so the enable state is read once playback
            // has been requested.
            UpdateCtrlEnableStatus();
        }

        /// <summary>
        /// Only refreshes which controls are enabled; nothing here stops the device.
        /// </summary>
        public void StopTest()
        {
            UpdateCtrlEnableStatus();
        }

        public bool LoadFile(StreamReader file)
        {
            if (file == null)
            {
                return false;
            }
            
            try
            {
                string line;
                int lineNo = 0;

                AcRaw = new ArrayList();
                DcRaw = new ArrayList();
               
                // Blank lines are skipped and not counted, so lineNo numbers only non-empty lines:
                // 0 is the rate, 1 the count, 2 is ignored, 3 the signal name and 4 onward the
                // samples.
                while ((line = file.ReadLine()) != null)
                {
                    line = line.Trim();

                    if (!string.IsNullOrEmpty(line))
                    {
                        switch (lineNo)
                        {
                            case 0:
                                // Double.Parse and Int32.Parse use the current culture, so the
                                // decimal separator follows system settings.
                                SampleRate = Double.Parse(line);
                                rawData.SampleRate = SampleRate;
                                break;

                            case 1:
                                NumberOfSignals = Int32.Parse(line);
                                rawData.Size = NumberOfSignals;
                                break;

                            case 3:
                                // Goes into textSignal, which the designer leaves hidden.
                                this.textSignal.Text = line;
                                break;

                            default:
                                // At most NumberOfSignals samples are kept, as many as the header
                                // count: with a count of 5, data lines 4 to 8 are taken.
                                if (lineNo >= 4 && lineNo - 4 < NumberOfSignals)
                                {
                                    // Only the first comma-separated field is used: "0.25,1.3"
                                    // adds 0.25 to AcRaw and 0.0 to DcRaw.
                                    string[] lineNums = line.Split(',');

                                    if (lineNums.Length >= 1)
                                    {
                                        AcRaw.Add(Double.Parse(lineNums[0]));
                                        DcRaw.Add(0.0);                                      
                                    }
                                }
                                break;
                        }
                        ++lineNo;
                    }
                }
            }
            catch(Exception)
            {
                // Any parse error aborts the load. rawData may already hold the new rate, so its
                // size is cleared and StartTest reports the failure instead of playing old buffers.
                rawData.Size = 0;
                return false;
            }       

            
            // Shows the duration from the header count and rate: 1250 samples at 500 Hz give 2 s
            // plus 250/500 s, shown as 00:00:02:500.
            this.textTime.Text = Utils.FormatSampleNumberToTimeStr(this.NumberOfSignals, this.SampleRate);
            return true;
        }

        private void SignalOutputHandler(double time, double amplitude)
        {
            // A time of -1 marks the end of output; the amplitude is not used here.
            if (time == -1)
            {
                quickPage.onStopOutputting();
            }            
        }

        private void LoadFile(string filePath)
        {
            // An empty path keeps the shown path and the loaded data.
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }

            this.textFilePath.Text = filePath;
            StreamReader sr = null;

            try
            {
                sr = new StreamReader(filePath);

                // On false, rawData.Size is already 0 and the old AC/DC pointers stay in rawData.
                if (LoadFile(sr))
                {
                    double[] acRaws = (double[])this.AcRaw.ToArray(typeof(double));
                    // The native buffers are handed to rawData as raw pointers; those of the
                    // previous load are freed when they are replaced.
                    IntPtr ptrAC = Marshal.AllocHGlobal(acRaws.Length * sizeof(double));
                    Marshal.Copy(acRaws, 0, ptrAC, acRaws.Length);

                    double[] dcRaws = (double[])this.DcRaw.ToArray(typeof(double));
                    IntPtr ptrDC = Marshal.AllocHGlobal(dcRaws.Length * sizeof(double));
                    Marshal.Copy(dcRaws, 0, ptrDC, dcRaws.Length);


                    // The new blocks are filled before the old ones are freed, so a failed
                    // allocation leaves the previous pointers in rawData.
                    Utils.FreeGlobalMemory(rawData.AC);
                    Utils.FreeGlobalMemory(rawData.DC);
                    rawData.AC = ptrAC;
                    rawData.DC = ptrDC;
                    // A file with fewer data lines than its count plays only the samples it holds.
                    rawData.Size = acRaws.Length;
                }
                else
                {
                    sr.Close();
                    return;
                }

                sr.Close();
            }
            catch (Exception)
            {
                // sr is still null when the StreamReader constructor throws, for example on a
                // missing file.
                if (sr != null)
                {
                    sr.Close();
                }

                // The new path is shown, so the old data is dropped and StartTest reports the
                // failure.
                rawData.Size = 0;
            }
        }

        private void UpdateCtrlEnableStatus()
        {
            // Controls are enabled while the device is idle, and always when MainForm reports no
            // connection.
            bool enable = !WECG400.IsPlaying();

            if (!MainForm.Instance.Connected)
                enable = true;

            // Off the UI thread, the method re-runs itself through Invoke, which blocks until the
            // UI thread has re-read the state and applied it.
            if (this.InvokeRequired)
            {
                UpdateCtrlEnable update = new UpdateCtrlEnable(UpdateCtrlEnableStatus);
                this.Invoke(update);
            }
            else
            {
                // Every child is switched, read-only boxes included, so neither the file nor the
                // Loop box can change during playback.
                foreach (Control ctrl in this.Controls)
                {
                    ctrl.Enabled = enable;
                }
            }  
        }

        private void onPlayerLoadClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Waveform files (*.txt)|*.txt";
            dlg.Title = "Waveform";

            // Cancelling keeps the current path and data.
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            
            LoadFile(dlg.FileName);
        }

        private void onLoopCheckedChanged(object sender, EventArgs e)
        {
            // Sent to the device at once; StartTest also sends the flag before each run.
            WECG400.EnableLoop(checkLoop.Checked);
        }

        #region Property

        public string FilePath
        {
            get;
            set;
        }

        /// <summary>
        /// Set by LoadFile from the header. A failed parse can leave these partly updated while
        /// rawData.Size is cleared.
        /// </summary>
        public double SampleRate
        {
            get;
            private set;
        }

        public int NumberOfSignals
        {
            get;
            private set;
        }
        #endregion


    }
}
