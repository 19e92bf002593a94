// This code translate a numberic or alpha numeric string 
// to a barcode 128C format.
//

namespace IxnoRix
{
    public class Code128
    {
        /// <summary>
        /// Returns "" for null or empty input and null when any character lies outside printable
        /// ASCII 32 to 126. Otherwise it returns mode and data characters, a weighted check
        /// character and a stop character. While chiffre is true, characters are copied one at a
        /// time; while it is false, digits are packed two per character.
        /// </summary>
        public static string codeIt(string pTextToCode)
        {
            if (string.IsNullOrEmpty(pTextToCode))
                return "";
            else
            {
                char[] text;
                int sum = 0;
                int unit;

                string result;
                int i;
                int mini;
                bool chiffre = true;


                // We initialize useful variables
                i = mini = 0;
                result = "";
                text = pTextToCode.ToCharArray();

                // Forbidden character.
                foreach (char c in text)
                {
                    if (c < 32 || c > 126)
                        return null;
                }

                // Encode
                while (i < text.Length)
                {
                    if (chiffre)
                    {
                        // Switching to pair packing needs a run of 4 digits at the start or when
                        // exactly 4 characters remain, and 6 elsewhere; testNumeric returns a
                        // negative value when that many digits follow.
                        mini = ((i == 0) || (i + 3 == text.Length - 1)) ? 4 : 6;
                        mini = testNumeric(text, i, mini);
                        if (mini < 0)
                        {
                            result += (char)((i == 0 ? 205 : 199));
                            chiffre = false;
                        }
                        else
                        {
                            if ((i == 0))
                                result += "Ì";
                        }
                    }

                    if (!chiffre)
                    {
                        mini = testNumeric(text, i, 2);
                        if (mini < 0)
                        {
                            // A pair value from 0 to 99 becomes one character: values under 95 add
                            // 32 and the rest add 100, so 12 becomes ',' and 95 becomes 195.
                            unit = int.Parse(text[i].ToString() + text[i + 1].ToString());
                            unit += (unit < 95) ? 32 : 100;
                            result += (char)unit;
                            i += 2;
                        }
                        else
                        {
                            // Fewer than two digits follow, so a marker character switches back to
                            // copying single characters.
                            result += "È";
                            chiffre = true;
                        }
                    }

                    if (chiffre)
                    {
                        result += text[i++].ToString();
                    }
                }

                // add check character
                for (int loop = 0; loop < result.Length; loop++)
                {
                    unit = result[loop];
                    unit -= (unit < 127) ? 32 : 100;
                    // Modulo-103 weighted sum after undoing the 32 or 100 shift, where the first
                    // character counts once and each later one is multiplied by its index. For
                    // "1234", the values 105, 12 and 34 give 2, then 14, then 82, so the check
                    // character is 82 + 32 = 'r'.
                    sum = ((loop == 0 ? unit : sum) + loop * unit) % 103;
                }
                sum += (sum < 95) ? 32 : 100;

                // add stop character
                string final = result + ((char)sum).ToString() + "Î";

                // return code.
                return final;
            }
        }

        /// <summary>
        /// Checks text[i] to text[i + mini - 1] from the end backwards. It returns -1 if all are
        /// digits and the index of the first non-digit met otherwise; if the span runs past the end
        /// of text, it returns a non-negative value without checking.
        /// </summary>
        private static int testNumeric(char[] text, int i, int mini)
        {
            mini--;
            if ((i + mini) < text.Length)
            {
                for (; mini >= 0; mini--)
                    if (text[i + mini] < '0' || text[i + mini] > '9')
                        break;
            }

            return mini;
        }
    }
}
