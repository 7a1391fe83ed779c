/*
 * Encrypts and decrypts strings with DES, using the key string's ASCII bytes as both key and IV.
 * Encrypt turns UTF-8 text into Base64 ciphertext and Decrypt reverses it, so both ends must be
 * built from the same key string.
 */
using System;
using System.Xml.XPath;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;

public class ENG_Encryption
{
    private byte[] Skey = new byte[8];

    public ENG_Encryption(string strKey)
    {
        // Each character becomes one byte, so an 8-character key string gives the 8 bytes Encrypt
        // requires; other lengths are kept here and only rejected by Encrypt.
        this.Skey = System.Text.ASCIIEncoding.ASCII.GetBytes(strKey);
    }

    public string Encrypt(string p_data)
    {
        if (Skey.Length != 8)
            throw (new Exception("Invalid key. Key length must be 8 byte."));
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        des.Key = Skey;
        des.IV = Skey;


        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);

        byte[] inData = System.Text.Encoding.UTF8.GetBytes(p_data.ToCharArray());

        cs.Write(inData, 0, inData.Length);
        cs.FlushFinalBlock();
        cs.Close();

        // 轉回string
        return Convert.ToBase64String(ms.ToArray());

    }

    public string Decrypt(string p_data)
    {
        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
        des.Key = Skey;
        des.IV = Skey;


        MemoryStream ms = new MemoryStream();
        CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);

        byte[] inData = Convert.FromBase64String(p_data);

        cs.Write(inData, 0, inData.Length);
        cs.FlushFinalBlock();
        cs.Close();
        // The text ends at the first zero byte found from index 1 in the stream's underlying
        // buffer, or at the buffer's end; e.g. bytes 'h','i',0 give length 2 and "hi".
        int length = 1;
        for (; length < ms.GetBuffer().Length; length++)
        {
            if (ms.GetBuffer()[length] == 0)
            {
                break;
            }
        }
        string str = System.Text.Encoding.UTF8.GetString(ms.GetBuffer(), 0, length);

        return str;
    }
}
