/*
 * Base class that gives each subclass T one static instance and a shared startup sequence. Awake
 * registers the first object of T, the instance getter falls back to FindObjectOfType, and
 * OnDestroy clears the slot only for the registered object. Start runs as a coroutine: when T is
 * SystemObject it performs the global setup steps in order and sets systemSetupDone, while every
 * other subclass waits for that flag. Each object then marks itself ready and calls OnSystemReady.
 */
using System.Collections;
using UnityEngine;

namespace App
{
	public class SingletoneMonoBehaviour<T> : MonoBehaviour where T : SingletoneMonoBehaviour<T>
	{
		/// <summary>
		/// Static per closed generic type, so each T has its own slot.
		/// </summary>
		private static SingletoneMonoBehaviour<T> _instance = null;
		protected bool _systemReady;

		public static T instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = FindObjectOfType<T>() as SingletoneMonoBehaviour<T>;
				}

				return _instance as T;
			}
		}

		protected virtual void Awake()
		{
			if (_instance == null)
			{
				// A second object of T keeps running but is not registered.
				_instance = this;
			}
		}

	    //--------------------------------------------------------------------------
	    // System準備完了チェック
	    //--------------------------------------------------------------------------
	    public bool systemReady { get { return _systemReady; } }

	    protected IEnumerator Start()
	    {
	        if (!SystemObject.systemSetupDone)
	        {
	            // instance is the static of this T, so only the SystemObject subclass runs setup.
	            // Mute settings are read from GameData.current only after CoLoadGameData has
	            // completed.
	            if (instance is SystemObject)
	            {
	                Debug.Log("Begin system setup:" + Time.frameCount);
	                Debug.Log("AntiCheatSystem.instance.Setup:" + Time.frameCount);
	                AntiCheatSystem.instance.Setup();

	                Debug.Log("AudioManager.instance.Setup:" + Time.frameCount);
	                AudioManager.instance.Setup();

	                Debug.Log("LocalizeTextHelper.Load:" + Time.frameCount);
	                LocalizeTextHelper.Load(Language.JP);

	                Debug.Log("MasterData.MasterDataExtension.Preprocess:" + Time.frameCount);
	                App.MasterData.MasterDataExtension.Preprocess();

	                Debug.Log("Wait GameDataManager.instance != null:" + Time.frameCount);
	                while (GameDataManager.instance == null)
	                {
	                    yield return null;
	                }

	                Debug.Log("GameDataManager.instance.CoLoadGameData:" + Time.frameCount);
	                yield return GameDataManager.instance.CoLoadGameData();

	                Debug.Log("AudioManager.instance.SetMuteBGM:" + Time.frameCount);
	                AudioManager.instance.SetMuteBGM(GameData.current.muteBGM);

	                Debug.Log("AudioManager.instance.SetMuteSE:" + Time.frameCount);
	                AudioManager.instance.SetMuteSE(GameData.current.muteSE);
	                
	                Debug.Log("BackKeyObserver.StartObserve:" + Time.frameCount);
	                BackKeyObserver.StartObserve();

	                Debug.Log("AdUtility.Initialize:" + Time.frameCount);
	                AdUtility.Initialize();

	                Debug.Log("Done system setup:" + Time.frameCount);
	                SystemObject.systemSetupDone = true;
	            }
	            else
	            {
	                while (!SystemObject.systemSetupDone)
	                {
	                    yield return null;
	                }
	            }
	            // One extra frame passes after setup before the object reports ready; if setup was
	            // already done, readiness is set in Start's first frame.
	            yield return null;
	        }

	        _systemReady = true;
	        OnSystemReady();
	    }

	    /// <summary>
	    /// System準備完了で一度だけ呼ばれます
	    /// </summary>
	    protected virtual void OnSystemReady()
	    {
	    }

	    protected virtual void OnDestroy()
		{
			// Keeps an unregistered duplicate from clearing the registered instance when it is
			// destroyed.
			if (_instance == this)
			{
				_instance = null;
			}
		}
	}
}
