/*
 * Gives every test the same starting point. The constructor resets the host, puts the shared game
 * statics back to level 1, car 1 and an unpaid store, and sends console output into a log that the
 * tests read.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test starts on a reset engine stand-in and reset game statics, with the log captured.
/// </summary>
public abstract class GameTest
{
	/// <summary>
	/// One log serves all of a test's checks. Requested empties it, so a later search sees only
	/// newer output.
	/// </summary>
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Host.Reset();
		GameManager.selectedlevel = 1;
		GameManager.selectedcar = 1;
		GirlGameConfigs.storeAnswersPaid = false;
		UIManager.Externalload = UIManager.DefaultPage.None;
		CheckPointController.Reset();
		CheckPoint1.ResetSavePoints();
		LCCheck.completed = false;
		Console.SetOut(log);
	}

	/// <summary>
	/// True when the scene was requested since the last call.
	/// </summary>
	protected bool Requested(string scene)
	{
		bool requested = log.ToString().Contains("Scene requested: " + scene);
		log.GetStringBuilder().Clear();
		return requested;
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Scenes.Follow();
		Host.Run(0.1f);
	}

	protected static void Level(int level)
	{
		GameManager.selectedlevel = level;
		Scenes.Services();
		Load("Level " + level);
	}

	protected static T Page<T>(GameObject page) where T : Component
	{
		return page.GetComponent<T>();
	}

	protected static T Get<T>(object target, string field)
	{
		// Reads a field by name whatever its access. A wrong name makes GetField return null and
		// the call throw.
		return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
	}

	protected static GameObject Build<T>(out T script) where T : MonoBehaviour, new()
	{
		GameObject go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		script = go.AddComponent<T>();
		return go;
	}
}
