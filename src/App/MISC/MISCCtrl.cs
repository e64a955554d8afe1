/*
 * Sets up the MISC scene's menu screens. Once the system is ready, it binds the UI controller to
 * the UIRoot child and registers one layer object per key. When the scene starts, it configures
 * the shared header and shows the Default layer. The layer keys below are the names other layers
 * pass to ChangeUI to switch screens.
 */
namespace App.MISC
{
    public class MISCCtrl : SceneCtrl
    {
        /// <summary>
        /// Layer keys. Each is registered once in OnSystemReady and must match the string used when
        /// switching to that screen.
        /// </summary>
        public const string UILayer_Default = "Default";
        public const string UILayer_AlbumTop = "AlbumTop";
        public const string UILayer_AlbumView = "AlbumView";
        public const string UILayer_AlbumStatus = "AlbumStatus";
        public const string UILayer_Record = "Record";
        public const string UILayer_Tips = "Tips";
        public const string UILayer_Credit = "Credit";

        public override SceneName sceneName
        {
            get { return SceneName.MISC; }
        }

        protected override void OnSystemReady()
        {
            // Initialize binds the controller to UIRoot, so it has to run before any layer is
            // registered.
            uiCtrl.Initialize(this, transform.Find("UIRoot"));

            uiCtrl.Register(UILayer_Default, new UIMISC_Default(), null);
            uiCtrl.Register(UILayer_AlbumTop, new UIMISC_AlbumTop(), null);
            uiCtrl.Register(UILayer_AlbumView, new UIMISC_AlbumView(), null);
            uiCtrl.Register(UILayer_AlbumStatus, new UIMISC_AlbumStatus(), null);
            uiCtrl.Register(UILayer_Record, new UIMISC_Record(), null);
            uiCtrl.Register(UILayer_Tips, new UIMISC_Tips(), null);
            uiCtrl.Register(UILayer_Credit, new UIMISC_Credit(), null);
        }

        public override void OnStartScene(SceneStartCause startCause)
        {
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetSeqWinText(LTX.MISC_SeqWin);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilityMenuWin(false);
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.RegisterButtonsUI(uiCtrl);

            uiCtrl.Change(UILayer_Default, false);
        }
    }
}
