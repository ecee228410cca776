/*
 * Checks frame decoding with xUnit. Each test turns hex strings into a byte queue, passes it with
 * the current time to DataProc.dataProccess, and checks what the getters report for the resulting
 * DataMeta: label text, log line, panel value and full scale, unit, prefix and graph numbers. The
 * last test checks that malformed frames, and a stream that starts mid-frame, yield only the good
 * reading and leave the unread frame in the queue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Meter_View.Tests
{
    /// <summary>
    /// The decoding rules, on literal 14-byte frames written as hex, through DataProc.dataProccess
    /// and the DataProc getters.
    /// </summary>
    public class DecodingTests
    {
        static Queue<byte> Stream(params string[] frames)
        {
            // Frames are joined in order, so one queue can hold several frames or a partial one.
            return new Queue<byte>(frames.SelectMany(frame => HexCon.StringToByte(frame)));
        }

        /// <summary>Decodes a frame, followed by another as the stream needs.</summary>
        static DataMeta Decode(string frame)
        {
            // Single fails the test unless exactly one reading comes out, so the trailing copy is
            // not returned as a reading of its own.
            return DataProc.dataProccess(Stream(frame, frame), DateTime.Now).Single();
        }

        /// <summary>
        /// A frame's first byte has 0 in its low nibble, or 8 for the minus sign, as Meter.Encode
        /// sets it. The trailing comments give the point position and the four digits.
        /// </summary>
        [Theory]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D2 E0", "1.234")]  // P1 1 2 3 4
        [InlineData("10 20 30 45 55 6B 79 8F 92 A7 B0 C0 D2 E0", "12.34")]  // P2 1 2 3 4
        [InlineData("10 20 37 4D 53 6E 7F 8E 91 A5 B0 C0 D2 E0", "5.67")]   // P2 0 5 6 7
        [InlineData("10 20 30 45 55 6B 71 8F 9A A7 B0 C0 D2 E0", "123.4")]  // P3 1 2 3 4
        [InlineData("10 20 37 4D 50 65 75 8B 99 AF B0 C0 D2 E0", "12.3")]   // P3 0 1 2 3
        [InlineData("10 20 37 4D 57 6D 70 85 9D AB B0 C0 D2 E0", "1.2")]    // P3 0 0 1 2
        [InlineData("10 20 30 45 55 6B 71 8F 92 A7 B0 C0 D2 E0", "1234")]   // 1 2 3 4
        [InlineData("10 20 37 4D 50 65 75 8B 91 AF B0 C0 D2 E0", "123")]    // 0 1 2 3
        [InlineData("10 20 37 4D 57 6D 70 85 95 AB B0 C0 D2 E0", "12")]     // 0 0 1 2
        [InlineData("10 20 37 4D 57 6D 77 8D 93 AE B0 C0 D2 E0", "5")]      // 0 0 0 5
        [InlineData("10 20 37 4D 57 6D 77 8D 97 AD B0 C0 D2 E0", "0")]      // 0 0 0 0
        [InlineData("18 20 37 4D 5B 6E 77 8E 91 A5 B0 C0 D2 E0", "-0.567")] // sign, P1 0 5 6 7
        public void ThePointFollowsItsDigitAndLeadingZerosGoBeforeIt(string frame, string shown)
        {
            DataMeta meta = Decode(frame);
            Assert.Equal(shown, DataProc.getLabelValue(meta));
            Assert.EndsWith("  " + shown + " V", DataProc.getTextOut(meta));
            // The graph number must equal the label parsed as a double, to 9 decimal places.
            Assert.Equal(double.Parse(shown), DataProc.getGraphNumber(meta), 9);
        }

        [Theory]
        [InlineData("10 20 30 40 55 6B 73 8E 97 A8 B0 C0 D0 E0", "C", 540)]  // blank 2 5 C
        [InlineData("10 20 37 4D 51 65 71 85 97 A2 B0 C0 D0 E0", "F", 1000)] // 0 7 7 F
        public void ATemperatureTakesItsUnitFromTheLastDigit(string frame, string unit, int range)
        {
            DataMeta meta = Decode(frame);
            Assert.Equal(unit, DataProc.getUnit(meta));
            Assert.Equal(range, DataProc.getPanRange(meta));
            // 25 °C and 77 °F serve unscaled as panel and graph values. The full scale is 540 in
            // Celsius and 1000 in Fahrenheit.
            double value = unit == "C" ? 25 : 77;
            Assert.Equal(value.ToString(), DataProc.getLabelValue(meta));
            Assert.Equal(value, DataProc.getPanValue(meta));
            Assert.Equal(value, DataProc.getGraphNumber(meta));
        }

        /// <summary>
        /// OPEn puts the panel at 50 but the graph at 50e6, while every other word gives both the
        /// same number.
        /// </summary>
        [Theory]
        [InlineData("10 20 33 4E 56 66 74 82 96 AA B0 C0 D0 E0", "Shrt", "Shrt CONT", 0, 0)]
        [InlineData("10 20 37 4D 57 63 77 8A 94 A6 B0 C0 D0 E0", "OPEn", "OPEn CONT", 50, 50e6)]
        [InlineData("10 20 30 40 50 60 76 88 97 AD B0 C0 D0 E0", "LO", "LO Logic", 0, 0)]
        [InlineData("10 20 30 40 50 60 76 87 96 A0 B0 C0 D0 E0", "HI", "HI Logic", 5, 5)]
        [InlineData("10 20 30 40 5F 6D 77 82 90 A0 B0 C0 D2 E0", ".OF", ".OF V", 6, 6)]       // P1
        [InlineData("10 20 30 40 57 6D 7F 82 90 A0 B0 C0 D2 E0", "O.F", "O.F V", 60, 60)]     // P2
        [InlineData("10 20 30 40 57 6D 77 82 98 A0 B0 C0 D2 E0", "OF.", "OF. V", 600, 600)]   // P3
        [InlineData("10 20 30 40 57 6D 77 82 90 A0 B0 C0 D2 E0", "OF", "OF V", 1000, 1000)]   // no point
        public void WordsShowAsTheMeterShowsThem(string frame, string shown, string logged, double panValue, double graphValue)
        {
            DataMeta meta = Decode(frame);
            Assert.Equal(shown, DataProc.getLabelValue(meta));
            // Substring(10) skips the first ten characters of the log line, the length of a prefix
            // like the "12:00:00  " that FormHarness writes.
            Assert.Equal(logged, DataProc.getTextOut(meta).Substring(10));
            Assert.Equal(panValue, DataProc.getPanValue(meta));
            Assert.Equal(graphValue, DataProc.getGraphNumber(meta));
        }

        [Theory]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D3 E0", "m", 1.234e-3)]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C8 D2 E0", "μ", 1.234e-6)]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C4 D2 E0", "n", 1.234e-9)]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D2 E2", "K", 1.234e3)]
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D2 E1", "M", 1.234e6)]
        public void TheGraphScalesByThePrefix(string frame, string prefix, double graphValue)
        {
            DataMeta meta = Decode(frame);
            Assert.Equal(prefix, DataProc.getRange(meta));
            // The tolerance is 1e-12 of the expected value, since the cases span 1.234e-9 to
            // 1.234e6. The shown number stays the unscaled 1.234.
            Assert.Equal(graphValue, DataProc.getGraphNumber(meta), graphValue * 1e-12);
            Assert.Equal(1.234, DataProc.getGraphShowNumber(meta));
        }

        [Theory]
        [InlineData("10 20 37 4D 53 6E 7F 8E 91 A5 B0 C0 D0 E6", 60)]  // kΩ, P2
        [InlineData("10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D0 E9", 4)]   // MHz
        [InlineData("10 20 30 45 55 6B 71 8F 9A A7 B0 C8 D4 E0", 600)] // μA, P3
        [InlineData("14 20 30 45 55 6B 71 8F 92 A7 B0 C0 D2 E0", 750)] // V AC, no point
        [InlineData("10 24 30 45 5D 6B 71 8F 92 A7 B0 C0 D0 E0", 4)]   // diode
        public void ThePanelsFullScaleFollowsTheMode(string frame, int range)
        {
            Assert.Equal(range, DataProc.getPanRange(Decode(frame)));
        }

        [Fact]
        public void TheStreamDropsBadFramesAndFindsTheNextFrame()
        {
            const string good = "10 20 30 45 5D 6B 71 8F 92 A7 B0 C0 D2 E0";
            const string unknownDigit = "10 20 30 45 55 6B 71 80 92 A7 B0 C0 D2 E0";
            const string dashes = "10 20 30 42 50 62 70 82 90 A2 B0 C0 D2 E0";
            // Neither the unknown digit pattern nor the dashes yields a reading, and the two good
            // frames give only one.
            Assert.Equal(new[] { "1.234" }, DataProc.dataProccess(Stream(unknownDigit, dashes, good, good), DateTime.Now).Select(DataProc.getLabelValue));

            // A stream that starts with the last five bytes of a frame.
            Queue<byte> midFrame = Stream("A7 B0 C0 D2 E0", good, good);
            Assert.Equal(new[] { "1.234" }, DataProc.dataProccess(midFrame, DateTime.Now).Select(DataProc.getLabelValue));
            // The decoder consumes the caller's queue: 19 of 33 bytes are gone, the five stray
            // bytes and one frame, and the second good frame stays for the next call. The count is
            // read after Assert.Equal has enumerated the lazy Select.
            Assert.Equal(14, midFrame.Count);
        }
    }
}
