/*
 * Runs the rank-up step of the battle result sequence. The dragon moves to the center, strikes a
 * win pose with its voice, then returns to idle. Three decorative effects and two sounds start,
 * and the coroutine waits for a touch. It then checks the rank and championship medals and, when
 * the food limits for the new rank differ from the previous rank, opens FoodLimitDialog. The
 * effects are stopped last, before ResultCtrl moves to the next UI. FoodLimitDialog is built once
 * in OnInitialize from a child named FoodLimitDialog and is reused on every open.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using App;
using App.Garden;

namespace App.Result
{
    /// <summary>
    /// ランクアップ演出
    /// </summary>
    class UIResult_RankUp : UILayer
    {
        /// <summary>
        /// This dialog is created in OnInitialize and must exist before CoUpdate runs, since
        /// CoUpdate's first step uses it.
        /// </summary>
        private FoodLimitDialog _foodLimitDialog;

        public override bool CanChangeToDefault() { return false; }
        public override bool OnPushBackKey()
        {
            this.ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
            this._foodLimitDialog = new FoodLimitDialog(this._rootTrans.Find("FoodLimitDialog"));
        }

        protected override void OnOpen()
        {
            StartCoroutine(CoUpdate());
        }

        private IEnumerator CoUpdate()
        {
            // SetActive returns early when the root is already inactive, so the black plane is
            // only switched off when the dialog root was active.
            this._foodLimitDialog.SetActive(false);

            var resultCtrl = this.GetParentScene<ResultCtrl>();

            //画面中央に移動
            resultCtrl.DragonMoveToCenter();

            yield return new WaitForSeconds(0.5f);

            resultCtrl.SetDragonAnimation(SpriteAnim.AnimationName.Battle_Win);
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(resultCtrl.dragonRaceData.voice1);

            yield return new WaitForSeconds(VarietyParam.instance.BattleResultDragonPoseDuration);

            //ドラゴンをポーズさせて終了
            resultCtrl.SetDragonAnimation(SpriteAnim.AnimationName.Battle_Idle);

            //ランクアップ演出開始

            //現在のアレーナランク
            int rank = GameData.current.currentDragon.rank;
            // In debug starts, resultCtrl.debugUpRank replaces the dragon's real rank for both the
            // effect choice and the food limit lookup.
            if (ResultCtrl.startForDebug) rank = (int)resultCtrl.debugUpRank;

            //3つの装飾エフェクト
            var effHashes = new List<int>();
            
            {
                //ランクアップ演出　方面エフェクト
                MasterEnum.Effect eff = MasterEnum.Effect.DragonRankupC;
                // Any rank not listed here keeps the default DragonRankupC effect.
                switch ((AreanaRank)rank)
                {
                    case AreanaRank.B: eff = MasterEnum.Effect.DragonRankupB; break;
                    case AreanaRank.A: eff = MasterEnum.Effect.DragonRankupA; break;
                    case AreanaRank.S: eff = MasterEnum.Effect.DragonRankupS; break;
                    case AreanaRank.SS: eff = MasterEnum.Effect.DragonRankupSS; break;
                    case AreanaRank.AC: eff = MasterEnum.Effect.DragonRankupAC; break;
                    case AreanaRank.GC: eff = MasterEnum.Effect.DragonRankupGC; break;
                }

                // Play returns a handle for the effect. All three effects get sorting order 2, and
                // their handles are kept so the single Stop call near the end can end them
                // together.
                var effHash = SingletoneMonoBehaviour<EffectManager>.instance.Play(eff);
                SingletoneMonoBehaviour<EffectManager>.instance.SetSortingOrder(effHash, order: 2);
                effHashes.Add(effHash);
            }

            {
                var effHash = SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonRankupSaturated);
                SingletoneMonoBehaviour<EffectManager>.instance.SetSortingOrder(effHash, order: 2);
                effHashes.Add(effHash);
            }

            {
                var effHash = SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.Chip);
                SingletoneMonoBehaviour<EffectManager>.instance.SetSortingOrder(effHash, order: 2);
                effHashes.Add(effHash);
            }

            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.Audience);

            // ジングル
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleAreanaRankUp);

            // This half-second pause runs before touch input is accepted.
            yield return new WaitForSeconds(0.5f);

            //タッチ入力受付開始で先へ進む
            yield return new WaitForTouchDisplay();

            {
                var medalData = GameData.current.medalData;
                yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_RankSS1, () => ResultCtrl.startParam._medalGetRankSS1);
                yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_RankSS5, () => ResultCtrl.startParam._medalGetRankSS5);
                yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_RankSS12, () => ResultCtrl.startParam._medalGetRankSS12);
                yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_RankSS24, () => ResultCtrl.startParam._medalGetRankSS24);

                // The championship medal id is 100 plus the dragon's race category. For example,
                // category 3 gives medal id 103.
                var medalID = (MasterEnum.Medal)(100 + GameData.current.currentDragon.raceData.category);
                yield return medalData.CoCheckAchieve(medalID, () => ResultCtrl.startParam._medalCompleteChampionship);

                yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_ChampTurn30, () => ResultCtrl.startParam._medalChampionTurn30);
            }

            //食事制限情報
            {
                // For example, reaching rank 4 compares FoodConsumeLimits entries 3 and 4. The
                // dialog opens only when IsDifferent reports a change, so a rank-up that keeps the
                // same limits skips it.
                int prevRank = rank - 1;
                var prevLimits = Utility.SafeGetArrayElem(VarietyParam.instance.FoodConsumeLimits, prevRank);
                var nowLimits = Utility.SafeGetArrayElem(VarietyParam.instance.FoodConsumeLimits, rank);
                if (prevLimits.IsDifferent(nowLimits))
                {
                    yield return this._foodLimitDialog.CoOpen((AreanaRank)rank, prevLimits, nowLimits);
                }
            }

            // The effects keep playing through the touch wait, the medal checks and the food
            // dialog, and stop only here.
            SingletoneMonoBehaviour<EffectManager>.instance.Stop(effHashes);

            //リザルト演出を進行させる
            resultCtrl.ChangeNextUI();
        }

        /// <summary>
        /// ドラゴンの食事制限解放のダイアログの実装
        /// </summary>
        private class FoodLimitDialog
        {
            /// <summary>
            /// _root is the dialog itself, and _blackPlane is the RawImage backdrop behind it.
            /// </summary>
            private GameObject _root;
            private UIAnimator _uiAnimator;
            private Text _text;
            private ButtonProxy _button;
            /// <summary>
            /// One entry per limit level. Entries 0, 1 and 2 receive the normal, rare and king
            /// limits.
            /// </summary>
            private Item[] _items;
            private GameObject _blackPlane;

            /// <summary>
            /// 食事制限の値を設定するためのコンポーネント
            /// </summary>
            private class Item
            {
                Text _label, _prev, _now;

                /// <summary>
                /// limitLv 1 and 2 get their own labels, and any other value gets the level 3
                /// label.
                /// </summary>
                public Item(Transform rootTrans, int limitLv)
                {
                    this._label = rootTrans.Find("Base/Text").GetComponent<Text>();
                    this._prev = rootTrans.Find("Prev").GetComponent<Text>();
                    this._now = rootTrans.Find("Now").GetComponent<Text>();

                    if (limitLv == 1) this._label.text = LTX.Garden_Inventory_FoodLimitLv1;
                    else if (limitLv == 2) this._label.text = LTX.Garden_Inventory_FoodLimitLv2;
                    else this._label.text = LTX.Garden_Inventory_FoodLimitLv3;
                }

                public void Set(int prev, int now)
                {
                    this._prev.text = prev.ToString();
                    // Only the new value is wrapped in Unity rich text as yellow. For example, now
                    // 5 becomes <color=yellow>5</color>.
                    this._now.text = string.Format("<color=yellow>{0}</color>", now);
                }
            }

            public FoodLimitDialog(Transform rootTrans)
            {
                this._root = rootTrans.gameObject;
                this._blackPlane = rootTrans.Find("RawImage").gameObject;
                this._uiAnimator = rootTrans.GetComponent<UIAnimator>();
                this._text = rootTrans.Find("Image/Text").GetComponent<Text>();
                // The proxy is given the OK label. The null argument is passed as it stands.
                this._button = new ButtonProxy(rootTrans.Find("Image/Button"), null, LTX.Common_OK);

                var itemsRoot = rootTrans.Find("Image/Items");
                // Items are found by the names Item0, Item1 and so on. CoOpen writes entries 0 to
                // 2, so there must be at least three children.
                this._items = new Item[itemsRoot.childCount];
                for (int i = 0; i < itemsRoot.childCount; i++)
                {
                    this._items[i] = new Item(itemsRoot.Find("Item" + i), limitLv: i + 1);
                }
            }

            public void SetActive(bool active)
            {
                // Skipping the call when nothing changes means the root and the black plane are
                // switched only together, on a real change of the root's state.
                if (this._root.activeSelf == active) return;

                this._root.SetActive(active);
                this._blackPlane.SetActive(active);
            }

            /// <summary>
            /// The title uses AppConst.AreanaRankTitle at the new rank's index. The coroutine ends
            /// only after OK is clicked and the dialog is hidden.
            /// </summary>
            public IEnumerator CoOpen(AreanaRank rank, FoodConsumeLimit prevLimit, FoodConsumeLimit nowLimit)
            {
                // The backdrop is switched on before the root, which is still inactive, so
                // SetActive(true) below passes its early-return check and turns on both.
                this._blackPlane.SetActive(true);

                //Rawimage反映待ち
                yield return new WaitForEndOfFrame();

                this.SetActive(true);

                this._text.text = string.Format(
                    LTX.BattleResult_FoodLimitDialog_Ranup,
                    AppConst.AreanaRankTitle[(int)rank]);

                this._items[0].Set(prevLimit.normal, nowLimit.normal);
                this._items[1].Set(prevLimit.rare, nowLimit.rare);
                this._items[2].Set(prevLimit.king, nowLimit.king);

                //ジングル
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleFoodLimitDialog);

                this._uiAnimator.Open();
                // While the dialog is open, the back key is routed to its OK button at
                // SceneUIDialog priority. The routing is removed once the button is clicked.
                this._button._button.ObserveBackKey(priority: BackKeyObserver.Priority.SceneUIDialog);

                //「OK」ボタン待ち
                yield return new WaitForClickButton(this._button._button);

                this._button._button.UnobserveBackKey();
                this.SetActive(false);
            }
        }
    }
}
