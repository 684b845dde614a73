// Base of the tests: each starts on an empty scene of the engine stand-in, one test at a time.
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest
{
	protected EngineTest() => Engine.Reset();

	protected static GameObject Make(string name, Transform parent = null, params Type[] components) => Scene.Make(name, parent, components);
	protected static T Add<T>(GameObject go, Action<T> setup = null) where T : Component => Scene.Add(go, setup);
	protected static void Near(float expected, float actual, float tolerance = 1.5f) => Assert.InRange(actual, expected - tolerance, expected + tolerance);
	protected static void Click(Component c) => Race.Click(c.gameObject);
}
