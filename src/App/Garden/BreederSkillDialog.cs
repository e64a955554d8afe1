/*
 * Asks the player to confirm learning or levelling up a breeder skill, in a yes/no dialog that
 * shows skill points before and after the cost. Awake finds the child controls under Canvas by
 * path, sets the fixed labels and the button handlers, then hides the canvas. A caller runs CoOpen
 * as a coroutine. It fills the icon, the point figures and the message, plays the open animation,
 * and waits until a button sets the result. It then hides the canvas again and leaves the choice
 * in result for the caller to read.
 */
using System.Collections;
using App.Localize;
using UnityEngine;
using UnityEngine.UI;

namespace App.Garden
{
    /// <summary>
    /// ブリーダースキル取得ダイアログ.
    /// </summary>
    public class BreederSkillDialog : SingletoneMonoBehaviour<BreederSkillDialog>
    {
        public enum Result
        {
            None,
            Yes,
            No,
        }

        private GameObject _root;
        private Image _icon;
        private Text _messageText;
        private Text _oldSPText;
        private Text _newSPText;
        private UIAnimator _uiAnimator;
        /// <summary>
        /// None while CoOpen waits; only the two click handlers set Yes or No, and that ends the
        /// wait.
        /// </summary>
        private Result _result;

        public Result result
        {
            get
            {
                return _result;
            }
        }

        protected override void Awake()
        {
            // Paths below are relative to Canvas; if a child is renamed, Find returns null and the
            // chained GetComponent call throws.
            _root = transform.Find("Canvas").gameObject;
            var mover = _root.transform;

            _uiAnimator = mover.Find("Mover").GetComponent<UIAnimator>();
            _uiAnimator.Initialize();

            _icon = mover.Find("Mover/Icon").GetComponent<Image>();
            _messageText = mover.Find("Mover/Message").GetComponent<Text>();
            _oldSPText = mover.Find("Mover/SP1").GetComponent<Text>();
            _newSPText = mover.Find("Mover/SP2").GetComponent<Text>();
            mover.Find("Mover/SPLabel").GetComponent<Text>().text = LTX.Garden_BreederSkillDialog_SPLabel;

            UIButton yesButton = mover.Find("Mover/YesButton").GetComponent<UIButton>();
            yesButton.onClick.SetListener(OnClickYes);
            yesButton.GetComponentInChildren<Text>().text = LTX.Common_Yes;

            UIButton noButton = mover.Find("Mover/NoButton").GetComponent<UIButton>();
            noButton.onClick.SetListener(OnClickNo);
            noButton.GetComponentInChildren<Text>().text = LTX.Common_No;

            Close();
        }

        public IEnumerator CoOpen(MasterData.BSkill mstBSkill, MasterData.BSkillKind mstBSkillKind, int cosumeSkillPoint)
        {
            _root.SetActive(true);

            // ブリーダースキルグレードアイコン
            _icon.sprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB).GetSprite(mstBSkillKind.icon);

            // 現在のスキルポイント
            _oldSPText.text = GameData.current.breederData.skillPoint.ToString();

            // 消費後のスキルポイント
            _newSPText.text = ((int)GameData.current.breederData.skillPoint - cosumeSkillPoint).ToString();

            // メッセージ
            if (GameData.current.breederData.IsSkillLearned(mstBSkillKind.id))
            {
                // Shows the next level as mstBSkill.level plus one, e.g. 3 for level 2.
                _messageText.text = string.Format(LTX.Garden_BreederSkillDialog_LvupConfirm, mstBSkill.title, mstBSkill.level + 1);
            }
            else
            {
                _messageText.text = string.Format(LTX.Garden_BreederSkillDialog_LeanConfirm, mstBSkill.title);
            }

            _uiAnimator.Open();

            // Cleared before waiting, so an answer left from a previous opening does not end this
            // wait at once.
            _result = Result.None;
            yield return new WaitWhile(() => _result == Result.None);

            Close();
        }

        private void Close()
        {
            _root.SetActive(false);
        }

        private void OnClickYes()
        {
            _result = Result.Yes;
        }

        private void OnClickNo()
        {
            _result = Result.No;
        }
    }
}
