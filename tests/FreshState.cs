using UnityEngine;
using Xunit;

// The singletons and the prefs are shared: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as on a fresh install: no prefs, default options, no level loaded, and a
/// session library that loads again on its next access.
/// </summary>
public abstract class FreshState
{
	protected FreshState()
	{
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(-1);
		UserOptionsManager.sharedManager.breathingDifficulty = 0;
		UserOptionsManager.sharedManager.delay = 0f;
		WorkoutSessionLibrary.sharedManager.clearForLogout();
	}
}
