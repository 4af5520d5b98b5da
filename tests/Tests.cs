/*
 * Checks the MD5 digest of a known input, the string cipher's round trip and its rejections, and
 * when OnlineAppChecker quits. Run serves one fixed reply from a local HttpListener while the
 * checker is sent Awake and then OnLevelWasLoaded, and reports Application.isPlaying afterwards.
 */
using System.Net;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class Tests
{
	const string URL = "http://127.0.0.1:8766/";

	[Fact]
	public void MD5FingerPrint()
	{
		MD5.MD5 md5 = new MD5.MD5();
		md5.Value = "abc";
		Assert.Equal("900150983cd24fb0d6963f7d28e17f72", md5.FingerPrint.ToLower());
	}

	[Fact]
	public void EncryptDecrypt()
	{
		string encrypted = SimpleStringEncryption.encrypt("abc", "pw");
		Assert.Equal("abc", SimpleStringEncryption.decrypt(encrypted, "pw"));
		// A wrong password, an altered value or a dropped trailing separator must each make
		// decrypt return null.
		Assert.Null(SimpleStringEncryption.decrypt(encrypted, "px"));
		Assert.Null(SimpleStringEncryption.decrypt(encrypted.Replace(";98;", ";97;"), "pw"));
		Assert.Null(SimpleStringEncryption.decrypt(encrypted.TrimEnd(';'), "pw"));
	}

	[Fact]
	public void CheckerQuitsOnBadURLOrTrueReply()
	{
		Application.isPlaying = true;
		OnlineAppChecker checker = new OnlineAppChecker();
		checker.encryptedURL = SimpleStringEncryption.encrypt(URL, "pw").Replace(";58;", ";59;");
		checker.password = "pw";
		checker.SendMessage("Awake");
		Assert.False(Application.isPlaying);

		Assert.True(Run(checker, "false"));
		Assert.False(Run(checker, "true"));
	}

	static bool Run(OnlineAppChecker checker, string reply)
	{
		// Reset here, since an earlier Quit in the stub leaves isPlaying false.
		Application.isPlaying = true;
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(URL);
		// Started before the checker is messaged so its request finds a listener; the task answers
		// a single request only.
		listener.Start();
		Task.Run(() =>
		{
			HttpListenerContext context = listener.GetContext();
			byte[] body = System.Text.Encoding.ASCII.GetBytes(reply);
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		});
		checker.encryptedURL = SimpleStringEncryption.encrypt(URL, "pw");
		checker.SendMessage("Awake");
		checker.SendMessage("OnLevelWasLoaded", 1);
		listener.Stop();
		return Application.isPlaying;
	}
}
