/*
 * Base for the Player tests. Each constructor sends console output to a buffer, resets static
 * state that would carry over between tests, and starts the Player on its first scene. Tests run
 * one at a time, since Console and these statics are shared.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the Player on its first scene with fresh preferences and reads what it prints.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		// Redirecting before Program.Start puts startup's own lines into Printed.
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Billing.paid = false;
		Input.mouseHeld = false;
		Program.Start();
	}

	/// <summary>
	/// Types the commands into the Player and gives back what it printed for them.
	/// </summary>
	protected string Do(params string[] commands)
	{
		// Keeping the old length returns only what these commands added.
		int from = output.ToString().Length;
		foreach (string command in commands)
			Program.Do(command);
		return output.ToString().Substring(from);
	}

	protected string Printed { get { return output.ToString(); } }

	/// <summary>
	/// First throws when no object has the name; with duplicates it gives the earliest.
	/// </summary>
	protected static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }
	protected static T Find<T>(string name) { return Find(name).GetComponent<T>(); }
	protected static string Show(string name) { return Program.Show(Find(name)); }
}

public class ComponentTests : GameTest
{
	GameTimer Timer(float duration)
	{
		GameTimer timer = new GameObject("timer").AddComponent<GameTimer>();
		timer.SetTimeDuration(duration);
		timer.StartTime();
		return timer;
	}

	[Fact]
	public void GameTimerLeavesPausedTimeOutAndDrawsAShrinkingBar()
	{
		GameTimer timer = Timer(10);
		Do("wait 2.1");
		Assert.Equal(2, timer.GetElapsedTime());
		Assert.Equal(3, GUI.drawn.Count);
		// The bar, the second of three drawn rects, shows 79–80% of its 200-unit width after 2.1
		// of 10 seconds.
		Assert.InRange(GUI.drawn[1].width, Utils.getX(200) * 0.79f, Utils.getX(200) * 0.8f);
		timer.Pause();
		Do("wait 3");
		Assert.Equal(2, timer.GetElapsedTime());
		timer.Resume();
		Do("wait 1");
		Assert.Equal(3, timer.GetElapsedTime());
	}

	[Fact]
	public void GameTimerTogglesOncePerDuration()
	{
		GameTimer timer = Timer(1);
		Do("wait 0.5");
		Assert.False(timer.Toggle());
		Do("wait 0.6");
		Assert.True(timer.Toggle());
		Assert.False(timer.Toggle());
		timer.Pause();
		Do("wait 2");
		Assert.False(timer.Toggle());
	}

	[Fact]
	public void GameTimerIncrementGivesTimeBackAndResetsPastNow()
	{
		// Waiting first starts the timer away from zero. After 3.1 s, Increment(2) leaves 1 and
		// Decrement(3) gives 4. Increment(10) stops at 0, so the bar is full width a second later.
		Do("wait 5");
		GameTimer timer = Timer(10);
		Do("wait 3.1");
		timer.Increment(2);
		Assert.Equal(1, timer.GetElapsedTime());
		timer.Decrement(3);
		Assert.Equal(4, timer.GetElapsedTime());
		timer.Increment(10);
		Assert.Equal(0, timer.GetElapsedTime());
		Do("wait 1");
		Assert.Equal(Utils.getX(200), GUI.drawn[1].width);
	}

	[Fact]
	public void MultiScaleXMovesXForTheScreensAspect()
	{
		GameObject obj = new GameObject("obj");
		obj.transform.localPosition = new Vector3(3, 1, 2);
		MultiresolutionObject.MultiScaleX(obj);
		// 3 × 0.6 × 1280 / 720 = 3.2.
		Assert.Equal(3 * 0.6f * 1280 / 720, obj.transform.localPosition.x, 4);
		Assert.Equal(1, obj.transform.localPosition.y);
	}
}
