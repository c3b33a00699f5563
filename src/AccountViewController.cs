using UnityEngine;

public class AccountViewController : MonoBehaviour {
	
	public SpriteText accountLine;
	
	void Start () {
		// show the email of the logged in account
		accountLine.Text = 
			GameObject.Find("Application")
			.GetComponent<ApplicationController>()
			.getEmail();
	}
	
	// logout and kick to the home page
	private void logoutWasPressed() {
		// set the default preferences over the current ones
		PlayerPrefs.SetString("login_info", string.Empty);
		
		// Reads the email again after the login info is cleared, so the line shows the signed-out
		// state.
		accountLine.Text = 
			GameObject.Find("Application")
			.GetComponent<ApplicationController>()
			.getEmail();
		
		// invalidate the workout session library
		WorkoutSessionLibrary.sharedManager.clearForLogout();
		
		// go to home page
		Application.LoadLevel(0);
	}
}
