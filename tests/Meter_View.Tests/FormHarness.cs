using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meter_View.Tests
{
    /// <summary>
    /// Creates and shows MainForm as Program does, in a working folder of its own that holds
    /// inf.config, answers its message boxes, plugs a meter in on a pseudo-terminal and reaches
    /// the form's private members for the tests.
    /// </summary>
    class FormHarness : IDisposable
    {
        public const string PortName = @"\Device\MeterViewTest";
        const string SerialComm = @"HARDWARE\DEVICEMAP\SERIALCOMM";

        // 1.234 V (P1), 12.34 V (P2), LO (Logic) and 123.4 μA (P3).
        public static readonly byte[] Volts = Frame("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D2 E0");
        public static readonly byte[] TenVolts = Frame("10 20 30 45 55 6B 79 8F 92 A7 B0 C0 D2 E0");
        public static readonly byte[] Logic = Frame("10 20 30 40 50 60 76 88 97 AD B0 C0 D0 E0");
        public static readonly byte[] MicroAmps = Frame("10 20 30 45 55 6B 71 8F 9A A7 B0 C8 D4 E0");

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        public readonly string Folder;
        public MainForm Form;
        /// <summary>The buttons that the next message boxes are answered with; OK when empty.</summary>
        public readonly Queue<string> Answers = new Queue<string>();
        /// <summary>The text of every message box shown so far.</summary>
        public readonly List<string> Messages = new List<string>();
        readonly string oldFolder;
        readonly System.Windows.Forms.Timer answerTimer = new System.Windows.Forms.Timer();
        int cable = -1;

        public FormHarness(string config = null)
        {
            oldFolder = Environment.CurrentDirectory;
            Folder = Path.Combine(Path.GetTempPath(), "meterview-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "inf.config"), config ?? Config(0, 0, 0));
            Environment.CurrentDirectory = Folder;
            answerTimer.Interval = 100;
            answerTimer.Tick += AnswerMessageBoxes;
            answerTimer.Start();
            Open();
        }

        public static string Config(int lineWidth, int lineType, int pointType)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <comportName>" + PortName + "</comportName>\n" +
                "  <lineWidth>" + lineWidth + "</lineWidth>\n  <lineType>" + lineType + "</lineType>\n  <pointType>" + pointType + "</pointType>\n</configuration>\n";
        }

        public static byte[] Frame(string hex)
        {
            return HexCon.StringToByte(hex);
        }

        /// <summary>Starts the program again in the same folder, after the last form has closed.</summary>
        public void Open()
        {
            Form = new MainForm();
            Form.Show();
            Pump(200);
            // The last logged reading is long past, so the next one is logged at once.
            Set("sampleGetTime", DateTime.Now.AddDays(-1));
        }

        void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().ToList())
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.Visible) continue;
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                string answer = Answers.Count > 0 ? Answers.Dequeue() : "OK";
                box.Controls.OfType<Button>().Single(button => button.Text.Replace("&", "") == answer).PerformClick();
            }
        }

        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
        }

        public void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        /// <summary>Chooses an item of a combo box and closes its list, as the user does.</summary>
        public void Choose(string comboBox, int index)
        {
            Get<ToolStripComboBox>(comboBox).SelectedIndex = index;
            Call(comboBox + "_DropDownClosed", Get<ToolStripComboBox>(comboBox), EventArgs.Empty);
        }

        /// <summary>
        /// Hands frames to the form as ComPort's Received event does, with filler behind them so
        /// that the stream parses them at once, and waits until their readings have been shown
        /// (a stop that a reading causes drops the filler too).
        /// </summary>
        public void Feed(params byte[][] frames)
        {
            Form.myReceived(null, new PortDataReciveEventArgs(frames.SelectMany(frame => frame).Concat(new byte[14]).ToArray()));
            Queue<byte> queue = Get<Queue<byte>>("myData");
            WaitFor(() => queue.Count <= 14);
            Pump(300);
        }

        /// <summary>Feeds a frame whose reading is due to be logged.</summary>
        public void Log(byte[] frame)
        {
            Set("sampleGetTime", DateTime.Now.AddDays(-1));
            Feed(frame);
        }

        /// <summary>Adds lines to the log as the worker thread does.</summary>
        public void AddLogLines(int count)
        {
            for (int i = 0; i < count; i++) Call("UpdateTxtReceive", "12:00:00  " + i + " μA");
        }

        /// <summary>
        /// Plugs the meter in: a pseudo-terminal registered under comportName, as the cable's
        /// driver registers it.
        /// </summary>
        public void Plug()
        {
            cable = posix_openpt(0x102);  // O_RDWR | O_NOCTTY
            Assert.True(cable >= 0 && grantpt(cable) == 0 && unlockpt(cable) == 0);
            using (RegistryKey map = Registry.LocalMachine.CreateSubKey(SerialComm))
            {
                map.SetValue(PortName, Marshal.PtrToStringAnsi(ptsname(cable)));
            }
        }

        /// <summary>Sends bytes down the cable and raises ComPort.DataReceived as the driver does.</summary>
        public void Send(byte[] bytes)
        {
            ComPort comPort = Get<ComPort>("myComPort");
            int waiting = comPort.port.BytesToRead + bytes.Length;
            write(cable, bytes, (IntPtr)bytes.Length);
            WaitFor(() => comPort.port.BytesToRead == waiting);
            comPort.DataReceived(comPort.port, null);
        }

        public void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (DateTime.Now < end);
        }

        /// <summary>Pumps events until the condition holds; fails after five seconds.</summary>
        public void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Pump(20);
            }
        }

        public void Dispose()
        {
            // Ends the worker thread as closing with Yes does, without the quit prompt.
            Get<Thread>("xiaofeiThread").Abort();
            answerTimer.Stop();
            if (cable >= 0)
            {
                Get<ComPort>("myComPort").Close();
                close(cable);
                using (RegistryKey map = Registry.LocalMachine.CreateSubKey(SerialComm))
                {
                    map.DeleteValue(PortName, false);
                }
            }
            Form.Dispose();
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(Folder, true);
        }
    }
}
