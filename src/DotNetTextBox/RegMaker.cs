/*
 * Checks a 24-character product code against a numeric code. The constructor calls mSetup to
 * spread the numeric code's bits into code1 and code2. ValidateRegCode normalizes the text and
 * reads it as two 12-digit base-32 numbers. It XORs them with fixed constants and with those two
 * values. It accepts only when four 30-bit fields all match.
 */
using System;

namespace DotNetTextBox
{
    /// <summary>
    /// RegMaker 的摘要说明。
    /// </summary>
    public sealed class RegMaker
    {
        private string cName = "";
        private long code1 = 0;
        private long code2 = 0;
        private long mask1 = 0;
        private long mask2 = 0;

        public RegMaker()
        {
            mSetup(123456789);
        }

        /// <summary>
        /// in_Name must be non-null because ToLower is called on it.
        /// </summary>
        public RegMaker(string in_Name, long in_Code)
        {
            mSetup(in_Code);
            cName = in_Name.ToLower();
        }

        /// <summary>
        /// Fills code1 and code2 by interleaving Code's bits with zeros. code2 keeps the low 8 bits
        /// as they are, then bit 8+i moves to position 2i+8, and code1 takes bit 34+i to position
        /// 2i. For example, Code = 512 (bit 9) sets only bit 10 of code2.
        /// </summary>
        private void mSetup(long Code)
        {
            mask1 = 11942517;
            mask2 = 0;

            code2 = Code & 255;

            code1 = 0;

            for (int i = 0; i < 26; i++)
            {
                code2 |= ((Code >> (i + 8)) & 1) << (2 * i + 8);
            }

            for (int i = 0; i < 30; i++)
            {
                code1 |= ((Code >> (i + 26 + 8)) & 1) << (2 * i);
            }
        }

        public bool ValidateRegCode(string prodCode)
        {
            int i, t;
            // Slots left over when the input has fewer than 24 letters or digits stay '\0' and
            // later count as value 0; other characters and anything after the 24th valid one are
            // ignored.
            char[] cCode = new char[24];

            //Get only valid chrs
            for (t = 0, i = 0; i < prodCode.Length && t < 24; i++)
            {
                char c = prodCode[i];
                if ((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
                {
                    cCode[t++] = prodCode[i];
                }
            }

            //Set upper case
            for (i = 0; i < cCode.Length; i++)
            {
                if (cCode[i] >= 'a' && cCode[i] <= 'z')
                    cCode[i] = (char)(cCode[i] + ('A' - 'a'));
            }

            //Flip misread digits
            for (i = 0; i < cCode.Length; i++)
            {
                if (cCode[i] == 'I') cCode[i] = '1';
                if (cCode[i] == 'L') cCode[i] = '1';
                if (cCode[i] == 'O') cCode[i] = '0';
                if (cCode[i] == 'S') cCode[i] = '5';
            }

            // Sort code so A has lower value than B
            for (i = 0; i < cCode.Length; i++)
            {
                //Sort numbers & chrs
                if (cCode[i] >= '0' && cCode[i] <= '9') cCode[i] -= (char)48;
                // Together these map the 32 remaining symbols onto 0..31. For example, 'A' becomes
                // 65 - 55 = 10 and 'Z' becomes 90 - 59 = 31. I, L, O and S were already turned
                // into digits, so they never reach these ranges.
                if (cCode[i] >= 'A' && cCode[i] <= 'H') cCode[i] -= (char)55;
                if (cCode[i] >= 'J' && cCode[i] <= 'K') cCode[i] -= (char)56;
                if (cCode[i] >= 'M' && cCode[i] <= 'N') cCode[i] -= (char)57;
                if (cCode[i] >= 'P' && cCode[i] <= 'R') cCode[i] -= (char)58;
                if (cCode[i] >= 'T' && cCode[i] <= 'Z') cCode[i] -= (char)59;
            }

            long regCode1 = 0;
            long regCode2 = 0;
            long product = 1;

            // Each half is read least significant first, so slot 0 weighs 1 and slot 11 weighs
            // 32^11, and the 60 bits fit in a long.
            for (i = 0; i < (12); i++)
            {
                regCode1 += cCode[i] * product;
                product *= 32;
            }

            product = 1;

            for (i = (12); i < (12 + 12); i++)
            {
                regCode2 += cCode[i] * product;
                product *= 32;
            }

            //Mask it
            regCode1 ^= (long)620091383105803689;
            regCode2 ^= (long)629653473856954837;
            regCode1 ^= code2;
            regCode2 ^= code1;

            // The first half is XORed with code2 and the second with code1. Each half is then
            // split into its low 30 bits and the bits kept by the second constant, shifted down by
            // 30.
            long low34 = regCode1 & 1073741823;		//30bit
            long high34 = (regCode1 & 1152921503533105152) >> 30;
            long result = regCode2 & 1073741823;	//30bit
            long result2 = (regCode2 & 1152921503533105152) >> 30;

            if (low34 == high34 && low34 == result && low34 == result2)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
