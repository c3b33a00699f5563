/*
 * A step of holding after breathing out that broadcasts its phases to the notification target and
 * its children under names starting with exhaleRetain, such as exhaleRetainWillPause, with the
 * step as the argument. These names differ from the plain exhale ones, so a receiver written for
 * exhale messages does not hear them. DontRequireReceiver keeps a missing handler from raising an
 * error.
 */
using UnityEngine;


/// <summary>
/// Exhale retain activity. A step of holding the breath out after breathing out.
/// </summary>
public class ExhaleRetainActivity : WorkoutStep {
	/// <summary>
	/// n, d and r are handed to the base constructor as they are.
	/// </summary>
	public ExhaleRetainActivity(string n, float d, int r) : base(n, d, r)
	{
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleRetainDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// The values are copied into the inherited progressNotificationData before the broadcast,
		// since that object, not the step, is what progress receivers get.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("exhaleRetainDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
