/*
 * Controls the header overlay: two title windows for sequence and menu text, and a button bar with
 * achievement and purchase buttons. Awake finds every piece by name under Canvas/Mover0 and
 * Canvas/Mover1, wires the click handlers and hides everything. The button bar stays hidden during
 * the tutorial, whatever visibility is requested. Each button switches the current scene's UI to a
 * header layer after recording the layer to return to. Those layers must first be added to that
 * scene's UI controller through RegisterButtonsUI.
 */
using UnityEngine;
using UnityEngine.UI;

using App.MasterData;
using App.Header;

namespace App
{
	public class HeaderUICtrl : SingletoneMonoBehaviour<HeaderUICtrl>
	{
        // seq
        GameObject _seqWin;
        Text _seqWinText;

        // normal
        GameObject _menuWin;
        Text _menuWinText;

        // anim
        UIAnimator _winsUIAnimator;

        // buttons
        GameObject _buttonsRoot;
        UIAnimator _buttonsUIAnimator;
        /// <summary>
        /// Slot 0 holds the achievement button and slot 1 the purchase button, as filled in Awake;
        /// SetInteractableButtons walks both.
        /// </summary>
        UIButton[] _buttons = new UIButton[2];

        // follow scene layer
        const string UILayer_Achievement = "Achievement";
        /// <summary>
        /// Layer objects created once per controller and registered with each scene's UI controller
        /// under the names in the constants.
        /// </summary>
        UIHeader_Achievement _uiAchievement = new UIHeader_Achievement();

        const string UILayer_Purchase = "Purchase";
        UIHeader_Purchase _uiPurchase = new UIHeader_Purchase();

        /// <summary>
        /// Badge on the achievement button, shown when the achievement data has its new flag set.
        /// </summary>
        Image _achivementNewMark = null;

        protected override void Awake()
        {
            base.Awake();

			// Child names and paths are fixed. If a name does not match, Find returns null and
			// Awake fails.
			var canvasTrans = transform.Find("Canvas");
			var mover0 = canvasTrans.Find("Mover0/");

            // wins root
            _seqWin = mover0.Find("seq_win").gameObject;
            _seqWinText = _seqWin.transform.Find("title").GetComponent<Text>();

            _menuWin = mover0.Find("menu_win").gameObject;
            _menuWinText = _menuWin.transform.Find("title").GetComponent<Text>();

            _winsUIAnimator = mover0.GetComponent<UIAnimator>();

            // buttons
			var mover1 = canvasTrans.Find("Mover1");
			_buttonsRoot = mover1.gameObject;
            _buttonsUIAnimator = _buttonsRoot.GetComponent<UIAnimator>();
            {
                UIButton button = _buttonsRoot.transform.Find("achievement_button").GetComponent<UIButton>();
                button.onClick.AddListener(OnClickAchievement);
                _buttons[0] = button;

                _achivementNewMark = button.transform.Find("NewMark").GetComponent<Image>();
                // Stays hidden until UpdateAchievementNewMark runs when the buttons are shown.
                _achivementNewMark.enabled = false;
            }
            {
                UIButton button = _buttonsRoot.transform.Find("purchase_button").GetComponent<UIButton>();
                button.onClick.AddListener(OnClickPurchase);
                _buttons[1] = button;
            }


            // Starts with both windows and the button bar hidden.
            SetVisibility(false);	
            SetVisibilityButtons(false);
        }

        /// <summary>
        /// Setting the text also shows the window, so callers need no separate visibility call.
        /// </summary>
        public void SetSeqWinText(string text)
        {
            _seqWinText.text = text;
            SetVisibilitySeqWin(true);
        }

        public void SetMenuWinText(string text)
        {
            _menuWinText.text = text;
            SetVisibilityMenuWin(true);
        }


        /// <summary>
        /// Covers only the two windows; the button bar has its own method.
        /// </summary>
        public void SetVisibility(bool visible)
        {
            SetVisibilitySeqWin(visible);
            SetVisibilityMenuWin(visible);
        }

        public void SetVisibilitySeqWin(bool visible)
		{
			_seqWin.SetActive (visible);
		}

        public void SetVisibilityMenuWin(bool visible)
        {
            _menuWin.SetActive(visible);
        }

        public void SetVisibilityButtons(bool visible)
        {
            // While the tutorial is running, the bar is forced off even when visible is true.
            if (GameData.current.IsInTutorial())
            {
                _buttonsRoot.SetActive(false);
            }
            else
            {
                _buttonsRoot.SetActive(visible);
                if (visible)
                {
                    // Showing the bar replays its open animation and refreshes the badge from the
                    // current achievement data.
                    _buttonsUIAnimator.Open();
                    SingletoneMonoBehaviour<HeaderUICtrl>.instance.UpdateAchievementNewMark();
                }
            }
        }

        public void SetInteractableButtons(bool interactable)
        {
            for ( int i = 0; i < _buttons.Length; ++i)
            {
                _buttons[i].interactable = interactable;
            }
        }

        public void OpenWithAnim()
        {
            _winsUIAnimator.Open();
            _buttonsUIAnimator.Open();
        }

        public void CloseWithAnim()
        {
            _winsUIAnimator.Close();
            _buttonsUIAnimator.Close();
        }

        public void RegisterButtonsUI(UICtrl uiCtrl)
        {
            // These layer names are the ones the click handlers pass to Change, so they must
            // match.
            uiCtrl.Register(UILayer_Achievement, _uiAchievement, transform);
            uiCtrl.Register(UILayer_Purchase, _uiPurchase, transform);
        }

        public void UpdateAchievementNewMark()
        {
            _achivementNewMark.enabled = GameData.current.achievementData.newMark;
        }

        #region View Management

        void OnClickAchievement()
        {
            var currentSceneCtrl = SceneSystem.GetCurrent<SceneCtrl>();
            // Before the switch, the name of the layer being shown is saved in a static field of
            // the achievement layer class.
            UIHeader_Achievement._toBeBackLayer = currentSceneCtrl.uiCtrl.currentLayer.layerName;
            currentSceneCtrl.uiCtrl.Change(UILayer_Achievement, false);
        }

        void OnClickPurchase()
        {
            var currentSceneCtrl = SceneSystem.GetCurrent<SceneCtrl>();
            // As for achievements, the current layer name is stored on the purchase layer class
            // before the switch.
            UIHeader_Purchase._toBeBackLayer = currentSceneCtrl.uiCtrl.currentLayer.layerName;
            currentSceneCtrl.uiCtrl.Change(UILayer_Purchase, false);
		}
        #endregion
    }

}
