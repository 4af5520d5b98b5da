// Stand-in for the Unity engine, which cannot run here: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static void DontDestroyOnLoad(Object target)
		{
		}

		public static void Destroy(Object obj)
		{
			Console.WriteLine("Destroy " + obj.GetType().Name);
		}
	}

	public class MonoBehaviour : Object
	{
		/// <summary>
		/// Runs the coroutine through at once; Unity instead resumes it over frames.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}

		public void SendMessage(string methodName, params object[] value)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, value);
		}
	}

	public static class Application
	{
		public static bool isPlaying = true;

		public static void Quit()
		{
			isPlaying = false;
			Console.WriteLine("Application.Quit");
		}
	}

	public class WWWForm
	{
		public List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	public class WWW
	{
		public string text;

		/// <summary>
		/// Blocks until the reply comes, unlike Unity's WWW, which loads in the background.
		/// </summary>
		public WWW(string url, WWWForm form)
		{
			try
			{
				using (HttpClient client = new HttpClient())
				{
					HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
					text = response.Content.ReadAsStringAsync().Result;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e.GetBaseException().Message);
			}
		}
	}
}
