using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CyroTec.Tests
{
    public class QuickPageTests : AppTest
    {
        public QuickPageTests()
        {
            Find<TabControl>("tabControl").SelectedIndex = 1;
        }

        private void Play()
        {
            Click("btnQuickOutput");
            // Waits for the button text because the page may switch to Stop only after the click
            // has returned.
            WaitFor(() => Find<Button>("btnQuickOutput").Text == "Stop");
        }

        private void Stop(int mark)
        {
            Click("btnQuickOutput");
            WaitForCall("SetOutputFunction(Output_Off)", mark);
        }

        [Fact]
        public void SelectionFollowsTheCheckboxes()
        {
            string[] panels = { "panelDynamicRange", "panelFreqResp", "panelImpedance", "panelPlayRaw" };

            Find<CheckBox>("checkFreqResponse").Checked = true;

            // Checking one box enables only its panel and gives that panel the dark border; the
            // dynamic range box is then expected to be unchecked.
            Assert.Equal(new[] { false, true, false, false }, panels.Select(p => Find<PanelEx>(p).Enabled));
            Assert.Equal(new[] { SystemColors.ActiveBorder, SystemColors.ControlDarkDark, SystemColors.ActiveBorder, SystemColors.ActiveBorder },
                panels.Select(p => Find<PanelEx>(p).BorderColor));
            Assert.False(Find<CheckBox>("checkDynamicRange").Checked);
            PanelEx selected = Find<PanelEx>("panelFreqResp");
            Bitmap bitmap = new Bitmap(selected.Width, selected.Height);
            selected.DrawToBitmap(bitmap, new Rectangle(Point.Empty, selected.Size));
            // The pixel at the left edge, halfway down, must have the border colour, which shows
            // the border is painted and not just stored.
            Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), bitmap.GetPixel(0, selected.Height / 2).ToArgb());
        }

        [Fact]
        public void DynamicRangeTurnsTheOutputOffAfterThirtySeconds()
        {
            Connect();
            Find<ComboBox>("comboDynamicAmp").SelectedIndex = 3;
            Find<ComboBox>("comboDynamicOffset").SelectedIndex = 2;
            // Started before Play, so the 29 to 35 second window includes start-up and polling
            // delays.
            Stopwatch clock = Stopwatch.StartNew();

            Play();
            WaitForCall("SetOutputFunction(Output_Triangle)");
            // Each Quick Test run begins with Output_Off, as PlaySine shows. A mark taken after
            // Output_Triangle keeps that first Output_Off from ending the wait at once, and 40
            // seconds leaves room for the 30 second run.
            int mark = Mark();
            WaitForCall("SetOutputFunction(Output_Off)", mark, 40);

            Assert.InRange(clock.Elapsed.TotalSeconds, 29, 35);
            Assert.Contains("WECG400.SetAmplitude(10)", DeviceCalls());
            Assert.Contains("WECG400.SetDCOffset(-300)", DeviceCalls());
            Assert.False(MivoZaSDK.WECG400.IsPlaying());
            // The button and the amplitude choice come back some time after the output is off, so
            // this waits for them.
            WaitFor(() => Find<Button>("btnQuickOutput").Text == "Play" && Find<ComboBox>("comboDynamicAmp").Enabled);
        }

        /// <summary>
        /// Plays the selected sine test, checks what the device was sent and that the test's
        /// choice is locked while it plays, then stops it.
        /// </summary>
        private void PlaySine(Control choice, string offset, string frequency, string impedanceMode)
        {
            int mark = Mark();

            Play();
            WaitForCall("SetOutputFunction(Output_Sine)", mark);

            // Every sine test is expected to turn the output off first and to send amplitude 1.
            Assert.Equal(new[] {
                "WECG400.SetOutputFunction(Output_Off)",
                "WECG400.SetOutputRelay(True)",
                "WECG400.SetDCOffset(" + offset + ")",
                "WECG400.SetAmplitude(1)",
                "WECG400.SetFrequency(" + frequency + ")",
                "WECG400.SetInputImpedanceMode(" + impedanceMode + ")",
                "WECG400.SetOutputFunction(Output_Sine)" }, DeviceCalls(mark));
            WaitFor(() => !choice.Enabled);

            // Stop waits for Output_Off from this point on, and the choice must be unlocked as
            // soon as that call is seen.
            Stop(Mark());
            Assert.True(choice.Enabled);
        }

        [Fact]
        public void FrequencyResponsePlaysTheChosenSineUntilStop()
        {
            Connect();
            Find<CheckBox>("checkFreqResponse").Checked = true;
            ComboBox frequency = Find<ComboBox>("FrequencyResponseTest", "comboFrequency");

            frequency.SelectedIndex = 0;
            PlaySine(frequency, "0", "0.67", "0");
            frequency.SelectedIndex = 8;
            PlaySine(frequency, "0", "150", "0");
        }

        [Fact]
        public void InputImpedancePlaysTheChosenSineUntilStop()
        {
            Connect();
            Find<CheckBox>("checkImpedanceTest").Checked = true;
            ComboBox frequency = Find<ComboBox>("InputImpedanceTest", "comboFrequency");
            ComboBox impedance = Find<ComboBox>("InputImpedanceTest", "comboImpedance");
            ComboBox offset = Find<ComboBox>("InputImpedanceTest", "comboOffset");

            // The second run changes every choice after a stop, so each Play must read the current
            // choices rather than those of the first run.
            frequency.SelectedIndex = 1;
            impedance.SelectedIndex = 1;
            offset.SelectedIndex = 2;
            PlaySine(offset, "-300", "40", "1");
            frequency.SelectedIndex = 0;
            impedance.SelectedIndex = 0;
            offset.SelectedIndex = 1;
            PlaySine(offset, "300", "0.67", "0");
        }

        /// <summary>Loads a waveform file through the Play Raw test's own loader.</summary>
        private void LoadRaw(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            PlayRawTest playRaw = Find<PlayRawTest>("PlayRawTest");
            // LoadFile is called directly with the temp file, so no file dialog is needed; the
            // file is deleted right after, before any Play.
            playRaw.GetType().GetMethod("LoadFile", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null)
                .Invoke(playRaw, new object[] { path });
            File.Delete(path);
            Find<CheckBox>("checkPlayRaw").Checked = true;
        }

        [Fact]
        public void PlayRawHandsTheDeviceEverySampleTheCountNames()
        {
            Connect();
            // The file starts with rate 50 and count 5, then two text lines, then the samples. The
            // expected load keeps 0.2 from "0.2,7", skips the blank line and leaves out 0.6, which
            // lies beyond the count of five.
            LoadRaw("50\n5\nmV\nLead II\n0.1\n\n0.2,7\n-0.3\n0.4\n0.5\n0.6\n");

            Play();
            WaitForCall("SetOutputFunction(Output_RawData)");

            Assert.Contains("WECG400.LoadRawData(50, 5, 0.1 0.2 -0.3 0.4 0.5)", DeviceCalls());
            // Five samples at 50 a second last 5 / 50 = 0.1 s, shown as 100 in the last field.
            Assert.Equal("00:00:00:100", Find<TextBox>("textTime").Text);
        }

        [Fact]
        public void PlayRawReturnsToPlayAtTheEndOfTheFile()
        {
            Connect();
            LoadRaw("20\n4\nmV\nECG\n1\n2\n3\n4\n");

            Play();
            WaitForCall("SetOutputFunction(Output_RawData)");
            WaitFor(() => Find<Button>("btnQuickOutput").Text == "Play"
                && Find<CheckBox>("checkPlayRaw").Enabled && Find<Button>("PlayRawTest", "btnLoad").Enabled);

            Assert.False(MivoZaSDK.WECG400.IsPlaying());
        }

        [Fact]
        public void PlayRawPlaysOnlyTheSamplesItReadAndNothingAfterABadFile()
        {
            Connect();
            // The file names five samples but holds three, so only three are loaded and played.
            LoadRaw("50\n5\nmV\nShort\n0.1\n0.2\n0.3\n");

            // Clicked directly instead of through Play, because three samples at 50 a second end
            // within about 0.04 s and the Stop text could be gone before it is polled.
            Click("btnQuickOutput");
            WaitForCall("PlaybackEnded(3)");

            Assert.Contains("WECG400.LoadRawData(50, 3, 0.1 0.2 0.3)", DeviceCalls());
            WaitFor(() => Find<Button>("btnQuickOutput").Text == "Play" && Find<Button>("PlayRawTest", "btnLoad").Enabled);
            int mark = Mark();
            // The "x" line makes this file fail to load, so Play must show the error and send no
            // raw output.
            LoadRaw("50\n2\nmV\nBad\n0.4\nx\n");

            Click("btnQuickOutput");
            WaitFor(() => Messages.Any());

            Assert.Equal(new[] { "Output: Error: load data failed" }, Messages);
            Assert.DoesNotContain("WECG400.SetOutputFunction(Output_RawData)", DeviceCalls(mark));
        }

        [Fact]
        public void PlayRawWithoutAFileReportsTheLoadFailure()
        {
            Connect();
            Find<CheckBox>("checkPlayRaw").Checked = true;

            Click("btnQuickOutput");
            WaitFor(() => Messages.Any());

            Assert.Equal(new[] { "Output: Error: load data failed" }, Messages);
            Assert.DoesNotContain("WECG400.SetOutputFunction(Output_RawData)", DeviceCalls());
            WaitFor(() => Find<Button>("btnQuickOutput").Text == "Play");
        }
    }
}
