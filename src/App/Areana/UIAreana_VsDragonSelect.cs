/*
 * Runs the dragon choice for a player-versus-player match as a coroutine. It first shows a
 * one-time tutorial, then opens the shared dragon selector in PvP mode and polls it each frame
 * until it returns a result. Cancel goes back to the default layer. A chosen dragon is stored in
 * the static selectedDragon, which the mode-select layer copies into the player data it sends on.
 */
using UnityEngine;
using System.Collections;

namespace App.Areana
{
    /// <summary>人と対戦・ドラゴン選択</summary>
    public class UIAreana_VsDragonSelect : UILayer
    {
        /// <summary>
        /// Read by UIAreana_VsModeSelect.OnClickNext when it builds the player data.
        /// </summary>
        public static PvPMember.DragonInfo selectedDragon = null;

        public UIAreana_VsDragonSelect() { }

        /// <summary>他レイヤーへ変更する時 TRUEを返す</summary>
        public override bool CanChangeToDefault() { return true; }
        /// <summary>バックキーが押された</summary>
        public override bool OnPushBackKey() { OnClickClose(); return true; }
        /// <summary>初期化・一度だけ呼ばれます</summary>
        protected override void OnInitialize(GameObject root)
        {
        }
        /// <summary>開いた時</summary>
        protected override void OnOpen()
        {
            StartCoroutine(CoOpen(), false);
        }
        IEnumerator CoOpen()
        {
            // ヘッダ更新
            HeaderUICtrl.instance.SetMenuWinText(LTX.Areana_PvP_DragonSelect_Title);

            var storyUICtrl = StoryUICtrl.instance;
            storyUICtrl.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_023, null);
            // Waits frame by frame until the tutorial closes, so the dragon selector does not open
            // over it.
            while (storyUICtrl.showingTutorial)
            {
                yield return null;
            }

            UIDragonSelect.instance.Open(UIDragonSelect.Mode.PvP);
            while (UIDragonSelect.instance.result == UIDragonSelect.Result.None)
            {
                yield return null;
            }

            if (UIDragonSelect.instance.result == UIDragonSelect.Result.Cancel)
            {
                OnClickClose();
                yield break;
            }

            selectedDragon = UIDragonSelect.instance.selectedDragon;

            ChangeUI("VsModeSelect");
        }

        /// <summary>閉じた時</summary>
        protected override void OnClose()
        {
            // Closes the shared selector whenever this layer is left, whether by cancel or by a
            // confirmed choice.
            UIDragonSelect.instance.Close();
        }

        void OnClickClose()
        {
            ChangeUI("Default");
        }
    }
}
