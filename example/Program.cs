// The start: does Unity's part for the scripts. It keeps the signed-in email (the argument; none
// means signed out) in the prefs as the login leaves it, builds the scene, sends Start, then
// broadcasts each message read from standard input, one a line, as the buttons and the fade
// callback do, and prints what the scene shows after Start and after each message.
using System;
using System.Collections;
using JsonFx.Json;
using UnityEngine;

public class Program
{
	static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			PlayerPrefs.SetString("login_info", JsonWriter.Serialize(new Hashtable { { "email", args[0] } }));
		}
		Scene scene = new Scene();
		scene.broadcast("Start");
		Console.WriteLine("Start: " + scene.describe());
		string message;
		while ((message = Console.ReadLine()) != null)
		{
			message = message.Trim();
			if (message.Length == 0)
			{
				continue;
			}
			scene.broadcast(message);
			Console.WriteLine(message + ": " + scene.describe());
		}
	}
}
