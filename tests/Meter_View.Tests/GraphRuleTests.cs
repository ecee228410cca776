/*
 * Checks the graph label formats and the restart rule. The format tests call MainForm's handlers
 * directly with a bare value. The restart test feeds frames through FormHarness and reads the
 * form's own dataList before and after each unit change.
 */
using Xunit;
using ZedGraph;

namespace Meter_View.Tests
{
    /// <summary>
    /// The rules the graph and its labels rest on: the axis and cursor label formats and when the
    /// graph starts again.
    /// </summary>
    public class GraphRuleTests
    {
        /// <summary>
        /// The sample axis only scales upward through K, M, G and T. Values under 1000, such as 0.5
        /// and 999, keep their plain digits, and the sign stays in front, so -2500 gives -2.5K.
        /// </summary>
        [Theory]
        [InlineData(999, "999")]
        [InlineData(0.5, "0.5")]
        [InlineData(2500, "2.5K")]
        [InlineData(3e6, "3M")]
        [InlineData(4e9, "4G")]
        [InlineData(5e12, "5T")]
        [InlineData(-2500, "-2.5K")]
        public void TheSampleAxisShortensThousandsAndUp(double value, string label)
        {
            using (MainForm form = new MainForm())
            {
                // The pane and axis are passed as null and the index as 0, so the handler must
                // build its label from the value alone.
                Assert.Equal(label, form.AxisX_ScaleFormatEvent(null, null, value, 0));
            }
        }

        /// <summary>
        /// The amplitude axis also scales values under 1 downward, so 0.0025 gives 2.5m, 2.5e-6
        /// gives 2.5μ and 2.5e-12 gives 2.5P. Zero stays "0".
        /// </summary>
        [Theory]
        [InlineData(0, "0")]
        [InlineData(12, "12")]
        [InlineData(2500, "2.5K")]
        [InlineData(3e6, "3M")]
        [InlineData(4e9, "4G")]
        [InlineData(5e12, "5T")]
        [InlineData(0.0025, "2.5m")]
        [InlineData(2.5e-6, "2.5μ")]
        [InlineData(2.5e-9, "2.5n")]
        [InlineData(2.5e-12, "2.5P")]
        [InlineData(-0.0025, "-2.5m")]
        public void TheAmplitudeAxisAndTheCursorLabelsShortenSmallValuesToo(double value, string label)
        {
            using (MainForm form = new MainForm())
            {
                Assert.Equal(label, form.AxisY_ScaleFormatEvent(null, null, value, 0));
                // labelFormat must produce exactly the Y axis text for every case, so the cursor
                // labels match the axis.
                Assert.Equal(label, form.labelFormat(value));
            }
        }

        [Fact]
        public void TheGraphStartsAgainWhenTheUnitChangesButNotBetweenVoltsAndLogic()
        {
            using (FormHarness h = new FormHarness())
            {
                // The list is held by reference, so its contents after each Log show whether the
                // form cleared it.
                PointPairList data = h.Get<PointPairList>("dataList");
                h.Log(FormHarness.Volts);
                h.Log(FormHarness.Logic);
                h.Log(FormHarness.TenVolts);
                // Volts, Logic and TenVolts share one graph without a restart, and the Logic
                // reading is plotted as 0.
                Assert.Equal(new[] { 1.234, 0, 12.34 }, new[] { data[0].Y, data[1].Y, data[2].Y });
                h.Log(FormHarness.MicroAmps);
                // The amp reading clears the earlier volt points, so only its own point remains.
                // That point is 123.4 μA stored in amperes as 123.4e-6, compared to 12 decimal
                // places.
                Assert.Equal(123.4e-6, Assert.Single(data).Y, 12);
                // The Y axis title follows the base unit of the new reading.
                Assert.Equal("A", h.Get<ZedGraphControl>("graph").GraphPane.YAxis.Title.Text);
            }
        }
    }
}
