/*
 * A breathing-out step that reports each phase of its life by broadcasting to the notification
 * target and its children a message named exhale followed by the phase, such as exhaleDidEnd, with
 * the step itself as the argument. A receiver needs a method of exactly that name. Because every
 * broadcast uses DontRequireReceiver, a target lacking one is passed over without error.
 */
using UnityEngine;


/// <summary>
/// Exhale activity. A step of breathing out.
/// </summary>
public class ExhaleActivity : WorkoutStep {
	/// <summary>
	/// n, d and r go to the base constructor unchanged.
	/// </summary>
	public ExhaleActivity(string n, float d, int r) : base(n, d, r)
	{
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("exhaleDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// Progress is sent as the inherited progressNotificationData, filled here with the four
		// values, instead of as the step itself.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("exhaleDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
