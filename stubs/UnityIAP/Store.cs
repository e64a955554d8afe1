// Stands in for Unity's UnityChannel store service (UnityEngine.Store): its initialisation fails, as no
// UnityChannel store is there.
namespace UnityEngine.Store
{
	public class AppInfo
	{
		public string appId;
		public string appKey;
		public string clientId;
		public string clientKey;
		public bool debug;
	}

	public class UserInfo { }

	public interface ILoginListener
	{
		void OnInitialized();
		void OnInitializeFailed(string message);
		void OnLogin(UserInfo userInfo);
		void OnLoginFailed(string message);
	}

	public static class StoreService
	{
		public static void Initialize(AppInfo appInfo, ILoginListener listener)
		{
			listener.OnInitializeFailed("UnityChannel is not available");
		}
	}
}
