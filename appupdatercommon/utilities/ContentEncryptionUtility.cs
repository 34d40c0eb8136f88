using System;
using System.Security.Cryptography;
using System.Text;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// Reads a secret (a proxy password) that the calling program stored encrypted for the current user:
    /// Base64 text of data protected with the user's data-protection key.
    /// </summary>
    public static class ContentEncryptionUtility
    {
        public static string DecodeDecrypt(string encoded)
        {
            if (string.IsNullOrEmpty(encoded)) return "";
            byte[] plain = ProtectedData.Unprotect(Convert.FromBase64String(encoded), null, DataProtectionScope.CurrentUser);
            return Encoding.UTF8.GetString(plain);
        }
    }
}
