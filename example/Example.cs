/*
 * Logs one message at each severity, then silences console output and sends errors through a
 * callback.
 */
#:project ../DebugerLog.csproj
using static alvatro.DebugerLog;

Log ("Game started");
LogWarning ("Low memory");
LogError ("Save failed");
logLevel = (int)LogLevel.None;
ErrorLogAction = (message, level) => System.Console.WriteLine (level + ": " + message);
LogError ("Disk full", ErrorLevel.Notice);
