/*
 * Turns text into Base64 DES ciphertext and back, using the key and IV held in the class. Encrypt
 * goes from UTF-8 bytes through DES to Base64, Decrypt goes the other way, and both pass their
 * bytes through Transform. DbHelperSQL.ReSetStrConn calls Decrypt on connection strings.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GALDALIA.Tool.DEncrypt
{
	/// <summary>
	/// DES加密/解密，文本进，Base64文本出
	/// </summary>
	public static class DESEncrypt
	{
		// 项目自有的密钥与向量（各8字节）
		static readonly byte[] Key = Encoding.ASCII.GetBytes("GdLaUcAt");
		static readonly byte[] IV = Encoding.ASCII.GetBytes("UnCat048");

		/// <summary>
		/// 加密
		/// </summary>
		public static string Encrypt(string text)
		{
			byte[] data = Encoding.UTF8.GetBytes(text);
			using (var des = new DESCryptoServiceProvider())
			{
				return Convert.ToBase64String(Transform(des.CreateEncryptor(Key, IV), data));
			}
		}

		/// <summary>
		/// 解密
		/// </summary>
		public static string Decrypt(string text)
		{
			byte[] data = Convert.FromBase64String(text);
			using (var des = new DESCryptoServiceProvider())
			{
				return Encoding.UTF8.GetString(Transform(des.CreateDecryptor(Key, IV), data));
			}
		}

		/// <summary>
		/// Transform is disposed here, so each call needs a fresh encryptor or decryptor.
		/// </summary>
		static byte[] Transform(ICryptoTransform transform, byte[] data)
		{
			using (transform)
			using (var ms = new MemoryStream())
			{
				using (var cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
				{
					cs.Write(data, 0, data.Length);
				}
				// The CryptoStream must be disposed before ToArray, because disposing writes the
				// final padded block.
				return ms.ToArray();
			}
		}
	}
}
