using Xunit;

public class Tests
{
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
		Assert.Null(SimpleStringEncryption.decrypt(encrypted, "px"));
		Assert.Null(SimpleStringEncryption.decrypt(encrypted.Replace(";98;", ";97;"), "pw"));
		Assert.Null(SimpleStringEncryption.decrypt(encrypted.TrimEnd(';'), "pw"));
	}
}
