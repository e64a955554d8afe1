/*
 * Base class for one UI layer of a scene. Initialize stores the root and its animators and calls
 * OnInitialize. Open is a coroutine that runs OnOpen, starts every animator not under manual
 * control, then waits half the longest animation before setting doneOpen. Close calls OnClose and
 * stops the coroutines started through this layer. Coroutines run on the current scene controller
 * rather than on the layer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace App
{
	abstract public class UILayer
	{
		public bool initialized { get; set; }
		public GameObject rootObject
		{
			get { return _rootObject; }
		}
		protected GameObject _rootObject;
		protected Transform _rootTrans;

		/// <summary>
		/// Looked up from SceneSystem on every access.
		/// </summary>
		protected SceneCtrl _parentScene
		{
			get { return SceneSystem.GetCurrent<SceneCtrl>(); }
		}

		public string layerName
		{
			get { return _layerName; }
		}
		private string _layerName;

		private bool _defaultLayer;
		private UIAnimator[] _uiAnimators;

		private List<Coroutine> _coroutineList = new List<Coroutine>();

		protected bool doneOpen { get; private set; }

		abstract public bool CanChangeToDefault();
		public virtual bool IsEnableTouchRect()
		{
			return _defaultLayer;
		}

		abstract protected void OnInitialize(GameObject root);
		abstract protected void OnOpen();
		abstract public bool OnPushBackKey();

		public void Initialize(GameObject rootObject, SceneCtrl parentScene, string layerName, bool defaultLayer)
		{
			_rootObject = rootObject;
			_rootTrans = rootObject.transform;
			_layerName = layerName;
			_uiAnimators = rootObject.GetComponentsInChildrenShallow<UIAnimator>();
			_defaultLayer = defaultLayer;
			OnInitialize(rootObject);
		}

		public IEnumerator Open()
		{
			doneOpen = false;
			OnOpen();

			var maxDuration = 0f;
			foreach(var ui in _uiAnimators) {
				if (ui.manualControl) {
					continue;
				}
				ui.Initialize();
				ui.Open();
				maxDuration = Mathf.Max(maxDuration, ui.currentAnimationDuration);
			}

			// Waits half the longest animation; if the longest is 0.4 s, doneOpen becomes true
			// after 0.2 s.
			yield return new WaitForSeconds(maxDuration * 0.5f);

			doneOpen = true;
		}

		public void Close()
		{
			OnClose();

			// Only coroutines recorded by StartCoroutine are stopped; ones started with
			// dontDestroyOnChangeUI are never in the list.
			for(var i = 0; i < _coroutineList.Count; ++i){
				if (_coroutineList[i] == null) {
					continue;
				}
				StopCoroutine(_coroutineList[i]);
			}
		}

		public IEnumerator CoCloseWithAnim()
		{
			yield return null;
			Close();
		}

		virtual protected void OnClose()
		{}

		protected void ShowAppQuitDialog()
		{
			Utility.ShowAppQuitDialog();
		}

		protected void SetActiveSubNode(bool active)
		{
			for(var i = 0; i < _rootTrans.childCount; i++) {
				var node = _rootTrans.GetChild(i).gameObject;
				// Nodes already in the requested state are skipped.
				if (node.activeSelf == active) {
					continue;
				}
				node.SetActive(active);
			}
		}

		protected void ActivateSubNodeExclusively(string subNodeName)
		{
			SetActiveSubNode(false);
			_rootTrans.Find(subNodeName).gameObject.SetActive(true);
		}

		protected T GetParentScene<T>() where T : SceneCtrl
		{
			return _parentScene as T;
		}

		protected void ChangeUI(string uiName, bool stayActiveOld = false)
		{
			_parentScene.uiCtrl.Change(uiName, stayActiveOld);
		}

		/// <summary>
		/// Returns null without starting anything when there is no current scene.
		/// </summary>
		public Coroutine StartCoroutine(System.Collections.IEnumerator co, bool dontDestroyOnChangeUI = false)
		{
			if (_parentScene == null) {
				return null;
			}
			var c = _parentScene.StartCoroutine(co);
			if (!dontDestroyOnChangeUI) {
				_coroutineList.Add(c);
			}
			return c;
		}

		public void StopCoroutine(Coroutine co)
		{
			if (_parentScene == null) {
				return;
			}
			_parentScene.StopCoroutine(co);
		}

		/// <summary>
		/// This stops every coroutine on the scene controller, including ones started by other
		/// layers.
		/// </summary>
		public void StopAllCoroutine()
		{
			if (_parentScene == null) {
				return;
			}
			_parentScene.StopAllCoroutines();
		}
	}
}
