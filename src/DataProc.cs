/*
 * Turns a raw byte stream into validated DataMeta frames, and derives from each frame the text,
 * units and numbers the rest of the program shows and plots. dataProccess cuts frames out of the
 * queue by checking each byte's high nibble against its position. It then keeps only frames whose
 * four characters all decode and are not all hyphens. getNumber is the hub: it decodes the four
 * 7-bit values through calElectron, inserts the sign and decimal point, and strips leading zeros.
 * The label, unit, range and numeric getters all compare its result against fixed strings,
 * recomputing it on each call since no state is kept.
 */
using System;
using System.Collections.Generic;

namespace Meter_View
{
    /// <summary>
    /// All members are static; only calElectron reads the pattern fields.
    /// </summary>
    class DataProc
    {
        /// <summary>
        /// Bit patterns written as base-2 text; calElectron parses each with Convert.ToInt32(s, 2)
        /// and compares it with a packed position value.
        /// </summary>
        private static string number1 = "00000110";
        private static string number2 = "01011011";
        private static string number3 = "01001111";
        private static string number4 = "01100110";
        private static string number5 = "01101101";
        private static string number6 = "01111101";
        private static string number7 = "00000111";
        private static string number8 = "01111111";
        private static string number9 = "01101111";
        private static string number0 = "00111111";

        /// <summary>
        /// Patterns for non-digit characters; letterEmpty decodes to an empty string, so a blank
        /// position drops out of getNumber's text instead of leaving a gap.
        /// </summary>
        private static string letterL = "00111000";
        private static string letterP = "01110011";
        private static string letterE = "01111001";
        private static string lettern = "01010100";
        private static string letterEmpty = "00000000";
        private static string letterHyphen = "01000000";
        private static string letterC = "00111001";
        private static string letterF = "01110001";
        private static string letterh = "01110100";
        private static string letterr = "01010000";
        private static string lettert = "01111000";
        private static string letterH = "01110110";
        private static string letterI = "00110000";

        /// <summary>
        /// Consumes bytes from inputData in place and returns the frames found; each frame gets
        /// currentTime cut down to whole seconds. Bytes that do not line up are discarded, not
        /// returned.
        /// </summary>
        public static Queue<DataMeta> dataProccess(Queue<byte> inputData, DateTime currentTime)
        {
            Queue<DataMeta> outputData = new Queue<DataMeta>();
            // Runs only while at least 28 bytes (two frames' worth) are queued, so up to 27 bytes
            // stay in the queue for the next call; for example, with 30 bytes one full frame takes
            // 14, and the remaining 16 stop the loop.
            while (inputData.Count >= 28)
            {
                DataMeta meta = new DataMeta();
                for (int i = 1; i <= 14; i++)
                {
                    byte subData = inputData.Dequeue();
                    // The high nibble names the position: 0x3A / 16 = 3, so that byte is accepted
                    // only as the third byte of a frame.
                    int subNo = Convert.ToInt32(subData) / 16;
                    // On a mismatch a new frame starts at the next byte. The mismatching byte is
                    // already dequeued, so a frame whose first byte arrives here is skipped too,
                    // and matching resumes at the next byte whose high nibble is 1.
                    if (subNo != i) break;
                    meta.setDataMeta(subData, subNo);
                    // Only a complete run of 14 matching bytes reaches this point.
                    if (i == 14)
                    {
                        // Rebuilding the value from its components drops the fractional seconds
                        // and the Kind of currentTime.
                        meta.setTime(new DateTime(currentTime.Year, currentTime.Month, currentTime.Day, currentTime.Hour, currentTime.Minute, currentTime.Second));
                        string val = getNumber(meta);
                        // A frame is kept only if no position decodes to "error" and not all four
                        // decode to "-".
                        if (!val.Contains("error") && meta.CheckValidate()) outputData.Enqueue(meta);
                    }
                }
            }
            return outputData;
        }

        #region Proc Meta
        /// <summary>
        /// True when any of three flags is set; getMaxString returns the label of the first set one
        /// in the order MAX, REL, DIODE, and an empty string when none is set.
        /// </summary>
        public static Boolean isMax(DataMeta inputMeta) { return inputMeta.isMax() || inputMeta.isRel() || inputMeta.isDiode(); }

        public static String getMaxString(DataMeta inputMeta)
        {
            if (inputMeta.isMax()) return "MAX";
            else if (inputMeta.isRel()) return "REL";
            else if (inputMeta.isDiode()) return "DIODE";
            return "";
        }

        public static Boolean isMin(DataMeta inputMeta) { return inputMeta.isMin(); }

        public static Boolean isAuto(DataMeta inputMeta) { return inputMeta.isAuto(); }

        public static Boolean isHold(DataMeta inputMeta) { return inputMeta.isHold(); }

        public static Boolean isBattery(DataMeta inputMeta) { return inputMeta.isBattery(); }

        /// <summary>
        /// Builds one log line: time as HH:mm:ss plus two spaces, the value and a space, then
        /// prefix and unit with no space between them; for example, "1.23" with K and ohm gives
        /// "12:04:05  1.23 KΩ".
        /// </summary>
        public static String getTextOut(DataMeta inputMeta)
        {
            string outputStr = inputMeta.time.ToString("HH:mm:ss") + "  ";
            // Special readings are compared against getNumber's text, where the decoder yields the
            // digits 5 and 0; here they are rewritten with the letters S and O.
            if (getNumber(inputMeta) == "5hrt") outputStr += "Shrt ";
            else if (getNumber(inputMeta) == "0PEn") outputStr += "OPEn ";
            else if (getNumber(inputMeta) == "L0") outputStr += "LO ";
            else if (getNumber(inputMeta) == ".0F") outputStr += ".OF ";
            else if (getNumber(inputMeta) == "0.F") outputStr += "O.F ";
            else if (getNumber(inputMeta) == "0F.") outputStr += "OF. ";
            else outputStr += getLabelValue(inputMeta) + " ";
            outputStr += getRange(inputMeta);
            outputStr += getUnit(inputMeta);
            return outputStr;
        }

        /// <summary>
        /// Returns the display text: an optional "-", then the characters from getA, getB, getC and
        /// getD in that order, with a decimal point placed by the first set P flag and leading "0"
        /// characters removed.
        /// </summary>
        public static String getNumber(DataMeta inputMeta)
        {
            string number = "";
            if (inputMeta.isSign()) number += "-";
            string a = calElectron(inputMeta.getA());
            string b = calElectron(inputMeta.getB());
            string c = calElectron(inputMeta.getC());
            string d = calElectron(inputMeta.getD());
            // P1 puts the point after the first position and keeps a leading zero; for example,
            // 0,1,2,3 gives "0.123".
            if (inputMeta.isP1()) return number + a + "." + b + c + d;
            else if (inputMeta.isP2())
            {
                // P2 puts the point after the second position, and a first "0" is dropped; for
                // example, 0,1,2,3 gives "1.23".
                if (a == "0") return number + b + "." + c + d;
                else return number + a + b + "." + c + d;
            }
            else if (inputMeta.isP3())
            {
                // P3 puts the point before the last position, and up to two leading zeros are
                // dropped; for example, 0,0,2,5 gives "2.5" and 0,1,2,5 gives "12.5".
                if (a == "0" && b == "0") return number + c + "." + d;
                else if (a == "0" && b != "0") return number + b + c + "." + d;
                else return number + a + b + c + "." + d;
            }
            else
            {
                 // With no point and a last character of "F" or "C", that character is left out
                 // and only a, b and c are shown without leading zeros (0,2,5,C gives "25").
                 // Otherwise all four are shown the same way, and an all-zero reading gives a
                 // single "0".
                 if (d == "F" || d == "C")
                 {
                     if (a == "0" && b == "0" && c == "0") return number+ "0";
                     else if (a == "0" && b == "0" && c != "0") return number + c;
                     else if (a == "0") return number + b + c;
                     else return number + a + b + c;
                 }
                else if (a == "0" && b == "0" && c == "0" && d == "0") return number + "0";
                else if (a == "0" && b == "0" && c == "0" && d != "0") return number + d;
                else if (a == "0" && b == "0" && c != "0") return number + c + d;
                else if (a == "0")
                {
                    // A "P" in the second position keeps the leading "0", which is how the text
                    // "0PEn" that the other methods test for survives.
                    if (b == "P") return number + a + b + c + d;
                    else return number + b + c + d;
                }
                else return number + a + b + c + d;
            }
        }

        /// <summary>
        /// Maps a packed position value to one character by testing the patterns in turn, parsing
        /// each binary string on every call. The first match wins, zero gives an empty string, and
        /// any value not listed gives "error".
        /// </summary>
        public static String calElectron(int b)
        {
            if (b == Convert.ToInt32(number0, 2)) return "0";
            else if (b == Convert.ToInt32(number1, 2)) return "1";
            else if (b == Convert.ToInt32(number2, 2)) return "2";
            else if (b == Convert.ToInt32(number3, 2)) return "3";
            else if (b == Convert.ToInt32(number4, 2)) return "4";
            else if (b == Convert.ToInt32(number5, 2)) return "5";
            else if (b == Convert.ToInt32(number6, 2)) return "6";
            else if (b == Convert.ToInt32(number7, 2)) return "7";
            else if (b == Convert.ToInt32(number8, 2)) return "8";
            else if (b == Convert.ToInt32(number9, 2)) return "9";
            else if (b == Convert.ToInt32(letterC, 2)) return "C";
            else if (b == Convert.ToInt32(letterE, 2)) return "E";
            else if (b == Convert.ToInt32(letterF, 2)) return "F";
            else if (b == Convert.ToInt32(letterL, 2)) return "L";
            else if (b == Convert.ToInt32(lettern, 2)) return "n";
            else if (b == Convert.ToInt32(letterP, 2)) return "P";
            else if (b == Convert.ToInt32(letterh, 2)) return "h";
            else if (b == Convert.ToInt32(letterr, 2)) return "r";
            else if (b == Convert.ToInt32(lettert, 2)) return "t";
            else if (b == Convert.ToInt32(letterH, 2)) return "H";
            else if (b == Convert.ToInt32(letterI, 2)) return "I";
            else if (b == Convert.ToInt32(letterEmpty, 2)) return "";
            else if (b == Convert.ToInt32(letterHyphen, 2)) return "-";
            else return "error";
        }

        /// <summary>
        /// Returns at most one prefix; when several prefix flags are set, the first in the order K,
        /// μ, n, m, M wins.
        /// </summary>
        public static String getRange(DataMeta inputMeta)
        {
            if (inputMeta.isK()) return "K";
            else if (inputMeta.isU()) return "μ";
            else if (inputMeta.isN()) return "n";
            else if (inputMeta.ism()) return "m";
            else if (inputMeta.isM()) return "M";
            else return "";
        }

        /// <summary>
        /// Picks the first unit whose test passes, then appends " AC" whenever the AC bit is set,
        /// even if no unit was found, in which case the result is " AC".
        /// </summary>
        public static String getUnit(DataMeta inputMeta)
        {
            string outputstr = "";
            if (inputMeta.isOhm()) outputstr += "Ω";
            else if (inputMeta.isF()) outputstr += "F";
            else if (inputMeta.isTemperature()) outputstr += "C";
            else if (inputMeta.isTemperatureF()) outputstr += "F";
            else if (inputMeta.isHz()) outputstr += "Hz";
            else if (inputMeta.isA()) outputstr += "A";
            else if (inputMeta.isV()) outputstr += "V";
            else if (inputMeta.isS()) outputstr += "S";
            else if (inputMeta.isPercent()) outputstr += "%";
            else if (inputMeta.isHFE()) outputstr += "hFE";
            else if (inputMeta.isDBm()) outputstr += "dBm";
            else if (getNumber(inputMeta) == "5hrt" || getNumber(inputMeta) == "0PEn") outputstr += "CONT";
            else if (getNumber(inputMeta) == "L0" || getNumber(inputMeta) == "HI") outputstr += "Logic";

            if (inputMeta.isAC()) outputstr += " AC";
            return outputstr;
        }

        /// <summary>
        /// Returns a fixed range value, chosen first by special readings, then by mode in the order
        /// isDBm, isOhm, isHz, isDiode, isTemperature, isTemperatureF, isF, isA, isV, and within a
        /// mode by prefix and P flags. Example: ohm with K and P2 gives 60; no mode flag and no P
        /// flag gives 1000.
        /// </summary>
        public static int getPanRange(DataMeta inputMeta)
        {
            string value = getNumber(inputMeta);
            if (value == "5hrt" || value == "0PEn") return 50;
            if (value == "L0" || value == "HI") return 6;
            if (inputMeta.isDBm()) return 60;
            // The M prefix is tested before K; with neither prefix the result is 600 whatever the
            // P flags are.
            if (inputMeta.isOhm())
            {
                if (inputMeta.isM())
                {
                    if (inputMeta.isP1()) return 6;
                    return 40;
                }
                else if (inputMeta.isK())
                {
                    if (inputMeta.isP1()) return 6;
                    else if (inputMeta.isP2()) return 60;
                    else return 600;
                } 
                else return 600;
            }
            // With a K prefix or no prefix, the P flags give 10, 100 or 1000; an M prefix gives 4.
            if (inputMeta.isHz())
            {
                if (inputMeta.isK())
                {
                    if (inputMeta.isP1()) return 10;
                    else if (inputMeta.isP2()) return 100;
                    else return 1000;
                }
                else if (inputMeta.isM()) return 4;
                else
                {
                    if (inputMeta.isP1()) return 10;
                    else if (inputMeta.isP2()) return 100;
                    else return 1000;
                }
            }
            if (inputMeta.isDiode()) return 4;
            if (inputMeta.isTemperature()) return 540;
            if (inputMeta.isTemperatureF()) return 1000;
            if (inputMeta.isF())
            {
                if (inputMeta.isP1()) return 6;
                else if (inputMeta.isP2()) return 60;
                else return 600;
            }
            // μ gives 600 with P3 and 6000 otherwise, and m gives 400 with P3 and 60 otherwise.
            // With neither prefix, P1 gives 6 and anything else gives 10.
            if (inputMeta.isA())
            {
                if (inputMeta.isU())
                {
                    if (inputMeta.isP3()) return 600;
                    return 6000;
                }
                else if (inputMeta.ism())
                {
                    if (inputMeta.isP3()) return 400;
                    else return 60;
                }
                else
                {
                    if (inputMeta.isP1()) return 6;
                    else return 10;
                }
            }
            // An m prefix wins over the P flags; with no P flag set, AC gives 750 and otherwise
            // 1000.
            if (inputMeta.isV())
            {
                if (inputMeta.ism()) return 600;
                if (inputMeta.isP1()) return 6;
                else if (inputMeta.isP2()) return 60;
                else if (inputMeta.isP3()) return 600;
                else if (inputMeta.isAC()) return 750;
                else return 1000;
            }
            // Fallback for frames with none of the mode flags tested above.
            if (inputMeta.isP1()) return 6;
            else if (inputMeta.isP2()) return 60;
            else if (inputMeta.isP3()) return 600;
            else return 1000;
        }

        /// <summary>
        /// Returns the reading as a plain number with no prefix applied. Overflow texts become the
        /// getPanRange value, and the special readings become fixed numbers: "5hrt" 0, "0PEn" 50,
        /// "L0" 0, "HI" 5.
        /// </summary>
        public static Double getPanValue(DataMeta inputMeta) 
        {
            string value = getNumber(inputMeta);
            if (value == ".0F" || value == "0.F" || value == "0F." || value == "0F") value = getPanRange(inputMeta).ToString();
            else if (value == "5hrt") value = "0";
            else if (value == "0PEn") value = "50";
            else if (value == "L0") value = "0";
            else if (value == "HI") value = "5"; 

            int len;
            Double ret;
            try
            {
                len = value.Length;
                // Drops one trailing non-digit character, so "1.2E" becomes "1.2". An empty value
                // makes value[len - 1] throw, and that, like any text still not numeric, ends in
                // the catch as 0.0.
                if (value[len - 1] > '9' || value[len - 1] < '0') value = value.Substring(0, len - 1);
                ret = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                ret = 0.0;
            }
            return ret;
        }

        /// <summary>
        /// Returns label text: special readings are spelled with the letters S and O as in
        /// getTextOut, and other readings are getNumber's text with one trailing non-digit removed.
        /// An empty text hits the catch and gives an empty string.
        /// </summary>
        public static String getLabelValue(DataMeta inputMeta)
        {
            string value = getNumber(inputMeta);
            if (value == "5hrt") return "Shrt";
            else if (value == "0PEn") return "OPEn";
            else if (value == "L0") return "LO";
            else if (value == "HI") return "HI";
            else if (value == ".0F") return ".OF";
            else if (value == "0.F") return "O.F";
            else if (value == "0F.") return "OF.";
            else if (value == "0F") return "OF";

            int len;
            try
            {
                len = value.Length;
                if (value[len - 1] > '9' || value[len - 1] < '0') value = value.Substring(0, len - 1);
                return value;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Like getPanValue, but also scales the number to base units by the prefix: "1.23" with K
        /// gives 1230, and "4.7" with μ gives 0.0000047. An open reading ("0PEn") returns 50 ×
        /// 1,000,000 before any prefix is applied.
        /// </summary>
        public static Double getGraphNumber(DataMeta inputMeta)
        {
            string value = getNumber(inputMeta);
            // len is taken before value can be replaced, but only the last branch uses it, and
            // that branch sees the unreplaced text; an empty text makes value[-1] throw and ends
            // as 0.
            int len = value.Length;
            double ret;
            try
            {
                if (value == ".0F" || value == "0.F" || value == "0F." || value == "0F") value = getPanRange(inputMeta).ToString();
                else if (value == "5hrt") value = "0";
                else if (value == "0PEn") value = "50";
                else if (value == "L0") value = "0";
                else if (value == "HI") value = "5";
                else if (value[len - 1] > '9' || value[len - 1] < '0') value = value.Substring(0, len - 1);
                ret = Convert.ToDouble(value);
                string tuint = getNumber(inputMeta);
                if (tuint == "0PEn") { ret *= 1000000; return ret; }

                // Only one scale is applied, tested in the order m, μ, n, K, M; this differs from
                // getRange's order when several prefix flags are set.
                if (inputMeta.ism()) ret /= 1000;
                else if (inputMeta.isU()) ret /= 1000000;
                else if (inputMeta.isN()) ret /= 1000000000;
                else if (inputMeta.isK()) ret *= 1000;
                else if (inputMeta.isM()) ret *= 1000000;
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }

        /// <summary>
        /// Same conversion as getGraphNumber without the prefix scaling or the open-reading
        /// multiplier, so it gives the number as displayed.
        /// </summary>
        public static Double getGraphShowNumber(DataMeta inputMeta)
        {
            string value = getNumber(inputMeta);
            int len = value.Length;
            Double ret;
            try
            {
                if (value == ".0F" || value == "0.F" || value == "0F." || value == "0F") value = getPanRange(inputMeta).ToString();
                else if (value == "5hrt") value = "0";
                else if (value == "0PEn") value = "50";
                else if (value == "L0") value = "0";
                else if (value == "HI") value = "5";
                else if (value[len - 1] > '9' || value[len - 1] < '0') value = value.Substring(0, len - 1);
                // Text that still does not parse ends in the catch and gives 0.
                ret = Convert.ToDouble(value);
            }
            catch (Exception)
            {
                ret = 0;
            }
            return ret;
        }
        #endregion
    }
}
