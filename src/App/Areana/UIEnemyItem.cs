using UnityEngine;
using UnityEngine.UI;

namespace App.Areana
{
    /// <summary>
    /// 対戦相手選択のスクロールアイテム制御クラス。
    /// </summary>
    public class UIEnemyItem : UIScrollItemBase
    {
        public class Reward
        {
            public GameObject _root;
            public Text _text;
            public Image _icon;
        }

        public GameObject _root;
        public UIButton _button;
        public Text _nameText;
        public Text _roundText;
        public Text _labelReward;
        public Image _faceIcon;
        public Image _completeIcon;
        public Image _cursor;
        /// <summary>
        /// Two reward slots. Initialize looks up the children "Reward0" and "Reward1", so the
        /// length must match the reward children in the prefab.
        /// </summary>
        public Reward[] _rewards = new Reward[2];

        /// <summary>
        /// Each lookup assumes the child exists. If one is missing, Find returns null and the
        /// GetComponent call after it throws.
        /// </summary>
        public override void Initialize(UIScrollItemsRoot itemsRoot, GameObject gameObject)
        {
            _root = gameObject;
            var root = _root.transform;

            _button = root.GetComponent<UIButton>();
            _nameText = root.Find("Name").GetComponent<Text>();
            _roundText = root.Find("Round").GetComponent<Text>();
            _labelReward = root.Find("LabelReward").GetComponent<Text>();
            _faceIcon = root.Find("Icon").GetComponent<Image>();
            _completeIcon = root.Find("Complete").GetComponent<Image>();
            _cursor = root.Find("Cursor").GetComponent<Image>();

            for (int i = 0; i < _rewards.Length; i++)
            {
                var rewardTrans = root.Find("Reward" + i);
                _rewards[i] = new Reward()
                {
                    _root = rewardTrans.gameObject,
                    _text = rewardTrans.Find("Text").GetComponent<Text>(),
                    _icon = rewardTrans.Find("Icon").GetComponent<Image>(),
                };
            }
        }
    }
}
