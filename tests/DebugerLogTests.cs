/*
 * Sets the logger's static level, captures console output, and checks which calls print a
 * timestamped line or reach the error callback.
 */
using System;
using System.IO;
using Xunit;
using static alvatro.DebugerLog;

public class DebugerLogTests
{
	/// <summary>
	/// Swaps console output for a fresh StringWriter, so the result holds only what this call
	/// wrote.
	/// </summary>
	static string Run(LogLevel level, Action log)
	{
		logLevel = (int)level;
		var output = new StringWriter ();
		Console.SetOut (output);
		log ();
		return output.ToString ();
	}

	/// <summary>
	/// Output must be the message, then an ISO 8601 style timestamp with offset, each ending in a
	/// newline.
	/// </summary>
	static void Stamped(string output, string message) =>
		Assert.Matches ($@"^{message}\n\d{{4}}-\d\d-\d\dT[\d:.]+[+-]\d\d:\d\d\n$", output);

	[Fact]
	public void LogPrintsOnlyAtNormal()
	{
		Stamped (Run (LogLevel.Normal, () => Log ("m")), "m");
		Assert.Empty (Run (LogLevel.Warnning, () => Log ("m")));
	}

	[Fact]
	public void LogWarningPrintsUpToWarnning()
	{
		Stamped (Run (LogLevel.Warnning, () => LogWarning ("w")), "Warning: w");
		Assert.Empty (Run (LogLevel.Error, () => LogWarning ("w")));
	}

	[Fact]
	public void LogErrorPrintsUpToError()
	{
		Stamped (Run (LogLevel.Error, () => LogError ("e")), "Error: e");
	}

	[Fact]
	public void LogErrorGoesToErrorLogActionAtNone()
	{
		var got = "";
		ErrorLogAction = (message, level) => got += message + level;
		Assert.Empty (Run (LogLevel.None, () => { LogError ("a"); LogError ("b", ErrorLevel.Notice); }));
		Assert.Equal ("aMesssagebNotice", got);
		// Clears the shared static callback; with none set, errors at None print nothing.
		ErrorLogAction = null;
		Assert.Empty (Run (LogLevel.None, () => LogError ("c")));
	}
}
