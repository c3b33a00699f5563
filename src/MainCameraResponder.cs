using UnityEngine;
public class MainCameraResponder : MonoBehaviour
{

    public GameObject instructor;

    public GameObject detailTextureRenderer;
    private int initialCullingMask;
	
	private bool firstTime = true;
	void Start ()
	{
        initialCullingMask = gameObject.GetComponent<Camera>().cullingMask;
        detailTextureRenderer.GetComponent<Camera>().enabled = false;

        // Reuses the menu-close handler so the interface starts unblurred.
        menuWillDisappear();

    }

    void onCompleteFadeIn()
    {
        gameObject.transform.FindChild("FadePlane").gameObject.SetActiveRecursively(false);
        // Throws unless an object named "Application" exists; DontRequireReceiver avoids an error
        // when no receiver handles the broadcast.
        GameObject.Find("Application").GetComponent<ApplicationController>().notificationTarget.BroadcastMessage("mainCameraFadeDidComplete", SendMessageOptions.DontRequireReceiver);
    }

    void poseInfoWillDisappear()
    {
    }

    void enterArButtonHit()
    {

        // CAUTION: All cameras(UI and detail) rendering must be disabled not to do both rendering for detail contents and UI in the same time
        this.GetComponent<Camera>().enabled = false;

    }

    void exitARButtonHit()
    {
        // Only the interface camera is re-enabled; the detail camera keeps whatever state it had.
        GetComponent<Camera>().enabled = true;
    }

    void menuWillAppear()
    {
        // before disabling detail, engage blur effect on main UI
        var uiCamera = gameObject.GetComponent<Camera>();
        uiCamera.GetComponent<BlurEffect>().enabled = true;  // might not be the most efficient way to do it
    }

    void menuWillDisappear()
    {
        if (firstTime)
        {
            firstTime = false;
        }

        // remove blur effect from main UI
        var uiCamera = gameObject.GetComponent<Camera>();
        uiCamera.GetComponent<BlurEffect>().enabled = false; // might not be the most efficient way to do it
    }
}
