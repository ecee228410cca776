/*
 * Holds one 14-byte frame of meter data with its capture time, and reads each display flag from it
 * as a single bit test. The flag getters feed four digit getters (getA to getD). Each packs seven
 * flags into a 7-bit value that DataProc.calElectron turns into one character; isTemperature and
 * isTemperatureF rely on that decoder instead of testing a bit. DataProc.dataProccess fills the
 * bytes in position order through setDataMeta and stamps the frame with setTime before any getter
 * is used. CheckValidate and CheckData test a whole frame, and RemoveFirstData shifts its first
 * nine bytes down by one.
 */
using System;

namespace Meter_View
{
    /// <summary>
    /// Every flag getter returns false on a fresh instance, because the constructor leaves all
    /// fourteen bytes at zero.
    /// </summary>
    class DataMeta
    {
        /// <summary>
        /// Fourteen bytes, where index = position number minus 1; the flag tests only look at the
        /// low four bits (masks 0x01 to 0x08) of each byte.
        /// </summary>
        public byte[] datameta;
        /// <summary>
        /// Stays at the default DateTime value until setTime is called.
        /// </summary>
        public DateTime time;
        public DataMeta() 
        {
            datameta = new byte[14];
            time = new DateTime();
        }
        /// <summary>
        /// Each byte is written as two upper-case hex digits followed by a space, so the text ends
        /// with a space; for example, bytes 0x1A and 0x2B give "1A 2B ".
        /// </summary>
        public String GetDataMeta() { return HexCon.ByteToString(datameta); }

        public void setTime(DateTime inputTime) { time = inputTime; }

        /// <summary>
        /// seg is 1-based: 1 to 14 fill the array, and any other value throws
        /// IndexOutOfRangeException. The whole byte is stored, high nibble included, which does not
        /// disturb the flag tests since they mask only the low bits.
        /// </summary>
        public void setDataMeta(byte inputByte, int seg) { datameta[seg - 1] = inputByte; }

        /// <summary>
        /// Each bit-flag getter below follows one pattern: mask one bit of one byte and return true
        /// when the result is nonzero; for example, isTalk is true for byte 1 values 0x18 or 0x2F,
        /// and false for 0x17.
        /// </summary>
        public Boolean isTalk()
        {
            if ((datameta[1] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isAuto()
        {
            if ((datameta[0] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isMin()
        {
            if ((datameta[10] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isMax()
        {
            if ((datameta[2] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isTilde()
        {
            if ((datameta[0] & 0x04) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Reads the same bit as isTilde (byte 0, mask 0x04), so the two always agree.
        /// </summary>
        public Boolean isAC()
        {
            return this.isTilde();
        }
        
        public Boolean isSend()
        {
            if ((datameta[0] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isRel()
        {
            if ((datameta[10] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isSign()
        {
            if ((datameta[0] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isS()
        {
            if ((datameta[11] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isDiode()
        {
            if ((datameta[1] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isK()//kilo
        {
            if ((datameta[13] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isN()//nano
        {
            if ((datameta[11] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isU()//micro
        {
            if ((datameta[11] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isM()//mega
        {
            if ((datameta[13] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isPercent()
        {
            if ((datameta[10] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean ism()//mili
        {
            if ((datameta[12] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isHold()
        {
            if ((datameta[1] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isOhm()
        {
            if ((datameta[13] & 0x04) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Not a bit test: true when the character decoded from getD, which getNumber places last,
        /// is "F". It looks at no other flag.
        /// </summary>
        public Boolean isTemperatureF()
        {
            if (DataProc.calElectron(getD()) == "F") return true;
            else return false;
        }

        public Boolean isF()//Farad
        {
            if ((datameta[12] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isDBm()
        {
            if ((datameta[11] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isBattery()
        {
            if ((datameta[1] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isHz()
        {
            if ((datameta[13] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isV()
        {
            if ((datameta[12] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isA()
        {
            if ((datameta[12] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isHFE()
        {
            if ((datameta[10] & 0x04) > 0) return true;
            else return false;
        }

        /// <summary>
        /// Same approach as isTemperatureF, matching "C" instead; getUnit tests this one first.
        /// </summary>
        public Boolean isTemperature()
        {
            if (DataProc.calElectron(getD()) == "C") return true;
            else return false;
        }

        #region Number Meta Check
        //A: dataX[8]
        public Boolean isA1()
        {
            // isA1 to isA7 spread seven flags over bytes 8 and 9: byte 8 carries flags 1 (0x01), 6
            // (0x02) and 5 (0x04), and byte 9 carries 2 (0x01), 7 (0x02), 3 (0x04) and 4 (0x08).
            // The B, C and D groups repeat this layout on bytes 6-7, 4-5 and 2-3.
            if ((datameta[8] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isA2()
        {
            if ((datameta[9] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isA3()
        {
            if ((datameta[9] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isA4()
        {
            if ((datameta[9] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isA5()
        {
            if ((datameta[8] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isA6()
        {
            if ((datameta[8] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isA7()
        {
            if ((datameta[9] & 0x02) > 0) return true;
            else return false;
        }

        //B: dataX[6]
        public Boolean isB1()
        {
            if ((datameta[6] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isB2()
        {
            if ((datameta[7] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isB3()
        {
            if ((datameta[7] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isB4()
        {
            if ((datameta[7] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isB5()
        {
            if ((datameta[6] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isB6()
        {
            if ((datameta[6] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isB7()
        {
            if ((datameta[7] & 0x02) > 0) return true;
            else return false;
        }

        //C: dataX[4]
        public Boolean isC1()
        {
            if ((datameta[4] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isC2()
        {
            if ((datameta[5] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isC3()
        {
            if ((datameta[5] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isC4()
        {
            if ((datameta[5] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isC5()
        {
            if ((datameta[4] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isC6()
        {
            if ((datameta[4] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isC7()
        {
            if ((datameta[5] & 0x02) > 0) return true;
            else return false;
        }

        //D: dataX[2]
        public Boolean isD1()
        {
            if ((datameta[2] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isD2()
        {
            if ((datameta[3] & 0x01) > 0) return true;
            else return false;
        }

        public Boolean isD3()
        {
            if ((datameta[3] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isD4()
        {
            if ((datameta[3] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isD5()
        {
            if ((datameta[2] & 0x04) > 0) return true;
            else return false;
        }

        public Boolean isD6()
        {
            if ((datameta[2] & 0x02) > 0) return true;
            else return false;
        }

        public Boolean isD7()
        {
            if ((datameta[3] & 0x02) > 0) return true;
            else return false;
        }

        /// <summary>
        /// P1, P2 and P3 use the 0x08 bit of bytes 4, 6 and 8, which the digit flags leave free;
        /// getNumber checks them in that order to place the decimal point, so only the first one
        /// set counts.
        /// </summary>
        public Boolean isP1()
        {
            if ((datameta[4] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isP2()
        {
            if ((datameta[6] & 0x08) > 0) return true;
            else return false;
        }

        public Boolean isP3()
        {
            if ((datameta[8] & 0x08) > 0) return true;
            else return false;
        }
        #endregion

        #region getNumberMetaValue
        /// <summary>
        /// Packs isA1..isA7 into bits 0 to 6, giving 0 to 127; for example, only isA1 and isA3 set
        /// gives 1|4 = 5. getD reads the A flags in bytes 8 and 9, while getA reads the D flags in
        /// bytes 2 and 3; getNumber puts getA's character first and getD's last.
        /// </summary>
        public Int32 getD()
        {
            int outputValue = 0;
            if (this.isA1()) outputValue |= 1;
            if (this.isA2()) outputValue |= 2;
            if (this.isA3()) outputValue |= 4;
            if (this.isA4()) outputValue |= 8;
            if (this.isA5()) outputValue |= 16;
            if (this.isA6()) outputValue |= 32;
            if (this.isA7()) outputValue |= 64;
            return outputValue;
        }

        /// <summary>
        /// Same packing from the B flags in bytes 6 and 7; getNumber shows this character third.
        /// </summary>
        public Int32 getC()
        {
            int outputValue = 0;
            if (this.isB1()) outputValue |= 1;
            if (this.isB2()) outputValue |= 2;
            if (this.isB3()) outputValue |= 4;
            if (this.isB4()) outputValue |= 8;
            if (this.isB5()) outputValue |= 16;
            if (this.isB6()) outputValue |= 32;
            if (this.isB7()) outputValue |= 64;
            return outputValue;
        }

        /// <summary>
        /// Same packing from the C flags in bytes 4 and 5; getNumber shows this character second.
        /// </summary>
        public Int32 getB()
        {
            int outputValue = 0;
            if (this.isC1()) outputValue |= 1;
            if (this.isC2()) outputValue |= 2;
            if (this.isC3()) outputValue |= 4;
            if (this.isC4()) outputValue |= 8;
            if (this.isC5()) outputValue |= 16;
            if (this.isC6()) outputValue |= 32;
            if (this.isC7()) outputValue |= 64;
            return outputValue;
        }

        /// <summary>
        /// Same packing from the D flags in bytes 2 and 3; getNumber shows this character first.
        /// </summary>
        public Int32 getA()
        {
            int outputValue = 0;
            if (this.isD1()) outputValue |= 1;
            if (this.isD2()) outputValue |= 2;
            if (this.isD3()) outputValue |= 4;
            if (this.isD4()) outputValue |= 8;
            if (this.isD5()) outputValue |= 16;
            if (this.isD6()) outputValue |= 32;
            if (this.isD7()) outputValue |= 64;
            return outputValue;
        }
        #endregion

        /// <summary>
        /// Adds bytes 0 to 7 onto a start value of 0x39 in byte arithmetic, so the sum wraps modulo
        /// 256, then compares the result with byte 8. Example: bytes summing to 0xD0 give 0x39 +
        /// 0xD0 = 0x109, kept as 0x09.
        /// </summary>
        public Boolean CheckData()
        {
            byte sum = 0x39;
            for (int i = 0; i < 8; i++)
            {
                sum += datameta[i];
            }
            if (sum == datameta[8]) return true;
            else return false;
        }

        /// <summary>
        /// Concatenates the four decoded characters; the check fails only when all four positions
        /// decode to "-", so a position decoding to "error" still passes here.
        /// </summary>
        public Boolean CheckValidate()
        {
            string a = DataProc.calElectron(getA()) + DataProc.calElectron(getB()) + DataProc.calElectron(getC()) + DataProc.calElectron(getD());
            if (a.Equals("----")) return false;
            return true;
        }
        
        /// <summary>
        /// Moves bytes 1 to 8 down to indices 0 to 7; index 8 keeps its old value, so indices 7 and
        /// 8 end up equal, and bytes 9 to 13 are untouched.
        /// </summary>
        public void RemoveFirstData()
        {
            for (int i = 0; i < 8; i++)
            {
                datameta[i] = datameta[i + 1];
            }
        }
    }
}
