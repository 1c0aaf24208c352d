/*
 * Checks the main window: its title and pages, how Connect fits the Manual page to the reported
 * model and hardware version, and the exact calls that Manual Play sends. It also checks that
 * Stop, Disconnect and a page change turn the output off, and covers the About, link and image
 * buttons. Device tests take a Mark after setup, so only the calls made by the action under test
 * are compared.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CyroTec.Tests
{
    public class MainFormTests : AppTest
    {
        [Fact]
        public void StartShowsBothPagesUnderTheAssemblyTitle()
        {
            TabControl tabs = Find<TabControl>("tabControl");

            Assert.Equal(new[] { "Manual", "Quick Test" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal("CyroTec", Form.Text);
            Assert.NotNull(Form.Icon);
        }

        /// <summary>
        /// Model "1" gives three impedance choices and model "2" gives four. Only hardware version
        /// "1.0" shows the variable DC offset box, left unchecked; "1.1" and "2" hide it and leave
        /// it checked.
        /// </summary>
        [Theory]
        [InlineData("1", "1.0", 3, true)]
        [InlineData("2", "1.0", 4, true)]
        [InlineData("2", "1.1", 4, false)]
        [InlineData("2", "2", 4, false)]
        public void ConnectSetsManualPageByModelAndHardwareVersion(string model, string hwVersion, int impedances, bool variableChoice)
        {
            Connect(model, hwVersion);

            Assert.Equal(impedances, Find<ComboBox>("manualPage", "comboImpedance").Items.Count);
            Assert.Equal(variableChoice, Find<CheckBox>("checkDCOffsetVariable").Visible);
            Assert.Equal(!variableChoice, Find<CheckBox>("checkDCOffsetVariable").Checked);
            Assert.Equal(model != "1", Find<CheckBox>("checkCommonGnd").Enabled);
            Assert.Equal("Disconnect", Find<Button>("btnConnect").Text);
            Assert.Contains("model " + model + ", hardware version " + hwVersion, Find<StatusStrip>("statusStrip").Items["labelDevice"].Text);
        }

        [Fact]
        public void ManualPlaySendsThePageSettingsAndStopTurnsTheOutputOff()
        {
            Connect();
            // Index 1 reaches the device as Output_Triangle, as the expected calls show.
            Find<ComboBox>("comboWaveform").SelectedIndex = 1;
            Find<NumericUpDown>("numFrequency").Value = 5;
            Find<NumericUpDown>("numAmplitude").Value = 2;
            Find<CheckBox>("checkCommonGnd").Checked = true;
            // The page value 120 is expected at the device as SetDCOffset(300), and the unchecked
            // variable box as SetDCOffsetVariableMode(False).
            Find<NumericUpDown>("numDCOffset").Value = 120;
            Find<ComboBox>("manualPage", "comboImpedance").SelectedIndex = 1;
            // Taken after all settings, so the comparison below covers only Play; Assert.Equal on
            // the whole array fixes both the calls and their order, with SetOutputFunction last.
            int mark = Mark();

            Click("btnManualOutput");
            WaitForCall("SetOutputFunction(Output_Triangle)", mark);

            Assert.Equal(new[] {
                "WECG400.SetOutputRelay(True)",
                "WECG400.SetPulseWidth(0)",
                "WECG400.SetDCOffsetVariableMode(False)",
                "WECG400.SetDCOffset(300)",
                "WECG400.SetAmplitude(2)",
                "WECG400.SetFrequency(5)",
                "WECG400.SetInputImpedanceMode(1)",
                "WECG400.SetSignalGroundToGNDGround(True)",
                "WECG400.SetOutputFunction(Output_Triangle)" }, DeviceCalls(mark));
            Assert.Equal("Stop", Find<Button>("btnManualOutput").Text);
            Assert.False(Find<Panel>("panelContainer").Enabled);

            Click("btnManualOutput");
            WaitForCall("SetOutputFunction(Output_Off)", mark);

            Assert.False(MivoZaSDK.WECG400.IsPlaying());
            Assert.Equal("Play", Find<Button>("btnManualOutput").Text);
            Assert.True(Find<Panel>("panelContainer").Enabled);
        }

        [Fact]
        public void PulseWidthFitsOnePeriodWhenThePulseIsChosenAfterTheFrequency()
        {
            Find<NumericUpDown>("numFrequency").Value = 4;

            // The waveform is chosen after the frequency, so the pulse width limit must come from
            // the 4 Hz already set: one period lasts 1 / 4 s, 250 ms.
            Find<ComboBox>("comboWaveform").SelectedIndex = 3;

            Assert.Equal(250, Find<NumericUpDown>("numPulseWidth").Maximum);
        }

        [Fact]
        public void ManualPlayWhileDisconnectedWarns()
        {
            Click("btnManualOutput");

            // No device call is printed at all, not even Connect, and the only message is the
            // warning under the caption Output.
            Assert.Equal(new[] { "Output: Warning: device is not connected" }, Messages);
            Assert.Empty(DeviceCalls());
        }

        [Fact]
        public void DisconnectStopsTheOutputBeforeLeavingTheDevice()
        {
            Connect();
            Click("btnManualOutput");
            WaitForCall("SetOutputFunction(Output_Sine)");
            int mark = Mark();

            Click("btnConnect");

            string[] calls = DeviceCalls(mark);
            // The first call after the click is Output_Off and the last is Disconnect, so the
            // output stops before the device is left.
            Assert.Equal("WECG400.SetOutputFunction(Output_Off)", calls.First());
            Assert.Equal("WECG400.Disconnect()", calls.Last());
            Assert.Equal("Connect", Find<Button>("btnConnect").Text);
            Assert.Equal("Play", Find<Button>("btnManualOutput").Text);
        }

        [Fact]
        public void LeavingAPageThatPlaysStopsIt()
        {
            Connect();
            Click("btnManualOutput");
            WaitForCall("SetOutputFunction(Output_Sine)");
            int mark = Mark();

            Find<TabControl>("tabControl").SelectedIndex = 1;

            // Asserted without waiting, so the stop must happen while the tab change itself is
            // handled.
            Assert.Contains("WECG400.SetOutputFunction(Output_Off)", DeviceCalls(mark));
            Assert.False(MivoZaSDK.WECG400.IsPlaying());
        }

        [Fact]
        public void AboutShowsProductTitleAndVersion()
        {
            // The click is raised through the protected OnClick because the Click helper only
            // works on controls it can find as a Button.
            Raise(Find<MivoZa.ImageButton>("btnAbout"), "OnClick", EventArgs.Empty);

            Assert.Equal(new[] { "About: MivoZa\nCyroTec\nVersion 1.0.0.0" }, Messages);
        }

        [Fact]
        public void LinkButtonOpensItsAddressThroughXdgOpen()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string opened = Path.Combine(dir, "opened");
            string path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(dir);
            // A fake xdg-open is put first on PATH and writes its first argument to the opened
            // file; chmod makes it runnable, and the button is expected to start whichever
            // xdg-open PATH finds.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Raise(Find<MivoZa.ImageButton>("btnYouTube"), "OnClick", EventArgs.Empty);

                // Also waits for the closing newline, since the file can exist before echo has
                // finished writing the line.
                WaitFor(() => File.Exists(opened) && File.ReadAllText(opened).EndsWith("\n"));
                Assert.Equal("https://www.youtube.com/@mivoza\n", File.ReadAllText(opened));
            }
            finally
            {
                // Runs even when an assertion fails, so PATH is restored for the following tests
                // and the folder is removed.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ImageButtonDrawsTheImageOfItsState()
        {
            MivoZa.ImageButton button = Find<MivoZa.ImageButton>("btnFacebook");
            button.NormalImage = Filled(Color.Red);
            button.HoverImage = Filled(Color.Lime);
            // With no press image, pressing is expected to show the normal image, not the hover
            // one.
            button.PressImage = null;
            Func<Color> drawn = () =>
            {
                Bitmap bitmap = new Bitmap(button.Width, button.Height);
                button.DrawToBitmap(bitmap, new Rectangle(Point.Empty, button.Size));
                // Reads one pixel inside the 32 by 32 fill after drawing the button in its current
                // state.
                return bitmap.GetPixel(16, 16);
            };

            Raise(button, "OnMouseEnter", EventArgs.Empty);
            Assert.Equal(Color.Lime.ToArgb(), drawn().ToArgb());

            Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 16, 16, 0));
            Assert.Equal(Color.Red.ToArgb(), drawn().ToArgb());

            button.PressImage = Filled(Color.Blue);
            // A press image set while the button is held must take effect on the next draw.
            Assert.Equal(Color.Blue.ToArgb(), drawn().ToArgb());

            Raise(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 16, 16, 0));
            Raise(button, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(Color.Red.ToArgb(), drawn().ToArgb());
        }

        private static Bitmap Filled(Color color)
        {
            Bitmap bitmap = new Bitmap(32, 32);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(color);
            }
            return bitmap;
        }
    }
}
