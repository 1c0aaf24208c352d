// Stand-in for the WECG400 signal generator and its SDK (MivoZaSDK), which cannot be had here.
// It drives no hardware: it prints each call to standard output, and plays loaded raw data in
// real time to the registered callback.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace MivoZaSDK
{
    public enum OutputFunction
    {
        Output_Off = 0,
        Output_Sine,
        Output_Triangle,
        Output_Square,
        Output_RectanglePulse,
        Output_TrianglePulse,
        Output_Exponential,
        Output_ECG2_27,
        Output_RawData
    }

    public struct PLAY_RAW_DATA
    {
        public double SampleRate;
        public int Size;
        public IntPtr AC;
        public IntPtr DC;
    }

    public struct MODEL_INFO
    {
        public int ModelNumber;
    }

    public delegate void SignalOutputCallback(double time, double amplitude);

    public static class WECG400
    {
        private static volatile OutputFunction outputFunction;
        private static volatile bool loop;
        private static double sampleRate;
        private static double[] samples = new double[0];
        private static SignalOutputCallback signalOutput;
        // Each SetOutputFunction starts a new run; a playback thread stops once its run is over.
        private static volatile int run;

        private static void Log(string call, params object[] args)
        {
            Console.WriteLine("WECG400.{0}({1})", call,
                string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))));
        }

        private static void Set(string call, object value)
        {
            Log(call, value);
        }

        public static int Connect()
        {
            Log("Connect");
            return 0;
        }

        public static void Disconnect()
        {
            Log("Disconnect");
            outputFunction = OutputFunction.Output_Off;
            run++;
        }

        public static int GetModelInfo(out MODEL_INFO info)
        {
            info.ModelNumber = int.Parse(Environment.GetEnvironmentVariable("WECG400_MODEL") ?? "2");
            Log("GetModelInfo", info.ModelNumber);
            return 0;
        }

        public static string GetHWVersion()
        {
            string version = Environment.GetEnvironmentVariable("WECG400_HW_VERSION") ?? "1.0";
            Log("GetHWVersion", version);
            return version;
        }

        public static void SetOutputRelay(bool on) { Set("SetOutputRelay", on); }
        public static void SetFrequency(double frequency) { Set("SetFrequency", frequency); }
        public static void SetAmplitude(double amplitude) { Set("SetAmplitude", amplitude); }
        public static void SetDCOffset(int offset) { Set("SetDCOffset", offset); }
        public static void SetDCOffsetVariableMode(bool variable) { Set("SetDCOffsetVariableMode", variable); }
        public static void SetPulseWidth(int width) { Set("SetPulseWidth", width); }
        public static void SetInputImpedanceMode(int mode) { Set("SetInputImpedanceMode", mode); }
        public static void SetSignalGroundToGNDGround(bool linked) { Set("SetSignalGroundToGNDGround", linked); }

        public static void EnableLoop(bool enable)
        {
            loop = enable;
            Log("EnableLoop", enable);
        }

        public static void RegisterSignalOutputCallback(SignalOutputCallback callback)
        {
            signalOutput = callback;
            Log("RegisterSignalOutputCallback", callback == null ? "null" : callback.Method.Name);
        }

        /// <summary>
        /// Reads the caller's struct through its address, as the native SDK does: Size doubles
        /// from AC.
        /// </summary>
        public static unsafe void LoadRawData(out PLAY_RAW_DATA data)
        {
            fixed (PLAY_RAW_DATA* raw = &data)
            {
                double[] read = new double[raw->Size];
                if (read.Length > 0)
                {
                    Marshal.Copy(raw->AC, read, 0, read.Length);
                }
                sampleRate = raw->SampleRate;
                samples = read;
            }
            Log("LoadRawData", sampleRate, samples.Length, string.Join(" ", samples.Select(s => s.ToString(CultureInfo.InvariantCulture))));
        }

        public static int SetOutputFunction(OutputFunction function)
        {
            Log("SetOutputFunction", function);
            outputFunction = function;
            int thisRun = ++run;
            if (function == OutputFunction.Output_RawData)
            {
                double[] data = samples;
                double rate = sampleRate;
                SignalOutputCallback callback = signalOutput;
                new Thread(() => Play(thisRun, data, rate, callback)) { IsBackground = true }.Start();
            }
            return 0;
        }

        public static bool IsPlaying()
        {
            return outputFunction != OutputFunction.Output_Off;
        }

        private static void Play(int thisRun, double[] data, double rate, SignalOutputCallback callback)
        {
            do
            {
                Stopwatch clock = Stopwatch.StartNew();
                for (int i = 0; i < data.Length; i++)
                {
                    double time = i / rate;
                    while (clock.Elapsed.TotalSeconds < time && run == thisRun)
                    {
                        Thread.Sleep(1);
                    }
                    if (run != thisRun)
                    {
                        return;
                    }
                    if (callback != null)
                    {
                        callback(time, data[i]);
                    }
                }
            } while (loop && run == thisRun);

            if (run != thisRun)
            {
                return;
            }
            outputFunction = OutputFunction.Output_Off;
            Log("PlaybackEnded", data.Length);
            if (callback != null)
            {
                callback(-1, 0);
            }
        }
    }
}
