using System;
namespace MD5
{
	public enum MD5InitializerConstant:uint
	{
		/// <summary>
		/// 状态字
		/// </summary>
		A= 0x67452301,
		/// <summary>
		/// 状态字
		/// </summary>
		B = 0xEFCDAB89,
		/// <summary>
		/// 状态字
		/// </summary>
		C = 0x98BADCFE,
		/// <summary>
		/// 状态字
		/// </summary>
		D = 0x10325476,
	}
	/// <summary>
	/// 当被哈希值被改变时发生的事件
	/// </summary>
	public class MD5ChangingEventArgs:EventArgs
	{
		/// <summary>
		/// 新的值
		/// </summary>
		public readonly byte[] NewData;
		/// <summary>
		/// 最新值的构造函数
		/// </summary>
		/// <param name="data">二进制数据</param>
		public MD5ChangingEventArgs(byte[] data)
		{
			byte[] r = new byte[data.Length];
			for (int i=0;i<data.Length;i++) r[i] = data[i];
			this.NewData=r;
		}
		public MD5ChangingEventArgs(string data)
		{
			byte[] r = new byte[data.Length];
			for (int i=0;i<data.Length;i++) r[i] = (byte)data[i];
			this.NewData=r;
		}
	}
	/// <summary>
	/// 当哈希值被改变发生的事件
	/// </summary>
	public class MD5ChangedEventArgs:EventArgs
	{
		public readonly byte[] NewData;
		public readonly String FingerPrint;
		public MD5ChangedEventArgs(byte[] data,string HashedValue)
		{
			byte[] r = new byte[data.Length];
			for (int i=0;i<data.Length;i++) r[i] = data[i];
			this.NewData=r;
			this.FingerPrint=HashedValue;
		}
		public MD5ChangedEventArgs(string data,string HashedValue)
		{
			byte[] r = new byte[data.Length];
			for (int i=0;i<data.Length;i++) r[i] = (byte)data[i];
			this.NewData=r;
			this.FingerPrint=HashedValue;
		}
	
	}
	/// <summary>
	/// MD5 fingerprint of a string
	/// </summary>
	public class MD5
	{
		string value;
		string fingerPrint;
		/// <summary>
		/// the string to hash, one byte a char
		/// </summary>
		public string Value
		{
			get { return value; }
			set
			{
				this.value = value;
				byte[] digest = System.Security.Cryptography.MD5.HashData(new MD5ChangingEventArgs(value).NewData);
				fingerPrint = BitConverter.ToString(digest).Replace("-", "");
			}
		}
		/// <summary>
		/// the digest of Value, 32 hex digits
		/// </summary>
		public string FingerPrint
		{
			get { return fingerPrint; }
		}
	}

}
