/*
 * Persistent root for system singletons that survives scene loads. It forwards Unity's application
 * pause callback to subscribers and holds a launch URL until it is fetched once. It also checks
 * the loaded save's version against the version this build supports.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace App
{
	/// <summary>
	/// システムオブジェクト. 子にシステム系のシングルトンを持ち、シーンをまたいで残る.
	/// セットアップ手順は SingletoneMonoBehaviour.Start.
	/// </summary>
	public class SystemObject : SingletoneMonoBehaviour<SystemObject>
	{
		public static bool systemSetupDone { get; set; }

		[SerializeField] EventSystem	_eventSystem;
		[SerializeField] Camera			_uiCamera;

		public EventSystem	eventSystem	{ get { return _eventSystem; } }
		public Camera		uiCamera	{ get { return _uiCamera; } }

		/// <summary>
		/// バックグラウンドへ行く(true)/戻る(false).
		/// </summary>
		public event Action<bool> ApplicationPausedEvent;

		string _openURL;

		protected override void Awake()
		{
			base.Awake();
			// Without this, the object and its child singletons would be destroyed on the next
			// scene load.
			DontDestroyOnLoad(gameObject);
		}

		void OnApplicationPause(bool pauseStatus)
		{
			if (ApplicationPausedEvent != null) {
				ApplicationPausedEvent(pauseStatus);
			}
		}

		/// <summary>
		/// URLスキームで起動された時にネイティブ側から呼ばれる.
		/// </summary>
		void OnOpenURL(string url)
		{
			// A later URL overwrites one that has not yet been fetched.
			_openURL = url;
		}

		/// <summary>
		/// 起動URLを取り出す（一度だけ）. 無ければnull.
		/// </summary>
		public string FetchOpenURL()
		{
			string url = _openURL;
			_openURL = null;
			return url;
		}

		/// <summary>
		/// このアプリがセーブデータの版数に対応しているか. falseならアップデートが必要.
		/// </summary>
		public bool CheckRequireVersion()
		{
			// Example: a save at version 3 with GameDataVersion 2 gives false; an equal or older
			// save gives true.
			return GameData.current.version <= AppConst.GameDataVersion;
		}
	}
}
