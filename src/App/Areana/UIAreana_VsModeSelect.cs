/*
 * Lets the player choose between creating a room and searching for rooms in a player-versus-player
 * match, and then moves on. Clicking a mode records it in _selectedMode, moves the cursor and
 * enables Next. Next packs the breeder's equipped rod, sex and the dragon stored by
 * UIAreana_VsDragonSelect into a BLESystem.PlayerData. That data goes into the start parameters of
 * the room layer or the room-list layer. A tips dialog, shown with an input guard, can be opened
 * on Android or in the editor.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.Areana
{
    /// <summary>人と対戦・モード選択</summary>
    public class UIAreana_VsModeSelect : UILayer
    {
        ButtonProxy _createRoomButton;
        ButtonProxy _searchRoomButton;
        ButtonProxy _nextButton;
        ButtonProxy _tipsButton;

        Image _leftCursor;
        Image _rightCursor;

        GameObject _inputGuard;

        UIAnimator _dialogAnimator;

        enum Mode
        {
            None,
            CreateRoom,
            SearchRoom,
        }
        /// <summary>
        /// OnOpen does not reset this field. Next starts non-interactive, and only the two mode
        /// buttons enable it, which is how a fresh click is required on each visit.
        /// </summary>
        Mode _selectedMode;

        public UIAreana_VsModeSelect() { }

        /// <summary>他レイヤーへ変更する時 TRUEを返す</summary>
        public override bool CanChangeToDefault() { return true; }
        /// <summary>バックキーが押された</summary>
        public override bool OnPushBackKey() { OnClickClose(); return true; }
        /// <summary>初期化・一度だけ呼ばれます</summary>
        protected override void OnInitialize(GameObject root)
        {
            _createRoomButton = new ButtonProxy(_rootTrans.Find("Mover/CreateRoomButton"), OnClickCreateRoom, LTX.Areana_PvP_ModeSelect_CreateRoomButton);
            _searchRoomButton = new ButtonProxy(_rootTrans.Find("Mover/SearchRoomButton"), OnClickSearchRoom, LTX.Areana_PvP_ModeSelect_SearchRoomButton);

            // Each mode button has its own Cursor child. The left one belongs to create, the right
            // one to search.
            _leftCursor = _createRoomButton._button.transform.Find("Cursor").GetComponent<Image>();
            _rightCursor = _searchRoomButton._button.transform.Find("Cursor").GetComponent<Image>();

            _nextButton = new ButtonProxy(_rootTrans.Find("Mover/NextButton"), OnClickNext, LTX.Common_Decide);

            _tipsButton = new ButtonProxy(_rootTrans.Find("Mover/TipsButton"), OnClickTipsOpen, LTX.Areana_PvP_ModeSelect_TipsButton);

            _dialogAnimator = _rootTrans.Find("Mover/TipsDialog").GetComponent<UIAnimator>();
            _inputGuard = _dialogAnimator.transform.Find("InputGuard").gameObject;

            var text = _dialogAnimator.transform.Find("Panel/Text").GetComponent<Text>();
            text.text = LTX.Areana_PvP_ModeSelect_TipsText;

            // The tips dialog's OK button needs no stored reference. Its ButtonProxy only wires
            // OnClickTipsClose.
            new ButtonProxy(_dialogAnimator.transform.Find("Panel/Button"), OnClickTipsClose, LTX.Common_OK);

            // 閉じるボタン
            var closeButton = _rootTrans.Find("Mover/CloseButton").GetComponent<UIButton>();
            closeButton.onClick.SetListener(OnClickClose);

            // The dialog and its input guard start hidden. OnClickTipsOpen shows both together,
            // and OnClickTipsClose hides both.
            _inputGuard.SetActive(false);
            _dialogAnimator.gameObject.SetActive(false);
        }
        /// <summary>開いた時</summary>
        protected override void OnOpen()
        {
            // ヘッダ更新
            HeaderUICtrl.instance.SetMenuWinText(LTX.Areana_PvP_ModeSelect_WinTitle);

            _nextButton.SetInteractive(false);

            _leftCursor.enabled = false;
            _rightCursor.enabled = false;

            // The tips button is shown only on Android or in the editor.
            bool isFirebaseBuild = Application.platform == RuntimePlatform.Android || Application.isEditor;
            _tipsButton.SetActive(isFirebaseBuild);
        }

        void OnClickCreateRoom()
        {
            _nextButton.SetInteractive(true);

            _selectedMode = Mode.CreateRoom;

            _leftCursor.enabled = true;
            _rightCursor.enabled = false;
        }

        void OnClickSearchRoom()
        {
            _nextButton.SetInteractive(true);

            _selectedMode = Mode.SearchRoom;

            _leftCursor.enabled = false;
            _rightCursor.enabled = true;
        }

        void OnClickNext()
        {
            if (_selectedMode == Mode.None)
            {
                return;
            }

            // The dragon comes from the static field filled on the previous screen. The rod and
            // sex come from the current breeder data.
            var playerData = new BLESystem.PlayerData();
            playerData.version = 0;
            playerData.dragon = UIAreana_VsDragonSelect.selectedDragon;
            playerData.rod = GameData.current.breederData.equipRod;
            playerData.sex = (int)GameData.current.breederData.sex;

            // Creating a room makes this player the host of UIAreana_VsRoom. Searching passes the
            // same data as scanPlayerData to the room list instead.
            if (_selectedMode == Mode.CreateRoom)
            {
                UIAreana_VsRoom.startParam.hostPlayerData = playerData;
                UIAreana_VsRoom.startParam.host = true;
                ChangeUI("VsRoom");
            }
            else
            {
                UIAreana_VsRoomSelect.startParam.scanPlayerData = playerData;
                ChangeUI("VsRoomSelect");
            }
        }

        void OnClickTipsOpen()
        {
            _inputGuard.SetActive(true);
            _dialogAnimator.gameObject.SetActive(true);
            _dialogAnimator.Open();
        }

        void OnClickTipsClose()
        {
            _inputGuard.SetActive(false);
            _dialogAnimator.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the tips dialog first so it is not left open. It then returns to dragon selection,
        /// which runs its selector coroutine again when opened.
        /// </summary>
        void OnClickClose()
        {
            OnClickTipsClose();
            ChangeUI("VsDragonSelect");
        }
    }
}
