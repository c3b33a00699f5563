using UnityEngine;
using System.Collections.Generic;
using JsonFx.Json;


/// <summary>
/// The application's object: tells who is signed in and holds the target of its notifications.
/// </summary>
public class ApplicationController : MonoBehaviour {
	
	// the object that hears the application's notifications, set in the editor
	public GameObject notificationTarget;
	
	/// <summary>
	/// The email of the signed-in account, from the login info in the prefs; empty when signed out.
	/// </summary>
	public string getEmail()
	{
		string loginInfo = PlayerPrefs.GetString("login_info", string.Empty);
		if (loginInfo.Length == 0)
		{
			return string.Empty;
		}
		return new JsonReader(loginInfo).Deserialize<Dictionary<string, object>>()["email"].ToString();
	}
}
