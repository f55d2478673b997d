/*
 * Static string helpers: title-casing space-separated words, keeping only the ASCII digits, and
 * removing a repeated leading character down to a minimum length.
 */
using System;
using System.Text;

namespace QualeRo.Util
{
    public class StringUtils
    {
        public static string ToCamelCase(string str)
        {
            // Only the space character splits words, and empty entries are dropped, so "  hELLO
            // wORLD " becomes "Hello World".
            string[] parts = str.Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < parts.Length; i++)
            {
                if (i > 0) sb.Append(' ');
                sb.Append(parts[i].Substring(0, 1).ToUpper()); //letra inicial vira maiuscula
                sb.Append(parts[i].Substring(1).ToLower()); //o resto e minusculo
            }

            return sb.ToString();
        }

        public static string keepOnlyNumbers(String valor) {
            // Digits 0 to 9 are copied in order into a buffer as long as the input, so "(11) 98-7"
            // gives "11987".
            char[] chars = valor.ToCharArray();
            char[] res = new char[chars.Length];
            int nextChar = 0;
            for (int i = 0; i < chars.Length; i++) {
                if (chars[i] >= '0' && chars[i] <= '9') {
                    res[nextChar] = chars[i];
                    nextChar++;
                }
            }

            return new string(res, 0, nextChar);
        }

        public static string leftUnpad(String input, char charToRemove){
            return leftUnpad(input, charToRemove, 0);
        }

        public static string leftUnpad(String input, char charToRemove, int minSize)
        {
            int count;
            // The loop stops at the first other character or when only minSize characters are
            // left. For example, "000123" with '0' and 4 stops at 2 and gives "0123"; "000" with
            // minSize 0 gives "".
            for (count = 0; input.Length - count > minSize; count++)
            {
                if (input[count] != charToRemove)
                    break;
            }

            return input.Substring(count);
        }

    }
}
