/*
 * Verifies RSA signatures over a SHA-1 hash of the data and throws when the check fails, instead
 * of returning false. The string overload first turns UTF-8 text and a Base64 signature into
 * bytes.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BELLERO
{
    class HashUtil
    {
        public static void VerifyData(RSACryptoServiceProvider key, byte[] data, byte[] sign)
        {
            // 公開鍵 データ 署名
            if (!key.VerifyData(data, "SHA1", sign))
            {
                throw new Exception( Properties.Resources.StringErrVerifySign );
            }
        }

        public static void VerifyData_Utf8_64(RSACryptoServiceProvider key, string data, string sign64)
        {
            byte[] data2 = Encoding.UTF8.GetBytes(data);
            // Throws FormatException when sign64 is not valid Base64.
            byte[] sign = Convert.FromBase64String(sign64);
            VerifyData(key, data2, sign);
        }
    }
}
