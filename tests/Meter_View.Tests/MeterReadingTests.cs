/*
 * Follows single meter frames into every place a reading appears: readout, flag labels, the needle
 * panel, the text log and the graph. It also checks how ComPort picks its device path from the
 * registry's serial map, and what Run does when no meter is present.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace Meter_View.Tests
{
    /// <summary>
    /// Uses the 14-byte Frame below together with the shared frames from FormHarness.
    /// </summary>
    public class MeterReadingTests
    {
        // 123.4 mV with AUTO, HOLD and MAX: digits 1 2 3 4, point P3, prefix m, unit V.
        static readonly byte[] Frame = { 0x11, 0x21, 0x38, 0x45, 0x55, 0x6B, 0x71, 0x8F, 0x9A, 0xA7, 0xB0, 0xC0, 0xD3, 0xE0 };

        [Fact]
        public void AReadingReachesTheReadoutThePanelTheLogAndTheGraph()
        {
            using (FormHarness h = new FormHarness())
            {
                // One frame must update the readout, the unit, the AUTO, HOLD and MAX flags, the
                // needle panel, the log line and the graph.
                h.Feed(Frame);
                Assert.Equal("123.4", h.Get<Label>("dataLabel").Text);
                Assert.Equal("mV", h.Get<Label>("unitLabel").Text);
                Assert.True(h.Get<Label>("autoLabel").Visible);
                Assert.True(h.Get<Label>("holdLabel").Visible);
                Assert.Equal("MAX", h.Get<Label>("maxLabel").Text);
                Assert.True(h.Get<Label>("maxLabel").Visible);
                Assert.False(h.Get<Label>("minLabel").Visible);
                Assert.False(h.Get<Label>("lowBatteryLabel").Visible);
                pany.mypan pan = h.Get<pany.mypan>("myPan");
                // For this mV reading the needle panel spans -600 to 600 and points at 123.4.
                Assert.Equal(600, pan.MaxMain);
                Assert.Equal(-600, pan.MinMain);
                Assert.Equal(123.4, pan.V);
                Assert.EndsWith("  123.4 mV\n", h.Get<RichTextBox>("recText").Text);
                // The graph stores base units, so 123.4 mV is plotted as 0.1234 and the axis is
                // titled V.
                Assert.Equal(0.1234, h.Get<PointPairList>("dataList").Single().Y, 9);
                Assert.Equal("V", h.Get<ZedGraphControl>("graph").GraphPane.YAxis.Title.Text);

                // Readings that arrive together are all shown, the last one remaining.
                h.Feed(FormHarness.Volts, FormHarness.TenVolts);
                // Two frames fed together leave the readout showing the second one, 12.34.
                Assert.Equal("12.34", h.Get<Label>("dataLabel").Text);
            }
        }

        [Fact]
        public void InitPortTakesThePathRegisteredUnderTheNamesPrefix()
        {
            using (RegistryKey map = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM"))
            {
                // The value name starts with the prefix given to ComPort below, and its data is
                // the port path that ComPort is expected to open.
                map.SetValue(@"\Device\MeterViewTest0", "/dev/ttyMeterViewTest");
                try
                {
                    ComPort found = new ComPort(2400, Parity.None, @"\Device\MeterViewTest");
                    Assert.True(found.HasInit());
                    Assert.Equal("/dev/ttyMeterViewTest", found.port.PortName);
                    Assert.Equal(2400, found.port.BaudRate);
                    Assert.True(found.port.RtsEnable);
                    // A prefix that matches no value name leaves the port uninitialised.
                    Assert.False(new ComPort(2400, Parity.None, @"\Device\MeterViewNone").HasInit());
                }
                finally
                {
                    // The value is deleted in finally so that a failed assert does not leave it in
                    // the registry.
                    map.DeleteValue(@"\Device\MeterViewTest0");
                }
            }
        }

        [Fact]
        public void RunWithoutTheMeterAsksToCheckTheUsbConnection()
        {
            using (FormHarness h = new FormHarness())
            {
                // No Plug comes first, so Run finds no port, shows comConnectErrorHist once and
                // leaves the buttons in the stopped state.
                h.Get<ToolStripButton>("runButton").PerformClick();
                Assert.Equal(new[] { UsefulString.comConnectErrorHist }, h.Messages);
                Assert.True(h.Get<ToolStripButton>("runButton").Enabled);
                Assert.False(h.Get<ToolStripButton>("stopButton").Enabled);
            }
        }
    }
}
