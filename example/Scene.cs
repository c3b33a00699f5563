/*
 * Builds one scene by hand, creating its objects and attaching and wiring their components as the
 * editor would, so that a caller can send it messages and read back what it shows. broadcast hands
 * a message to each root object, which passes it down to its children. describe turns the account
 * and community text, the camera and blur switches, the fade plane's state and the loaded level
 * into one line.
 */
using UnityEngine;

/// <summary>
/// The scene as the editor sets it up: the application object, the cameras and the two screens.
/// </summary>
public class Scene
{
	public GameObject notificationTarget = new GameObject("NotificationTarget");
	public GameObject application = new GameObject("Application");
	public GameObject detailCamera = new GameObject("Detail Camera");
	public GameObject mainCamera = new GameObject("Main Camera");
	public GameObject fadePlane = new GameObject("FadePlane");
	public GameObject accountView = new GameObject("Account View");
	public GameObject communityView = new GameObject("Community View");

	public Scene()
	{
		application.AddComponent<ApplicationController>().notificationTarget = notificationTarget;
		application.AddComponent<LanguagePack>().languageName = "English";
		detailCamera.AddComponent<Camera>();
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<BlurEffect>();
		mainCamera.AddComponent<MainCameraResponder>().detailTextureRenderer = detailCamera;
		// Parenting the fade plane under the main camera is the only way broadcasts reach it,
		// since it is not among the roots.
		fadePlane.transform.parent = mainCamera.transform;
		// The text component sits on the same object as the controller, so describe reads the very
		// component the controller was given.
		accountView.AddComponent<AccountViewController>().accountLine = accountView.AddComponent<SpriteText>();
		communityView.AddComponent<CommunityViewController>().communityLabel = communityView.AddComponent<SpriteText>();
	}

	public GameObject[] roots
	{
		get { return new GameObject[] { notificationTarget, application, detailCamera, mainCamera, accountView, communityView }; }
	}

	// Sends the message to every object of the scene, as Unity sends Start and the buttons send theirs.
	public void broadcast(string message)
	{
		foreach (GameObject root in roots)
		{
			root.BroadcastMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	public string describe()
	{
		return "account: \"" + accountView.GetComponent<SpriteText>().Text + "\""
			+ ", community: \"" + communityView.GetComponent<SpriteText>().Text + "\""
			+ ", main camera: " + onOff(mainCamera.GetComponent<Camera>().enabled)
			+ ", detail camera: " + onOff(detailCamera.GetComponent<Camera>().enabled)
			+ ", blur: " + onOff(mainCamera.GetComponent<BlurEffect>().enabled)
			+ ", FadePlane: " + (fadePlane.active ? "shown" : "hidden")
			+ ", loaded level: " + Application.loadedLevel;
	}

	private static string onOff(bool on)
	{
		return on ? "on" : "off";
	}
}
