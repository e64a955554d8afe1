/*
 * Encrypts and decrypts bytes with AES-256 in CBC mode with PKCS7 padding under a fixed key. Each
 * encryption draws a fresh random IV and appends it after the ciphertext; decryption takes the
 * last 16 bytes as the IV. Both directions log and return null on any exception.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.IO;
using System;
using System.Text;

namespace App
{
	public static class Crypt
	{
		private static readonly byte[] CyptKey = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY_32_BYTES_LONG___");

		/// <summary>
		/// GenerateIV gives every instance a new IV; Decrypt then overwrites it with the stored
		/// one.
		/// </summary>
		static AesCryptoServiceProvider GetCryptInstance()
		{
			var aes = new AesCryptoServiceProvider();
			aes.BlockSize = 128;
			aes.KeySize = 256;
			aes.Key		= CyptKey;
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.GenerateIV();

			return aes;
		}

		public static byte[] Encrypt(string src)
		{
			return Encrypt(Encoding.UTF8.GetBytes(src));
		}

		public static byte[] Encrypt(byte[] src)
		{
			try
			{
				var aes = GetCryptInstance();
				using (ICryptoTransform encrypt = aes.CreateEncryptor())
				{
					// The output is the ciphertext, padded to a multiple of 16, followed by the
					// 16-byte IV; for example 5 input bytes give 16 + 16 = 32 bytes.
					byte[] buff = encrypt.TransformFinalBlock(src, 0, src.Length);
					
					using (MemoryStream stream = new MemoryStream())
					{
						stream.Write(buff, 0, buff.Length);
						stream.Write(aes.IV, 0, aes.IV.Length);

						return stream.ToArray();
					}
				}
			}
			catch (Exception e)
			{
				Debug.LogError("Encryption failure");
				Debug.LogException(e);
			}
			return null;
		}

		public static byte[] Decrypt(byte[] src)
		{
			try 
			{
				var aes = GetCryptInstance();
				byte[] IV = new byte[16];
				Array.Copy(src, src.Length - 16, IV, 0, 16);
				aes.IV = IV;

				using (ICryptoTransform decrypt = aes.CreateDecryptor())
				{
					return decrypt.TransformFinalBlock(src, 0, src.Length - 16);
				}
			}
			catch (Exception e)
			{
				Debug.LogError("Decryption failure");
				Debug.LogException(e);
			}
			return null;
		}
	}
}
