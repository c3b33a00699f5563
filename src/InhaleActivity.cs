/*
 * A breathing-in step that tells the notification target and its children about each phase by
 * broadcasting a message named inhale plus the phase, such as inhaleWillBegin, with the step as
 * the argument. A receiver must define a method of that exact name. With DontRequireReceiver, a
 * target that has none is skipped without any error.
 */
using UnityEngine;


/// <summary>
/// Inhale activity. A step of breathing in.
/// </summary>
public class InhaleActivity : WorkoutStep {
	/// <summary>
	/// The base constructor receives n, d and r unchanged.
	/// </summary>
	public InhaleActivity(string n, float d, int r) : base(n, d, r)
	{
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// Progress is delivered as the inherited progressNotificationData, filled with these four
		// values first, rather than as the step.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("inhaleDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
