// Stand-in for the Google Play Games sign-in service, which is not here: no account can sign in, so it
// refuses unless a test's own call has set acceptSignIn.
using System;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static readonly PlayGamesPlatform Instance = new PlayGamesPlatform();
		public static bool acceptSignIn;
		public readonly PlayGamesLocalUser localUser = new PlayGamesLocalUser();

		public void Authenticate (Action<bool> callback, bool silent)
		{
			localUser.authenticated = acceptSignIn;
			callback(acceptSignIn);
		}
	}

	public class PlayGamesLocalUser
	{
		public bool authenticated;
	}
}

namespace GooglePlayGames.BasicApi { }
