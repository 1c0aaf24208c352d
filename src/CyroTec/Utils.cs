using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace CyroTec
{
    public class Utils
    {
        #region Public static method

        /// <summary>
        /// Returns the current working directory for this process
        /// </summary>
        public static string WorkingDirectory()
        {
            return Path.GetDirectoryName(Assembly.GetEntryAssembly().Location)+@"\";
        }

        /// <summary>
        /// Returns the current AECG data folder for this process
        /// </summary>
        public static string DataFolder()
        {
            return System.Environment.GetFolderPath (System.Environment.SpecialFolder.LocalApplicationData) + @"\MivoZa\AECG\";
        }

        /// <summary>
        /// Format sample number to string. e.g. 75 samples at 25 Hz = 00:00:03:000 timeString  
        /// </summary>
        public static string FormatSampleNumberToTimeStr(long numberOfSignals, double sampleRate)
        {
            long second = (long)(numberOfSignals / sampleRate);
            int msec = (int)((numberOfSignals - second*sampleRate) * 1000 / sampleRate + 0.5f);

            // Rounding can reach 1000 ms, as with 0.9996 s, so the extra millisecond is carried
            // into the seconds.
            if (msec == 1000)
            {
                msec = 0;
                second++;
            }
            
            // Only the whole-second count goes on to the h:m:s split. Hours are not capped, so
            // they can exceed two digits.
            numberOfSignals = (int)second;
            int sec = (int)(numberOfSignals % 60);
            numberOfSignals /= 60;
            int min = (int)(numberOfSignals % 60);
            int hour = (int)(numberOfSignals / 60);

            return String.Format("{0:00}:{1:00}:{2:00}:{3:000}", hour, min, sec, msec);
        }

        /// <summary>
        /// Change second to Time String format. eg. convert 74 seconds to 00:01:14:000
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string TimeToStr(double time)
        {
            long second = (long)time;
            // This truncates rather than rounds, so 1.9999 s gives 999 ms. The modulo keeps msec
            // below 1000, so the carry below never fires.
            int msec = (int)(time*1000) % 1000;

            if (msec == 1000)
            {
                msec = 0;
                second++;
            }

            int sec = (int)(second % 60);
            second /= 60;
            int min = (int)(second % 60);
            int hour = (int)(second / 60);

            return String.Format("{0:00}:{1:00}:{2:00}:{3:000}", hour, min, sec, msec);
        }

        /// <summary>
        /// Draw separator line for group window.
        /// </summary>
        /// <param name="g">Graphics device</param>
        /// <param name="baseControl">base control used to get line position</param>
        public static void FormDrawSeparatorLine(Graphics g, Control baseControl)
        {
            Point fromPoint = new Point(10, baseControl.Location.Y - 10);
            Point toPoint = new Point(baseControl.Parent.ClientRectangle.Width - 10, baseControl.Location.Y - 10);
            g.DrawLine(SystemPens.ControlDark, fromPoint, toPoint);
            fromPoint.Offset(0, 1);
            toPoint.Offset(0, 1);
            g.DrawLine(Pens.White, fromPoint, toPoint);
        }

        /// <summary>
        /// Log current message to AECG.log
        /// </summary>
        public static void LogToFile(string message)
        {
            StreamWriter sw = new StreamWriter("AECG.log", true);
            sw.WriteLine(message);
            sw.Close();
        }

        /// <summary>
        /// Compare two version number. return 0 if server and tool is same.
        /// If server has large version return 1, vice versa return -1.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="tool"></param>
        /// <returns></returns>
        public static int CheckVersion(string server, string tool)
        {
            // Equal strings short-circuit, so "1.0" and "1.0" never reach the number parse.
            if (string.Compare(server, tool) == 0)
                return 0;

            string[] serverNums = server.Split('.');
            string[] toolNums = tool.Split('.');

            // A part missing from the shorter version counts as 0, so "2.0" against "1.0.0"
            // gives 1 and "1.0" against "1.0.0" gives 0.
            int count = Math.Max(serverNums.Length, toolNums.Length);

            for (int i = 0; i < count; i++)
            {
                Int32 serverNum = i < serverNums.Length ? Int32.Parse(serverNums[i]) : 0;
                // An empty tool part counts as 0, while an empty server part makes Int32.Parse
                // throw.
                Int32 toolNum = i >= toolNums.Length || string.IsNullOrEmpty(toolNums[i]) ? 0 : Int32.Parse(toolNums[i]);

                if (serverNum != toolNum)
                {
                    if (serverNum < toolNum)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }
            }
            
            return 0;
        }

        public static int RefreshGraphTimer = 80;

        public static Bitmap MakeGrayscale3(Bitmap original)
        {//create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);
            //get a graphics object from the new image
            Graphics g = Graphics.FromImage(newBitmap);

            // Rows 0 to 2 weight red, green and blue by 0.30, 0.59 and 0.11 into every output
            // channel, giving the same gray level in each. Alpha passes through unchanged.
            ColorMatrix colorMatrix = new ColorMatrix(new float[][] 
            {
                 new float[] {.30f, .30f, .30f, 0, 0},
                 new float[] {.59f, .59f, .59f, 0, 0},
                 new float[] {.11f, .11f, .11f, 0, 0},
                  new float[] {0,   0,	 0,   1, 0},
                  new float[] {0,   0,	 0,   0, 1}
            });

            //create some image attributes
            ImageAttributes attributes = new ImageAttributes();
            //set the color matrix attribute
            attributes.SetColorMatrix(colorMatrix);
            //draw the original image on the new image using the grayscale color matrix
            g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                        0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

            //dispose the Graphics object
            g.Dispose();
            attributes.Dispose();
            return newBitmap;
        }

        public static IntPtr AllocGlobalMemory(double[] data)
        {
            if (data == null || data.Length == 0)
                return IntPtr.Zero;

            // The caller owns the block and must free it through FreeGlobalMemory.
            IntPtr ptrStructure = Marshal.AllocHGlobal(data.Length * sizeof(double));
            Marshal.Copy(data, 0, ptrStructure, data.Length);
            return ptrStructure;
        }

        public static IntPtr AllocWaveformMemory(object waveform)
        {
            IntPtr ptrStructure = Marshal.AllocHGlobal(Marshal.SizeOf(waveform));
            // Passing false frees nothing at the target before copying: the block is new, so its
            // content is uninitialized.
            Marshal.StructureToPtr(waveform, ptrStructure, false);
            return ptrStructure;        
        }

        public static void FreeGlobalMemory(IntPtr ptr)
        {
            // Zero is accepted so that the result of AllocGlobalMemory for empty input can be
            // freed without a check.
            if (ptr == IntPtr.Zero)
                return;

            Marshal.FreeHGlobal(ptr);
        }

        #endregion

    }
}
