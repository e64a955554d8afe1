/*
 * Keeps one modal dialog whose message and buttons are set on each call. With no button labels it
 * shows no buttons, with only a yes label it shows the single YesButtonMid button, and with both
 * labels it shows a yes/no pair that can be swapped. The static methods reach the singleton
 * instance, so Awake must have run first. A click records the result, closes the dialog and then
 * runs the stored callback, while coroutine callers poll the result until it leaves None. While
 * the back plane is shown, the back key is routed to a visible button and consumed.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace App
{
    public class DialogWindow : SingletoneMonoBehaviour<DialogWindow>
    {
        public enum Result
        {
            None,
            Yes,
            No
        }

        public delegate void Callback();

        GameObject _root;
        GameObject _backPlaneRoot;
        Text _messageText;
        Text _yesButtonText;
        Text _noButtonText;
        Text _midButtonText;
        GameObject _yesButtonRoot;
        GameObject _noButtonRoot;
        GameObject _midButtonRoot;
        Callback _yesCallback;
        Callback _noCallback;
        /// <summary>
        /// None while a dialog waits for input. It is set by the first click and reset only when a
        /// dialog is opened again, so Close leaves it as Yes or No.
        /// </summary>
        Result _result;
        Transform _yesButtonTransform;
        Transform _noButtonTransform;
        Transform _yesButtonLocator;
        Transform _noButtonLocator;
        UIAnimator _uiAnimator; //!< UIアニメーター

        public static Result result { get { return instance._result; } }

        /// <summary>
        /// ダイアログを表示しているかどうか
        /// </summary>
        /// <returns><c>true</c>, if open was ised, <c>false</c> otherwise.</returns>
        public static bool isOpen { get { return (instance != null) && instance._root.activeSelf; } }

        /// <summary>
        /// Finds the buttons and texts under DialogCanvas/Root by name, wires the yes and mid
        /// buttons to OnClickYes and the no button to OnClickNo, then hides the dialog and
        /// registers the back-key handler at CommonDialog priority.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            Transform rootTransform = transform.Find("DialogCanvas/Root");
            {
                _messageText = rootTransform.FindRecursive("MessageText").GetComponent<Text>();
                UIButton button = rootTransform.FindRecursive("YesButton").GetComponent<UIButton>();
                button.onClick.AddListener(OnClickYes);
                _yesButtonText = button.GetComponentInChildren<Text>(true);
                _yesButtonRoot = button.gameObject;
                _yesButtonTransform = button.transform;
                // These empty objects keep the yes and no buttons' original positions, so a
                // swapped layout can be undone on the next open.
                _yesButtonLocator = new GameObject("YesPos").transform;
                _yesButtonLocator.SetParent(_yesButtonTransform.parent, true);
                _yesButtonLocator.localPosition = _yesButtonTransform.localPosition;

            }
            {
                UIButton button = rootTransform.FindRecursive("NoButton").GetComponent<UIButton>();
                button.onClick.AddListener(OnClickNo);
                _noButtonText = button.GetComponentInChildren<Text>(true);
                _noButtonRoot = button.gameObject;
                _noButtonTransform = button.transform;
                _noButtonLocator = new GameObject("NoPos").transform;
                _noButtonLocator.SetParent(_noButtonTransform.parent, true);
                _noButtonLocator.localPosition = _noButtonTransform.localPosition;

            }
            {
                // The single-button layout also reports Yes, so callers handle it the same way as
                // the yes button.
                UIButton button = rootTransform.FindRecursive("YesButtonMid").GetComponent<UIButton>();
                button.onClick.AddListener(OnClickYes);
                _midButtonText = button.GetComponentInChildren<Text>(true);
                _midButtonRoot = button.gameObject;
            }
            {
                // The backdrop starts hidden, and OnPushBackKey checks whether it is active to
                // tell if a dialog owns the back key.
                _backPlaneRoot = transform.Find("DialogCanvas/RawImage").gameObject;
                _backPlaneRoot.SetActive(false);
            }

            _uiAnimator = rootTransform.GetComponentInChildren<UIAnimator>(); // アニメーションコンポーネントを取得
            _uiAnimator.Initialize(); // UIアニメーションの初期化

            _root = rootTransform.gameObject;
            _root.SetActive(false);

            // この画面のボタン操作のみ受け付け可能にする
            BackKeyObserver.AddHandler(OnPushBackKey, BackKeyObserver.Priority.CommonDialog);
        }

        /// <summary>
        /// Returns true when the back key is consumed. With two buttons it acts as No, with one
        /// button it acts as Yes, and with no buttons it still swallows the key so nothing behind
        /// the dialog reacts.
        /// </summary>
        private bool OnPushBackKey()
        {
            if (!_backPlaneRoot.activeSelf)
            {
                return false;
            }

            if (_noButtonRoot.gameObject.activeSelf)
            {
                OnClickNo();
                return true;
            }

            if (_midButtonRoot.gameObject.activeSelf)
            {
                OnClickYes();
                return true;
            }

            return true;
        }

        #region static methods

        public static IEnumerator CoOpenYes(string message, string yesButton = null)
        {
            if (yesButton == null) yesButton = LTX.Common_OK;
            yield return CoOpenYesNo(message, yesButton, null, null, null);
        }

        public static IEnumerator CoOpenYesNo(string message)
        {
            yield return CoOpenYesNo(message, LTX.Common_Yes, LTX.Common_No, null, null);
        }

        /// <summary>
        /// noButton defaults to null here, so leaving it out gives the single-button layout. The
        /// loop yields once per frame until a click sets the result.
        /// </summary>
        public static IEnumerator CoOpenYesNo(string message, string yesButton, string noButton = null, Callback yesCallback = null, Callback noCallback = null, bool reverseYesNo = false)
        {
            instance._backPlaneRoot.SetActive(true);

            OpenYesNo(message, yesButton, noButton, yesCallback, noCallback, reverseYesNo);
            while (instance._result == Result.None)
            {
                yield return null;
            }
        }

        // ボタン非表示で開く場麺
        public static void OpenWithoutButtons(string message)
        {
            // Passing both labels as null selects the buttonless layout, which works as a wait
            // notice that the caller removes with Close.
            OpenYesNo(message, null, null, null, null);
        }

        // Yesのみ
        public static void OpenYes(string message, string yesButton = null)
        {
            if (yesButton == null) yesButton = LTX.Common_OK;
            OpenYesNo(message, yesButton, null);
        }

        // YeaNo
        public static void OpenYesNo(string message)
        {
            OpenYesNo(message, LTX.Common_Yes, LTX.Common_No, null, null);
        }

        public static void OpenYesNo(string message, Callback yesCallback, Callback noCallback = null)
        {
            OpenYesNo(message, LTX.Common_Yes, LTX.Common_No, yesCallback, noCallback);
        }

        public static void OpenYesNo(string message, string yesButton, string noButton = null)
        {
            OpenYesNo(message, yesButton, noButton, null, null);
        }

        public static void OpenYesNo(string message, string yesButton, string noButton, Callback yesCallback, Callback noCallback = null, bool reverseYesNo = false)
        {
            // Set while a dialog is open and cleared again in Close.
            TapArrow.disableTapArrowGuard = true;

            instance._messageText.text = message;
            instance._root.SetActive(true);
            instance._backPlaneRoot.SetActive(true);
            // The layout is chosen by which labels are null: if both are null all buttons are
            // hidden, if only noButton is null the single button is shown, and otherwise the pair
            // is shown.
            if (yesButton == null && noButton == null)
            {
                instance._yesButtonRoot.gameObject.SetActive(false);
                instance._noButtonRoot.gameObject.SetActive(false);
                instance._midButtonRoot.gameObject.SetActive(false);
            }
            else if (noButton == null)
            {
                instance._yesButtonRoot.gameObject.SetActive(false);
                instance._noButtonRoot.gameObject.SetActive(false);

                instance._midButtonRoot.gameObject.SetActive(true);
                instance._midButtonText.text = yesButton;
            }
            else
            {
                instance._yesButtonRoot.gameObject.SetActive(true);
                instance._noButtonRoot.gameObject.SetActive(true);

                instance._midButtonRoot.gameObject.SetActive(false);

                instance._yesButtonText.text = yesButton;
                instance._noButtonText.text = noButton;
                // With reverseYesNo each button takes the other button's saved position. Without
                // it, both buttons return to their own saved positions, which undoes any earlier
                // swap.
                if (reverseYesNo)
                {
                    instance._yesButtonTransform.localPosition = instance._noButtonLocator.localPosition;
                    instance._noButtonTransform.localPosition = instance._yesButtonLocator.localPosition;
                }
                else
                {
                    instance._yesButtonTransform.localPosition = instance._yesButtonLocator.localPosition;
                    instance._noButtonTransform.localPosition = instance._noButtonLocator.localPosition;
                }
            }
            instance._yesCallback = yesCallback;
            instance._noCallback = noCallback;
            // Reset last, so the new dialog accepts a click again.
            instance._result = Result.None;

            instance._uiAnimator.Open();
        }

        /// <summary>
        /// Hides the dialog and drops the stored callbacks without changing the result. AdUtility
        /// also calls it directly to remove its buttonless wait dialog.
        /// </summary>
        public static void Close()
        {
            instance._messageText.text = string.Empty;
            instance._yesButtonText.text = string.Empty;
            instance._noButtonText.text = string.Empty;
            instance._midButtonText.text = string.Empty;
            instance._yesCallback = null;
            instance._noCallback = null;
            instance._root.SetActive(false);
            instance._backPlaneRoot.SetActive(false);

            TapArrow.disableTapArrowGuard = false;
        }

        #endregion


        /// <summary>
        /// Every click after the first is ignored until the next open, because the result is None
        /// only between an open and a click. The callback is copied first because Close clears the
        /// stored one. It runs after Close, so it can open a new dialog without that dialog being
        /// hidden.
        /// </summary>
        void OnClickYes()
        {
            // 連打対策 無ければパラメータで次画面が２連で表示されてしまう
            if (_result != Result.None)
            {
                return;
            }

            _result = Result.Yes;
            Callback callback = _yesCallback;
            Close();
            if (callback != null)
            {
                callback();
            }
        }

        /// <summary>
        /// Follows the same flow as OnClickYes, but records No and runs the no callback.
        /// </summary>
        void OnClickNo()
        {
            // 連打対策 無ければパラメータで次画面が２連で表示されてしまう
            if (_result != Result.None)
            {
                return;
            }

            _result = Result.No;
            Callback callback = _noCallback;
            Close();
            if (callback != null)
            {
                callback();
            }
        }
    }
}
