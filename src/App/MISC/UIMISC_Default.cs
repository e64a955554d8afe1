/*
 * Drives the MISC menu screen. Four entries switch to the Record, Album, Tips and Credit layers,
 * and two buttons toggle BGM and sound-effect muting. Every open hides the scene's dragon sprite,
 * sets the new-content marks on Record and Album from GameData, and redraws both mute buttons.
 * Mute state lives in GameData.current and is pushed to the AudioManager on each toggle, so the
 * icon, the stored flag and the audio stay in step.
 */
using UnityEngine;
using UnityEngine.UI;

namespace App.MISC
{
    class UIMISC_Default : UILayer
    {
        Image _bgmIcon;
        Text _bgmText;
        Image _seIcon;
        Text _seText;
        Image _recordExclam;
        Image _albumExclam;

        GameObject _dragonSpriteRoot;

        /// <summary>
        /// As the Default layer itself, this never asks to return to Default.
        /// </summary>
        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            // Back on this menu offers to quit the app and consumes the key.
            ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            // The dragon sprite lives under the scene object, outside this layer's root, so it is
            // found from _parentScene.
            _dragonSpriteRoot = _parentScene.transform.Find("SpriteRoot/Dragon").gameObject;

            {
                var trans = _rootTrans.Find("Record");
                var text = trans.GetComponentInChildren<Text>();
                text.text = LTX.MISC_MenuItemRecord;

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickRecord);

                _recordExclam = trans.Find("Exclam").GetComponent<Image>();
            }
            {
                var trans = _rootTrans.Find("Album");
                var text = trans.GetComponentInChildren<Text>();
                text.text = LTX.MISC_MenuItemAlbum;

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickAlbum);

                _albumExclam = trans.Find("Exclam").GetComponent<Image>();
            }
            {
                var trans = _rootTrans.Find("Tips");
                var text = trans.GetComponentInChildren<Text>();
                text.text = LTX.MISC_MenuItemTIPS;

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickTips);
            }
            {
                var trans = _rootTrans.Find("Credit");
                var text = trans.GetComponentInChildren<Text>();
                text.text = LTX.MISC_MenuItemCredit;

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickCredit);
            }

            {
                var trans = _rootTrans.Find("BGM");

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickBGM);

                _bgmIcon = trans.Find("Icon").GetComponent<Image>();
                _bgmText = trans.Find("Stat").GetComponent<Text>();
            }
            {
                var trans = _rootTrans.Find("SE");

                UIButton button = trans.GetComponent<UIButton>();
                button.onClick.SetListener(OnClickSE);

                _seIcon = trans.Find("Icon").GetComponent<Image>();
                _seText = trans.Find("Stat").GetComponent<Text>();
            }
        }

        protected override void OnOpen()
        {
            // Hidden on every open of this menu.
            _dragonSpriteRoot.SetActive(false);

            // The Record mark follows new medals, and the Album mark follows new people.
            _recordExclam.enabled = GameData.current.medalData.gotNewMedal;
            _albumExclam.enabled = GameData.current.albumData.newPerson;

            UpdateBGMUI();
            UpdateSEUI();
        }

        void UpdateBGMUI()
        {
            SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.MISC);
            // Muted shows one sprite with "off", and unmuted shows the other with "on". UpdateSEUI
            // uses the same pair.
            if (GameData.current.muteBGM)
            {
                _bgmIcon.sprite = atlas.GetSprite("icon_pict_book_03");
                _bgmText.text = "off";
            }
            else
            {
                _bgmIcon.sprite = atlas.GetSprite("icon_pict_book_02");
                _bgmText.text = "on";
            }
        }

        void UpdateSEUI()
        {
            SpriteAtlas atlas = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.MISC);
            if (GameData.current.muteSE)
            {
                _seIcon.sprite = atlas.GetSprite("icon_pict_book_03");
                _seText.text = "off";
            }
            else
            {
                _seIcon.sprite = atlas.GetSprite("icon_pict_book_02");
                _seText.text = "on";
            }
        }

        void OnClickRecord()
        {
            // Record and Album are refused during the tutorial with an info dialog. Tips and
            // Credit are always reachable.
            if (GameData.current.IsInTutorial())
            {
                DialogWindow.OpenYes(LTX.MISC_ClickInTutorial, null);
                return;
            }

            ChangeUI(MISCCtrl.UILayer_Record, false);
        }

        void OnClickAlbum()
        {
            if (GameData.current.IsInTutorial())
            {
                DialogWindow.OpenYes(LTX.MISC_ClickInTutorial, null);
                return;
            }

            ChangeUI(MISCCtrl.UILayer_AlbumTop, false);
        }

        void OnClickTips()
        {
            ChangeUI(MISCCtrl.UILayer_Tips, false);
        }

        void OnClickCredit()
        {
            ChangeUI(MISCCtrl.UILayer_Credit, false);
        }

        void OnClickBGM()
        {
            // Flips the stored flag first, then applies it to the audio and redraws the button
            // from that same flag. OnClickSE follows the same order.
            GameData.current.muteBGM = !GameData.current.muteBGM;
            SingletoneMonoBehaviour<AudioManager>.instance.SetMuteBGM(GameData.current.muteBGM);
            UpdateBGMUI();
        }

        void OnClickSE()
        {
            GameData.current.muteSE = !GameData.current.muteSE;
            SingletoneMonoBehaviour<AudioManager>.instance.SetMuteSE(GameData.current.muteSE);
            UpdateSEUI();
        }
    }
}
