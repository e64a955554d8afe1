/*
 * Thin wrapper over Unity's Resources API. Load is synchronous, while LoadAsync returns a Handler
 * holding the ResourceRequest so callers can wait on it and then read the asset.
 */
using UnityEngine;

namespace App
{
	/// <summary>
	/// Resources からのロード.
	/// </summary>
	public static class ResourceLoader
	{
		public class Handler
		{
			public ResourceRequest request { get; private set; }

			public Handler(ResourceRequest request)
			{
				this.request = request;
			}

			public T Get<T>() where T : Object
			{
				// The as cast yields null when the loaded asset is not a T.
				return request.asset as T;
			}
		}

		public static T Load<T>(string path) where T : Object
		{
			return Resources.Load<T>(path);
		}

		public static Handler LoadAsync(string path)
		{
			return new Handler(Resources.LoadAsync<Object>(path));
		}

		public static void Unload(string path)
		{
			Resources.UnloadUnusedAssets();
		}
	}
}
