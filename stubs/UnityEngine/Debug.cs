// Stand-in for the engine's Debug (UnityEngine): a line to standard output.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
	}
}
