/*
 * Switches between the named UI layers of one scene and shows one current layer at a time.
 * Initialize must run first to set the UI root and the scene whose coroutines perform the
 * switches. Register maps a name to a layer. Change closes the current layer with its animation
 * and opens the named one, with the event system disabled under the UICtrl layer for the whole
 * switch. The back key is passed to the current layer only while its root is active in the
 * hierarchy.
 */
using System.Collections;
using System.Collections.Generic;
using App;
using UnityEngine;

namespace App
{
    public class UICtrl
    {
        SceneCtrl _parentScene;

        Transform _uiRoot;

        public Transform uiRoot { get { return _uiRoot; } }

        UILayer _currentLayer = null;
        public UILayer currentLayer { get { return _currentLayer; } }

        /// <summary>
        /// Maps each name to its layer. The name is also the child object looked up under the
        /// parent at registration.
        /// </summary>
        Dictionary<string, UILayer> _layerDict = new Dictionary<string, UILayer>();

        public virtual string defaultUILayerName { get { return "Default"; } }
            

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="parentScene"></param>
        /// <param name="uiRoot"></param>
        public void Initialize(SceneCtrl parentScene, Transform uiRoot)
        {
            _uiRoot = uiRoot;
            _parentScene = parentScene;
        }

        public void OnDestroy()
        {
            CloseCurrentLayer();
        }

        /// <summary>
        /// UILayerを登録する
        /// </summary>
        /// <param name="layerName">Layer名</param>
        /// <param name="layer">Layer</param>
        /// <param name="layerParent">layerの親が変わっている場合に指定する</param>
        public void Register(string layerName, UILayer layer, Transform layerParent=null)
        {
            // A repeated name is ignored, so the first layer registered under it is kept.
            if (_layerDict.ContainsKey(layerName))
            {
                return;
            }

            _layerDict.Add(layerName, layer);
            // Already-initialized layers are stored without being touched. Otherwise the child
            // named layerName is activated for Initialize, marked as default when its name matches
            // defaultUILayerName, and hidden again until Change opens it.
            if (!layer.initialized)
            {
                Transform parent = (layerParent != null)? layerParent : _uiRoot;
                Transform uiLayerTransform = parent.Find(layerName);
                uiLayerTransform.gameObject.SetActive(true);
                layer.Initialize(uiLayerTransform.gameObject, _parentScene, layerName, layerName == defaultUILayerName);
                uiLayerTransform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// デフォルトに戻る
        /// </summary>
        public void ChangeDefault()
        {
            Change(defaultUILayerName);
        }

        /// <summary>
        /// 現在がデフォルトのUILayerであるか
        /// </summary>
        /// <returns></returns>
        public bool IsCurrentLayerDefault()
        {
            if(currentLayer==null)
            {
                return false;
            }
            return currentLayer.layerName == defaultUILayerName;
        }
        

        /// <summary>
        /// 指定したUILayerに変更する
        /// </summary>
        /// <param name="layerName">Layer名</param>
        /// <param name="stayActiveOld">古いLayerの消去アニメをしないか</param>
        public void Change(string layerName, bool stayActiveOld = false)
        {
            // Input stays off from here until the end of CoChange, which covers both the close and
            // the open animations.
            Utility.SetEventSystemEanble(false, Utility.EventSystemSetEnableLayer.UICtrl);
            _parentScene.StartCoroutine(CoChange(layerName, stayActiveOld));
        }

        IEnumerator CoChange(string layerName, bool stayActiveOld = false)
        {
            Debug.Log("UIChagne => " + layerName);

            // With stayActiveOld the old layer is neither animated out nor hidden, and
            // _currentLayer is overwritten below without closing it.
            if (!stayActiveOld)
            {
                // 現在のUILayerをcloseする
                yield return CoCloseCurrentLayerWithAnim();
            }

            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityMenuWin(false);
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Hide();

            // 新しいLayerをOpenする
            if (_layerDict.TryGetValue(layerName, out _currentLayer))
            {
                yield return new WaitForEndOfFrame();
                _currentLayer.rootObject.SetActive(true);
                yield return _parentScene.StartCoroutine(_currentLayer.Open());
            }
            else
            {
                // An unknown name leaves _currentLayer null, because TryGetValue sets its out
                // value to default on failure, so the back key is then not handled.
                Debug.LogWarningFormat("UILayer:{0} not found", layerName);
            }

            Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.UICtrl);
        }

        /// <summary>
        /// Closes immediately without animation. OnDestroy uses this path.
        /// </summary>
        void CloseCurrentLayer()
        {
            if (_currentLayer != null)
            {
                _currentLayer.Close();
                GameObject uiRoot = _currentLayer.rootObject;
                if (uiRoot != null)
                {
                    uiRoot.SetActive(false);
                }
                _currentLayer = null;
            }
        }

        /// <summary>
        /// Closes with animation and clears _currentLayer only after the animation finishes. It is
        /// public so callers can yield on it.
        /// </summary>
        public IEnumerator CoCloseCurrentLayerWithAnim()
        {
            if (_currentLayer != null)
            {
                yield return _currentLayer.CoCloseWithAnim();
                GameObject uiRoot = _currentLayer.rootObject;
                if (uiRoot != null)
                {
                    uiRoot.SetActive(false);
                }
                _currentLayer = null;
            }
        }

        /// <summary>
        /// Returns false, which leaves the key to other handlers, when there is no current layer or
        /// its root is missing or inactive. Otherwise the layer decides.
        /// </summary>
        public bool OnPushBackKey()
        {
            if (_currentLayer == null)
            {
                return false;
            }
            if (_currentLayer.rootObject == null)
            {
                return false;
            }
            if (!_currentLayer.rootObject.activeInHierarchy)
            {
                return false;
            }

            return _currentLayer.OnPushBackKey();
        }
    }
}
