/*
 * Shared base for tests: the constructor resets Host, seeds the random generator and clears static
 * flags, so each test starts from the same state, and the helpers build objects, advance time in
 * fixed frames, count tagged objects, read private fields, capture console output and compare
 * floats. Parallel tests are disabled since these statics are shared.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds what a scene would hold and plays the engine's part, from an empty scene.
public abstract class Scene
{
	protected Scene ()
	{
		Host.Reset();
		UnityEngine.Random.InitState(1);
		BusController.DestroyAllobjects = false;
		BusController.AtBusStop = false;
		RoadManager.busStopSpawner = false;
		GooglePlayGames.PlayGamesPlatform.acceptSignIn = false;
		GooglePlayGames.PlayGamesPlatform.Instance.localUser.authenticated = false;
	}

	protected static GameObject Make (string name, float x, float y, float z, params Type[] components)
	{
		GameObject go = new GameObject(name, components);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	protected static GameObject Make (string tag, float x, float y, float z, float size)
	{
		GameObject go = Make(tag, x, y, z, typeof(Collider));
		go.tag = tag;
		go.transform.localScale = new Vector3(size, size, size);
		return go;
	}

	// Inactive objects stand for prefabs.
	protected static GameObject[] Prefabs (string tag, int count, params Type[] components)
	{
		GameObject[] prefabs = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			prefabs[i] = new GameObject(tag + i, components);
			prefabs[i].tag = tag;
			prefabs[i].SetActive(false);
		}
		return prefabs;
	}

	protected static void Run (float seconds)
	{
		// Fixed 1/60 s frames; 0.5 seconds gives 30 frames, and rounding makes 0.01 seconds one
		// frame.
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			Host.Frame(1 / 60f);
	}

	protected static int Count (string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	protected static T Field<T> (object target, string name)
	{
		// Only non-public instance fields are found; a wrong name makes GetField return null and
		// throws.
		return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}

	protected static string Logged (Action action)
	{
		TextWriter was = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { action(); } finally { Console.SetOut(was); }
		// Line endings become \n so expected text matches on any platform.
		return log.ToString().Replace(Environment.NewLine, "\n");
	}

	protected static void Near (float expected, float actual, float within = 0.01f)
	{
		// Inclusive: expected 1 accepts 0.99 to 1.01 by default.
		Assert.InRange(actual, expected - within, expected + within);
	}
}
