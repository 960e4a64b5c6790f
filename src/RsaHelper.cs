using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin;

/// <summary>
/// RSA on strings, with the key pair kept in the user's key store under a container named by the
/// key; the cipher is Base64, and an empty text stays empty.
/// </summary>
public static class RsaHelper
{
	private const string DefaultContainer = "Obsalin";

	public static string EncryptRSA(this string text, string key)
	{
		if (string.IsNullOrEmpty(text)) return "";
		using RSACryptoServiceProvider rsa = Open(key);
		return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
	}

	public static string DecryptRSA(this string text, string key)
	{
		if (string.IsNullOrEmpty(text)) return "";
		using RSACryptoServiceProvider rsa = Open(key);
		return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
	}

	private static RSACryptoServiceProvider Open(string key)
	{
		CspParameters parameters = new CspParameters { KeyContainerName = string.IsNullOrEmpty(key) ? DefaultContainer : key };
		return new RSACryptoServiceProvider(2048, parameters);
	}
}
