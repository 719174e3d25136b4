/*
 * Callbacks for app-state backup, restore and conflict, each keyed by an owner string; backup and
 * restore pass an exception, while conflict passes the AppStateConflict instead.
 */
using Muneris;

namespace Muneris.AppState
{
	[MunerisInterface(AndroidProxyClass = "muneris.unity.androidbridge.appstate.AppStateCallbackProxy", IosProxyClass = "MunerisUnityAppStateCallbackProxy", UnityHandlerClass = "Muneris.AppState.AppStateUnityMessageHandler")]
	public interface IAppStateCallback : IMunerisCallback
	{
		void OnAppStateBackup(string owner, AppStateBackupException exception);

		void OnAppStateRestore(string owner, AppStateRestoreException exception);

		void OnAppStateConflict(string owner, AppStateConflict appStateConflict);
	}
}
