// Plays Unity's part for OnlineAppChecker, which Unity would host:
//   dotnet run -- <server URL> <password>                  prints the value for the encryptedURL field
//   dotnet run -- <encrypted URL> <appID> <password>       sends the checker Awake, then OnLevelWasLoaded
using UnityEngine;

public class Program
{
	public static void Main(string[] args)
	{
		if (args.Length == 2)
		{
			System.Console.WriteLine(SimpleStringEncryption.encrypt(args[0], args[1]));
			return;
		}
		OnlineAppChecker checker = new OnlineAppChecker();
		checker.encryptedURL = args[0];
		checker.appID = int.Parse(args[1]);
		checker.password = args[2];
		checker.SendMessage("Awake");
		if (Application.isPlaying)
		{
			checker.SendMessage("OnLevelWasLoaded", 1);
		}
	}
}
