// Stand-in for the NorleriaUtilities library, which is not to be had here: only the member
// that DataVectorResources calls. It writes a Trace error naming the caller, with its stack.
using System.Diagnostics;
using System.Reflection;

namespace NorleriaUtilities
{
	/// <summary>
	/// Logs errors through System.Diagnostics.Trace
	/// </summary>
	public static class Logging
	{
		/// <summary>
		/// logs an exception caught by the calling method, naming that method, with its stack
		/// </summary>
		public static void LogException()
		{
			StackTrace stack = new StackTrace(1, true);
			MethodBase caller = stack.GetFrame(0)?.GetMethod();
			Trace.TraceError("Exception caught in {0}.{1}{2}{3}", caller?.DeclaringType?.FullName,
				caller?.Name, System.Environment.NewLine, stack);
		}
	}
}
