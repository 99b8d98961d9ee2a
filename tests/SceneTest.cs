using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The scripts and the engine keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test begins as a first start of the game: nothing saved, every static of the scripts as the
/// process begins, and the printed lines caught.
/// </summary>
public abstract class SceneTest {

	protected StringWriter output = new StringWriter ();

	protected SceneTest () {
		Console.SetOut (output);
		PlayerPrefs.DeleteAll ();
		Advertisement.ready = false;
		foreach (FieldInfo field in typeof(GuiManager).Assembly.GetTypes ().SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))) {
			field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
		}
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands) {
			Program.Command (command);
		}
	}

	protected int Count (string line) {
		return output.ToString ().Split ('\n').Count (l => l.Trim () == line);
	}
}
