/*
 * Drives MainForm through FormHarness, which clicks named controls, sends or feeds meter frames,
 * queues answers for the form's questions and reads or sets private fields by name. Each test then
 * asserts on the fields and controls that a handler changed. Every test builds its own harness
 * inside a using block. Tests that need the serial path call Plug before clicking Run, while
 * others feed frames straight in without a running port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using Timer = System.Windows.Forms.Timer;

namespace Meter_View.Tests
{
    /// <summary>
    /// One test for each of the jobs that MainForm does by itself, driven through the handlers
    /// that its controls are wired to.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StopStopsTakingBytesAndSwapsTheButtons()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Plug();
                // While reading, Run stays disabled until Stop or a refusal turns it back on.
                h.Click("runButton");
                Assert.False(h.Get<ToolStripButton>("runButton").Enabled);
                // Fourteen zero bytes follow the Volts frame, so bytes can still be waiting in
                // myData after the reading has been shown.
                h.Send(FormHarness.Volts.Concat(new byte[14]).ToArray());
                // The reading comes back through the port and the worker rather than within Send,
                // so the test waits on the label.
                h.WaitFor(() => h.Get<Label>("dataLabel").Text == "1.234");
                Assert.NotEmpty(h.Get<Queue<byte>>("myData"));

                h.Click("stopToolStripMenuItem");
                // Stop empties the byte queue, halts the time-out timer and swaps the enabled
                // state of the four start and stop controls.
                Assert.Empty(h.Get<Queue<byte>>("myData"));
                Assert.False(h.Get<Timer>("timeOutTimer").Enabled);
                Assert.True(h.Get<ToolStripButton>("runButton").Enabled);
                Assert.True(h.Get<ToolStripMenuItem>("startToolStripMenuItem").Enabled);
                Assert.False(h.Get<ToolStripButton>("stopButton").Enabled);
                Assert.False(h.Get<ToolStripMenuItem>("stopToolStripMenuItem").Enabled);
                // What arrives now stays with the driver.
                h.Send(FormHarness.TenVolts);
                // The 14 bytes of TenVolts are still counted in BytesToRead, which shows that the
                // form no longer takes bytes from the port after Stop.
                Assert.Equal(14, h.Get<ComPort>("myComPort").port.BytesToRead);
                Assert.Empty(h.Get<Queue<byte>>("myData"));
            }
        }

        [Fact]
        public void TheSamplingRateSetsHowOftenAReadingIsLoggedAndPlotted()
        {
            using (FormHarness h = new FormHarness())
            {
                List<string> log = h.Get<List<string>>("textList");
                PointPairList data = h.Get<PointPairList>("dataList");
                // Three frames fed together fall within one sampling period, so they add one log
                // line and one graph point.
                h.Feed(FormHarness.Volts, FormHarness.Volts, FormHarness.Volts);
                Assert.Single(log);
                Assert.Single(data);

                // Choosing the 5s item leaves it as the only checked entry in the rate menu.
                h.Click("sampleRateMenu5");
                Assert.Equal(new[] { "5s" }, h.Get<ToolStripMenuItem>("sampleRateMenu").DropDownItems.Cast<ToolStripMenuItem>().Where(item => item.Checked).Select(item => item.Text));
                // With the last sample 3 s ago, under the 5 s period, the readout still updates to
                // 12.34 but nothing new is logged.
                h.Set("sampleGetTime", DateTime.Now.AddSeconds(-3));
                h.Feed(FormHarness.TenVolts);
                Assert.Equal("12.34", h.Get<Label>("dataLabel").Text);
                Assert.Single(log);
                // With the last sample 6 s ago, past 5 s, the reading is logged and plotted as a
                // second entry.
                h.Set("sampleGetTime", DateTime.Now.AddSeconds(-6));
                h.Feed(FormHarness.TenVolts);
                Assert.Equal(2, log.Count);
                Assert.Equal(2, data.Count);
            }
        }

        [Fact]
        public void UpAndDownPageThroughTheLog()
        {
            using (FormHarness h = new FormHarness())
            {
                RichTextBox box = h.Get<RichTextBox>("recText");
                ToolStripButton up = h.Get<ToolStripButton>("upButton"), down = h.Get<ToolStripButton>("downButton");
                // The 1001 lines hold readings 0 to 1000 μA. The box opens on the last page, which
                // here holds only reading 1000, so a page is 1000 lines long.
                h.AddLogLines(1001);
                Assert.Equal("12:00:00  1000 μA", box.Lines[0]);
                Assert.True(up.Enabled);
                Assert.False(down.Enabled);

                h.Click("upButton");
                Assert.Equal(Enumerable.Range(0, 1000).Select(i => "12:00:00  " + i + " μA"), box.Lines.Take(1000));
                Assert.False(up.Enabled);
                Assert.True(down.Enabled);

                h.Click("downButton");
                Assert.Equal("12:00:00  1000 μA", box.Lines[0]);
                // The last page has a single line, so the second line of the box is empty.
                Assert.Equal("", box.Lines[1]);
                Assert.True(up.Enabled);
                Assert.False(down.Enabled);
            }
        }

        [Fact]
        public void ClearingTheMemoryBufferEmptiesTheLogAndTheGraphAndReadsAgain()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Plug();
                h.Click("runButton");
                h.Feed(FormHarness.Volts);
                newBettery.Bettery gauge = h.Get<newBettery.Bettery>("bettery1");
                gauge.Percentage = 50;

                // Answered No, the clear question changes nothing: one log line, one point and the
                // gauge still at 50.
                h.Answers.Enqueue("No");
                h.Click("clearButton");
                Assert.Equal(new[] { UsefulString.clearMemoryHint }, h.Messages);
                Assert.Single(h.Get<List<string>>("textList"));
                Assert.Single(h.Get<PointPairList>("dataList"));
                Assert.Equal(50, gauge.Percentage);

                h.Answers.Enqueue("Yes");
                // The menu item asks the same question. Answered Yes, it empties the log list, the
                // text box and the graph data and resets the gauge to 0, while Run stays disabled
                // and the port's ReceiveEventFlag is cleared.
                h.Click("clearDataLogBufToolStripMenuItem");
                Assert.Empty(h.Get<List<string>>("textList"));
                Assert.Equal("", h.Get<RichTextBox>("recText").Text);
                Assert.Empty(h.Get<PointPairList>("dataList"));
                Assert.Equal(0, gauge.Percentage);
                Assert.False(h.Get<ToolStripButton>("runButton").Enabled);
                Assert.False(h.Get<ComPort>("myComPort").ReceiveEventFlag);
            }
        }

        [Fact]
        public void AFullLogBufferStopsReadingAndRunIsRefusedUntilCleared()
        {
            using (FormHarness h = new FormHarness())
            {
                ToolStripButton run = h.Get<ToolStripButton>("runButton"), stop = h.Get<ToolStripButton>("stopButton");
                newBettery.Bettery gauge = h.Get<newBettery.Bettery>("bettery1");
                h.Plug();
                h.Click("runButton");
                // The limit is lowered to 3 entries after Run, so the gauge fills in thirds. Two
                // of three shows as 66, not 67.
                h.Set("maxDataLength", 3);
                h.Log(FormHarness.Volts);
                h.Log(FormHarness.Volts);
                Assert.Equal(66, gauge.Percentage);
                Assert.Empty(h.Messages);
                Assert.True(stop.Enabled);

                // The third entry fills the buffer, which raises memoryHint once and turns the
                // buttons back to the stopped state.
                h.Log(FormHarness.Volts);
                Assert.Equal(100, gauge.Percentage);
                Assert.Equal(new[] { UsefulString.memoryHint }, h.Messages);
                Assert.True(run.Enabled);
                Assert.False(stop.Enabled);

                // Run is refused while the buffer is full, repeating the same hint and leaving the
                // buttons as they were.
                h.Click("runButton");
                Assert.Equal(new[] { UsefulString.memoryHint, UsefulString.memoryHint }, h.Messages);
                Assert.True(run.Enabled);
                Assert.False(stop.Enabled);
            }
        }

        [Fact]
        public void SaveWritesTheWholeLogInGb2312OverTheLastFile()
        {
            using (FormHarness h = new FormHarness())
            {
                string file = Path.Combine(h.Folder, "log.txt");
                // The file starts with 100000 'x' characters, far longer than the log, so the
                // byte-for-byte comparison fails if any old content survives the save.
                File.WriteAllText(file, new string('x', 100000));
                h.AddLogLines(1001);
                h.Get<SaveFileDialog>("saveFileDialog1").FileName = file;
                h.Click("saveButton");
                // The expected content is every one of the 1001 lines, not just the page shown,
                // with each line ended by Environment.NewLine and encoded as gb2312.
                string log = string.Concat(Enumerable.Range(0, 1001).Select(i => "12:00:00  " + i + " μA" + Environment.NewLine));
                Assert.Equal(Encoding.GetEncoding("gb2312").GetBytes(log), File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void TheScaleBoxesSetTheAxes()
        {
            using (FormHarness h = new FormHarness())
            {
                GraphPane pane = h.Get<ZedGraphControl>("graph").GraphPane;
                // Index 12 of the amplitude box gives a fixed range of -400 to 400. Index 0
                // returns both ends to auto, and each choice sets its own tooltip.
                h.Choose("asCB", 12);
                Assert.Equal(-400, pane.YAxis.Scale.Min);
                Assert.Equal(400, pane.YAxis.Scale.Max);
                Assert.Equal(UsefulString.masHint, h.Get<ToolStripComboBox>("asCB").ToolTipText);
                h.Choose("asCB", 0);
                Assert.True(pane.YAxis.Scale.MinAuto && pane.YAxis.Scale.MaxAuto);
                Assert.Equal(UsefulString.aasHint, h.Get<ToolStripComboBox>("asCB").ToolTipText);

                // While running, the window trails the newest sample.
                h.Plug();
                h.Click("runButton");
                // UpdateGrahpReceive is private, so it is called by name. The 130 samples take X
                // values 0 to 129.
                for (int i = 0; i < 130; i++) h.Call("UpdateGrahpReceive", (double)i, (double)i, "V");
                // Index 1 of the sample box gives a 10-sample window that trails the data, here
                // 120 to 130.
                h.Choose("ssCB", 1);
                Assert.Equal(120, pane.XAxis.Scale.Min);
                Assert.Equal(130, pane.XAxis.Scale.Max);
                // Index 7 gives 0 to 1000 and the mssHint tooltip.
                h.Choose("ssCB", 7);
                Assert.Equal(0, pane.XAxis.Scale.Min);
                Assert.Equal(1000, pane.XAxis.Scale.Max);
                Assert.Equal(UsefulString.mssHint, h.Get<ToolStripComboBox>("ssCB").ToolTipText);
            }
        }

        [Fact]
        public void DraggingABoxInZoomModeZoomsInAndZoomAllRestores()
        {
            using (FormHarness h = new FormHarness())
            {
                ZedGraphControl graph = h.Get<ZedGraphControl>("graph");
                Scale x = graph.GraphPane.XAxis.Scale;
                // The starting range is kept so the zoom-all step can be checked against it
                // exactly.
                double min = x.Min, max = x.Max;
                System.Drawing.RectangleF chart = graph.GraphPane.Chart.Rect;
                // Index 0 of the function box selects zoom mode, in which the left button drags
                // the zoom box.
                h.Choose("functionCB", 0);
                // A left-button drag over the middle of the chart, through the control's own mouse handling.
                Action<string, double> mouse = (handler, share) => typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(chart.Left + chart.Width * share), (int)(chart.Top + chart.Height * share), 0) });
                // Control's mouse methods are protected and are invoked by reflection, so the
                // events pass through ZedGraphControl's own overrides. Shares of 0.25 and 0.75
                // place the corners a quarter and three quarters of the way across the chart
                // rectangle.
                mouse("OnMouseDown", 0.25);
                mouse("OnMouseMove", 0.75);
                mouse("OnMouseUp", 0.75);
                // If the assert fails, its message reports the range the drag produced.
                Assert.True(x.Min > min && x.Max < max, x.Min + " to " + x.Max);

                // Zoom all restores the exact range from before the drag.
                h.Click("zoomButton");
                Assert.Equal(min, x.Min);
                Assert.Equal(max, x.Max);
            }
        }

        [Fact]
        public void CursorsMeasureTheNewestSampleUntilZoomOrPan()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Log(FormHarness.Volts);
                h.Log(FormHarness.TenVolts);
                h.Log(FormHarness.Volts);
                // With the 10-sample window and cursor mode, index 2, both cursors sit on the
                // newest sample, X 2 at 1.234 V. Their labels read 2s and 1.2V, and the
                // differences read 0s and 0V.
                h.Choose("ssCB", 1);
                h.Choose("functionCB", 2);
                Assert.Equal(2, h.Get<PointPairList>("redVList")[0].X);
                Assert.Equal(1.234, h.Get<PointPairList>("blueHList")[0].Y);
                Assert.Equal(new[] { "2s", "1.2V", "2s", "1.2V", "0s", "0V" },
                    new[] { "X1DataLabel", "Y1DataLabel", "X2DataLabel", "Y2DataLabel", "X1X2DataLabel", "Y1Y2DataLabel" }.Select(name => h.Get<Label>(name).Text));
                // A new unit starts the graph again, and the cursors go with its old samples.
                h.Log(FormHarness.MicroAmps);
                Assert.Single(h.Get<PointPairList>("dataList"));
                Assert.Empty(h.Get<PointPairList>("redVList"));

                // Zoom mode empties the cursor lists and gives the left button to zooming.
                h.Choose("functionCB", 0);
                Assert.Empty(h.Get<PointPairList>("redHList"));
                Assert.Empty(h.Get<PointPairList>("blueVList"));
                Assert.Equal(MouseButtons.Left, h.Get<ZedGraphControl>("graph").ZoomButtons);
                h.Choose("functionCB", 2);
                // Going through cursor mode into pan mode, index 1, also empties the cursor lists
                // and gives the left button to panning.
                h.Choose("functionCB", 1);
                Assert.Empty(h.Get<PointPairList>("blueHList"));
                Assert.Equal(MouseButtons.Left, h.Get<ZedGraphControl>("graph").PanButtons2);
            }
        }

        [Fact]
        public void AppearanceOptionsChangeTheGraphAndComeBackAtTheNextStart()
        {
            // An inf.config without lineType gets one when the options are saved.
            using (FormHarness h = new FormHarness(FormHarness.Config(0, 0, 0).Replace("  <lineType>0</lineType>\n", "")))
            {
                // These five items set a line width of 6, a dashed line, diamond symbols filled
                // red, a blue fill to the base, and hide the grid and the chart border.
                h.Click("toolStripMenuItem12");
                h.Click("dashToolStripMenuItem");
                h.Click("solidDiamondToolStripMenuItem");
                h.Click("fillToBaseToolStripMenuItem");
                h.Click("gridLineToolStripMenuItem");
                LineItem curve = h.Get<LineItem>("dataCurve");
                GraphPane pane = h.Get<ZedGraphControl>("graph").GraphPane;
                Assert.Equal(6, curve.Line.Width);
                Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, curve.Line.Style);
                Assert.Equal(SymbolType.Diamond, curve.Symbol.Type);
                Assert.Equal(System.Drawing.Color.Red, curve.Symbol.Fill.Color);
                Assert.Equal(System.Drawing.Color.Blue, curve.Line.Fill.Color);
                Assert.False(pane.XAxis.MajorGrid.IsVisible || pane.YAxis.MajorGrid.IsVisible || pane.Chart.Border.IsVisible);

                // Answered Yes, Exit closes and disposes the form, and Open then builds a new one
                // from the same folder, so the options must come back from the saved inf.config.
                h.Answers.Enqueue("Yes");
                h.Click("exitButton");
                Assert.True(h.Form.IsDisposed);
                h.Open();
                curve = h.Get<LineItem>("dataCurve");
                Assert.Equal(6, curve.Line.Width);
                Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, curve.Line.Style);
                Assert.Equal(SymbolType.Diamond, curve.Symbol.Type);
                Assert.True(h.Get<ToolStripMenuItem>("solidDiamondToolStripMenuItem").Checked);
            }
        }

        [Fact]
        public void NoDataAsksWhetherToGoOnAndAPulledCableStopsReading()
        {
            using (FormHarness h = new FormHarness())
            {
                h.Plug();
                // A 50 ms interval makes the time-out fire quickly with no bytes arriving.
                h.Get<Timer>("timeOutTimer").Interval = 50;
                // The first time-out is answered Yes to keep waiting and the second No to stop, so
                // there are exactly two prompts and Run is enabled again.
                h.Answers.Enqueue("Yes");
                h.Answers.Enqueue("No");
                h.Click("runButton");
                h.WaitFor(() => h.Messages.Count == 2);
                // Pumping another 300 ms after the No shows that the stopped timer raises no third
                // prompt.
                h.Pump(300);
                Assert.Equal(new[] { UsefulString.timeOutHint, UsefulString.timeOutHint }, h.Messages);
                Assert.True(h.Get<ToolStripButton>("runButton").Enabled);

                h.Click("runButton");
                // The message named removal is passed to the private WndProc. The form must report
                // comConnectOutErrorHist, close the port and return to the stopped state.
                Message removal = Message.Create(h.Form.Handle, 537, (IntPtr)32772, IntPtr.Zero);
                h.Call("WndProc", removal);
                h.WaitFor(() => h.Messages.Count == 3);
                Assert.Equal(UsefulString.comConnectOutErrorHist, h.Messages[2]);
                Assert.True(h.Get<ToolStripButton>("runButton").Enabled);
                Assert.False(h.Get<ComPort>("myComPort").IsOpen());
            }
        }

        [Fact]
        public void ExitAsksBeforeClosing()
        {
            using (FormHarness h = new FormHarness())
            {
                // Answered No, the quit question leaves the form open.
                h.Answers.Enqueue("No");
                h.Click("exToolStripMenuItem");
                Assert.Equal(new[] { UsefulString.quitHint }, h.Messages);
                Assert.True(h.Form.Visible);
                // Answered No, the worker thread still turns frames into readings.
                h.Feed(FormHarness.Volts);
                Assert.Equal("1.234", h.Get<Label>("dataLabel").Text);

                h.Answers.Enqueue("Yes");
                // Closing the form directly asks the same question, which is the second message.
                // Answered Yes, the form is disposed.
                h.Form.Close();
                Assert.Equal(2, h.Messages.Count);
                Assert.True(h.Form.IsDisposed);
                // The test waits until the worker thread has ended, so it does not outlive the
                // form.
                h.WaitFor(() => !h.Get<System.Threading.Thread>("xiaofeiThread").IsAlive);
            }
        }
    }
}
