/*
 * Encodes a string as the lowercase MD5 hex of plain plus password, then each char's decimal code,
 * every part ending in ';'; decrypt rebuilds the chars and returns them only when the recomputed
 * hash matches.
 */
using MD5;

public class SimpleStringEncryption
{
	public static string encrypt(string plain, string password)
	{
		MD5.MD5 md5 = new MD5.MD5();
		md5.Value = plain + password;
		string result = md5.FingerPrint.ToLower() + ";";
		foreach (char c in plain)
		{
			// For example "ab" gives hash;97;98;.
			result += ((int)c) + ";";
		}
		return result;
	}

	public static string decrypt(string encrypted, string password)
	{
		if (!encrypted[encrypted.Length - 1].Equals(';'))
		{
			return null;
		}

		int currentIndex = 0, nextIndex = encrypted.IndexOf(';', currentIndex + 1);
		string plain = string.Empty;
		string hash = encrypted.Substring(currentIndex, nextIndex - currentIndex);
		int currentCode = 0;
		while (nextIndex < encrypted.Length - 1)
		{
			currentIndex = nextIndex;
			nextIndex = encrypted.IndexOf(';', currentIndex + 1);
			try
			{
				currentCode = int.Parse(encrypted.Substring(currentIndex + 1, nextIndex - currentIndex - 1));
			}
			catch
			{
				// An unparseable code becomes char 0 rather than aborting; the hash comparison
				// below decides the result.
				currentCode = 0;
			}
			plain += ((char)currentCode).ToString();
		}

		MD5.MD5 md5 = new MD5.MD5();
		md5.Value = plain + password;
		if (md5.FingerPrint.ToLower() == hash)
		{
			return plain;
		}
		return null;
	}
}
