/*
 * Test component that records every message it is sent, in order of arrival, so that tests can
 * assert what a broadcast reached. Each handler is named after one message sent by the step
 * classes or the scene and hands its argument to record. record stores the handler's own name, so
 * messages and arguments stay aligned index by index.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>
/// Records the messages that reach its object, with their arguments.
/// </summary>
public class Receiver : MonoBehaviour
{
	public List<string> messages = new List<string>();
	public List<object> arguments = new List<object>();

	/// <summary>
	/// message is left for the compiler to fill with the calling method's name; passing it
	/// explicitly would record a different name.
	/// </summary>
	private void record(object argument, [CallerMemberName] string message = null)
	{
		messages.Add(message);
		arguments.Add(argument);
	}

	/// <summary>
	/// Takes no parameter, so delivery calls it without arguments, and null is stored as its
	/// argument.
	/// </summary>
	void mainCameraFadeDidComplete() { record(null); }

	/// <summary>
	/// Parameters are typed object so a step or its progress data can be passed in without a type
	/// mismatch. Private handlers still receive because delivery also looks up non-public methods.
	/// </summary>
	void inhaleWillBegin(object a) { record(a); }
	void inhaleDidBegin(object a) { record(a); }
	void inhaleWillPause(object a) { record(a); }
	void inhaleDidPause(object a) { record(a); }
	void inhaleWillEnd(object a) { record(a); }
	void inhaleDidEnd(object a) { record(a); }
	void inhaleDidProgress(object a) { record(a); }
	void inhaleRetainWillBegin(object a) { record(a); }
	void inhaleRetainDidBegin(object a) { record(a); }
	void inhaleRetainWillPause(object a) { record(a); }
	void inhaleRetainDidPause(object a) { record(a); }
	void inhaleRetainWillEnd(object a) { record(a); }
	void inhaleRetainDidEnd(object a) { record(a); }
	void inhaleRetainDidProgress(object a) { record(a); }
	void exhaleWillBegin(object a) { record(a); }
	void exhaleDidBegin(object a) { record(a); }
	void exhaleWillPause(object a) { record(a); }
	void exhaleDidPause(object a) { record(a); }
	void exhaleWillEnd(object a) { record(a); }
	void exhaleDidEnd(object a) { record(a); }
	void exhaleDidProgress(object a) { record(a); }
	void exhaleRetainWillBegin(object a) { record(a); }
	void exhaleRetainDidBegin(object a) { record(a); }
	void exhaleRetainWillPause(object a) { record(a); }
	void exhaleRetainDidPause(object a) { record(a); }
	void exhaleRetainWillEnd(object a) { record(a); }
	void exhaleRetainDidEnd(object a) { record(a); }
	void exhaleRetainDidProgress(object a) { record(a); }
	void pauseWillBegin(object a) { record(a); }
	void pauseDidBegin(object a) { record(a); }
	void pauseWillPause(object a) { record(a); }
	void pauseDidPause(object a) { record(a); }
	void pauseWillEnd(object a) { record(a); }
	void pauseDidEnd(object a) { record(a); }
	void pauseDidProgress(object a) { record(a); }
	void delayWillBegin(object a) { record(a); }
	void delayDidBegin(object a) { record(a); }
	void delayWillPause(object a) { record(a); }
	void delayDidPause(object a) { record(a); }
	void delayWillEnd(object a) { record(a); }
	void delayDidEnd(object a) { record(a); }
	void delayDidProgress(object a) { record(a); }
}
