/*
 * Starts the form from a saved configuration and checks that each option is applied to the curve,
 * the menus and the axes on load, and that the memory size is read correctly.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace Meter_View.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadAppliesTheSavedOptions()
        {
            // Config(2, 1, 2) yields a line width of 4, a rearward step, square symbols, the
            // toolStripMenuItem10 entry checked and the sampleRateMenu1 rate, with the X axis
            // titled Sample No.
            using (FormHarness h = new FormHarness(FormHarness.Config(2, 1, 2)))
            {
                LineItem curve = h.Get<LineItem>("dataCurve");
                Assert.Equal(4, curve.Line.Width);
                Assert.Equal(StepType.RearwardStep, curve.Line.StepType);
                Assert.Equal(SymbolType.Square, curve.Symbol.Type);
                Assert.True(h.Get<ToolStripMenuItem>("toolStripMenuItem10").Checked);
                Assert.False(h.Get<ToolStripMenuItem>("toolStripMenuItem8").Checked);
                Assert.True(h.Get<ToolStripMenuItem>("sampleRateMenu1").Checked);
                Assert.Equal("Sample No.", h.Get<ZedGraphControl>("graph").GraphPane.XAxis.Title.Text);
                // The log buffer is sized from the whole memory, which here is past 4 GB.
                long megabytes = long.Parse(File.ReadLines("/proc/meminfo").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024;
                Assert.Equal(megabytes, MemUtil.GetMemoryStatus());
            }
        }
    }
}
