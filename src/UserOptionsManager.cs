using UnityEngine;


/// <summary>
/// a singleton holding the user's workout options
/// </summary>
public class UserOptionsManager {
	private int breathingDifficulty_;
	private int[] exerciseModes_;
	private int workoutLevel_;
	private int workoutPattern_course_;
	private float delay_;
	
	//initialize the singleton
	private readonly static UserOptionsManager _sharedInstance = new UserOptionsManager();
	public static UserOptionsManager sharedManager
	{
		get { return _sharedInstance; }
	}
	
	public int breathingDifficulty
	{
		get {return breathingDifficulty_;}
		set {breathingDifficulty_ = value;}
	}
	
	public int[] exerciseModes
	{
		get {return exerciseModes_;}
		set {exerciseModes_ = value;}
	}
	
	public int workoutLevel
	{
		get {return workoutLevel_;}
		set {workoutLevel_ = value;}
	}
	
	public int workoutPattern_course
	{
		get {return workoutPattern_course_;}
		set {workoutPattern_course_ = value;}
	}
	
	// seconds added after each pose of a stock yoga session
	public float delay
	{
		get {return delay_;}
		set {delay_ = value;}
	}
	
	// the custom sessions as JSON, kept in the prefs where the session library loads them from
	public string customSessions
	{
		get {return PlayerPrefs.GetString("customSessions", string.Empty);}
		set {PlayerPrefs.SetString("customSessions", value);}
	}
}
