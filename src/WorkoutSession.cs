using System.Collections.Generic;


/// <summary>
/// Workout session. A named list of exercises, either stock or made by the user.
/// </summary>
public class WorkoutSession {
	private string name_;
	private string scratchName_;
	private bool isStock_;
	private int stockId_;
	private List<WorkoutExercise> exercises_ = new List<WorkoutExercise>();
	
	public string name
	{
		get {return name_;}
		set {name_ = value;}
	}
	
	public string scratchName
	{
		get {return scratchName_;}
		set {scratchName_ = value;}
	}
	
	public bool isStock
	{
		get {return isStock_;}
		set {isStock_ = value;}
	}
	
	public int stockId
	{
		get {return stockId_;}
		set {stockId_ = value;}
	}
	
	public List<WorkoutExercise> exercises
	{
		get {return exercises_;}
	}
}
