/*
 * Rijndael encryption of strings, with the key and IV both derived from a password through PBKDF2.
 * Text is UTF-8 encoded and ciphertext is Base64.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace VelnoDex
{
	public class clsRijndael
	{
		/// <summary>
		/// The salt is fixed, so Decrypt derives the same key and IV that Encrypt used.
		/// </summary>
		static readonly byte[] salt = Encoding.UTF8.GetBytes("VelnoDex");

		public string Encrypt(string plainText, string key)
		{
			return Convert.ToBase64String(Run(true, Encoding.UTF8.GetBytes(plainText), key));
		}

		public string Decrypt(string cipherText, string key)
		{
			return Encoding.UTF8.GetString(Run(false, Convert.FromBase64String(cipherText), key));
		}

		static byte[] Run(bool encrypt, byte[] input, string key)
		{
			Rfc2898DeriveBytes derived = new Rfc2898DeriveBytes(key, salt);
			RijndaelManaged rijndael = new RijndaelManaged();
			rijndael.Key = derived.GetBytes(32);
			// The IV is the 16 derived bytes that follow the 32 key bytes, so the two GetBytes
			// calls must stay in this order.
			rijndael.IV = derived.GetBytes(16);
			// With the default CBC mode and PKCS7 padding, a wrong password usually fails the
			// padding check and throws.
			return (encrypt ? rijndael.CreateEncryptor() : rijndael.CreateDecryptor()).TransformFinalBlock(input, 0, input.Length);
		}
	}
}
