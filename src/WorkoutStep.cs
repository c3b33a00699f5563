using UnityEngine;


/// <summary>
/// Workout step. Its a class defining some duration of some activity for an exercise.
/// </summary>
public abstract class WorkoutStep  {
	/// <summary>
	/// A new id per instance, so two steps with equal values are still told apart.
	/// </summary>
	private System.Guid guid_;
	
	private float duration_;
	private int	ratio_;
	private string name_;
	
	// progress notification information
	private ActivityProgressNotificationData progressNotificationData_;
	
	public WorkoutStep()
	{
		guid_ = System.Guid.NewGuid();
		// Goes through the properties so any override in a subclass applies from the start.
		ratio = 1;
		duration = 0.0f;
		name = "workoutStep: no name";
		
		progressNotificationData_ = new ActivityProgressNotificationData();
	}
	
	/// <summary>
	/// Initializes a new instance of the <see cref="WorkoutStep"/> class.
	/// </summary>
	/// <param name='n'>
	/// N. The nae of the activity inside the step
	/// </param>
	/// <param name='d'>
	/// D. The duration of the activity inside the step
	/// </param>
	public WorkoutStep (string n, float d, int r)
	{
		guid_ = System.Guid.NewGuid();
		
		duration = d;
		name = n;
		ratio= r;
		
		progressNotificationData_ = new ActivityProgressNotificationData();
	}
	
	// do not override guid
	public System.Guid guid
	{
		get{return guid_;}	
	}

	
	public float duration
	{
		get {return duration_;}
		set {duration_ = value;}
	}
	
	public string name
	{
		get {return name_;}
		set {name_ = value;}
	}
	
	public int ratio
	{
		get {return ratio_;}
		set {ratio_ = value;}
	}
	
	public ActivityProgressNotificationData progressNotificationData
	{
		get {return progressNotificationData_;}
	}
	
	// callbacks for workout controller to use
	public abstract void stepWillBegin(GameObject notificationTarget);
	/// <summary>
	/// The controller calls these in will/did pairs around each change of state.
	/// </summary>
	public abstract void stepDidBegin(GameObject notificationTarget);
	
	public abstract void stepWillPause(GameObject notificationTarget);
	public abstract void stepDidPause(GameObject notificationTarget);
	
	public abstract void stepWillEnd(GameObject notificationTarget);
	public abstract void stepDidEnd(GameObject notificationTarget);
	
	/// <summary>
	/// Time and percentage are given both for the step and for its whole exercise.
	/// </summary>
	public abstract void stepDidProgress(GameObject notificationTarget,
											float inProcessTime, 
											float inProcessPercentage, 
											float inProcessExerciseTime, 
											float inProcessExercisePercentage);
}
