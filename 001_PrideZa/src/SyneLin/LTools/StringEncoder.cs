/*
 * Masks strings by XOR with a key that grows by one per byte, in UTF-16 by default or UTF-8 when
 * param is '8', and exchanges the masked bytes as uppercase hex without separators.
 */
using System;
using System.Linq;
using System.Text;
using System.Security;

namespace SyneLin.LTools
{
   internal class StringEncoder
   {

      #region Methods

      internal string Decrypt(Func<byte[]> input, byte key, char param = '\0')
      {
         Encoding enc = Encoding.Unicode;
         if (param == '8') enc = Encoding.UTF8;

         byte[] inputArray = input();
         byte[] byteArray = new byte[inputArray.Length];
         for (int i = 0; i < inputArray.Length; i++)
         {

            byteArray[i] = (byte)(inputArray[i] ^ key);

            // After 254 or 255 the key wraps to 0, so a start key of 253 XORs bytes with 253, 254,
            // 0, 1 and so on. Encrypt steps the same way, so the two are inverses for the same key
            // and param.
            if (key > 253) key = 0; else key++;
         }
         return enc.GetString(byteArray);
      }

      internal string Encrypt(string input, byte key, char param = '\0')
      {
         Encoding enc = Encoding.Unicode;
         if (param == '8') enc = Encoding.UTF8;

         byte[] byteArray = enc.GetBytes(input);

         for (int i = 0; i < byteArray.Length; i++)
         {
            byteArray[i] = (byte)(byteArray[i] ^ key);
            if (key > 253) key = 0; else key++;
         }
         // BitConverter produces "0A-1F"; removing the dashes gives the form StringToByteArray
         // parses.
         return BitConverter.ToString(byteArray).Replace("-", "");
      }

      internal string Decrypt(string input, byte key, char param = '\0')
      {
         return Decrypt(() => StringToByteArray(input), key, param);
      }

      /// <summary>
      /// Turns each pair of hex digits at an even offset into one byte, so "0A1F" becomes {0x0A,
      /// 0x1F}; with an odd length the last Substring throws.
      /// </summary>
      internal static byte[] StringToByteArray(string hex)
      {
         return Enumerable.Range(0, hex.Length)
            .Where(x => x % 2 == 0)
            .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
            .ToArray();  
      }

      /// <summary>
      /// Runs the text through UTF-16 and UTF-8 byte arrays and returns the decoded string.
      /// </summary>
      internal static string UnicodeToUTF8(string str)
      {
         string resultString = string.Empty;
         byte[] array1 = Encoding.Unicode.GetBytes(str);
         byte[] array2 = Encoding.Convert(Encoding.Unicode, Encoding.UTF8, array1);
         resultString = Encoding.UTF8.GetString(array2);
         return resultString;
      }
      #endregion
   }
}
