/*
 * A step of holding after breathing in that broadcasts its begin, pause, end and progress phases
 * under names starting with inhaleRetain, such as inhaleRetainDidBegin, to the notification target
 * and its children. The argument is the step itself, except for progress. These names are distinct
 * from the plain inhale ones, and under DontRequireReceiver a target without a matching method
 * gets nothing and raises no error.
 */
using UnityEngine;


/// <summary>
/// Inhale retain activity. A step of holding the breath after breathing in.
/// </summary>
public class InhaleRetainActivity : WorkoutStep {
	/// <summary>
	/// n, d and r pass straight to the base constructor.
	/// </summary>
	public InhaleRetainActivity(string n, float d, int r) : base(n, d, r)
	{
	}
	
	public override void stepWillBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainWillBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidBegin(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainDidBegin", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainWillPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidPause(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainDidPause", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepWillEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainWillEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidEnd(GameObject notificationTarget)
	{
		notificationTarget.BroadcastMessage("inhaleRetainDidEnd", this, SendMessageOptions.DontRequireReceiver);
	}
	
	public override void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage)
	{
		// All four values are written into the inherited progressNotificationData before it is
		// broadcast, because that object is the progress message's only argument.
		progressNotificationData.inProcessTime = inProcessTime;
		progressNotificationData.inProcessPercentage = inProcessPercentage;
		progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		notificationTarget.BroadcastMessage("inhaleRetainDidProgress", progressNotificationData, SendMessageOptions.DontRequireReceiver);
	}
}
