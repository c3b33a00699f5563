using UnityEngine;

public class CommunityViewController : MonoBehaviour {
	
	public SpriteText communityLabel;
	
	// Use this for initialization
	public void Start () {
		// A fixed label that is not taken from the language pack.
		communityLabel.Text = "community";
	}
}
