/*
 * Wraps Blowfish and clsRijndael string encryption so callers get a string back instead of an
 * exception. Each Blowfish and Rijndael method first clears the shared static lastErrorOccured and
 * returns an empty string for blank input. On an exception it stores the message there and returns
 * an empty string. Callers read lastError afterwards to tell a failure from blank input.
 */
using System;

namespace VelnoDex
{
	
	public class Security
	{
		/// <summary>
		/// Static, so static and instance calls share one value, overwritten by each call.
		/// </summary>
		static public string lastErrorOccured = "";

		public static string BlowfishEncrypt(string stringToEncrypt, string key)
		{
			lastErrorOccured = "";
			// Input such as "  " returns empty with no error recorded, so empty output alone does
			// not signal failure.
			if (stringToEncrypt.Trim().Length <  1) return "";

			Blowfish b = null;
			string returnValue = "";
			try 
			{
				b = new Blowfish(key);
				returnValue = b.Encrypt(stringToEncrypt);
			}
			catch (Exception e)
			{
				lastErrorOccured = e.Message;
				returnValue = "";
				
			}
			finally { b = null; }
			
			return returnValue;

		}

		public static string BlowfishDecrypt(string stringToDecrypt, string key)
		{
			lastErrorOccured = "";
			if (stringToDecrypt.Trim().Length < 1) return "";

			Blowfish b = null;
			string returnValue = "";
			try 
			{
				b = new Blowfish(key);
				returnValue = b.Decrypt(stringToDecrypt);
			}
			catch (Exception e)
			{
				returnValue = "";
				lastErrorOccured = e.Message;
				
			}
			finally { b = null; }

			return returnValue;
		}

		public static string MaxBloxDecrypt(string stringToDecrypt)
		{
			// Fixed key, so this decrypts only text made with that same key, such as
			// MaxBloxEncrypt output.
			return BlowfishDecrypt(stringToDecrypt, "BLOWFISH_KEY_PLACEHOLDER");
		}
		public static string MaxBloxEncrypt(string stringToEncrypt)
		{
			return BlowfishEncrypt(stringToEncrypt, "BLOWFISH_KEY_PLACEHOLDER");
		}

		

		public string RijndaelEncrypt(string stringToEncrypt, string key)
		{
			lastErrorOccured = "";
			if (stringToEncrypt.Trim().Length < 1) return "";

			clsRijndael r = null;
			string returnValue = "";
			try
			{
				r = new clsRijndael();
				returnValue = r.Encrypt(stringToEncrypt, key);
			}
			catch (Exception e)
			{
				lastErrorOccured = e.Message;
				returnValue = "";

			}
			finally { r = null; }
			
			return returnValue;


		}

		public string RijndaelDecrypt(string stringToDecrypt, string key)
		{
			lastErrorOccured = "";
			if (stringToDecrypt.Trim().Length < 1) return "";

			clsRijndael r = null;
			string returnValue = "";
			try
			{
				r = new clsRijndael();
				returnValue = r.Decrypt(stringToDecrypt, key);
				
			}
			catch (Exception e)
			{
				lastErrorOccured = e.Message;
				return "";

			}
			finally { r = null; }
			
			return returnValue;


		}

		/// <summary>
		/// Reads the static field, so it also reports failures from the static Blowfish methods.
		/// </summary>
		public string lastError 
		{
			get { return lastErrorOccured; }
		}
	}
}
