/*
 * Holds every piece of displayed text for one language as serialized string fields, so each string
 * can be set per instance in the Unity inspector instead of in code. Fields are grouped by the
 * screen or popup that shows them.
 */
using UnityEngine;

[ExecuteInEditMode]
// a centrallized container for all text
public class LanguagePack : MonoBehaviour {
	
	/// <summary>
	/// Name of the language this instance's text is written in; no other field says which language
	/// it holds.
	/// </summary>
	public string languageName;
	
	// info for help popups
    public string info_pranayama;
    public string info_breathing;
    public string info_exercise;
    public string info_music;
    public string info_animation;
    
    // workout
    public string beginner;
    public string intermediate;
    public string advanced;
    public string addCustomSession;
    
    // user options
    public string breathsPerMin;
    public string inhale;
    public string retain;
    public string exhale;
    public string sustain;   
    
    // options
    public string create;
    public string newSessionName;
    public string paused;
    
    // exercisemode popup
    public string counts;
    
    // history
    public string reset;
    public string timeSpent;
    public string atLevel;
    
    // sound page
    public string style;
    public string foregroundVolume;
    public string backgroundVolume;
    public string chimeBetweenExercises;
    public string chimeAtEndOfWorkout;
    
    // upsell
    public string buyFullVersion;
    
    // stock names (if they are ever different from java names)
    public string bhu;
    public string dhan;
    public string purv;
    public string sarv;
    public string sha;
    public string sur;
    public string surB;
    public string trik;
    public string veer;
    public string ujj;
    public string utk;
    
    /// <summary>
    /// Each Detail array pairs with the name field of the same prefix and holds several lines of
    /// text for that exercise instead of a single string.
    /// </summary>
    public string[] bhuDetail;
    public string[] dhanDetail;
    public string[] purvDetail;
    public string[] sarvDetail;
    public string[] shaDetail;
    public string[] surDetail;
    public string[] surBDetail;
    public string[] trikDetail;
    public string[] veerDetail;
    public string[] ujjDetail;
    public string[] utkDetail;

    // language page
    public string language;    
  
    //home
    public string blogError;
    public string easy;
    public string normal;
    
    // login popup
    public string noLoginText;
    public string username;
    public string password;
    public string starting;
    public string submit;
}
