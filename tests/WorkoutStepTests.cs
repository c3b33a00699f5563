/*
 * Checks that every step kind reports each lifecycle callback to a component on the target
 * GameObject as a message named by its kind prefix plus the callback, passing the step itself.
 * Progress arrives instead in the step's own ActivityProgressNotificationData.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class WorkoutStepTests
{
	/// <summary>
	/// Each row pairs a step with the prefix its messages carry, for example "pause" + "DidEnd".
	/// </summary>
	public static TheoryData<WorkoutStep, string> kinds = new TheoryData<WorkoutStep, string>
	{
		{ new InhaleActivity("inhale1", 2.5f, 2), "inhale" },
		{ new InhaleRetainActivity("inhaleretain1", 2.5f, 2), "inhaleRetain" },
		{ new ExhaleActivity("exhale1", 3.75f, 3), "exhale" },
		{ new ExhaleRetainActivity("exhaleretain1", 1.25f, 1), "exhaleRetain" },
		{ new PauseActivity("pause1", 0.5f, 1, "e:1"), "pause" },
		{ new DelayTransitionStep(4f), "delay" },
	};

	[Theory]
	[MemberData(nameof(kinds))]
	public void eachKindTellsTheNotificationTargetOfItsStates(WorkoutStep step, string kind)
	{
		GameObject target = new GameObject("Workout");
		Receiver receiver = target.AddComponent<Receiver>();

		step.stepWillBegin(target);
		step.stepDidBegin(target);
		step.stepWillPause(target);
		step.stepDidPause(target);
		step.stepWillEnd(target);
		step.stepDidEnd(target);
		// The four numbers land, in order, in inProcessTime, inProcessPercentage,
		// inProcessExerciseTime and inProcessExercisePercentage.
		step.stepDidProgress(target, 1f, 0.4f, 6f, 0.25f);

		Assert.Equal(new[] { "WillBegin", "DidBegin", "WillPause", "DidPause", "WillEnd", "DidEnd", "DidProgress" }
			.Select(s => kind + s), receiver.messages);
		Assert.All(receiver.arguments.Take(6), a => Assert.Same(step, a));
		ActivityProgressNotificationData progress = Assert.IsType<ActivityProgressNotificationData>(receiver.arguments[6]);
		// The delivered object is the step's own progressNotificationData instance.
		Assert.Same(step.progressNotificationData, progress);
		Assert.Equal(new[] { 1f, 0.4f, 6f, 0.25f }, new[] { progress.inProcessTime, progress.inProcessPercentage,
			progress.inProcessExerciseTime, progress.inProcessExercisePercentage });
	}
}
