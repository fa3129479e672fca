using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Ixrorio.Licensing
{
	/// <summary>
	/// Encrypts short texts with a key given by the caller (AES, the key hashed with SHA-256, a
	/// fresh IV in front of the cipher text) and writes them as Base64.
	/// </summary>
	public class CypherTranslator
	{
		private byte[] key;

		public CypherTranslator(string key)
		{
			using (SHA256 sha = SHA256.Create())
			{
				this.key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			}
		}

		public string Encrypt(string s)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.GenerateIV();
				using (MemoryStream stream = new MemoryStream())
				{
					stream.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream crypto = new CryptoStream(stream, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] plain = Encoding.UTF8.GetBytes(s);
						crypto.Write(plain, 0, plain.Length);
					}
					return Convert.ToBase64String(stream.ToArray());
				}
			}
		}

		public string Decrypt(string s)
		{
			byte[] data = Convert.FromBase64String(s);
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] plain = decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
					return Encoding.UTF8.GetString(plain);
				}
			}
		}
	}
}
