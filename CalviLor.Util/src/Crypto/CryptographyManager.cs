/*
 * Encrypts strings with RC2 into uppercase hex text and turns such hex text back into strings with
 * the caller's key. Encrypt appends CRYPTO_CONST to texts shorter than four characters, and
 * Decrypt strips it again, so short inputs come back unchanged. Both methods build their own RC2
 * provider on each call.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace CalviLor.Util.Crypto
{
    public class CryptographyManager : IDisposable
    {
        public const string CRYPTO_CONST = "&%$%1$#£";
        public static readonly byte[] CRYPTO_KEY = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };

        private RC2CryptoServiceProvider _lazyProvider;
        public RC2CryptoServiceProvider Provider
        {
            get
            {
                if (this._lazyProvider == null)
                {
                    this._lazyProvider = new RC2CryptoServiceProvider();
                }

                return this._lazyProvider;
            }
        }

        public virtual string Decrypt(string dText, Byte[] key)
        {
            // A null text or key returns null instead of throwing, as in Encrypt.
            if (dText == null)
                return null;
            if (key == null)
                return null;

            string tmp;

            byte[] bDecrypted;
            // Two hex digits make one byte: "0AFF" gives 0x0A and 0xFF. An odd trailing digit is
            // dropped by the integer division.
            byte[] BText = new byte[dText.Length / 2];
            if (dText.Length > 0)
            {
                for (int i = 0; i < dText.Length / 2; i++)
                {

                    string BTextStr = dText.Substring(2 * i, 2);
                    BText[i] = Convert.ToByte(BTextStr, 16);

                }

            }
            RC2CryptoServiceProvider RC2CSP = new RC2CryptoServiceProvider();
            RC2CSP.Key = key;
            RC2CSP.IV = new byte[8];
            bDecrypted = RC2CSP.CreateDecryptor().TransformFinalBlock(BText, 0, BText.Length);
            // Encrypt also uses Encoding.Default, so a round trip only holds when both sides share
            // the same default encoding.
            tmp = System.Text.Encoding.Default.GetString(bDecrypted, 0, (int)bDecrypted.Length);
            // Strips the marker only when the result ends with it and is fewer than four
            // characters longer than it, which matches the texts Encrypt padded.
            if ((tmp.Length - CryptographyManager.CRYPTO_CONST.Length) < 4 && (tmp.Length - CryptographyManager.CRYPTO_CONST.Length) >= 0
                && tmp.EndsWith(CryptographyManager.CRYPTO_CONST, StringComparison.Ordinal))
                tmp = tmp.Substring(0, tmp.Length - CryptographyManager.CRYPTO_CONST.Length);
            return tmp;

        }
        public virtual string Encrypt(string eText, Byte[] Key)
        {
            if (eText == null)
                return null;
            if (Key == null)
                return null;
            if (eText.Length < 4)
            {
                eText = eText + CryptographyManager.CRYPTO_CONST;
            }
            string en;
            byte[] Buffer = null;

            Buffer = System.Text.Encoding.Default.GetBytes(eText);
            RC2CryptoServiceProvider RC2CSP = new RC2CryptoServiceProvider();
            RC2CSP.Key = Key;
            RC2CSP.IV = new byte[8];
            byte[] bEncrypted = RC2CSP.CreateEncryptor().TransformFinalBlock(Buffer, 0, Buffer.Length);
            //Ricsrivo stringa
            en = "";
            long elemEncrypted = bEncrypted.Length;
            for (int i = 0; i < elemEncrypted; i++)
            {
                // Each byte becomes two uppercase hex digits. For example, 10 gives "a", then "A",
                // then "0A", the form Decrypt parses.
                en += Convert.ToString(bEncrypted[i], 16).ToUpper().PadLeft(2, '0');
            }
            return en;
        }

        public void Dispose()
        {

        }


    }
}
