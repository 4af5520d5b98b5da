/*
 * Decodes a server URL on wake, then after each level load posts an encoded timestamp, a hash of
 * timestamp plus password, and appID there, quitting the application or removing itself depending
 * on the reply.
 */
using UnityEngine;
using System.Collections;
using System;
public class OnlineAppChecker : MonoBehaviour
{		
	public int appID;
	public string password="12345678";
	public string encryptedURL;
	string url;
	void Awake()
	{
		DontDestroyOnLoad(this);		
		// A null result means a malformed string or a hash mismatch.
		url = SimpleStringEncryption.decrypt(encryptedURL,password);
		if(url==null)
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

		WWW request = new WWW(url, formData);
		yield return request;
		if(request.text!=null)
		{
			string result  = request.text.Trim();
			// Only an exact trimmed "true" quits; any other text destroys this component, ending
			// checks on later loads.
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
