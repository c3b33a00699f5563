/*
 * Keeps one shared library of workout sessions: stock breathing-pattern sessions in beginner,
 * intermediate and advanced lists, stock yoga sessions at three difficulties, and user-defined
 * custom sessions. The public getters run init lazily on first use. Init reads custom sessions
 * from PlayerPrefs JSON, builds the stock lists, and then caches the easy yoga session.
 * clearForLogout only resets the flag, so the next getter rebuilds everything. Custom sessions are
 * saved as JSON into UserOptionsManager by persistCustomSessions; sessions are assembled from
 * small hashes by sessionWithHash, and yoga exercises by createYogaExercise, which interleaves
 * breathing steps with optional pauses.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using JsonFx.Json;

/// <summary>
/// a singleton to provide access to all premade and user defined workout sessions
/// </summary>
public class WorkoutSessionLibrary
{
	// is the library initialized (have we loaded the custom sessions yet?)
	private bool initialized_ = false;
	
	// lists to hold our many stock courses	
	private List<WorkoutSession> stockBeginnerSessions_;
	/// <summary>
	/// Filled by initStockSessions next to the beginner list; courseSessionFromUserOptions indexes
	/// these lists by workoutPattern_course.
	/// </summary>
	private List<WorkoutSession> stockIntermediateSessions_;
	private List<WorkoutSession> stockAdvancedSessions_;
	
	// our stock course
	private WorkoutSession stockYogaBeginnerEasySession_;
	private WorkoutSession stockYogaBeginnerMediumSession_;
	private WorkoutSession stockYogaBeginnerHardSession_;
	
	// our stock yoga sessions (normal difficulty)
	private WorkoutSession stockYogaEasySession_;
	private WorkoutSession stockYogaMediumSession_;
	private WorkoutSession stockYogaHardSession_;
	
	
	// our custom sessions
	private List<WorkoutSession> customSessions_;

	// constructor
	public WorkoutSessionLibrary()
	{
		// start off as empty
	}
	
	//initialize the singleton
	private readonly static WorkoutSessionLibrary _sharedInstance = new WorkoutSessionLibrary();
    /// <summary>
    /// Every caller reaches the one instance created by the static initializer; nothing is loaded
    /// until a getter triggers init.
    /// </summary>
    public static WorkoutSessionLibrary sharedManager
    {
  		get { return _sharedInstance; }
	}
    
    //create a workout session with difficulty level and yoga exercise mode
    public WorkoutSession sessionWithDifficultyAndExerciseMode(int diff, int[] mode)
    {
        // diff 0, 1 and 2 choose the easy, medium and hard yoga session, and any other value
        // returns null. A new session is built on every call, so the user's current delay is read
        // at that moment.
        WorkoutSession sess = null;
        if (diff == 0) {
            sess = createStockYogaEasySession();
        } else if (diff == 1) {
            sess = createStockYogaMediumSession();
        } else if (diff == 2) {
            sess = createStockYogaHardSession();
        }
        
        return sess;
    }
	
	/// <summary>
	/// Generates a new session defined by the user prefs
	/// </summary>
	/// <returns>
	/// The session generated from the user options
	/// </returns>
	public WorkoutSession getLastPerformedSession()
	{
		// lazily init the library
		if (!initialized_)
		{
			// Runs the full load the first time any session is asked for, even though the session
			// returned below is built fresh.
			init();
		}
		
		// build the stock yoga session for the user's chosen difficulty
		WorkoutSession session = sessionWithDifficultyAndExerciseMode(UserOptionsManager.sharedManager.breathingDifficulty, UserOptionsManager.sharedManager.exerciseModes);
           
		return session;
	}
	
	/// <summary>
	/// Creates a new custom session with a default inhale/exhale pattern,
	/// adds it to the custom sessions and persists them.
	/// </summary>
	/// <param name="name">
	/// A <see cref="System.String"/> The name of the new session
	/// </param>
	/// <returns>
	/// A new <see cref="WorkoutSession"/>
	/// </returns>
	public WorkoutSession createNewSession(string name)
	{
		// A new custom session starts as one exercise with inhale ratio 2 and exhale ratio 3,
		// which sessionWithHash turns into steps of 2.5 and 3.75 seconds; the explicit false for
		// stock keeps isStock unset.
		WorkoutSession newSession =
			sessionWithHash(iTween.Hash(
			"stock", false,
			"name", name,
			"scratch_name", name,
			"inhale", 2,
			"exhale", 3));
		
		// customSessions_ is created by init, so a getter must have run first; saving right after
		// the add keeps the stored JSON in step with the list.
		customSessions_.Add(newSession);
		persistCustomSessions();
		
		return newSession;
	}
	
	/// <summary>
	/// Deletes the custom session at index idx
	/// This will serialize the new array to user defaults.
	/// </summary>
	/// <param name="idx">
	/// A <see cref="System.Int32"/>
	/// </param>
	/// <returns>
	/// The new array of custom sessions sans the deleted session
	/// </returns>
	public List<WorkoutSession> deleteCustomSessionAtIndex(int idx)
	{
		// An index at or past the end is ignored and nothing is saved; the same list instance is
		// returned either way, so a caller holding it sees the removal.
		if (idx < customSessions_.Count)
		{
			customSessions_.RemoveAt(idx);
			persistCustomSessions();
		}
		
		return customSessions_;
	}
	
    private WorkoutSession courseSessionFromUserOptions()
    {
		WorkoutSession session = null;
		// Levels 0, 1 and 2 pick the beginner, intermediate or advanced list, and
		// workoutPattern_course indexes into it; level 3 or above gives null. With the lists built
		// by initStockSessions, valid indices are 0 to 1, 0 to 2 and 0 to 1.
		if (UserOptionsManager.sharedManager.workoutLevel < 3)
		{
			if (UserOptionsManager.sharedManager.workoutLevel == 0)
			{
				session = stockBeginnerSessions_[ UserOptionsManager.sharedManager.workoutPattern_course ];
			}
			else if (UserOptionsManager.sharedManager.workoutLevel == 1)
			{
				session = stockIntermediateSessions_[ UserOptionsManager.sharedManager.workoutPattern_course ];
			}
			else if (UserOptionsManager.sharedManager.workoutLevel == 2)
			{								
				session = stockAdvancedSessions_[ UserOptionsManager.sharedManager.workoutPattern_course ];
			}
		}
		return session;
    }
    
    public void updateDifficultyForYogaSession (WorkoutSession session, int difficulty)
    {
    }
	
	public WorkoutSession stockYogaSession()
	{
		// init builds the easy session along with the custom sessions.
		if (initialized_ == false)
		{
			init();
		}
		
		// The cached session is built once during init, so a delay change made later shows only
		// after clearForLogout forces a rebuild.
		return stockYogaEasySession_;
	}
	
	/// <summary>
	/// As it says
	/// </summary>
	/// <returns>
	/// a JSON formated string that represents the session
	/// </returns>
	/// <param name="session">
	/// A <see cref="WorkoutSession"/> instance
	/// </param>
	public string turnSessionIntoJson(WorkoutSession session)
	{
		// our dictionary object to hold the data
		Hashtable dict = new Hashtable();
		// Produces the per-session shape that persistCustomSessions writes and initCustomSessions
		// reads: name, scratch_name and an exercises array.
		dict.Add("name", session.name);
        dict.Add("scratch_name", session.scratchName);
		
		// add the exercises array
		ArrayList exerciseArray = new ArrayList();
		for (int i = 0; i < session.exercises.Count; i++)
		{
			Hashtable exercise = new Hashtable();
            // Names are written empty; initCustomSessions renames exercises Pattern 1, Pattern 2
            // and so on when it reads them back.
            exercise.Add("name", string.Empty);
            // Durations are cast to int, so a fractional value such as 1.5 is stored as 1.
            exercise.Add("selectedduration", (int)session.exercises[i].selectedDuration);
            exercise.Add("pauseduration", (int)session.exercises[i].pauseDuration);
			
			// Only ratios are kept, not step durations; loading recomputes each duration as ratio
			// times 1.25, and steps of any other type are not written.
			for (int j = 0; j < session.exercises[i].steps.Count; j++)
			{
				// One ratio is kept per step type; a later step of the same type overwrites it.
				if (session.exercises[i].steps[j] is InhaleActivity)
				{
					exercise["inhale"] = session.exercises[i].steps[j].ratio;
				}
				if (session.exercises[i].steps[j] is InhaleRetainActivity)
				{
					exercise["inhaleretain"] = session.exercises[i].steps[j].ratio;
				}
				if (session.exercises[i].steps[j] is ExhaleActivity)
				{
					exercise["exhale"] = session.exercises[i].steps[j].ratio;
				}
				if (session.exercises[i].steps[j] is ExhaleRetainActivity)
				{
					exercise["exhaleretain"] = session.exercises[i].steps[j].ratio;
				}
			}
			
			exerciseArray.Add(exercise);
		}
		dict.Add("exercises", exerciseArray);
		
		// JsonFx writes the Hashtable as a JSON object and the ArrayList as a JSON array.
		return JsonFx.Json.JsonWriter.Serialize(dict);
	}
	
	// stock sessions will have name, stock = true, stock-id = id
	public WorkoutSession sessionWithHash(Hashtable info)
	{
      	// name is required: the Hashtable indexer returns null for a missing key, and calling
      	// ToString on it throws.
      	WorkoutSession session = new WorkoutSession();
		session.name = info["name"].ToString();
        if (info.ContainsKey("scratch_name"))
            session.scratchName = info["scratch_name"].ToString();
		// stock counts as set unless the key is absent or its value is boolean false.
		if (info.ContainsKey("stock") && !Equals(info["stock"], false))
		{
			session.isStock = true;
			if (info.ContainsKey("stock-id"))
			{
				// stock-id must be a boxed int; the cast fails for any other numeric type.
				session.stockId = (int)info["stock-id"];
			}
		}
		
		// Every session built here has exactly one exercise that runs once.
		WorkoutExercise exercise = new WorkoutExercise();
		// generate an exercise for the session
		exercise.name = string.Empty;
		exercise.repetitions = 1;
		exercise.selectedDuration = 1;
		exercise.pauseDuration = 0;
		
		// Steps are added in the fixed order inhale, inhale retain, exhale, exhale retain,
		// whatever the hash order; each lasts 1.25 seconds per ratio unit, so inhale 2 gives 2.5
		// seconds.
		if (info.ContainsKey("inhale"))
		{
			exercise.steps.Add(
				new InhaleActivity("inhale", 1.25f*(int)info["inhale"], (int)info["inhale"])
			);
		}
		if (info.ContainsKey("inhaleretain"))
		{
			exercise.steps.Add(
				new InhaleRetainActivity("inhale retain", 1.25f*(int)info["inhaleretain"], (int)info["inhaleretain"])
			);
		}
		if (info.ContainsKey("exhale"))
		{
			exercise.steps.Add(
				new ExhaleActivity("exhale", 1.25f*(int)info["exhale"], (int)info["exhale"])
			);
		}
		if (info.ContainsKey("exhaleretain"))
		{
			exercise.steps.Add(
				new ExhaleRetainActivity("exhale retain", 1.25f*(int)info["exhaleretain"], (int)info["exhaleretain"])
			);
		}

		
		session.exercises.Add(
			 exercise
			);
		
        return session;
	}
	
	// initialize.
	// loads the custom sessions and builds the stock sessions.
	private void init()
	{
		// Custom sessions load first; a fresh install gets the medium yoga session as its only
		// custom entry. initialized_ is set last, so an exception partway leaves the next getter
		// to try again.
		initCustomSessions();
		initStockSessions();
		stockYogaEasySession_ = createStockYogaEasySession();
		initialized_ = true;
	}
	
	public void persistCustomSessions()
	{
		// Same JSON layout as turnSessionIntoJson, but for the whole list as one array; the result
		// goes to UserOptionsManager.customSessions, not straight to PlayerPrefs.
		ArrayList sessionsArray = new ArrayList();
		
		for (int i = 0; i < customSessions_.Count; i++)
		{
			// our dictionary object to hold the data
			Hashtable dict = new Hashtable();
			dict.Add("name", customSessions_[i].name);
            dict.Add("scratch_name", customSessions_[i].scratchName);
			
			// add the exercises array
			ArrayList exerciseArray = new ArrayList();
			for (int j = 0; j < customSessions_[i].exercises.Count; j++)
			{
				Hashtable exercise = new Hashtable();
                exercise.Add("name", string.Empty);
                exercise.Add("selectedduration", (int)customSessions_[i].exercises[j].selectedDuration);
                exercise.Add("pauseduration", (int)customSessions_[i].exercises[j].pauseDuration);
				
				// A later step of the same type overwrites the earlier ratio, so an exercise with
				// two inhale steps keeps only the last one.
				for (int k = 0; k < customSessions_[i].exercises[j].steps.Count; k++)
				{
					if (customSessions_[i].exercises[j].steps[k] is InhaleActivity)
					{
						exercise["inhale"] = customSessions_[i].exercises[j].steps[k].ratio;
					}
					if (customSessions_[i].exercises[j].steps[k] is InhaleRetainActivity)
					{
						exercise["inhaleretain"] = customSessions_[i].exercises[j].steps[k].ratio;
					}
					if (customSessions_[i].exercises[j].steps[k] is ExhaleActivity)
					{
						exercise["exhale"] = customSessions_[i].exercises[j].steps[k].ratio;
					}
					if (customSessions_[i].exercises[j].steps[k] is ExhaleRetainActivity)
					{
						exercise["exhaleretain"] = customSessions_[i].exercises[j].steps[k].ratio;
					}
				}
				
				exerciseArray.Add(exercise);
			}
			dict.Add("exercises", exerciseArray);
			
			sessionsArray.Add(dict);
		}
		
		string sessionsString = JsonFx.Json.JsonWriter.Serialize(sessionsArray);
		UserOptionsManager.sharedManager.customSessions = sessionsString;
	}
	
    // these helpers don't really need to exist
    // we can just pass in the deserialized hash
    private bool helper_getAttribute(JsonReader inp, string key)
    {
		// use the json readers deserialize method to create a generic
		// collection. we then can sift through that collection!
		Dictionary<string,object> deserial = inp.Deserialize<Dictionary<string, object>> ();
		return deserial.ContainsKey(key);
    }
	
	public void addExerciseToSession(WorkoutSession sess)
	{
		// A throwaway session is built only to reuse sessionWithHash's exercise setup; its single
		// exercise, inhale 2 and exhale 2, is appended to sess. Nothing is saved here, so callers
		// need persistCustomSessions to keep the change.
		WorkoutSession templateSession =
        sessionWithHash(iTween.Hash(
        "name", string.Empty,
        "inhale", 2,
        "exhale", 2));
		  
		sess.exercises.Add(templateSession.exercises[0]);
	}
	
	public void initCustomSessions()
	{
		// The list is replaced on each call, so custom sessions added but never saved are lost on
		// re-init.
		customSessions_ = new List<WorkoutSession>();

		// create user sessions from json
		string sessionsString = PlayerPrefs.GetString(
					"customSessions",string.Empty);
		// A missing key returns the empty default, and the user then starts with one copy of the
		// medium stock yoga session.
		if (sessionsString.Length == 0)
		{
			// we need one so we have this one
			//  so people dont see a blank page
			customSessions_.Add(createStockYogaMediumSession());
		}
		else
		{
			JsonReader reader = new JsonReader(sessionsString);
			
			// The stored text must be a JSON array of objects; each element is cast to
			// Dictionary<string, object> and each exercises value to System.Array, so other shapes
			// throw.
			System.Array sessionsArray = reader.Deserialize<System.Array>();
			if (sessionsArray.Length == 0)
			{
				// An empty stored array also gets the medium session, and the loop below then adds
				// nothing.
				customSessions_.Add(createStockYogaMediumSession());
			}
			
			for (int i=0; i< sessionsArray.Length; i++)
			{
				WorkoutSession session = new WorkoutSession(); // session needs the exercises
				
				Dictionary<string, object> sessionDictionary = 
				(Dictionary<string, object>)sessionsArray.GetValue(i);
				
				session.name = sessionDictionary["name"].ToString();
                session.scratchName = sessionDictionary["scratch_name"].ToString();
				
				System.Array exercises = (System.Array)sessionDictionary["exercises"];
				
				for (int j =0; j<exercises.Length; j++)
				{
					// generate an exercise for the session
					WorkoutExercise exercise = new WorkoutExercise();
					// Stored names are not read; exercises are named by position, starting at
					// Pattern 1.
					exercise.name = "Pattern " + (j+1);
					exercise.selectedDuration = 1;
					exercise.pauseDuration = 0;
					
					Dictionary<string, object> exerciseDict = 
					(Dictionary<string, object>)exercises.GetValue(j);
					
					if (exerciseDict.ContainsKey("inhale"))
					{
						// Steps are created with a placeholder duration of 1.0 and corrected by
						// the loop below.
						exercise.steps.Add(
							new InhaleActivity("inhale", 1.0f, (int)exerciseDict["inhale"])
						);
					}
					if (exerciseDict.ContainsKey("inhaleretain"))
					{
						exercise.steps.Add(
							new InhaleRetainActivity("inhale retain", 1.0f, (int)exerciseDict["inhaleretain"])
						);
					}
					if (exerciseDict.ContainsKey("exhale"))
					{
						exercise.steps.Add(
							new ExhaleActivity("exhale", 1.0f, (int)exerciseDict["exhale"])
						);
					}
					if (exerciseDict.ContainsKey("exhaleretain"))
					{
						exercise.steps.Add(
							new ExhaleRetainActivity("exhale retain", 1.0f, (int)exerciseDict["exhaleretain"])
						);
					}
					if (exerciseDict.ContainsKey("selectedduration"))
					{
						exercise.selectedDuration = (int)exerciseDict["selectedduration"];
					}
					if (exerciseDict.ContainsKey("pauseduration"))
					{
						exercise.pauseDuration = (int)exerciseDict["pauseduration"];
					}
					
					// Recomputes durations as ratio times 1.25, matching sessionWithHash; an
					// exhale ratio of 3 becomes 3.75 seconds.
					for (int k =0; k<exercise.steps.Count;k++)
					 {
						exercise.steps[k].duration = exercise.steps[k].ratio*1.25f;
					} 
					 
					// Repetitions are not stored, so every loaded exercise runs once.
					exercise.repetitions = 1;
					
					session.exercises.Add(exercise);

				}
				customSessions_.Add(session);
			}
			
			
		}
	}
	
	//build our stock breathing pattern sessions
    public void initStockSessions()
    {
		// The lists are rebuilt on every call. Stock ids run 1 to 2 for beginner, 10 to 12 for
		// intermediate and 20 to 21 for advanced, and each name lists the ratios in step order, so
		// 1 : 3 : 2 : 1 means inhale 1, retain 3, exhale 2 and exhale retain 1.
		stockBeginnerSessions_ = new List<WorkoutSession>();
		stockIntermediateSessions_ = new List<WorkoutSession>();	
		stockAdvancedSessions_ = new List<WorkoutSession>();

		stockBeginnerSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 1,
        "name", "1 : 2",
		"inhale",1,
		"exhale",2
		)));
		
		stockBeginnerSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 2,
        "name", "1 : 1 : 2",
		"inhale",1,
		"inhaleretain",1,
		"exhale",2
		)));
		
		stockIntermediateSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 10,
        "name", "1 : 2 : 2",
		"inhale",1,
		"inhaleretain",2,
		"exhale",2
		)));
		
		stockIntermediateSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 11,
        "name", "1 : 3 : 2",
		"inhale",1,
		"inhaleretain",3,
		"exhale",2
		)));
		
		stockIntermediateSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 12,
        "name", "1 : 4 : 2",
		"inhale",1,
		"inhaleretain",4,
		"exhale",2
		)));
		
		stockAdvancedSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 20,
        "name", "1 : 3 : 2 : 1",
		"inhale",1,
		"inhaleretain",3,
		"exhale",2,
		"exhaleretain",1
		)));
		
		stockAdvancedSessions_.Add(
		sessionWithHash(iTween.Hash(
        "stock", true,
        "stock-id", 21,
        "name", "1 : 4 : 2 : 1",
		"inhale",1,
		"inhaleretain",4,
		"exhale",2,
		"exhaleretain",1
		)));
    }
	
	
	/// <summary>
	/// Builds a one-step exercise whose only step is a DelayTransitionStep of the given length.
	/// </summary>
	private WorkoutExercise createDelayExercise(string name, float duration)
	{
		WorkoutExercise exercise = new WorkoutExercise();
		exercise.name = name;
		exercise.repetitions = 1;
		exercise.steps.Add(
			new DelayTransitionStep(duration)
		);
		return exercise;
	}
	
	private WorkoutExercise createYogaExercise(
			string name, int inhaleCount, int retainCount, int exhaleCount, int sustainCount, int reps,
			float preExerciseDuration, float postExerciseDuration, int inhaleRatio, int retainRatio, int exhaleRatio, int suspendRatio
	)
	{
		// Overload without pauses: it passes empty pause arrays, so only breathing steps are
		// produced.
		return createYogaExercise(name, inhaleCount, retainCount, exhaleCount, sustainCount, new float[]{}, reps, 
		                          preExerciseDuration, postExerciseDuration, inhaleRatio, retainRatio,
			                      exhaleRatio, suspendRatio, new String[]{});
	}
	
	private WorkoutExercise createYogaExercise(
			string name, int inhaleCount, int retainCount, int exhaleCount, int sustainCount, 
			float[] pauseDurations, int reps, float preExerciseDuration, float postExerciseDuration, int inhaleRatio, int retainRatio,
			int exhaleRatio, int suspendRatio, string[] pauseLocations
	)
	{
		WorkoutExercise exercise = new WorkoutExercise();
		exercise.name = name;
		exercise.repetitions = reps;
		exercise.preExerciseDuration = preExerciseDuration;
		exercise.postExerciseDuration = postExerciseDuration;
		
		// Pass counter; pass j adds the (j+1)-th breath of each phase and looks up pauses under
		// the key j.
		int j = 0;
		
		// pauses are located as "<phase>:<index>", phase being i, r, e or s
		// ("i:p" is a pause before the very first inhale)
		Dictionary<string, PauseActivity> inhalePauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> retainPauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> exhalePauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> sustainPauses = new Dictionary<string, PauseActivity>();
		
		for (int i = 0; i < pauseLocations.Length; i++)
		{
			string location = pauseLocations[i];
			// The key is the one or two characters after the colon, so "e:12" gives "12" and "i:p"
			// gives "p".
			string key = location.Length > 3
				? location[2].ToString() + location[3].ToString()
				: location[2].ToString();
			
			// Unknown phase letters are skipped. pauseDurations[i] pairs with pauseLocations[i],
			// so both arrays must be the same length.
			Dictionary<string, PauseActivity> target = null;
			if (location[0] == 'i')
			{
				target = inhalePauses;
			}
			else if (location[0] == 'r')
			{
				target = retainPauses;
			}
			else if (location[0] == 'e')
			{
				target = exhalePauses;
			}
			else if (location[0] == 's')
			{
				target = sustainPauses;
			}
			
			if (target != null)
			{
				// Pause names count from 1 in array order, and a repeated location replaces the
				// earlier pause.
				target[key] = new PauseActivity("pause" + (i + 1), pauseDurations[i], 1, location);
			}
		}
		
		// Each pass adds, in order, the inhale, its pause, the retain, its pause, the exhale, its
		// pause, the sustain and its pause, each step only while j is below its count. For beg_sur
		// (10 inhales, 10 exhales, pauses e:1, e:2, e:8) this gives inhale1, exhale1, inhale2,
		// exhale2, pause1, inhale3, exhale3, pause2, and pause3 after exhale9.
		for(bool morePasses = true; morePasses;) {
			string index = j.ToString();
			
			if (j == 0 && inhalePauses.ContainsKey("p"))
			{
				exercise.steps.Add(inhalePauses["p"]);
			}
			if (j < inhaleCount)
			{
				exercise.steps.Add(new InhaleActivity("inhale" + (j + 1), 1.25f*inhaleRatio, inhaleRatio));	
			}
			if (inhalePauses.ContainsKey(index))
			{
				exercise.steps.Add(inhalePauses[index]);
			}
			if (j < retainCount)
			{
				exercise.steps.Add(new InhaleRetainActivity("inhaleretain" + (j + 1), 1.25f*retainRatio, retainRatio));
			}
			if (retainPauses.ContainsKey(index))
			{
				exercise.steps.Add(retainPauses[index]);
			}
			if (j < exhaleCount)
			{
				exercise.steps.Add(new ExhaleActivity("exhale" + (j + 1), 1.25f*exhaleRatio, exhaleRatio));
			}
			if (exhalePauses.ContainsKey(index))
			{
				exercise.steps.Add(exhalePauses[index]);
			}
			if (j < sustainCount)
			{
				exercise.steps.Add(new ExhaleRetainActivity("exhaleretain" + (j + 1), 1.25f*suspendRatio, suspendRatio));
			}
			if (sustainPauses.ContainsKey(index))
			{
				exercise.steps.Add(sustainPauses[index]);
			}
			j++;
			// The loop stops once j passes every count, so it runs the largest count plus one
			// passes; the extra last pass lets a pause keyed by that count, such as e:10 after ten
			// exhales, still be added.
			if (j > inhaleCount && j > exhaleCount && j > retainCount && j > sustainCount) 
			{
				morePasses = false;
			}
			
		}
		
		//without steps, exercise has length 0/1, 0/0 (beginning/middle pause), NaN/NaN
		if(exercise.steps.Count == 0) 
		{
			exercise.steps.Add(new DelayTransitionStep(0f));
		}
		
		return exercise;
	}
	
	private WorkoutSession createStockYogaEasySession()
	{
		// The user's delay is added to the post-exercise time of every exercise but the last ujj
		// one, which keeps 9 seconds; the delay is read once per build.
		float userDelay = UserOptionsManager.sharedManager.delay;
		WorkoutSession session = new WorkoutSession();
		session.name = "Stock Yoga Easy";
        session.scratchName = session.name;
		
		// Ten inhales of ratio 2 (2.5 s) and ten exhales of ratio 3 (3.75 s), repeated three
		// times, with half-second pauses after the 2nd, 3rd and 9th exhale.
		session.exercises.Add(createYogaExercise(
			"beg_sur", 10, 0, 10, 0, new float[] {0.5f, 0.5f, 0.5f}, 3, 
			4f, 4f + userDelay, 2, 0, 3, 0, new string[] {"e:1", "e:2", "e:8"}
		));
		
		session.exercises.Add(createYogaExercise(
			"beg_trik", 13, 0, 13, 0, new float[] {1.5f, 1.5f}, 1, 
			5f, 5f + userDelay, 2, 0, 3, 0, new string[] {"e:6", "e:12"}
		));
		
		session.exercises.Add(createYogaExercise(
			"beg_veer", 13, 0, 13, 0, new float[] {1.0f}, 1, 
			4f, 3f + userDelay, 2, 0, 3, 0, new string[] {"e:6"}
		));
		
		// Uses the overload without pauses.
		session.exercises.Add(createYogaExercise(
			"beg_purv", 7, 0, 7, 0, 1, 7f, 7f + userDelay, 2, 0, 3, 0
		));
		
		// i:0 places the pause after the first inhale, before the first exhale.
		session.exercises.Add(createYogaExercise(
			"beg_sarv", 7, 0, 7, 0, new float[] {1.2f}, 1, 7f, 7f + userDelay, 3, 0, 4, 0, new string[] {"i:0"}
		));
		
		// i:p places the 2-second pause before the very first inhale.
		session.exercises.Add(createYogaExercise(
			"ujj", 11, 0, 11, 0, new float[] {2.0f}, 1, 9f, 9f, 2, 0, 3, 0, new string[] {"i:p"}
		));
		
		return session;
	}
	
	/// <summary>
	/// Follows the easy session's layout with more breaths per exercise and more exercises;
	/// initCustomSessions also uses it as the default custom session.
	/// </summary>
	private WorkoutSession createStockYogaMediumSession()
	{	
		WorkoutSession session = new WorkoutSession();
        float userDelay = UserOptionsManager.sharedManager.delay;
		session.name = "Stock Yoga Medium";
        session.scratchName = session.name;
		
		session.exercises.Add(createYogaExercise(
			"sur", 11, 0, 11, 0, new float[] {0.5f, 0.5f, 0.5f}, 3, 
			4f, 4f + userDelay, 2, 0, 3, 0, new string[] {"e:1", "e:2", "e:9"}
		));
		
		session.exercises.Add(createYogaExercise(
			"trik", 15, 0, 15, 0, new float[] {1.5f, 1.5f}, 1, 
			5f, 5f + userDelay, 2, 0, 3, 0, new string[] {"e:7", "e:14"}
		));
		
		session.exercises.Add(createYogaExercise(
			"veer", 15, 0, 15, 0, new float[] {1.0f}, 1, 
			4f, 3f + userDelay, 2, 0, 3, 0, new string[] {"e:7"}
		));
		
		session.exercises.Add(createYogaExercise(
			"purv", 8, 0, 8, 0, 1, 7f, 7f + userDelay, 2, 0, 3, 0
		));
		
		// bhu ends with 4 seconds plus the delay instead of the usual 7.
		session.exercises.Add(createYogaExercise(
			"bhu", 8, 0, 8, 0, new float[] {1.2f}, 1, 7f, 4f + userDelay, 2, 0, 3, 0, new string[] {"i:0"}
		));
		
		// Gives a 1.8 s pause after the first inhale and a 0.2 s pause after the eighth and last
		// exhale.
		session.exercises.Add(createYogaExercise(
			"sha", 8, 0, 8, 0, new float[] {1.8f, 0.2f}, 1, 7f, 7f + userDelay, 2, 0, 3, 0, new string[] {"i:0", "e:7"}
		));
		
		session.exercises.Add(createYogaExercise(
			"dhan", 8, 0, 8, 0, new float[] {2.3f, 0.75f}, 1, 9f, 9f + userDelay, 2, 0, 3, 0, new string[] {"i:0", "e:7"}
		));
		
		session.exercises.Add(createYogaExercise(
			"sarv", 8, 0, 8, 0, new float[] {1.2f}, 1, 7f, 7f + userDelay, 3, 0, 4, 0, new string[] {"i:0"}
		));
		
		session.exercises.Add(createYogaExercise(
			"ujj", 11, 0, 11, 0, new float[] {2.0f}, 1, 9f, 9f, 2, 0, 3, 0, new string[] {"i:p"}
		));
		
		return session;
	}
	
	private WorkoutSession createStockYogaHardSession()
	{
		WorkoutSession session = new WorkoutSession();
        float userDelay = UserOptionsManager.sharedManager.delay;
		session.name = "Stock Yoga Hard";
        session.scratchName = session.name;
		
		session.exercises.Add(createYogaExercise(
			"adv_sur", 12, 0, 12, 0, new float[] {0.5f, 0.5f, 0.5f}, 3, 
			4f, 4f + userDelay, 2, 0, 3, 0, new string[] {"e:1", "e:2", "e:10"}
		));
		
		// At pass 5, both i:5 and e:5 apply, giving inhale6, a 0.7 s pause, exhale6 and a 0.5 s
		// pause; i:15 follows the 16th inhale.
		session.exercises.Add(createYogaExercise(
			"surB", 16, 0, 16, 0, new float[] {0.5f, 0.5f, 0.7f, 0.5f, 0.7f, 0.5f, 1.0f}, 1, 
			5f, 5f + userDelay, 2, 0, 3, 0, new string[] {"e:1", "e:2", "i:3", "e:4", "i:5", "e:5", "i:15"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_trik", 17, 0, 17, 0, new float[] {1.5f, 1.5f}, 1, 
			5f, 5f + userDelay, 2, 0, 3, 0, new string[] {"e:8", "e:16"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_veer", 17, 0, 17, 0, new float[] {1.0f}, 1, 
			4f, 3f + userDelay, 2, 0, 3, 0, new string[] {"e:8"}
		));
		
		session.exercises.Add(createYogaExercise(
			"utk", 9, 0, 9, 0, new float[] {1.9f, 0.5f}, 1, 
			5f, 5f + userDelay, 2, 0, 3, 0, new string[] {"i:0", "e:8"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_purv", 9, 0, 9, 0, 1, 7f, 7f + userDelay, 2, 0, 3, 0
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_bhu", 9, 0, 9, 0, new float[] {1.2f}, 1, 7f, 4f + userDelay, 2, 0, 3, 0, new string[] {"i:0"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_sha", 7, 0, 7, 0, new float[] {1.8f, 0.2f}, 1, 7f, 7f + userDelay, 2, 0, 3, 0, new string[] {"i:0", "e:6"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_dhan", 9, 0, 9, 0, new float[] {2.3f, 0.75f}, 1, 9f, 9f + userDelay, 2, 0, 3, 0, new string[] {"i:0", "e:8"}
		));
		
		session.exercises.Add(createYogaExercise(
			"adv_sarv", 9, 0, 9, 0, new float[] {1.2f}, 1, 7f, 7f + userDelay, 3, 0, 4, 0, new string[] {"i:0"}
		));
		
		session.exercises.Add(createYogaExercise(
			"ujj", 11, 0, 11, 0, new float[] {2.0f}, 1, 9f, 9f, 2, 0, 3, 0, new string[] {"i:p"}
		));
		
		return session;
	}
	
	// we do this lazily. 
	public List<WorkoutSession> stockBeginnerSessions()
	{
		// Each public getter runs init on first use, so callers never get the unbuilt lists; after
		// clearForLogout the next getter reloads everything.
		if (initialized_ == false)
		{
			init();
		}
		
		return stockBeginnerSessions_;
	}
	public List<WorkoutSession> stockIntermediateSessions()
	{
		if (initialized_ == false)
		{
			init();
		}
		
		return stockIntermediateSessions_;
	}
	public List<WorkoutSession> stockAdvancedSessions()
	{
		if (initialized_ == false)
		{
			init();
		}
		
		return stockAdvancedSessions_;
	}
	public List<WorkoutSession> customSessions()
	{
		if (initialized_ == false)
		{
			init();
		}
		
		return customSessions_;
	}
	
	public WorkoutSession stockSessionByName(string name)
	{
		return null;
	}

	public void clearForLogout()
	{
		// Only the flag is reset; the old lists stay until the next getter's init replaces them,
		// so references already handed out keep the old data.
		initialized_ = false;
	}
}
