/*
 * Blowfish encryption of strings through BouncyCastle, in ECB mode with PKCS7 padding. Text is
 * UTF-8 encoded and ciphertext travels as Base64. Encrypt and Decrypt both go through Run, which
 * builds a fresh cipher each call, so the key is the only state kept between calls.
 */
using System;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;

namespace VelnoDex
{
	public class Blowfish
	{
		KeyParameter key;

		public Blowfish(string key)
		{
			// BouncyCastle's Blowfish accepts only 4 to 56 key bytes, so a 3-byte key like "abc"
			// fails when Run calls Init.
			this.key = new KeyParameter(Encoding.UTF8.GetBytes(key));
		}

		public string Encrypt(string plainText)
		{
			return Convert.ToBase64String(Run(true, Encoding.UTF8.GetBytes(plainText)));
		}

		public string Decrypt(string cipherText)
		{
			return Encoding.UTF8.GetString(Run(false, Convert.FromBase64String(cipherText)));
		}

		byte[] Run(bool encrypt, byte[] input)
		{
			PaddedBufferedBlockCipher cipher = new PaddedBufferedBlockCipher(new EcbBlockCipher(new BlowfishEngine()), new Pkcs7Padding());
			cipher.Init(encrypt, key);
			// Output is padded to whole 8-byte blocks: 14 input bytes give 16, and an exact 8
			// bytes gains a full extra block.
			return cipher.DoFinal(input);
		}
	}
}
