/*
 * Holds the data of one exercise: a name, a repetition count, four durations and an ordered list
 * of steps, with no behavior of its own.
 */
using System.Collections.Generic;


/// <summary>
/// Workout exercise. The steps of one pose or breathing pattern, repeated, with time before and after.
/// </summary>
public class WorkoutExercise {
	private string name_;
	private int repetitions_;
	private float selectedDuration_;
	private float pauseDuration_;
	private float preExerciseDuration_;
	private float postExerciseDuration_;
	/// <summary>
	/// The list is created with the object and starts empty. Since there is no setter, callers fill
	/// it through steps and can never swap it for another list.
	/// </summary>
	private List<WorkoutStep> steps_ = new List<WorkoutStep>();
	
	public string name
	{
		get {return name_;}
		set {name_ = value;}
	}
	
	public int repetitions
	{
		get {return repetitions_;}
		set {repetitions_ = value;}
	}
	
	public float selectedDuration
	{
		get {return selectedDuration_;}
		set {selectedDuration_ = value;}
	}
	
	public float pauseDuration
	{
		get {return pauseDuration_;}
		set {pauseDuration_ = value;}
	}
	
	public float preExerciseDuration
	{
		get {return preExerciseDuration_;}
		set {preExerciseDuration_ = value;}
	}
	
	public float postExerciseDuration
	{
		get {return postExerciseDuration_;}
		set {postExerciseDuration_ = value;}
	}
	
	public List<WorkoutStep> steps
	{
		get {return steps_;}
	}
}
