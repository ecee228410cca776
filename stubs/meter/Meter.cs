// Stand-in for the multimeter, its USB-serial cable and the cable's Windows driver, so that Meter
// View can read a meter off Windows (see README.md). Started by stubs/start as
//     meter.exe PROGRAM_FOLDER [READING ...]
// it opens a pseudo-terminal (the cable), registers its path in HKLM\HARDWARE\DEVICEMAP\SERIALCOMM
// under inf.config's comportName (as the adapter's driver does), writes each reading as the meter's
// 14-byte display frame, about two frames a second, and runs the program in this process. A
// background thread raises ComPort.DataReceived whenever the program's open port has bytes
// waiting, which Mono's SerialPort never does on Linux. With no readings, nothing is registered:
// the meter is unplugged.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace MeterStandIn
{
    static class Meter
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern int tcflush(int fd, int queue);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buffer, IntPtr count);

        const int O_RDWR = 2, O_NOCTTY = 0x100, O_NONBLOCK = 0x800, TCSANOW = 0, TCIFLUSH = 0;
        const int FramesPerReading = 6, FrameMilliseconds = 500;

        static int master, slave;

        // Seven-segment patterns, bit 0 = segment 1; the meter shows O as 0 and S as 5.
        static readonly Dictionary<char, int> segments = new Dictionary<char, int> {
            { '0', 0x3F }, { 'O', 0x3F }, { '1', 0x06 }, { '2', 0x5B }, { '3', 0x4F }, { '4', 0x66 },
            { '5', 0x6D }, { 'S', 0x6D }, { '6', 0x7D }, { '7', 0x07 }, { '8', 0x7F }, { '9', 0x6F },
            { 'L', 0x38 }, { 'P', 0x73 }, { 'E', 0x79 }, { 'n', 0x54 }, { 'C', 0x39 }, { 'F', 0x71 },
            { 'h', 0x74 }, { 'r', 0x50 }, { 't', 0x78 }, { 'H', 0x76 }, { 'I', 0x30 }, { '-', 0x40 }, { ' ', 0 } };

        // Where segments 1 to 7 of a digit sit: byte offset within the digit's pair, and bit.
        static readonly int[,] segmentPlace = { { 0, 1 }, { 1, 1 }, { 1, 4 }, { 1, 8 }, { 0, 4 }, { 0, 2 }, { 1, 2 } };

        // Prefixes, units and flags: byte index in the frame, and bit.
        static readonly Dictionary<string, int[]> unitMarks = new Dictionary<string, int[]> {
            { "n", new[] { 11, 4 } }, { "u", new[] { 11, 8 } }, { "m", new[] { 12, 1 } }, { "k", new[] { 13, 2 } },
            { "M", new[] { 13, 1 } }, { "V", new[] { 12, 2 } }, { "A", new[] { 12, 4 } }, { "F", new[] { 12, 8 } },
            { "Ohm", new[] { 13, 4 } }, { "Hz", new[] { 13, 8 } }, { "%", new[] { 10, 8 } }, { "hFE", new[] { 10, 4 } },
            { "dBm", new[] { 11, 2 } }, { "S", new[] { 11, 1 } } };
        static readonly Dictionary<string, int[]> flagMarks = new Dictionary<string, int[]> {
            { "AUTO", new[] { 0, 1 } }, { "AC", new[] { 0, 4 } }, { "HOLD", new[] { 1, 1 } }, { "LOBAT", new[] { 1, 2 } },
            { "DIODE", new[] { 1, 4 } }, { "MAX", new[] { 2, 8 } }, { "MIN", new[] { 10, 1 } }, { "REL", new[] { 10, 2 } } };

        static readonly Regex readingForm = new Regex(
            @"^(-?)(Shrt|OPEn|LO|HI|\.OF|O\.F|OF\.|OF|[0-9.]+)(n|u|m|k|M)?(V|A|Ohm|F|Hz|%|hFE|dBm|S|degC|degF)?((?:,[A-Z]+)*)$");

        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: meter.exe PROGRAM_FOLDER [READING ...]");
                return 2;
            }
            List<byte[]> frames = new List<byte[]>();
            for (int i = 1; i < args.Length; i++)
            {
                string error;
                byte[] frame = Encode(args[i], out error);
                if (frame == null) Console.Error.WriteLine("meter: reading \"" + args[i] + "\" refused: " + error);
                else frames.Add(frame);
            }
            Environment.CurrentDirectory = Path.GetFullPath(args[0]);
            // What the program loads by name, such as its resource reader, comes from its folder.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                string file = Path.GetFullPath(new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            Assembly program = Assembly.LoadFrom("Meter_View.exe");
            string valueName = ComportName();
            RegistryKey map = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            // An entry left by a run that was killed is gone before the program looks.
            if (valueName != null) Unplug(map, valueName);
            if (valueName != null && frames.Count > 0)
            {
                map.SetValue(valueName, OpenCable());
                map.Flush();
                new Thread(() => Send(frames)) { IsBackground = true }.Start();
                new Thread(Drive) { IsBackground = true }.Start();
            }
            try
            {
                program.EntryPoint.Invoke(null, null);
            }
            finally
            {
                if (valueName != null) Unplug(map, valueName);
            }
            return 0;
        }

        static string ComportName()
        {
            try
            {
                XmlDocument config = new XmlDocument();
                config.Load("inf.config");
                return config.GetElementsByTagName("comportName")[0].InnerText;
            }
            catch (Exception)
            {
                return null;
            }
        }

        static void Unplug(RegistryKey map, string valueName)
        {
            map.DeleteValue(valueName, false);
            map.Flush();
        }

        /// <summary>
        /// Opens the pseudo-terminal and returns its device path. The cable's own end of the
        /// program's side stays open, in raw mode, so the line lives while the program opens and
        /// closes its port.
        /// </summary>
        static string OpenCable()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY | O_NONBLOCK);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0) throw new IOException("no pseudo-terminal");
            string path = Marshal.PtrToStringAnsi(ptsname(master));
            slave = open(path, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, TCSANOW, termios);
            return path;
        }

        /// <summary>
        /// The meter: writes the readings in turn, each for a few frames, and loops. A frame that
        /// finds the line's buffer full is lost, as on a real line.
        /// </summary>
        static void Send(List<byte[]> frames)
        {
            for (long n = 0; ; n++)
            {
                byte[] frame = frames[(int)(n / FramesPerReading % frames.Count)];
                write(master, frame, (IntPtr)frame.Length);
                Thread.Sleep(FrameMilliseconds);
            }
        }

        /// <summary>
        /// The driver's receive event: calls the program's ComPort.DataReceived(port, null) whenever
        /// its open port has bytes waiting. While the port is not open, what arrives is lost.
        /// </summary>
        static void Drive()
        {
            while (true)
            {
                Thread.Sleep(20);
                try
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        FieldInfo field = form.GetType().GetField("myComPort", BindingFlags.NonPublic | BindingFlags.Instance);
                        object comPort = field == null ? null : field.GetValue(form);
                        if (comPort == null) continue;
                        SerialPort port = (SerialPort)comPort.GetType().GetField("port").GetValue(comPort);
                        if (port == null || !port.IsOpen) tcflush(slave, TCIFLUSH);
                        else if (port.BytesToRead > 0) comPort.GetType().GetMethod("DataReceived").Invoke(comPort, new object[] { port, null });
                    }
                }
                catch (Exception)
                {
                    // The form or its port changed under the loop; try again on the next pass.
                }
            }
        }

        /// <summary>
        /// Encodes a reading such as "1.234V,AUTO", "-0.567mV,AC", "25degC", "Shrt" or "O.FMOhm"
        /// into the 14-byte frame: byte k (1 to 14) carries k in its high nibble and the display's
        /// segments, point, prefix, unit and flags in its low nibble. Returns null, with the reason,
        /// for a reading that the display cannot show.
        /// </summary>
        static byte[] Encode(string reading, out string error)
        {
            error = null;
            Match match = readingForm.Match(reading);
            if (!match.Success)
            {
                error = "not of the form DISPLAY[PREFIX][UNIT][,FLAG...]";
                return null;
            }
            int[] low = new int[14];
            string shown = match.Groups[2].Value;
            string unit = match.Groups[4].Value;
            // The overload word stands in the middle two digits; a temperature's C or F in the last.
            if (shown.Replace(".", "") == "OF") shown += " ";
            if (unit.StartsWith("deg")) shown += unit.Substring(3);
            else if (unit != "") Mark(low, unitMarks[unit]);
            if (match.Groups[3].Value != "") Mark(low, unitMarks[match.Groups[3].Value]);
            if (match.Groups[1].Value != "") low[0] |= 8;

            string digits = shown.Replace(".", "");
            int point = shown.IndexOf('.');
            if (digits.Length > 4 || shown.LastIndexOf('.') != point)
            {
                error = "the display has four digits and one decimal point";
                return null;
            }
            int pad = 4 - digits.Length;
            digits = new string(' ', pad) + digits;
            if (point >= 0)
            {
                // P1, P2 and P3 put the point after the first, second and third digit.
                int after = point + pad;
                if (after < 1 || after > 3)
                {
                    error = "the decimal point must follow the first, second or third digit";
                    return null;
                }
                low[2 + 2 * after] |= 8;
            }
            for (int i = 0; i < 4; i++)
            {
                int pattern = segments[digits[i]];
                for (int s = 0; s < 7; s++)
                {
                    if ((pattern & (1 << s)) != 0) low[2 + 2 * i + segmentPlace[s, 0]] |= segmentPlace[s, 1];
                }
            }
            foreach (string flag in match.Groups[5].Value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (!flagMarks.ContainsKey(flag))
                {
                    error = "unknown flag " + flag + " (AUTO, AC, HOLD, LOBAT, DIODE, MAX, MIN, REL)";
                    return null;
                }
                Mark(low, flagMarks[flag]);
            }
            byte[] frame = new byte[14];
            for (int k = 0; k < 14; k++) frame[k] = (byte)(((k + 1) << 4) | low[k]);
            return frame;
        }

        static void Mark(int[] low, int[] place)
        {
            low[place[0]] |= place[1];
        }
    }
}
