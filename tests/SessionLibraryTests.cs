/*
 * Tests the shared WorkoutSessionLibrary through its public calls: stock yoga sessions chosen by
 * breathing difficulty, the stock breathing-pattern tiers, appending an exercise, the
 * custom-session list kept in PlayerPrefs under "customSessions", and JSON output. Every test
 * reads and changes the one sharedManager instance and UserOptionsManager.sharedManager. The tests
 * expect to start at the easy difficulty with no saved custom sessions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

public class SessionLibraryTests : FreshState
{
	private readonly WorkoutSessionLibrary library_ = WorkoutSessionLibrary.sharedManager;

	/// <summary>
	/// Flattens an exercise into "name duration" strings so a whole step sequence can be compared
	/// in one assert; a float such as 2.5f prints as "2.5".
	/// </summary>
	private static string[] describe(WorkoutExercise exercise)
	{
		return exercise.steps.Select(s => s.name + " " + s.duration).ToArray();
	}

	[Fact]
	public void lastPerformedSessionIsTheStockYogaSessionOfTheChosenDifficulty()
	{
		UserOptionsManager.sharedManager.delay = 1f;
		WorkoutSession easy = library_.getLastPerformedSession();
		Assert.Equal("Stock Yoga Easy", easy.name);
		Assert.Equal(6, easy.exercises.Count);
		// "e:1" and "e:2": a pause after the second and the third exhale
		Assert.Equal(new[] { "inhale1 2.5", "exhale1 3.75", "inhale2 2.5", "exhale2 3.75", "pause1 0.5",
			"inhale3 2.5", "exhale3 3.75", "pause2 0.5", "inhale4 2.5" }, describe(easy.exercises[0]).Take(9));
		Assert.Equal(5f, easy.exercises[0].postExerciseDuration);
		// "e:12" after the thirteenth and last exhale, "i:p" before the first inhale
		Assert.Equal("pause2 1.5", describe(easy.exercises[1]).Last());
		Assert.Equal(new[] { "pause1 2", "inhale1 2.5" }, describe(easy.exercises[5]).Take(2));

		UserOptionsManager.sharedManager.breathingDifficulty = 1;
		WorkoutSession medium = library_.getLastPerformedSession();
		// Name and count go into object arrays so one assert checks both: Medium has 9 exercises
		// and Hard has 11.
		Assert.Equal(new object[] { "Stock Yoga Medium", 9 }, new object[] { medium.name, medium.exercises.Count });
		UserOptionsManager.sharedManager.breathingDifficulty = 2;
		WorkoutSession hard = library_.getLastPerformedSession();
		Assert.Equal(new object[] { "Stock Yoga Hard", 11 }, new object[] { hard.name, hard.exercises.Count });
		// Difficulty 3 matches no stock yoga session, so the call returns null.
		UserOptionsManager.sharedManager.breathingDifficulty = 3;
		Assert.Null(library_.getLastPerformedSession());
	}

	[Fact]
	public void stockBreathingPatternsAreBuiltOnTheFirstCall()
	{
		List<WorkoutSession> beginner = library_.stockBeginnerSessions();
		List<WorkoutSession> intermediate = library_.stockIntermediateSessions();
		List<WorkoutSession> advanced = library_.stockAdvancedSessions();

		// Each name lists the phase ratios of its pattern, in order.
		Assert.Equal(new[] { "1 : 2", "1 : 1 : 2" }, beginner.Select(s => s.name));
		Assert.Equal(new[] { "1 : 2 : 2", "1 : 3 : 2", "1 : 4 : 2" }, intermediate.Select(s => s.name));
		Assert.Equal(new[] { "1 : 3 : 2 : 1", "1 : 4 : 2 : 1" }, advanced.Select(s => s.name));
		List<WorkoutSession> all = beginner.Concat(intermediate).Concat(advanced).ToList();
		Assert.All(all, s => Assert.True(s.isStock));
		// Stock ids are numbered by tier: beginner from 1, intermediate from 10, advanced from 20.
		Assert.Equal(new[] { 1, 2, 10, 11, 12, 20, 21 }, all.Select(s => s.stockId));
		// The "1 : 3 : 2 : 1" pattern is a single exercise whose four steps follow the phase order
		// and carry the numbers in its name as ratios.
		List<WorkoutStep> steps = Assert.Single(advanced[0].exercises).steps;
		Assert.Equal(new[] { typeof(InhaleActivity), typeof(InhaleRetainActivity), typeof(ExhaleActivity), typeof(ExhaleRetainActivity) },
			steps.Select(s => s.GetType()));
		Assert.Equal(new[] { 1, 3, 2, 1 }, steps.Select(s => s.ratio));
	}

	[Fact]
	public void stockYogaSessionIsTheEasySessionWhateverCameFirst()
	{
		// Fetching the hard session first checks that stockYogaSession does not return the stock
		// session fetched last.
		UserOptionsManager.sharedManager.breathingDifficulty = 2;
		library_.getLastPerformedSession();

		WorkoutSession session = library_.stockYogaSession();

		Assert.Equal("Stock Yoga Easy", session.name);
		Assert.Equal(6, session.exercises.Count);
	}

	[Fact]
	public void addExerciseToSessionAppendsATwoToTwoExercise()
	{
		WorkoutSession session = new WorkoutSession();

		library_.addExerciseToSession(session);

		List<WorkoutStep> steps = Assert.Single(session.exercises).steps;
		// The appended exercise holds an inhale and an exhale, each with ratio 2.
		Assert.Equal(new[] { "inhale 2", "exhale 2" }, steps.Select(s => s.name + " " + s.ratio));
	}

	[Fact]
	public void customSessionsAreCreatedSavedReloadedAndDeleted()
	{
		// With nothing saved, the custom list holds one placeholder, the medium stock yoga
		// session.
		Assert.Equal("Stock Yoga Medium", Assert.Single(library_.customSessions()).name);

		WorkoutSession created = library_.createNewSession("Evening");
		// A new session starts with a 2 : 3 exercise; at 1.25 seconds per ratio unit that gives
		// 2.5 s in and 3.75 s out.
		Assert.Equal(new[] { "inhale 2.5", "exhale 3.75" }, describe(created.exercises[0]));
		// Creating a session saves it at once, so its quoted name is already in the stored JSON.
		Assert.Contains("\"Evening\"", PlayerPrefs.GetString("customSessions", string.Empty));

		// After clearForLogout, customSessions rebuilds the list from PlayerPrefs, and the
		// placeholder comes back as a saved entry beside Evening.
		library_.clearForLogout();
		List<WorkoutSession> custom = library_.customSessions();
		Assert.Equal(new[] { "Stock Yoga Medium", "Evening" }, custom.Select(s => s.name));
		Assert.Equal(Enumerable.Range(1, 9).Select(i => "Pattern " + i), custom[0].exercises.Select(e => e.name));
		WorkoutExercise evening = Assert.Single(custom[1].exercises);
		Assert.IsType<InhaleActivity>(evening.steps[0]);
		Assert.IsType<ExhaleActivity>(evening.steps[1]);
		// After reloading, each duration again equals its ratio times 1.25: 2 gives 2.5 and 3
		// gives 3.75.
		Assert.Equal(new[] { "inhale 2 2.5", "exhale 3 3.75" }, evening.steps.Select(s => s.name + " " + s.ratio + " " + s.duration));

		// Deleting index 0 returns the remaining list and rewrites the saved JSON without the
		// placeholder.
		Assert.Equal("Evening", Assert.Single(library_.deleteCustomSessionAtIndex(0)).name);
		string saved = PlayerPrefs.GetString("customSessions", string.Empty);
		Assert.DoesNotContain("Stock Yoga Medium", saved);
		// Index 1 is past the end of the one-item list, so the test expects no change in memory or
		// in PlayerPrefs.
		library_.deleteCustomSessionAtIndex(1);
		Assert.Single(library_.customSessions());
		Assert.Equal(saved, PlayerPrefs.GetString("customSessions", string.Empty));

		// an empty saved list shows the placeholder too
		PlayerPrefs.SetString("customSessions", "[]");
		library_.clearForLogout();
		Assert.Equal("Stock Yoga Medium", Assert.Single(library_.customSessions()).name);
	}

	[Fact]
	public void stockYogaSessionTurnsIntoJson()
	{
		string json = library_.turnSessionIntoJson(library_.stockYogaSession());

		JsonElement root = JsonDocument.Parse(json).RootElement;
		Assert.Equal("Stock Yoga Easy", root.GetProperty("name").GetString());
		// scratch_name repeats the session name.
		Assert.Equal("Stock Yoga Easy", root.GetProperty("scratch_name").GetString());
		JsonElement[] exercises = root.GetProperty("exercises").EnumerateArray().ToArray();
		Assert.Equal(6, exercises.Length);
		// Ratios are written as whole numbers under "inhale" and "exhale"; the fifth exercise is 3
		// : 4.
		Assert.Equal(new[] { 3, 4 }, new[] { exercises[4].GetProperty("inhale").GetInt32(), exercises[4].GetProperty("exhale").GetInt32() });
	}
}
