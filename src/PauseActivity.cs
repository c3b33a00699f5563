/*
 * A rest step that broadcasts its phases to the notification target and its children under names
 * starting with pause, such as pauseDidBegin, passing the step itself, or its filled progress data
 * for progress. Beyond the shared step data it carries a location string. DontRequireReceiver
 * means a target with no method of the matching name is skipped without error.
 */
using UnityEngine;


/// <summary>
/// Pause activity. A rest between breaths, at a location such as "e:1" (after the second exhale).
/// </summary>
public class PauseActivity : WorkoutStep {
	/// <summary>
	/// Set once in the constructor and exposed read-only. It never enters a message name, but
	/// receivers get the step and can read it there.
	/// </summary>
	private string location_;
	
	/// <summary>
	/// n, d and r go to the base unchanged; location is kept here alone.
	/// </summary>
	public PauseActivity(string n, float d, int r, string location) : base(n, d, r)
	{
		location_ = location;
	}
	
	public string location
	{
		get {return location_;}
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("pauseDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// The values fill the inherited progressNotificationData, which is then sent in place of
		// the step.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("pauseDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
