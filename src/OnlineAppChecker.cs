using UnityEngine;
using System.Collections;
using System;
public class OnlineAppChecker : MonoBehaviour
{		
	public int appID;
	public string password="12345678";
	public string encryptedURL;
	string str;
	void Awake()
	{
		DontDestroyOnLoad(this);		
		str = SimpleStringEncryption.decrypt(encryptedURL,password);
		if(str==null)
		{
			Application.Quit();
		}
	}
	
	void OnLevelWasLoaded(int level) 
	{
		StartCoroutine(CheckApp());
	}
	
	IEnumerator CheckApp()
	{
		password= password.Trim();
		WWWForm formData = new WWWForm();
		string timestamp = DateTime.Now.Ticks.ToString();
		MD5.MD5 md5 = new MD5.MD5();
		md5.Value = timestamp + password;
		formData.AddField("timestamp", SimpleStringEncryption.encrypt(timestamp,password));
		formData.AddField("hash", SimpleStringEncryption.encrypt(md5.FingerPrint.ToLower() ,password));
		formData.AddField("appID", SimpleStringEncryption.encrypt(appID.ToString() ,password));

		WWW item = new WWW(str, formData);
		yield return item;
		if(item.text!=null)
		{
			string result  = item.text.Trim();
			if(result=="true")
			{
				Application.Quit();
			}
			else
			{
				Destroy(this);
			}
			
		}
	}
}
