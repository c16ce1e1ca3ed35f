/*
 * Converts between SecureString, plain strings and Base64 text protected for the current Windows
 * user with ProtectedData. EncryptString protects the UTF-16 bytes of the plain text with a fixed
 * entropy and Base64-encodes the result, and DecryptString reverses each step back into a
 * read-only SecureString.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Security;
using System.Runtime.InteropServices;



namespace SyneLin.LTools
{
   internal class SecureStringTools
    {
        /// <summary>
        /// Passed to both Protect and Unprotect; data protected with one entropy value only
        /// unprotects with the same one.
        /// </summary>
        private static byte[] entropy = System.Text.Encoding.Unicode.GetBytes("ENTROPY_PLACEHOLDER");
        internal static string EncryptString(System.Security.SecureString input)
        {
            // Null input returns null instead of ciphertext.
            if (input != null)
            {
                byte[] encryptedData = System.Security.Cryptography.ProtectedData.Protect(
                    System.Text.Encoding.Unicode.GetBytes(ToInsecureString(input)),
                    entropy,
                    System.Security.Cryptography.DataProtectionScope.CurrentUser);
                return Convert.ToBase64String(encryptedData);
            }
            return null;
        }

        /// <summary>
        /// The result is read-only; a null input throws when it is enumerated.
        /// </summary>
        internal static SecureString ToSecureString(string input)
        {
            SecureString secure = new SecureString();
            foreach (char c in input)
            {
                secure.AppendChar(c);
            }
            secure.MakeReadOnly();
            return secure;
        }

        /// <summary>
        /// Any failure, such as bad Base64, data from another user or different entropy, yields an
        /// empty SecureString instead of an exception.
        /// </summary>
        internal static SecureString DecryptString(string encryptedData)
        {
            try
            {
                byte[] b = System.Security.Cryptography.ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    entropy,
                    System.Security.Cryptography.DataProtectionScope.CurrentUser);

                return ToSecureString(Encoding.Unicode.GetString(b));
            }
            catch
            {
                return new SecureString();
            }
        }

        internal static string ToInsecureString(SecureString input)
        {
            string returnValue = string.Empty;
            IntPtr ptr = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(input);

            try
            {
                returnValue = Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                // The BSTR copy is zeroed before it is freed, even if the conversion throws.
                Marshal.ZeroFreeBSTR(ptr);
            }
            return returnValue;
        }
    }
}
