/*
 * Tests that drive the example scene with the broadcasts the program uses and check what the
 * controllers changed. Each test gets a new scene, started with someone signed in, on top of the
 * reset that FreshState's constructor runs first. Dispose deactivates the scene afterward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scene as the example builds it, started as Unity starts it, with someone signed in.
public class SceneTests : FreshState, IDisposable
{
	private readonly Scene scene_;

	public SceneTests()
	{
		// This must come after the base constructor's clearing of the prefs, which C# runs first,
		// and before Start, so the account screen has an email to show.
		PlayerPrefs.SetString("login_info", "{\"email\":\"someone@example.com\"}");
		scene_ = new Scene();
		scene_.broadcast("Start");
	}

	// so that GameObject.Find no longer sees this scene
	public void Dispose()
	{
		foreach (GameObject root in scene_.roots)
		{
			root.SetActiveRecursively(false);
		}
	}

	private string accountLine { get { return scene_.accountView.GetComponent<SpriteText>().Text; } }
	private bool blur { get { return scene_.mainCamera.GetComponent<BlurEffect>().enabled; } }

	[Fact]
	public void accountScreenShowsTheEmailAndLogsOut()
	{
		Assert.Equal("someone@example.com", accountLine);
		List<WorkoutSession> loaded = WorkoutSessionLibrary.sharedManager.customSessions();
		// Written after the library has loaded once. The single Saved session found after logout
		// therefore shows that logging out made the library read the prefs again.
		PlayerPrefs.SetString("customSessions", "[{\"name\":\"Saved\",\"scratch_name\":\"Saved\",\"exercises\":[]}]");

		scene_.broadcast("logoutWasPressed");

		Assert.Equal(string.Empty, accountLine);
		Assert.Equal(string.Empty, PlayerPrefs.GetString("login_info", null));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("Saved", Assert.Single(WorkoutSessionLibrary.sharedManager.customSessions()).name);
	}

	[Fact]
	public void communityScreenShowsItsLabel()
	{
		Assert.Equal("community", scene_.communityView.GetComponent<SpriteText>().Text);
	}

	[Fact]
	public void mainCameraStartsWithTheDetailCameraAndBlurOff()
	{
		Assert.False(scene_.detailCamera.GetComponent<Camera>().enabled);
		Assert.False(blur);
	}

	[Fact]
	public void menuTurnsTheBlurOnAndOff()
	{
		scene_.broadcast("menuWillAppear");
		Assert.True(blur);
		scene_.broadcast("menuWillDisappear");
		Assert.False(blur);
	}

	[Fact]
	public void arButtonsTurnTheInterfaceCameraOffAndOn()
	{
		Camera camera = scene_.mainCamera.GetComponent<Camera>();
		scene_.broadcast("enterArButtonHit");
		Assert.False(camera.enabled);
		scene_.broadcast("exitARButtonHit");
		Assert.True(camera.enabled);
	}

	[Fact]
	public void fadeInHidesTheFadePlaneAndTellsTheNotificationTarget()
	{
		// Added after Start, so the receiver records only what the fade callback sends.
		Receiver receiver = scene_.notificationTarget.AddComponent<Receiver>();

		scene_.broadcast("onCompleteFadeIn");

		Assert.False(scene_.fadePlane.active);
		Assert.Equal(new[] { "mainCameraFadeDidComplete" }, receiver.messages);
	}
}
