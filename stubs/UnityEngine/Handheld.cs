// Stand-in for the phone's full-screen movie player (UnityEngine.Handheld): the host records the movie.
namespace UnityEngine
{
	public static class Handheld
	{
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
		{
			Player.moviesPlayed.Add(path);
			return true;
		}
	}
}
