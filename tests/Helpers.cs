/*
 * Supplies the harness the UI tests share: a message-loop thread for the program's windows, a
 * Python widget process that logs what it receives, a pseudo-terminal with nothing on the other
 * end, a polling wait, and an App wrapper that builds the main window. App ties these together: it
 * starts a Widget, creates FormMainConfiguration through UiThread.Run, and its helpers find
 * controls by name and touch them only on the UI thread. Message boxes are answered by UiThread's
 * timer and counted, and App checks per test that exactly the expected captions appeared.
 * Condition waits poll through Wait.Until and fail with a TimeoutException naming what was
 * awaited.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ultraDMX_Configuration;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UltraDMX.Tests
{
    /// <summary>
    /// The program's message loop on one STA thread, as Program.Main runs it. Message boxes
    /// that a job ends in are answered OK, as a user would.
    /// </summary>
    public class UiThread : IDisposable
    {
        /// <summary>
        /// Hidden form made on the UI thread; Invoke and BeginInvoke on it are how other threads
        /// reach that thread.
        /// </summary>
        private Form _Host;
        /// <summary>
        /// Captions of answered boxes in order; locked because the timer adds on the UI thread
        /// while tests read from their own.
        /// </summary>
        private readonly List<string> _Boxes = new List<string>();

        public UiThread()
        {
            // Set once the host handle exists and the timer runs, so Run works as soon as the
            // constructor returns.
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                _Host = new Form();
                IntPtr handle = _Host.Handle; // creates the window that Invoke marshals through
                System.Windows.Forms.Timer boxes = new System.Windows.Forms.Timer();
                boxes.Interval = 100;
                // Every 100 ms each open form whose type name is MessageBoxForm has its caption
                // recorded and its DialogResult set to OK, which closes a modal form; ToList
                // copies the list before any form is answered.
                boxes.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        lock (_Boxes)
                        {
                            _Boxes.Add(f.Text);
                        }
                        f.DialogResult = DialogResult.OK;
                    }
                };
                boxes.Start();
                ready.Set();
                // Runs the loop with no main form, so it lasts until Dispose calls ExitThread.
                Application.Run();
            });
            // STA, as [STAThread] gives Program.Main; background, so a loop still running cannot
            // keep the test process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>The captions of the message boxes answered so far.</summary>
        public string[] Boxes()
        {
            lock (_Boxes)
            {
                return _Boxes.ToArray();
            }
        }

        /// <summary>
        /// Invoke blocks until f has run on the UI thread and hands back its result; an exception
        /// thrown by f is rethrown here.
        /// </summary>
        public T Run<T>(Func<T> f)
        {
            return (T)_Host.Invoke(f);
        }

        public void Run(Action a)
        {
            _Host.Invoke(a);
        }

        /// <summary>Starts an action that opens a modal window, without waiting for it.</summary>
        public void Post(Action a)
        {
            // BeginInvoke returns at once, so the caller can keep polling while a ShowDialog loop
            // runs on the UI thread.
            _Host.BeginInvoke(a);
        }

        public void Dispose()
        {
            // Ends the loop from inside it, when xUnit disposes the collection fixture after the
            // last UI test.
            Run(() => Application.ExitThread());
        }
    }

    /// <summary>
    /// Makes one UiThread for all classes marked [Collection("UI")] and disposes it after they have
    /// all run.
    /// </summary>
    [CollectionDefinition("UI")]
    public class UiCollection : ICollectionFixture<UiThread>
    {
    }

    /// <summary>The widget stand-in (stubs/ultradmx_widget.py) on /dev/ttyUSB0, with its log.</summary>
    public class Widget : IDisposable
    {
        /// <summary>
        /// The path the widget script is started on, and the name App.Connect selects in the port
        /// box.
        /// </summary>
        public const string PortName = "/dev/ttyUSB0";
        private readonly Process _Process;
        /// <summary>
        /// A new temporary file that receives the script's standard output; Log reads it back.
        /// </summary>
        private readonly string _LogFile = Path.GetTempFileName();

        public Widget(params string[] args)
        {
            string script = Path.Combine(RepoRoot(), "stubs", "ultradmx_widget.py");
            // The shell sends the script's output into the log file and exec replaces the shell
            // with python3, so the started process id is Python's and Dispose's signal reaches it.
            // Inside -c, $0 is the script path and $@ the port followed by args; args are joined
            // unquoted, so each must be a single word.
            ProcessStartInfo info = new ProcessStartInfo("/bin/sh", "-c 'exec python3 \"$0\" \"$@\" > \"" + _LogFile + "\"' " + script + " " + PortName + " " + string.Join(" ", args));
            info.UseShellExecute = false;
            _Process = Process.Start(info);
            // Returns only after the script has logged a line starting 'widget on ', so the port
            // exists before the main window lists ports.
            WaitForLog("^widget on ");
        }

        public static string RepoRoot()
        {
            // Climbs from the build output directory until stubs/ultradmx_widget.py is found.
            // TrimEnd is needed because GetDirectoryName of '/a/b/' is '/a/b', the same directory,
            // while for '/a/b' it is '/a'.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "ultradmx_widget.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        public List<string> Log()
        {
            // FileShare.ReadWrite lets the file open while the script still holds it for writing;
            // the whole file is read on each call.
            using (FileStream f = new FileStream(_LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Empty lines are dropped, so the log counts tests use as skip marks are counts of
                // non-empty lines.
                return new StreamReader(f).ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
        }

        /// <summary>Waits for a log line after the first <paramref name="skip"/> lines that matches the pattern.</summary>
        public string WaitForLog(string pattern, int skip = 0)
        {
            string line = null;
            // The condition stores the match in line as it tests it, so the line is returned
            // without searching again.
            Wait.Until(() => (line = Log().Skip(skip).FirstOrDefault(l => Regex.IsMatch(l, pattern))) != null, "widget log: " + pattern);
            return line;
        }

        [DllImport("libc")]
        private static extern int kill(int pid, int sig);

        public void Dispose()
        {
            // Signal 15 (SIGTERM) asks the script to end; the wait is capped at 5 s before the log
            // file is deleted.
            kill(_Process.Id, 15);
            _Process.WaitForExit(5000);
            File.Delete(_LogFile);
        }
    }

    /// <summary>A pseudo-terminal whose master side the test holds: a serial line with nothing behind it.</summary>
    public class Pty : IDisposable
    {
        [DllImport("libc")]
        private static extern int posix_openpt(int flags);
        [DllImport("libc")]
        private static extern int grantpt(int fd);
        [DllImport("libc")]
        private static extern int unlockpt(int fd);
        [DllImport("libc")]
        private static extern IntPtr ptsname(int fd);
        [DllImport("libc")]
        private static extern int fcntl(int fd, int cmd, int arg);
        [DllImport("libc")]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int close(int fd);

        /// <summary>
        /// File descriptor of the master side; tests hand SlavePath to the program as a port name.
        /// </summary>
        private readonly int _Master;
        public readonly string SlavePath;

        public Pty()
        {
            _Master = posix_openpt(0x102); // O_RDWR | O_NOCTTY
            // grantpt and unlockpt must follow posix_openpt before the slave side can be opened.
            grantpt(_Master);
            unlockpt(_Master);
            // Non-blocking, so read returns -1 instead of waiting when nothing is pending, which
            // ends the ReadAvailable loop.
            fcntl(_Master, 4, 0x800); // F_SETFL, O_NONBLOCK
            // ptsname gives the slave's device path.
            SlavePath = Marshal.PtrToStringAnsi(ptsname(_Master));
        }

        public void Write(params byte[] bytes)
        {
            // The count written is not checked.
            write(_Master, bytes, (IntPtr)bytes.Length);
        }

        /// <summary>What the other side wrote within the time given.</summary>
        public byte[] ReadAvailable(int milliseconds)
        {
            // Sleeps the whole time first, then drains everything pending in 4096-byte reads;
            // gives an empty array when nothing was written.
            Thread.Sleep(milliseconds);
            List<byte> result = new List<byte>();
            byte[] buffer = new byte[4096];
            int n;
            while ((n = (int)read(_Master, buffer, (IntPtr)buffer.Length)) > 0)
            {
                result.AddRange(buffer.Take(n));
            }
            return result.ToArray();
        }

        public void Dispose()
        {
            close(_Master);
        }
    }

    public static class Wait
    {
        public static void Until(Func<bool> condition, string what, int milliseconds = 10000)
        {
            // The condition is tested before the clock, so one already true passes at once;
            // otherwise it polls every 20 ms and throws once more than milliseconds (10 s by
            // default) have passed.
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.ElapsedMilliseconds > milliseconds)
                {
                    throw new TimeoutException("waited for " + what);
                }
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>The main window built as Program.Main builds it, on the UI thread, with the widget stand-in.</summary>
    public class App : IDisposable
    {
        public readonly UiThread Ui;
        public readonly Widget Widget;
        public readonly FormMainConfiguration Main;
        /// <summary>
        /// How many answered boxes came before this test or were already claimed by AnsweredBoxes;
        /// checks look only beyond it.
        /// </summary>
        private int _BoxesSeen;

        public App(UiThread ui, params string[] widgetArgs)
        {
            Ui = ui;
            // Resets the working directory to the build output, since
            // LoadDefaults_ClampsTheValuesOfDefaultsXml moves it.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The widget starts before the main window, so its port is present when the window
            // first lists ports.
            Widget = new Widget(widgetArgs);
            _BoxesSeen = ui.Boxes().Length;
            try
            {
                Main = ui.Run(() =>
                {
                    FormMainConfiguration f = new FormMainConfiguration();
                    f.Show();
                    return f;
                });
            }
            catch
            {
                // If the window fails to build, the widget process is stopped before the exception
                // goes on.
                Widget.Dispose();
                throw;
            }
        }

        /// <summary>Waits until the message boxes with these captions have been shown and answered.</summary>
        public void AnsweredBoxes(params string[] captions)
        {
            // Waits for at least as many new boxes as captions, then requires the new captions to
            // equal them exactly and in order, so an extra box fails.
            Wait.Until(() => Ui.Boxes().Length >= _BoxesSeen + captions.Length, string.Join(", ", captions) + " boxes");
            Assert.Equal(captions, Ui.Boxes().Skip(_BoxesSeen).ToArray());
            // Marks them claimed, so the next call and Dispose start after them.
            _BoxesSeen += captions.Length;
        }

        public T Find<T>(string name, Form form = null) where T : Control
        {
            // Searches all nested controls; Single throws when the name matches none or several.
            // It touches controls directly, so it must run on the UI thread, as Text and Click
            // arrange.
            return (T)(form ?? Main).Controls.Find(name, true).Single();
        }

        public string Text(string name, Form form = null)
        {
            return Ui.Run(() => Find<Control>(name, form).Text);
        }

        public void Click(string name, Form form = null)
        {
            Ui.Run(() =>
            {
                Button b = Find<Button>(name, form);
                // Selects the tab page holding the button first: PerformClick does nothing on a
                // button that cannot be selected, and a button on a hidden page is not visible.
                Control page = b.Parent;
                while (page != null && !(page is TabPage))
                {
                    page = page.Parent;
                }
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = (TabPage)page;
                }
                b.PerformClick();
            });
        }

        public void ClickMenu(string menu, string item)
        {
            // Menu and item are looked up by name in the main menu strip.
            Ui.Run(() => ((ToolStripMenuItem)((ToolStripMenuItem)Main.MainMenuStrip.Items[menu]).DropDownItems[item]).PerformClick());
        }

        public int TrackBar(string name, int? value = null, Form form = null)
        {
            return Ui.Run(() =>
            {
                TrackBar t = Find<TrackBar>(name, form);
                if (value.HasValue)
                {
                    // A value outside Minimum to Maximum throws ArgumentOutOfRangeException.
                    t.Value = value.Value;
                }
                // The value is read back, so a call without value only reads it.
                return t.Value;
            });
        }

        /// <summary>Break time, mark after break and output rate, as the Parameters tab shows them.</summary>
        public int[] WidgetParameterTrackBars()
        {
            return new[] { TrackBar("trackBarDMXBreakTime"), TrackBar("trackBarDMXMarkAfterBreakTime"), TrackBar("trackBarOutputRate") };
        }

        /// <summary>Chooses the stand-in's port in the COM Port box and waits until every reply is shown.</summary>
        public void Connect()
        {
            // Only selects the port; the wait then covers everything the window fills in from the
            // widget.
            Ui.Run(() => Find<ComboBox>("ComboBoxCOMPort").SelectedItem = Widget.PortName);
            WaitForDeviceInformation();
        }

        public void WaitForDeviceInformation()
        {
            // Done when the four device labels have left N/A and the break time track bar no
            // longer reads 127; the widget's default answer puts it at 19.
            Wait.Until(() => Text("LabelSerialNumberValue") != "N/A" && Text("LabelFirmwareVersionValue") != "N/A"
                && Text("LabelDeviceNameValue") != "N/A" && Text("LabelManufacturerValue") != "N/A"
                && TrackBar("trackBarDMXBreakTime") != 127, "device information");
        }

        public FormDMXSendReceive OpenDMXDisplay()
        {
            ClickMenu("viewToolStripMenuItem", "dMXDisplayToolStripMenuItem");
            // Single requires exactly one visible display window.
            return Ui.Run(() => Application.OpenForms.OfType<FormDMXSendReceive>().Single(f => f.Visible));
        }

        public void Dispose()
        {
            // Closes every display window and the main window on the UI thread, then stops the
            // widget.
            Ui.Run(() =>
            {
                foreach (Form f in Application.OpenForms.OfType<FormDMXSendReceive>().ToList())
                {
                    f.Dispose();
                }
                Main.Dispose();
            });
            Widget.Dispose();
            // Every box shown during the test must have been claimed by AnsweredBoxes, or this
            // fails.
            Assert.Equal(_BoxesSeen, Ui.Boxes().Length);
        }
    }
}
