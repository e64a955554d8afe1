/// <summary>
/// AlbumStatusダイアログを表示するクラスです.
/// </summary>
namespace App.MISC
{
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using UnityEngine.Assertions;
    using App.MasterData;

    /// <summary>
    /// Status screen for one album dragon. It reads the dragon from the static startParam, which
    /// the caller fills before switching here, and passes that dragon back to the album view when
    /// the screen is closed.
    /// </summary>
    public class UIMISC_AlbumStatus : UILayer
    {
        private UIModule_StatusView _uiStatusView = new UIModule_StatusView();

        public override bool CanChangeToDefault()
        {
            return true;
        }

        public override bool OnPushBackKey()
        {
            OnClickClose();
            return true;
        }

        protected override void OnInitialize( GameObject root )
        {
            // The status module is set up once, in album mode, under the "Mover" node. OnOpen
            // later hands it the dragon's data.
            _uiStatusView.OnInitialize( _rootTrans.Find( "Mover" ), UIModule_StatusView.Mode.Album );

            var closeButton = _rootTrans.Find( "Mover/CloseButton" ).GetComponent<UIButton>();
            closeButton.onClick.SetListener( OnClickClose );
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText( LTX.MISC_Album_Status_WinTitle );
            // startParam.dragonInfo must be set before this screen opens, because it is
            // dereferenced here without a null check.
            _uiStatusView.OnOpen( startParam.dragonInfo.data );
        }

        protected override void OnClose()
        {
            // Clearing on close means the dragon has to be supplied again before the next open.
            startParam.Clear();
        }

        private void OnClickClose()
        {
            // The album view clears its own startParam in its OnClose, so it needs the dragon
            // again when control returns to it.
            UIMISC_AlbumView.startParam.dragonInfo = startParam.dragonInfo;
            ChangeUI( "AlbumView", false );
        }

        /// <summary>
        /// ダイアログの遷移時に渡す引数の構造体
        /// </summary>
        public static StartParam startParam = new StartParam();
        public class StartParam
        {
            public AlbumData.DragonInfo dragonInfo;
            
            public StartParam()
            {
                Clear();
            }
            
            // 初期値に戻す
            public void Clear()
            {
                dragonInfo = null;
            }
        }
    }
}
