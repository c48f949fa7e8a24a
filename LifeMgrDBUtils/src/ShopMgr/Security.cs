/*
 * Protects strings with Windows DPAPI at machine scope and converts between plain and secure
 * strings. EncryptString turns a SecureString into UTF-16 bytes, protects them with a fixed
 * entropy and returns Base64. DecryptString reverses these steps and returns an empty SecureString
 * on any failure. Data protected on one machine can only be decrypted on that machine, though by
 * any account there.
 */
using System;
using System.Text;

namespace ShopMgr
{
    using System;
    using System.Text;
    using System.Security;
    using System.Security.Cryptography;
    using System.Runtime.InteropServices;

    public class Security
    {
        // Entropy is the additional input that may be used to protect the specified plain-text data.
        public static string EncryptString(SecureString input)
        {
            byte[] encryptedData = ProtectedData.Protect(
                Encoding.Unicode.GetBytes(ToInsecureString(input)),
                entropy,
                DataProtectionScope.LocalMachine);
            string ret = Convert.ToBase64String(encryptedData);
            return ret;
        }

        public static SecureString DecryptString(string encryptedData)
        {
            try
            {
                byte[] decryptedData = ProtectedData.Unprotect(
                    Convert.FromBase64String(encryptedData),
                    entropy,
                    DataProtectionScope.LocalMachine);
                return ToSecureString(Encoding.Unicode.GetString(decryptedData));
            }
            catch
            {
                // Bad Base64, data from another machine or different entropy all end here, so
                // callers see an empty password instead of an exception.
                return new SecureString();
            }
        }

        public static SecureString ToSecureString(string input)
        {
            SecureString secure = new SecureString();
            foreach (char c in input)
            {
                secure.AppendChar(c);
            }
            // Locked against further changes once built.
            secure.MakeReadOnly();
            return secure;
        }

        internal static string ToInsecureString(SecureString input)
        {
            string returnValue = string.Empty;
            // Copies the secret into unmanaged memory and reads it into a managed string; the
            // finally block zeroes and frees the unmanaged copy even if reading fails.
            IntPtr ptr = Marshal.SecureStringToBSTR(input);
            try
            {
                returnValue = Marshal.PtrToStringBSTR(ptr);
            }
            finally
            {
                Marshal.ZeroFreeBSTR(ptr);
            }
            return returnValue;
        }

        /// <summary>
        /// EncryptString and DecryptString must use these same bytes, so changing them makes every
        /// stored value undecryptable.
        /// </summary>
        private static readonly byte[] entropy = Encoding.Unicode.GetBytes("ENTROPY_PLACEHOLDER");
    }
}
