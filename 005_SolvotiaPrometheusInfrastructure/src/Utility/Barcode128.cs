/*
 * Turns a text into the glyph string for a Code 128 barcode font. GetBarcodeValue upper-cases the
 * input, and GetCodesForInput turns it into symbol values: a start code, set-switch codes, letters
 * as set B values and digit pairs as set C values. GetBarcodeValue then appends a weighted
 * modulo-103 checksum and the stop code. Each value goes through Code128Id to its width pattern
 * and through CodeChar to glyphs, which are joined in order. The class keeps no state, so calls do
 * not affect each other.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
    using System;
    using System.Collections.Generic;

    public static class Barcode128
    {
        /// <summary>
        /// Code 128 symbol values: 99, 100 and 101 switch to set C, B and A inside the symbol, 103
        /// to 105 begin it in set A, B or C, and 106 ends it. StartCodeA's value 103 also serves as
        /// the checksum modulus in GetBarcodeValue.
        /// </summary>
        private const int CodeA = 101;
        private const int CodeB = 100;
        private const int CodeC = 99;
        private const int StartCodeA = 103;
        private const int StartCodeB = 104;
        private const int StartCodeC = 105;
        private const int StopCode = 106;

        /// <summary>
        /// Walks the input once and builds the list of symbol values. A letter goes out as its
        /// character code minus 32, and digits go out in pairs. A lone digit is sent as a set B
        /// value after a switch back to set B. Other characters add no value but still advance
        /// position. For "12AB3": '1' starts set C (105), '2' completes the pair 12, 'A' switches
        /// to B (100) and adds 33, 'B' adds 34, and '3', the last character, adds 19 and returns.
        /// The result is 105, 12, 100, 33, 34, 19.
        /// </summary>
        private static List<int> GetCodesForInput(string startString)
        {
            List<int> codes = new List<int>();
            int position = 0;
            // Index of a digit still waiting for its partner; int.MaxValue means that no digit is
            // waiting.
            int pendingDigitPosition = int.MaxValue;

            // Current code set, held as either its start code or its switch code, so each check
            // below tests both values.
            int fromCodeId = StartCodeB;

            foreach (char ch in startString)
            {
                if (((ch >= 'A') && (ch <= 'Z')))
                {
                    // The first character that adds a value picks the start code. After that, a letter met in
                    // set C switches to set B with value 100.
                    if (codes.Count == 0)
                    {
                        fromCodeId = StartCodeB;
                        codes.Add(StartCodeB);
                    }
                    else if (fromCodeId == StartCodeC || fromCodeId == CodeC)
                    {
                        fromCodeId = CodeB;
                        codes.Add(CodeB);
                        // A digit left over in set C can't be sent as a pair, so after the switch
                        // it goes out alone as a set B value: "1A" gives 105, 100, 17, 33.
                        if (pendingDigitPosition != int.MaxValue)
                        {
                            codes.Add(startString[pendingDigitPosition] - 32);
                            pendingDigitPosition = int.MaxValue;
                        }
                    }
                    // Character code minus 32, so 'A' (65) gives 33 and 'Z' gives 58.
                    codes.Add(ch - 32);
                }
                else if (((ch >= '0') && (ch <= '9')))
                {
                    // A digit as the first value-bearing character starts the whole symbol in set
                    // C.
                    if (codes.Count == 0)
                    {
                        fromCodeId = StartCodeC;
                        codes.Add(StartCodeC);
                    }
                    else if (fromCodeId == StartCodeB || fromCodeId == CodeB)
                    {
                        fromCodeId = CodeC;
                        // A digit that ends the input while in set B is sent as a single set B
                        // value without switching to C. The early return also skips the trailing
                        // pending-digit check, so "AB1" gives 104, 33, 34, 17.
                        if ((position + 1) == startString.Length)
                        {
                            codes.Add(ch - 32);
                            return codes;
                        }
                        else
                        {
                            // Otherwise switch to set C; the pairing step below then records this
                            // digit as the first of a pair.
                            codes.Add(CodeC);
                        }
                    }
                    // The first digit of a pair is only remembered. If the second directly
                    // follows, both become one value from 0 to 99, so "07" gives 7.
                    if (pendingDigitPosition == int.MaxValue)
                    {
                        pendingDigitPosition = position;
                    }
                    else if (position == (pendingDigitPosition + 1))
                    {
                        codes.Add(Convert.ToInt32(startString.Substring(pendingDigitPosition, 2)));
                        pendingDigitPosition = int.MaxValue;
                    }
                }
                position++;
            }
            // An odd digit left at the end can't form a pair, so the code switches to set B and
            // emits it alone: "123" gives 105, 12, 100, 19.
            if (pendingDigitPosition != int.MaxValue)
            {
                codes.Add(CodeB);
                codes.Add(startString[pendingDigitPosition] - 32);
            }
            return codes;
        }

        /// <summary>
        /// Weights the first value by 1 and every later value by its index, then takes the
        /// remainder modulo 103. For "12AB3", 105 + 12 + 200 + 99 + 136 + 95 = 647, and 647 mod 103
        /// = 29. A null input throws at ToUpper. An input with no letters or digits yields an empty
        /// list, and reading its first element throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetBarcodeValue(string startString)
        {
            string barcodeText = "";
            // Upper-casing lets lower-case letters take the A–Z branch in GetCodesForInput.
            startString = startString.ToUpper();
            List<int> codesForInput = GetCodesForInput(startString);
            int checksum = codesForInput[0];
            for (int i = 1; i < codesForInput.Count; i++)
            {
                checksum += codesForInput[i] * i;
            }
            // The remainder becomes one more symbol value, placed just before the stop code.
            codesForInput.Add(checksum % StartCodeA);
            codesForInput.Add(StopCode);
            foreach (int code in codesForInput)
            {
                // Values here come from constants, letters (33–58), digits (16–25), pairs (0–99)
                // and the checksum remainder, all inside Code128Id's table; a value outside it
                // would give null.
                barcodeText = barcodeText + CodeChar(Code128Id(code));
            }
            return barcodeText;
        }

        /// <summary>
        /// Converts a width pattern to glyphs. The three start patterns and the seven-digit stop
        /// pattern map to the single glyphs A, B, C and @. Any other pattern is read as three digit
        /// pairs, and each pair "xy" becomes the glyph '0' + (x − 1) + 4 × (y − 1). Value 0's
        /// pattern "212222" splits into 21, 22 and 22, which give "155".
        /// </summary>
        private static string CodeChar(string code128Id)
        {
            switch (code128Id)
            {
                case "211412":
                    return "A";

                case "211214":
                    return "B";

                case "211232":
                    return "C";

                case "2331112":
                    return "@";
            }
            // A pair outside the table hits the default case and adds nothing, so the result can
            // have fewer than three glyphs.
            string glyphs = "";
            for (int i = 0; i <= ((code128Id.Length / 2) - 1); i++)
            {
                switch (code128Id.Substring(2 * i, 2))
                {
                    case "11":
                        glyphs = glyphs + "0";
                        break;

                    case "21":
                        glyphs = glyphs + "1";
                        break;

                    case "31":
                        glyphs = glyphs + "2";
                        break;

                    case "41":
                        glyphs = glyphs + "3";
                        break;

                    case "12":
                        glyphs = glyphs + "4";
                        break;

                    case "22":
                        glyphs = glyphs + "5";
                        break;

                    case "32":
                        glyphs = glyphs + "6";
                        break;

                    case "42":
                        glyphs = glyphs + "7";
                        break;

                    case "13":
                        glyphs = glyphs + "8";
                        break;

                    case "23":
                        glyphs = glyphs + "9";
                        break;

                    case "33":
                        glyphs = glyphs + ":";
                        break;

                    case "43":
                        glyphs = glyphs + ";";
                        break;

                    case "14":
                        glyphs = glyphs + "<";
                        break;

                    case "24":
                        glyphs = glyphs + "=";
                        break;

                    case "34":
                        glyphs = glyphs + ">";
                        break;

                    case "44":
                        glyphs = glyphs + "?";
                        break;

                    default:
                        break;
                }
            }
            return glyphs;
        }

        /// <summary>
        /// Returns six digits for each value from 0 to 105, seven for the stop value 106, and null
        /// for any other value.
        /// </summary>
        private static string Code128Id(int id)
        {
            switch (id)
            {
                case 0:
                    return "212222";

                case 1:
                    return "222122";

                case 2:
                    return "222221";

                case 3:
                    return "121223";

                case 4:
                    return "121322";

                case 5:
                    return "131222";

                case 6:
                    return "122213";

                case 7:
                    return "122312";

                case 8:
                    return "132212";

                case 9:
                    return "221213";

                case 10:
                    return "221312";

                case 11:
                    return "231212";

                case 12:
                    return "112232";

                case 13:
                    return "122132";

                case 14:
                    return "122231";

                case 15:
                    return "113222";

                case 16:
                    return "123122";

                case 17:
                    return "123221";

                case 18:
                    return "223211";

                case 19:
                    return "221132";

                case 20:
                    return "221231";

                case 21:
                    return "213212";

                case 22:
                    return "223112";

                case 23:
                    return "312131";

                case 24:
                    return "311222";

                case 25:
                    return "321122";

                case 26:
                    return "321221";

                case 27:
                    return "312212";

                case 28:
                    return "322112";

                case 29:
                    return "322211";

                case 30:
                    return "212123";

                case 31:
                    return "212321";

                case 32:
                    return "232121";

                case 33:
                    return "111323";

                case 34:
                    return "131123";

                case 35:
                    return "131321";

                case 36:
                    return "112313";

                case 37:
                    return "132113";

                case 38:
                    return "132311";

                case 39:
                    return "211313";

                case 40:
                    return "231113";

                case 41:
                    return "231311";

                case 42:
                    return "112133";

                case 43:
                    return "112331";

                case 44:
                    return "132131";

                case 45:
                    return "113123";

                case 46:
                    return "113321";

                case 47:
                    return "133121";

                case 48:
                    return "313121";

                case 49:
                    return "211331";

                case 50:
                    return "231131";

                case 51:
                    return "213113";

                case 52:
                    return "213311";

                case 53:
                    return "213131";

                case 54:
                    return "311123";

                case 55:
                    return "311321";

                case 56:
                    return "331121";

                case 57:
                    return "312113";

                case 58:
                    return "312311";

                case 59:
                    return "332111";

                case 60:
                    return "314111";

                case 61:
                    return "221411";

                case 62:
                    return "431111";

                case 63:
                    return "111224";

                case 64:
                    return "111422";

                case 65:
                    return "121124";

                case 66:
                    return "121421";

                case 67:
                    return "141122";

                case 68:
                    return "141221";

                case 69:
                    return "112214";

                case 70:
                    return "112412";

                case 71:
                    return "122114";

                case 72:
                    return "122411";

                case 73:
                    return "142112";

                case 74:
                    return "142211";

                case 75:
                    return "241211";

                case 76:
                    return "221114";

                case 77:
                    return "413111";

                case 78:
                    return "241112";

                case 79:
                    return "134111";

                case 80:
                    return "111242";

                case 81:
                    return "121142";

                case 82:
                    return "121241";

                case 83:
                    return "114212";

                case 84:
                    return "124112";

                case 85:
                    return "124211";

                case 86:
                    return "411212";

                case 87:
                    return "421112";

                case 88:
                    return "421211";

                case 89:
                    return "212141";

                case 90:
                    return "214121";

                case 91:
                    return "412121";

                case 92:
                    return "111143";

                case 93:
                    return "111341";

                case 94:
                    return "131141";

                case 95:
                    return "114113";

                case 96:
                    return "114311";

                case 97:
                    return "411113";

                case 98:
                    return "411311";

                case 99:
                    return "113141";

                case 100:
                    return "114131";

                case 101:
                    return "311141";

                case 102:
                    return "411131";

                case 103:
                    return "211412";

                case 104:
                    return "211214";

                case 105:
                    return "211232";

                case 106:
                    return "2331112";
            }
            return null;
        }
    }
}
