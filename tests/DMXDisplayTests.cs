/*
 * Drives the DMX display window of the running program and checks what the widget script logs and
 * what the display control holds. Each test builds an App on the shared UI thread, connects to the
 * widget and opens the display from the View menu. Frames turns the widget's log of sent packets
 * into channel arrays, and FramesOfMode marks the log count before waiting, so only frames sent
 * after a mode change are compared. Mouse and PickFromContextMenu call the display control's
 * protected mouse handlers through reflection, so no real pointer is needed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ArtNetRDM;
using ultraDMX_Configuration;
using Xunit;

namespace UltraDMX.Tests
{
    /// <summary>
    /// Belongs to the UI collection, so it shares one UiThread with the other UI test classes and
    /// never runs beside them.
    /// </summary>
    [Collection("UI")]
    public class DMXDisplayTests
    {
        private readonly UiThread _Ui;

        /// <summary>
        /// xUnit passes in the collection's single UiThread fixture.
        /// </summary>
        public DMXDisplayTests(UiThread ui)
        {
            _Ui = ui;
        }

        /// <summary>The channel values of the frames that the widget received after the first <paramref name="skip"/> log lines.</summary>
        private static List<int[]> Frames(App app, int skip, int channels)
        {
            // Keeps only packet lines that start at channel 0 with exactly the given count; the
            // space after the count stops channels=4 from matching channels=40. The first three
            // space-separated tokens are dropped and the rest parsed, so 'OutputOnlySendDMXPacket
            // start=0 channels=4 0 255 0 0' gives [0, 255, 0, 0].
            return app.Widget.Log().Skip(skip).Where(l => l.StartsWith("OutputOnlySendDMXPacket start=0 channels=" + channels + " "))
                .Select(l => l.Split(' ').Skip(3).Select(int.Parse).ToArray()).ToList();
        }

        /// <summary>Chooses an animation mode and returns the frames the widget then receives, the first one left out.</summary>
        private static List<int[]> FramesOfMode(App app, Form dmx, string button, int count)
        {
            app.Click(button, dmx);
            // The mark is taken after the click, yet a frame built before the mode took effect can
            // still be logged after it, which is why the first frame found is dropped.
            int skip = app.Widget.Log().Count;
            // Waits for more than count frames, so at least count remain after the first is
            // dropped; with count 3 it waits for four.
            Wait.Until(() => Frames(app, skip, 4).Count > count, button + " frames");
            return Frames(app, skip, 4).Skip(1).ToList();
        }

        [Fact]
        public void Receive_ShowsTheReceivedValues_TheirRateAndSize()
        {
            // A fresh temporary path handed to the widget script with --dmx-in; the values the
            // test writes to it are what the display must then show as received.
            string input = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dmx");
            using (App app = new App(_Ui, "--dmx-in", input))
            {
                app.Connect();
                FormDMXSendReceive dmx = app.OpenDMXDisplay();
                File.WriteAllText(input, "1 2 3 231 255 128");
                try
                {
                    // Six values give a receive size of 6; the rate label starts at 0Hz and must
                    // change before it is parsed.
                    Wait.Until(() => app.Text("labelReceiveSizeValue", dmx) == "6", "receive size");
                    Wait.Until(() => app.Text("labelReceiveRateValue", dmx) != "0Hz", "receive rate");
                    // Strips the unit so that, for example, '20Hz' parses as 20.
                    int rate = int.Parse(app.Text("labelReceiveRateValue", dmx).Replace("Hz", ""));
                    Assert.InRange(rate, 12, 25);
                    // DMXValues is read on the UI thread because the control belongs to it.
                    Assert.Equal(new byte[] { 1, 2, 3, 231, 255, 128 }, _Ui.Run(() => app.Find<DMXDisplayControl>("dmxDisplayControl", dmx).DMXValues));
                }
                finally
                {
                    // Deleted in finally so a timed-out wait does not leave the file behind; the
                    // widget process itself is stopped by App's disposal.
                    File.Delete(input);
                }
            }
        }

        [Fact]
        public void Transmit_EachAnimationMode_GivesTheFramesTheWidgetReceives()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                FormDMXSendReceive dmx = app.OpenDMXDisplay();
                app.Click("buttonTransmit", dmx);
                // Setting the track bar to 5 and stepping down once leaves 4 channels, which also
                // checks the down button.
                app.TrackBar("trackBarNumberChannels", 5, dmx);
                app.Click("buttonNumberChannelsDown", dmx);
                Assert.Equal("4", app.Text("labelNumberChannelsValue", dmx));

                // Manual, All On and All Off each give constant frames; Manual is expected to send
                // zeros since nothing was edited.
                Assert.All(FramesOfMode(app, dmx, "buttonManual", 3), f => Assert.Equal(new[] { 0, 0, 0, 0 }, f));
                Assert.All(FramesOfMode(app, dmx, "buttonAllOn", 3), f => Assert.Equal(new[] { 255, 255, 255, 255 }, f));
                Assert.All(FramesOfMode(app, dmx, "buttonAllOff", 3), f => Assert.Equal(new[] { 0, 0, 0, 0 }, f));

                List<int[]> ramp = FramesOfMode(app, dmx, "buttonRamp", 4);
                // Ramp raises every channel by one per frame, all channels equal: after [7, 7, 7,
                // 7] comes [8, 8, 8, 8].
                for (int i = 1; i < ramp.Count; i++)
                {
                    Assert.Equal(Enumerable.Repeat(ramp[i - 1][0] + 1, 4), ramp[i]);
                }

                List<int[]> chase = FramesOfMode(app, dmx, "buttonChase", 6);
                for (int i = 1; i < chase.Count; i++)
                {
                    // Chase has one channel at 255 and three at 0, and the lit position moves one
                    // step per frame, wrapping from index 3 back to 0.
                    Assert.Equal(3, chase[i].Count(v => v == 0));
                    Assert.Equal((Array.IndexOf(chase[i - 1], 255) + 1) % 4, Array.IndexOf(chase[i], 255));
                }

                app.Click("buttonAlternate", dmx);
                // Choosing Alternate leaves the update rate at 1 Hz, which is read back before the
                // rate is raised.
                Assert.Equal(new[] { "1", "1Hz" }, new[] { app.TrackBar("trackBarUpdateRate", null, dmx).ToString(), app.Text("labelUpdateRateValue", dmx) });
                app.Click("buttonUpdateRateUp", dmx);
                app.TrackBar("trackBarUpdateRate", 10, dmx);
                Assert.Equal("10Hz", app.Text("labelUpdateRateValue", dmx));
                // The 300 ms pause lets frames sent at the old rate pass before the mark is taken;
                // the following second should hold about ten frames at 10 Hz, and 6 to 14 are
                // accepted for timing jitter.
                System.Threading.Thread.Sleep(300);
                int skip = app.Widget.Log().Count;
                System.Threading.Thread.Sleep(1000);
                List<int[]> alternate = Frames(app, skip, 4);
                Assert.InRange(alternate.Count, 6, 14);
                for (int i = 1; i < alternate.Count; i++)
                {
                    // Alternate flips channel 0 between extremes: 0 is followed by 255, and 255 by
                    // 0.
                    Assert.Equal(255 - alternate[i - 1][0], alternate[i][0]);
                }
            }
        }

        /// <summary>
        /// Sends one mouse event by calling the protected Control method OnMouse plus what (Move,
        /// Down, DoubleClick, Wheel, Click) through reflection. The point is the centre of block
        /// number block, taking a block side of Width/38.6 and a pitch of 1.2 sides: with Width 386
        /// the side is 10, so block 3 lies at x = 5 + 3 × 12 = 41, y = 5. The click count is 0 with
        /// no button and 1 otherwise.
        /// </summary>
        private static void Mouse(DMXDisplayControl display, string what, int block, MouseButtons button = MouseButtons.None, int delta = 0)
        {
            float size = display.Width / 38.6f;
            float x = size / 2 + block * size * 1.2f;
            MouseEventArgs e = new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, (int)Math.Round(x), (int)Math.Round(size / 2), delta);
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(display, new object[] { e });
        }

        /// <summary>
        /// Opens the control's context menu by a right click on block 0, reads its private
        /// contextMenuStripEditOptions field, and clicks the single submenu item with the given
        /// text; Single fails if none or several match. The strip is then closed so it is not left
        /// open for later events.
        /// </summary>
        private static void PickFromContextMenu(DMXDisplayControl display, string menu, string item)
        {
            Mouse(display, "Click", 0, MouseButtons.Right);
            ContextMenuStrip strip = (ContextMenuStrip)typeof(DMXDisplayControl).GetField("contextMenuStripEditOptions", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(display);
            Assert.True(strip.Visible);
            ((ToolStripMenuItem)strip.Items[menu]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
            strip.Close();
        }

        [Fact]
        public void MouseEditing_SetsClearsAndStepsValues_ButNotWhileReceiving()
        {
            using (App app = new App(_Ui))
            {
                app.Connect();
                FormDMXSendReceive dmx = app.OpenDMXDisplay();
                app.TrackBar("trackBarNumberChannels", 4, dmx);
                app.Click("buttonTransmit", dmx);
                // The control is found once; values then copies DMXValues on the UI thread, so
                // later edits cannot change an array that was already compared.
                DMXDisplayControl display = _Ui.Run(() => app.Find<DMXDisplayControl>("dmxDisplayControl", dmx));
                Func<byte[]> values = () => _Ui.Run(() => (byte[])display.DMXValues.Clone());
                // Waits until the display has resized its values to the 4 channels chosen.
                Wait.Until(() => values().Length == 4, "4 channels shown");

                // The test expects a left press to set a block to 255, a double click to clear it
                // to 0 and one upward wheel notch (delta 120) on an empty block to give 8, hence
                // [8, 255, 0, 0]; each press follows a Move onto the same block.
                _Ui.Run(() =>
                {
                    Mouse(display, "Move", 1);
                    Mouse(display, "Down", 1, MouseButtons.Left);
                    Mouse(display, "Move", 3);
                    Mouse(display, "Down", 3, MouseButtons.Left);
                    Mouse(display, "DoubleClick", 3, MouseButtons.Left);
                    Mouse(display, "Move", 0);
                    Mouse(display, "Wheel", 0, MouseButtons.None, 120);
                });
                Assert.Equal(new byte[] { 8, 255, 0, 0 }, values());

                _Ui.Run(() =>
                {
                    // After 64 and 1 are picked from the two adjust submenus, a press on block 2
                    // is expected to give 64 and one downward notch to take one off, hence 63.
                    PickFromContextMenu(display, "toolStripMenuItemAdjustName", "64");
                    PickFromContextMenu(display, "toolStripMenuItemAdjustSize", "1");
                    Mouse(display, "Move", 2);
                    Mouse(display, "Down", 2, MouseButtons.Left);
                    Mouse(display, "Wheel", 2, MouseButtons.None, -120);
                });
                Assert.Equal(new byte[] { 8, 255, 63, 0 }, values());
                // The mark makes the wait match only frames sent after the edits.
                int skip = app.Widget.Log().Count;
                Wait.Until(() => Frames(app, skip, 4).Any(f => f.SequenceEqual(new[] { 8, 255, 63, 0 })), "edited frame at the widget");

                // In receive mode the same gestures must leave every value as it was.
                app.Click("buttonReceive", dmx);
                _Ui.Run(() =>
                {
                    Mouse(display, "Move", 0);
                    Mouse(display, "Down", 0, MouseButtons.Left);
                    Mouse(display, "DoubleClick", 1, MouseButtons.Left);
                    Mouse(display, "Wheel", 0, MouseButtons.None, 120);
                });
                Assert.Equal(new byte[] { 8, 255, 63, 0 }, values());
            }
        }
    }
}
