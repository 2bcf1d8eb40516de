/*
 * Filters Unity console output by a static threshold and appends a round-trip timestamp to each
 * message; errors that the threshold hides go to ErrorLogAction instead.
 */
using UnityEngine;
using System;

namespace alvatro
{
	public class DebugerLog
	{
		/// <summary>
		/// A message prints only when this value is at or below its level, so Error (2) shows only
		/// errors and None (3) shows nothing.
		/// </summary>
		public static int logLevel = (int)LogLevel.Normal;

        public static ErrorActionDelegate ErrorLogAction;
        public delegate void ErrorActionDelegate(string message, ErrorLevel level);

        /// <summary>
        /// Comparisons use these numeric values, so the order matters.
        /// </summary>
        public enum LogLevel
		{
			Normal,
			Warnning,
			Error,
			None, 
		}

        public enum ErrorLevel
		{
			None,
			Notice,
			Messsage,
		}

		public static void  Log(string str)
		{
			if (logLevel <= (int)LogLevel.Normal) {
				Debug.Log (str+"\n"+DateTime.Now.ToString("o"));
			}
		}

		public static void LogWarning(string str)
		{
			if (logLevel <= (int)LogLevel.Warnning) {
				Debug.LogWarning (str+"\n"+DateTime.Now.ToString("o"));
			}
		}

		public static void LogError(string str)
		{
			LogError (str , ErrorLevel.Messsage);
		}

		public static void LogError(string str , ErrorLevel level)
		{
			if (logLevel <= (int)LogLevel.Error) {
				Debug.LogError (str+"\n"+DateTime.Now.ToString("o"));
			} else {
				if(ErrorLogAction != null)
				{
					ErrorLogAction(str,level);
				}
			}
        }
	}
}
