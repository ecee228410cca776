using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Meter_View.Tests
{
    /// <summary>
    /// Creates and shows MainForm as Program does, in a working folder of its own that holds
    /// inf.config, answers its message boxes and reaches its private members for the tests.
    /// </summary>
    class FormHarness : IDisposable
    {
        public readonly string Folder;
        public readonly MainForm Form;
        /// <summary>The text of the button that the next message boxes are answered with.</summary>
        public string Answer = "OK";
        /// <summary>The text of every message box shown so far.</summary>
        public readonly List<string> Messages = new List<string>();
        readonly string oldFolder;
        readonly System.Windows.Forms.Timer answerTimer = new System.Windows.Forms.Timer();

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
            Form = new MainForm();
            Form.Show();
            Pump(200);
            // The last logged reading is long past, so the next one is logged at once.
            Set("sampleGetTime", DateTime.Now.AddDays(-1));
        }

        public static string Config(int lineWidth, int lineType, int pointType)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <comportName>\\Device\\MeterViewTest</comportName>\n" +
                "  <lineWidth>" + lineWidth + "</lineWidth>\n  <lineType>" + lineType + "</lineType>\n  <pointType>" + pointType + "</pointType>\n</configuration>\n";
        }

        void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form box in new List<Form>(Application.OpenForms.Cast()))
            {
                if (box.GetType().Name != "MessageBoxForm" || !box.Visible) continue;
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                Button chosen = null;
                foreach (Control control in box.Controls)
                {
                    Button button = control as Button;
                    if (button != null && (chosen == null || button.Text.Replace("&", "") == Answer)) chosen = button;
                }
                chosen.PerformClick();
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

        /// <summary>Hands bytes to the form as ComPort's Received event does.</summary>
        public void Feed(params byte[][] frames)
        {
            foreach (byte[] frame in frames) Form.myReceived(null, new PortDataReciveEventArgs(frame));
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
            // Ends the worker thread as exitButton_Click does, without the quit prompt.
            Get<Thread>("xiaofeiThread").Abort();
            answerTimer.Stop();
            Form.Dispose();
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(Folder, true);
        }
    }

    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms) yield return form;
        }
    }
}
