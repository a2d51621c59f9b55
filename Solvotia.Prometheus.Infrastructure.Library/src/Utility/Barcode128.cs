namespace Solvotia.Prometheus.Infrastructure.Library.Utility
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Builds the text to print with a Code 128 barcode font. The input becomes code values, then a
    /// checksum and the stop code are added, and each value turns into glyphs through its bar and
    /// space width pattern.
    /// </summary>
    public static class Barcode128
    {
        /// <summary>
        /// Code 128 symbol values: 99 to 101 switch the code set, 103 to 105 start a symbol in set
        /// A, B or C, and 106 stops it.
        /// </summary>
        private const int CodeA = 101;
        private const int CodeB = 100;
        private const int CodeC = 99;
        private const int StartCodeA = 103;
        private const int StartCodeB = 104;
        private const int StartCodeC = 105;
        private const int StopCode = 106;

        /// <summary>
        /// Turns the text into code values, using set B for letters and set C for pairs of digits.
        /// Characters outside A–Z and 0–9 add no value.
        /// </summary>
        private static List<int> GetCodesForInput(string startString)
        {
            List<int> codes = new List<int>();
            // Position in the input. It also advances on characters that add no value.
            int position = 0;
            // Position of a digit still waiting for its pair. int.MaxValue means none is waiting.
            int pendingDigitPosition = int.MaxValue;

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
                        if (pendingDigitPosition != int.MaxValue)
                        {
                            codes.Add(startString[pendingDigitPosition] - 32);
                            pendingDigitPosition = int.MaxValue;
                        }
                    }
                    // A set B value is the character code minus 32: 'A' (65) gives 33 and 'Z'
                    // gives 58.
                    codes.Add(ch - 32);
                }
                else if (((ch >= '0') && (ch <= '9')))
                {
                    if (codes.Count == 0)
                    {
                        fromCodeId = StartCodeC;
                        codes.Add(StartCodeC);
                    }
                    else if (fromCodeId == StartCodeB || fromCodeId == CodeB)
                    {
                        fromCodeId = CodeC;
                        // A single digit at the very end, after letters, is written as a set B
                        // character rather than switching sets for one digit: '5' gives 21.
                        if ((position + 1) == startString.Length)
                        {
                            codes.Add(ch - 32);
                            return codes;
                        }
                        else
                        {
                            codes.Add(CodeC);
                        }
                    }
                    // A digit is held until the next position is also a digit. Then both go out as
                    // one set C value: "42" gives 42.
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
            if (pendingDigitPosition != int.MaxValue)
            {
                codes.Add(CodeB);
                codes.Add(startString[pendingDigitPosition] - 32);
            }
            return codes;
        }

        public static string GetBarcodeValue(string startString)
        {
            string barcodeText = "";
            // Upper-casing lets lower-case letters take the A–Z branch. A null input throws here,
            // and an empty one throws at codesForInput[0].
            startString = startString.ToUpper();
            List<int> codesForInput = GetCodesForInput(startString);
            // The checksum is the start value plus each later value times its position, modulo 103
            // (the value of StartCodeA). For "AB": 104 + 33×1 + 34×2 = 205, and 205 % 103 = 102.
            int checksum = Convert.ToInt32(codesForInput[0]);
            for (int i = 1; i < codesForInput.Count; i++)
            {
                checksum += Convert.ToInt32(codesForInput[i]) * i;
            }
            codesForInput.Add(checksum % StartCodeA);
            codesForInput.Add(StopCode);
            foreach (int code in codesForInput)
            {
                // Every value must be 0 to 106. Any other value gets a null pattern, and CodeChar
                // then throws.
                barcodeText = barcodeText + CodeChar(Code128Id(code));
            }
            return barcodeText;
        }

        /// <summary>
        /// Maps a width pattern to font glyphs. Start and stop patterns have their own glyphs. The
        /// stop pattern has seven widths and is matched whole, because the pair loop below would
        /// drop its last width.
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
            string glyphs = "";
            // Each bar and space width pair, each from 1 to 4, becomes one glyph: '0' + (bar − 1)
            // + 4 × (space − 1). "212222" gives "155". A pair outside the table adds nothing.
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
        /// Returns six bar and space widths for values 0 to 105, seven for the stop code 106, and
        /// null for anything else.
        /// </summary>
        private static string Code128Id(int id)
        {
            string str = null;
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

                case 0x10:
                    return "123122";

                case 0x11:
                    return "123221";

                case 0x12:
                    return "223211";

                case 0x13:
                    return "221132";

                case 20:
                    return "221231";

                case 0x15:
                    return "213212";

                case 0x16:
                    return "223112";

                case 0x17:
                    return "312131";

                case 0x18:
                    return "311222";

                case 0x19:
                    return "321122";

                case 0x1a:
                    return "321221";

                case 0x1b:
                    return "312212";

                case 0x1c:
                    return "322112";

                case 0x1d:
                    return "322211";

                case 30:
                    return "212123";

                case 0x1f:
                    return "212321";

                case 0x20:
                    return "232121";

                case 0x21:
                    return "111323";

                case 0x22:
                    return "131123";

                case 0x23:
                    return "131321";

                case 0x24:
                    return "112313";

                case 0x25:
                    return "132113";

                case 0x26:
                    return "132311";

                case 0x27:
                    return "211313";

                case 40:
                    return "231113";

                case 0x29:
                    return "231311";

                case 0x2a:
                    return "112133";

                case 0x2b:
                    return "112331";

                case 0x2c:
                    return "132131";

                case 0x2d:
                    return "113123";

                case 0x2e:
                    return "113321";

                case 0x2f:
                    return "133121";

                case 0x30:
                    return "313121";

                case 0x31:
                    return "211331";

                case 50:
                    return "231131";

                case 0x33:
                    return "213113";

                case 0x34:
                    return "213311";

                case 0x35:
                    return "213131";

                case 0x36:
                    return "311123";

                case 0x37:
                    return "311321";

                case 0x38:
                    return "331121";

                case 0x39:
                    return "312113";

                case 0x3a:
                    return "312311";

                case 0x3b:
                    return "332111";

                case 60:
                    return "314111";

                case 0x3d:
                    return "221411";

                case 0x3e:
                    return "431111";

                case 0x3f:
                    return "111224";

                case 0x40:
                    return "111422";

                case 0x41:
                    return "121124";

                case 0x42:
                    return "121421";

                case 0x43:
                    return "141122";

                case 0x44:
                    return "141221";

                case 0x45:
                    return "112214";

                case 70:
                    return "112412";

                case 0x47:
                    return "122114";

                case 0x48:
                    return "122411";

                case 0x49:
                    return "142112";

                case 0x4a:
                    return "142211";

                case 0x4b:
                    return "241211";

                case 0x4c:
                    return "221114";

                case 0x4d:
                    return "413111";

                case 0x4e:
                    return "241112";

                case 0x4f:
                    return "134111";

                case 80:
                    return "111242";

                case 0x51:
                    return "121142";

                case 0x52:
                    return "121241";

                case 0x53:
                    return "114212";

                case 0x54:
                    return "124112";

                case 0x55:
                    return "124211";

                case 0x56:
                    return "411212";

                case 0x57:
                    return "421112";

                case 0x58:
                    return "421211";

                case 0x59:
                    return "212141";

                case 90:
                    return "214121";

                case 0x5b:
                    return "412121";

                case 0x5c:
                    return "111143";

                case 0x5d:
                    return "111341";

                case 0x5e:
                    return "131141";

                case 0x5f:
                    return "114113";

                case 0x60:
                    return "114311";

                case 0x61:
                    return "411113";

                case 0x62:
                    return "411311";

                case 0x63:
                    return "113141";

                case 100:
                    return "114131";

                case 0x65:
                    return "311141";

                case 0x66:
                    return "411131";

                case 0x67:
                    return "211412";

                case 0x68:
                    return "211214";

                case 0x69:
                    return "211232";

                case 0x6a:
                    return "2331112";
            }
            return str;
        }
    }
}
