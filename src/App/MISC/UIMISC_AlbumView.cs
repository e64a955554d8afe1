/// <summary>
/// AlbumViewダイアログを表示するクラスです.
/// </summary>
namespace App.MISC
{
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;
    using UnityEngine.Assertions;
    using App.SpriteAnim;
    using App.MasterData;

    /// <summary>
    /// Shows the animated sprite of one album dragon and plays the dragon's voice when the sprite
    /// is touched. Its buttons lead to the status screen or back to the album top. The dragon comes
    /// from the static startParam, which the caller fills before switching here.
    /// </summary>
    public class UIMISC_AlbumView : UILayer
    {
        private ButtonProxy _statusButton;
        private ButtonProxy _backButton;

        private GameObject _spriteRoot;
        private SpriteCtrl _spriteCtrl;
        private TouchRect _touchRect;

        public override bool IsEnableTouchRect()
        {
            return true;
        }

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
            _statusButton = new ButtonProxy( _rootTrans.Find( "Mover/status_button" ), OnClickStatus );
            _statusButton.SetText( LTX.MISC_Album_View_StatusButton );

            _backButton = new ButtonProxy( _rootTrans.Find( "Mover/back_button" ), OnClickClose );
            _backButton.SetText( LTX.MISC_Album_View_BackButton );

            // The dragon sprite object belongs to the parent scene, not to this layer. For that
            // reason OnOpen switches it on and OnClose switches it off.
            _spriteRoot = _parentScene.transform.Find( "SpriteRoot/Dragon" ).gameObject;
            _spriteCtrl = _spriteRoot.GetComponentInChildren<SpriteCtrl>();
            _touchRect = _spriteRoot.GetComponent<TouchRect>();
        }

        protected override void OnOpen()
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText( LTX.MISC_Album_View_Title );

            _spriteRoot.SetActive( true );

            // The path is built from the dragon's ID string. If no SpriteData is found there, only
            // a warning is logged and SetData and Play are skipped. The touch action below is
            // still installed.
            string path = AppPath.LoadPath_DragonSPA( startParam.dragonInfo.data.IDStr );

            var spriteData = ResourceLoader.Load<SpriteData>( path );
            if( spriteData == null )
            {
                Debug.LogWarning( "SPA Data未能找到 => " + path );
            }
            else
            {
                _spriteCtrl.SetData( spriteData );
                _spriteCtrl.Play( AnimationName.Garden_Idle, 1.0f );
            }

            // The delegate reads startParam each time it is touched, not when it is set. Each
            // touch plays the first voice of the dragon's race, so the dragon must stay in
            // startParam while this layer is open.
            _touchRect.SetAction(
                delegate
                {
                    SingletoneMonoBehaviour<AudioManager>.instance.PlaySE( startParam.dragonInfo.data.raceData.voice1 );
                }
            );
        }

        protected override void OnClose()
        {
            // カレントドラゴンではないドラゴンのSpriteData参照を破棄
            if( GameData.current.currentDragon != null &&
                GameData.current.currentDragon.race != startParam.dragonInfo.data.race )
            {
                // This runs only when a current dragon exists and belongs to a different race.
                // With no current dragon, or with the same race, the sprite data stays loaded.
                DragonModel.UnloadSpriteData( startParam.dragonInfo.data.race );
            }

            // Removing the touch action and hiding the shared sprite root stops the parent scene's
            // dragon from reacting or staying visible after this layer closes.
            _touchRect.SetAction( null );
            _spriteRoot.SetActive( false );
            // startParam is cleared last, because the race check above still reads it.
            startParam.Clear();
        }

        private void OnClickStatus()
        {
            // The same dragonInfo object is passed on, and the status screen passes it back when
            // it closes.
            UIMISC_AlbumStatus.startParam.dragonInfo = startParam.dragonInfo;
            ChangeUI( "AlbumStatus", false );
        }

        private void OnClickClose()
        {
            ChangeUI( "AlbumTop", false );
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
