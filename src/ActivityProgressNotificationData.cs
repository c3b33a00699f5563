

/// <summary>
/// The progress of a step, for both the step and its whole exercise, as a step hands it on.
/// </summary>
public class ActivityProgressNotificationData {
	private float inProcessTime_;
	private float inProcessPercentage_;
	private float inProcessExerciseTime_;
	private float inProcessExercisePercentage_;
	
	public float inProcessTime
	{
		get {return inProcessTime_;}
		set {inProcessTime_ = value;}
	}
	
	public float inProcessPercentage
	{
		get {return inProcessPercentage_;}
		set {inProcessPercentage_ = value;}
	}
	
	public float inProcessExerciseTime
	{
		get {return inProcessExerciseTime_;}
		set {inProcessExerciseTime_ = value;}
	}
	
	public float inProcessExercisePercentage
	{
		get {return inProcessExercisePercentage_;}
		set {inProcessExercisePercentage_ = value;}
	}
}
