/*
 * A wait step that announces each phase of its life to a notification target by broadcasting a
 * message whose name starts with delay, such as delayWillBegin. The argument is the step itself,
 * or its filled progress data for progress. Every broadcast uses DontRequireReceiver, so a target
 * with no method of that exact name gets nothing and no error is raised.
 */
using UnityEngine;


/// <summary>
/// Delay transition step. A wait of some duration between exercises.
/// </summary>
public class DelayTransitionStep : WorkoutStep {
	/// <summary>
	/// Only d comes from the caller; the base gets the fixed string "delay" and 1 for its other two
	/// arguments.
	/// </summary>
	public DelayTransitionStep(float d) : base("delay", d, 1)
	{
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("delayDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// The four values go into the inherited progressNotificationData first, because receivers
		// get that one object rather than the separate numbers.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("delayDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
