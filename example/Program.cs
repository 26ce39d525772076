// The host: builds the scene, then reads lines from standard input until it ends. "wait S" runs
// S seconds of frames; "Object.Method" calls that public method of the script on the named object,
// as a button or the player's action would. A status line follows each line.
using System.Globalization;
using System.Reflection;
using UnityEngine;

var objects = Scene.Build();
var timer = objects["Timer"].GetComponent<laiks>();
string line;
while ((line = Console.ReadLine()) != null)
{
	if (line.Trim().Split(' ') is ["wait", var s] && float.TryParse(s, CultureInfo.InvariantCulture, out var seconds))
	{
		Scene.Wait(seconds);
	}
	else if (line.Trim().Split('.') is [var name, var call] && objects.TryGetValue(name, out var target) && target.GetComponent<MonoBehaviour>() is { } script
		&& script.GetType().GetMethod(call, Type.EmptyTypes) is { IsStatic: false } method)
	{
		try
		{
			method.Invoke(script, null);
		}
		catch (TargetInvocationException e)
		{
			Console.WriteLine("error: " + e.InnerException.Message);
		}
	}
	else
	{
		Console.WriteLine("can't follow: " + line);
	}
	Console.WriteLine($"[{timer.textField.text}] LevelUp {laiks.LevelUp} CurrentLvl {laiks.CurrentLvl} score {ScoreSystem.myScore} health {ScoreSystem.dziviba}");
}
