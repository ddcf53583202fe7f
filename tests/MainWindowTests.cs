/*
 * Drives the main configuration window against the widget script and checks both the window's
 * fields and the commands the script logs. Tests cover the port list, device information in the
 * Parameters and Advanced tabs, the widget parameter buttons with Defaults and Apply, the advanced
 * settings, the UID, firmware upload, a port with nothing answering, and the About box. Each test
 * builds an App on the shared UI thread and names every message box it expects through
 * AnsweredBoxes, since App's disposal fails on any unclaimed one. Stored values are checked by
 * clicking Detect to clear the fields, then Refresh, and comparing what is read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dormerel;
using ultraDMX_Configuration;
using Xunit;

namespace UltraDMX.Tests
{
    [Collection("UI")]
    public class MainWindowTests
    {
        private readonly UiThread _Ui;

        public MainWindowTests(UiThread ui)
        {
            _Ui = ui;
        }

        private string[] Ports(App app)
        {
            // Items are cast to string, so the list must hold only strings.
            return _Ui.Run(() => app.Find<ComboBox>("ComboBoxCOMPort").Items.Cast<string>().ToArray());
        }

        [Fact]
        public void Start_ListsTheSerialPorts_AndDetectListsThemAgain()
        {
            using (App app = new App(_Ui))
            {
                Assert.Contains(Widget.PortName, Ports(app));
                Assert.DoesNotContain("/dev/ttyUSB9", Ports(app));

                // Copying /dev/null makes an empty file named /dev/ttyUSB9, which the port listing
                // is expected to include; finally deletes it.
                File.Copy("/dev/null", "/dev/ttyUSB9");
                try
                {
                    app.Click("ButtonDetect");
                    // After Detect the box holds exactly what GetAvailablePorts returns, in the
                    // same order.
                    Assert.Equal(DormerelCommunicator.GetAvailablePorts().ToArray(), Ports(app));
                    Assert.Contains("/dev/ttyUSB9", Ports(app));
                }
                finally
                {
                    File.Delete("/dev/ttyUSB9");
                }
            }
        }

        [Fact]
        public void ChoosingThePort_FillsParametersAndAdvancedTabs_AndRefreshAsksAgain()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                // These are the values the widget script answers with when started with no
                // arguments.
                Assert.Equal("12345678", app.Text("LabelSerialNumberValue"));
                Assert.Equal("V2.1", app.Text("LabelFirmwareVersionValue"));
                Assert.Equal("DMXking.com", app.Text("LabelManufacturerValue"));
                Assert.Equal("ultraDMX Pro", app.Text("LabelDeviceNameValue"));
                Assert.Equal(new[] { 19, 4, 40 }, app.WidgetParameterTrackBars());
                // The UID box shows each byte followed by a space, the last one included.
                Assert.Equal("6A 6B 12 34 56 78 ", app.Text("textBoxUID"));
                Assert.Equal(10, app.TrackBar("trackBarUSBRetryCount"));
                Assert.Equal(new[] { "4", "3" }, new[] { app.Text("textBoxFWmajor"), app.Text("textBoxFWminor") });
                Assert.Equal("6A6B:12345678", app.Text("labelSerialNumberValue2"));

                // Detect resets the device fields to N/A; the log count taken next marks where
                // Refresh's requests must appear, so an earlier GetWidgetParameters line cannot
                // satisfy the wait.
                app.Click("ButtonDetect");
                Assert.Equal("N/A", app.Text("LabelSerialNumberValue"));
                int asked = app.Widget.Log().Count;
                app.Click("ButtonRefresh");
                app.WaitForDeviceInformation();
                app.Widget.WaitForLog("^GetWidgetParameters", asked);
                Assert.Equal("12345678", app.Text("LabelSerialNumberValue"));
            }
        }

        [Fact]
        public void WidgetParameters_ButtonsMoveTheTrackBars_DefaultsAndApply()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                // Each button steps its track bar by one: 19→20, 4→3, 40→39. The labels then show
                // break time 20 as 208µs, mark after break 3 as 32.0µs and rate 39 as 39Hz.
                app.Click("buttonBreakTimeUp");
                app.Click("buttonMarkAfterBreakTimeDown");
                app.Click("buttonOutputRateDown");
                Assert.Equal(new[] { 20, 3, 39 }, app.WidgetParameterTrackBars());
                Assert.Equal(new[] { "208µs", "32.0µs", "39Hz" }, new[] { app.Text("labelDMXBreakTimeValue"), app.Text("labelDMXMarkAfterBreakTimeValue"), app.Text("labelOutputRateValue") });
                app.TrackBar("trackBarDMXBreakTime", 127);
                Assert.Equal("1.35ms", app.Text("labelDMXBreakTimeValue"));
                // At 127 the up button leaves the value at 127.
                app.Click("buttonBreakTimeUp");
                Assert.Equal(127, app.TrackBar("trackBarDMXBreakTime"));

                app.Click("ButtonDefaults");
                Assert.Equal(new[] { 19, 4, 40 }, app.WidgetParameterTrackBars());

                app.TrackBar("trackBarDMXBreakTime", 25);
                app.TrackBar("trackBarDMXMarkAfterBreakTime", 6);
                app.TrackBar("trackBarOutputRate", 30);
                // Apply is expected to send the three values, read them back and show one Update
                // box.
                app.Click("ButtonApply");
                app.Widget.WaitForLog("^SetWidgetParameters break=25 mab=6 rate=30 ");
                app.Widget.WaitForLog("^GetWidgetParameters user=0 -> break=25 mab=6 rate=30$");
                app.AnsweredBoxes("Update");

                // Detect and Refresh read the parameters from the widget again, so 25, 6, 30 show
                // they were stored there.
                app.Click("ButtonDetect");
                app.Click("ButtonRefresh");
                app.WaitForDeviceInformation();
                Assert.Equal(new[] { 25, 6, 30 }, app.WidgetParameterTrackBars());
            }
        }

        [Fact]
        public void LoadDefaults_ClampsTheValuesOfDefaultsXml()
        {
            using (App app = new App(_Ui))
            {
                // A new directory holding only defaults.xml; the working directory moves there so
                // LoadDefaults reads that file.
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                Directory.CreateDirectory(dir);
                File.WriteAllText(Path.Combine(dir, "defaults.xml"), "<defaults BreakTime=\"300\" MarkAfterBreak=\"-5\" OutputRate=\"99\" />");
                Environment.CurrentDirectory = dir;
                _Ui.Run(() => app.Main.LoadDefaults());
                app.Click("ButtonDefaults");
                // Out-of-range values are clamped: break 300 becomes 127, mark after break -5
                // becomes 1 and rate 99 becomes 40.
                Assert.Equal(new[] { 127, 1, 40 }, app.WidgetParameterTrackBars());
                // The next App resets the working directory, so it is not restored here.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AdvancedApply_SendsTheLayoutOfTheDevice_AndTheWidgetAnswersTheNewValues()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                // Retry count goes 10→11, and RX speed one step down shows as 200.0 and is read
                // back later as track bar value 1.
                app.Click("buttonUSBRetryCountUp");
                app.Click("buttonDMXRXSpeedDown");
                Assert.Equal("200.0", app.Text("labelDMXRXSpeedValue"));
                _Ui.Run(() =>
                {
                    app.Find<ComboBox>("comboBoxRDMMode").SelectedIndex = 2;
                    app.Find<ComboBox>("comboBoxDMXTXSpeed").SelectedIndex = 5;
                    app.Find<TextBox>("textBoxFWmajor").Text = "5";
                    app.Find<TextBox>("textBoxUID").Text = "6A 6B 00 00 00 07";
                });
                app.Click("ButtonApplyAdvanced");
                // The whole set command is matched: RDM index 2 goes out as rdm=2, TX speed index
                // 5 as tx_speed=16, and the length is 15 here against 12 in the older-firmware
                // test below.
                app.Widget.WaitForLog("^SetCELNZParameters length=15 uid=6A 6B 00 00 00 07 usb_retry=11 label3_major=5 label3_minor=3 splitter=0 rdm=2 tx_speed=16 rx_speed=1$");
                app.Widget.WaitForLog("^GetCELNZParameters .* usb_retry=11 ");
                // A Warning! box comes before the Update box.
                app.AnsweredBoxes("Warning!", "Update");

                app.Click("ButtonDetect");
                app.Click("ButtonRefresh");
                app.WaitForDeviceInformation();
                // The UID is polled rather than read once, since it may fill after the labels.
                Wait.Until(() => app.Text("textBoxUID") == "6A 6B 00 00 00 07 ", "new UID");
                Assert.Equal(11, app.TrackBar("trackBarUSBRetryCount"));
                Assert.Equal(2, _Ui.Run(() => app.Find<ComboBox>("comboBoxRDMMode").SelectedIndex));
                Assert.Equal(5, _Ui.Run(() => app.Find<ComboBox>("comboBoxDMXTXSpeed").SelectedIndex));
                Assert.Equal(1, app.TrackBar("trackBarDMXRXSpeed"));
            }
        }

        [Fact]
        public void AdvancedApply_OnAProRS422WithOldFirmware_SendsTheSplitterMode()
        {
            // The script runs as device type 2 with firmware 1.1, for which the splitter-mode box
            // is expected in place of the RDM box.
            using (App app = new App(_Ui, "--type", "2", "--firmware", "1.1"))
            {
                app.Connect();
                // The tab is selected first because a control on an unselected tab page reports
                // Visible as false.
                _Ui.Run(() => app.Find<TabControl>("tabControlParameters").SelectedTab = app.Find<TabPage>("tabPageAdvancedParameters"));
                Assert.True(_Ui.Run(() => app.Find<ComboBox>("comboBoxultraDMXProMode").Visible && !app.Find<ComboBox>("comboBoxRDMMode").Visible));
                _Ui.Run(() => app.Find<ComboBox>("comboBoxultraDMXProMode").SelectedIndex = 1);
                app.Click("ButtonApplyAdvanced");
                app.Widget.WaitForLog("^SetCELNZParameters length=12 .* splitter=1$");
                app.Widget.WaitForLog("^GetCELNZParameters .* splitter=1$");
                app.AnsweredBoxes("Warning!", "Update");
            }
        }

        [Fact]
        public void SetUID_TheWidgetTakesTheNewUID()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                _Ui.Run(() =>
                {
                    // The Set UID button is made visible so Click can press it.
                    app.Find<Button>("ButtonSetUID").Visible = true;
                    app.Find<TextBox>("textBoxUID").Text = "6A 6B 00 00 00 2A";
                });
                app.Click("ButtonSetUID");
                app.Widget.WaitForLog("^SetSolnoNexUID uid=6A 6B 00 00 00 2A$");
                app.AnsweredBoxes("Warning!");
                app.Click("ButtonRefresh");
                // Refresh without Detect is enough for the new UID to show.
                Wait.Until(() => app.Text("textBoxUID") == "6A 6B 00 00 00 2A ", "new UID");
            }
        }

        [Fact]
        public void Firmware_ListsTheDevicesFiles_AndUploadsPageByPage()
        {
            // Two firmware files are written next to the program; only 0109_test.enc is expected
            // in the list.
            string[] files = { "0109_test.enc", "0085_test.enc" };
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(Application.StartupPath, file), "0004DEADBEEF00021234000112");
            }
            try
            {
                using (App app = new App(_Ui))
                {
                    app.Connect();
                    Assert.Equal(new[] { "0109_test.enc" }, _Ui.Run(() => app.Find<ComboBox>("comboBoxFirmware").Items.Cast<string>().ToArray()));

                    app.Click("buttonUploadFirmware");
                    // Upload is expected to switch the widget into its bootloader, write three
                    // pages, each answered 0x11 in the log, and leave; one Success box follows.
                    app.Widget.WaitForLog("^ReprogramFirmware -> bootloader$");
                    app.Widget.WaitForLog("^bootloader page 1 size=4 -> 0x11$");
                    app.Widget.WaitForLog("^bootloader page 2 size=2 -> 0x11$");
                    app.Widget.WaitForLog("^bootloader page 3 size=1 -> 0x11$");
                    app.Widget.WaitForLog("^bootloader left after 3 pages$");
                    app.AnsweredBoxes("Success");
                    // After the bootloader is left the window asks for widget parameters again;
                    // FindIndex gives the log position the wait starts from.
                    app.Widget.WaitForLog("^GetWidgetParameters", app.Widget.Log().FindIndex(l => l.StartsWith("bootloader left")));
                }
            }
            finally
            {
                // Deleted even when the test fails.
                foreach (string file in files)
                {
                    File.Delete(Path.Combine(Application.StartupPath, file));
                }
            }
        }

        [Fact]
        public void APortWithNoWidget_LeavesTheFieldsAtNA_AndIsClosed()
        {
            // The using blocks dispose the pseudo-terminal before App.
            using (App app = new App(_Ui))
            using (Pty silent = new Pty())
            {
                // Its slave path is added to the port list by hand and then selected.
                _Ui.Run(() => app.Find<ComboBox>("ComboBoxCOMPort").Items.Add(silent.SlavePath));
                _Ui.Run(() => app.Find<ComboBox>("ComboBoxCOMPort").SelectedItem = silent.SlavePath);
                // The first five bytes the window writes must be a GetCELNZParameters request.
                byte[] asked = silent.ReadAvailable(1000);
                Assert.Equal(new DormerelGetCELNZParametersRequest().Bytes, asked.Take(5).ToArray());
                // Half a second more shows that no reply fills the labels.
                System.Threading.Thread.Sleep(500);
                Assert.Equal("N/A", app.Text("LabelSerialNumberValue"));
                Assert.Equal("N/A", app.Text("LabelDeviceNameValue"));

                // Apply then writes nothing to the port within 500 ms and ends in an Error box.
                app.Click("ButtonApply");
                Assert.Empty(silent.ReadAvailable(500));
                app.AnsweredBoxes("Error");
            }
        }

        [Fact]
        public void About_OpensAndOKClosesIt()
        {
            using (App app = new App(_Ui))
            {
                // Post, not Run: the About item opens a modal dialog, and Invoke would not return
                // until it closed, while Run still reaches the UI thread during the dialog's loop.
                _Ui.Post(() => ((ToolStripMenuItem)((ToolStripMenuItem)app.Main.MainMenuStrip.Items["viewToolStripMenuItem"]).DropDownItems["aboutToolStripMenuItem"]).PerformClick());
                FormAbout about = null;
                // Polls until a visible About form exists, keeping it for the checks below.
                Wait.Until(() => (about = _Ui.Run(() => Application.OpenForms.OfType<FormAbout>().FirstOrDefault(f => f.Visible))) != null, "about box");
                Assert.Contains("ultraDMX Configuration v1.7", _Ui.Run(() => about.Controls.Cast<Control>().Select(c => c.Text).ToArray()));
                // OK carries DialogResult.OK, so pressing it closes the modal form.
                _Ui.Run(() => app.Find<Button>("buttonOK", about).PerformClick());
                Wait.Until(() => !_Ui.Run(() => about.Visible), "about box closed");
            }
        }
    }
}
