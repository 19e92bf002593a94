/*
 * Turns printable ASCII text into the character string for a Code 128 barcode font: a start
 * character, then the data in code set B or, for runs of digits, packed two per character in code
 * set C, then a modulo-103 check character and a stop character. codeIt walks the input once and
 * asks testNumeric whether the next few characters are all digits, which decides when to switch
 * sets.
 */
namespace LanmeDex.BL
{
    public class Code128
    {
        public static  string codeIt(string pTextToCode)
		{
            char[] text = pTextToCode.ToCharArray();
            foreach (char ch in text)
            {
                if ((ch < ' ') | (((int)ch) > 0x7e))
                {
                    return null;
                }
            }
            int num2 = 0;
            int checksum = 0;
            bool codeB = true;
            string encoded = "";
            for (int i = 0; i < text.Length; i++)
            {
                int wert;
                if (codeB)
                {
                    // Code C is entered for 4 digits at the start or in the last four characters,
                    // otherwise only for 6; e.g. "AB123456" switches at i=2 because positions 2 to
                    // 7 are six digits.
                    wert = ((i == 0) || ((i + 3) == (pTextToCode.Length - 1))) ? 4 : 6;
                    if (testNumeric(text, i, wert) < 0)
                    {
                        encoded = encoded + ((i == 0) ? 'Í' : ((char)0xc7)).ToString();
                        codeB = false;
                    }
                    else if (i == 0)
                    {
                        encoded = encoded + "Ì";
                    }
                }
                if (!codeB)
                {
                    if (testNumeric(text, i, 2) < 0)
                    {
                        wert = int.Parse(string.Concat(new object[] { text[i], text[i + 1] }));
                        // A digit pair gives a value of 0 to 99, mapped to a character: 12 becomes
                        // 44, 95 becomes 195.
                        wert += (wert < 0x5f) ? 0x20 : 100;
                        encoded = encoded + ((char)wert).ToString();
                        i++;
                    }
                    else
                    {
                        encoded = encoded + "È";
                        codeB = true;
                    }
                }
                if (codeB)
                {
                    encoded = encoded + text[i].ToString();
                }
            }
            for (int j = 0; j < encoded.Length; j++)
            {
                int wert = encoded[j];
                // Reverses that mapping, e.g. 'Ì' (204) gives 104, and sums the first value plus
                // each later value times its position, mod 103.
                wert -= (wert < 0x7f) ? 0x20 : 100;
                checksum = ((((j == 0) ? wert : checksum) + (j * wert)) % 0x67);
            }
            checksum += (checksum < 0x5f) ? 0x20 : 100;
            return (encoded + "" + ((char)checksum) + 'Î');
		}
		
		/// <summary>
		/// Returns -1 only when the mini characters from i are all digits; a non-digit, or a window
		/// running past the end, gives a value of 0 or more.
		/// </summary>
		private static int testNumeric(char[] text, int i, int mini)
		{
            mini--;
            if ((i + mini) < text.Length)
            {
                while (mini >= 0)
                {
                    if ((text[i + mini] < '0') | (text[i + mini] > '9'))
                    {
                        return mini;
                    }
                    mini--;
                }
            }
            return mini;
		}
    }
}
