/*
 * Runs the garden sequence for using an item that teaches one ability to the current dragon.
 * OnOpen locks the footer and starts CoUpdate. CoUpdate compares the item's ability with the
 * abilities the dragon has learned. It then either plays the use effect and the learning screen,
 * or shows the blocking ability with a refusal. One item is removed only when learning succeeds,
 * and the layer then switches to Inventory. OnClose unlocks the footer, recenters the dragon and
 * clears the static startParam that callers fill before opening.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

namespace App.Garden
{
    /// <summary>
    /// 育成アイテム アビリティの使用
    /// </summary>
    class UIGarden_UseItemAbility : UILayer
    {
        /// <summary>
        /// 引数用の構造体
        /// </summary>
        public class StartParam
        {
            /// <summary>
            /// Both fields are set by the caller before the layer opens, and CoUpdate reads them
            /// without null checks.
            /// </summary>
            public App.MasterData.Item _mstItem;
            public App.MasterData.Ability _mstAbility;

            public StartParam()
            {
                Clear();
            }

            public void Clear()
            {
                _mstItem = null;
                _mstAbility = null;
            }
        }
        /// <summary>
        /// Being static, this one instance keeps the caller's values across the layer switch until
        /// OnClose clears it.
        /// </summary>
        public static StartParam startParam = new StartParam();
        
        /// <summary>
        /// デフォルトレイヤーへの遷移を行うことが許可されているか？
        /// </summary>
        public override bool CanChangeToDefault()
        {
            // 演出スキップが禁止されているのでダメ
            return false;
        }

        /// <summary>
        /// 戻るキーが押されたか？
        /// </summary>
        public override bool OnPushBackKey()
        {
            // 用途が無いので禁止
            return false;
        }

        protected override void OnInitialize(GameObject root)
        {
        }
        protected override void OnOpen()
        {
            // The footer stays disabled for the whole coroutine; only OnClose turns it back on.
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._None);
            StartCoroutine(CoUpdate());
        }

        protected override void OnClose()
        {
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._All);
            SingletoneMonoBehaviour<GardenDragonCtrl>.instance.MoveToCenterPos();
            startParam.Clear();
        }

        IEnumerator CoUpdate()
        {
            // 現在の1つ下の習得済みアビリティが存在するか調査
            App.MasterData.Ability mstConflict = null;
            {
                App.MasterData.Ability mstAbility = startParam._mstAbility; // データベースのアビリティ
                DragonData.AbilityData[] dragonAbilities = GameData.current.currentDragon.abilities;
                for (int iCounter = 0; iCounter < dragonAbilities.Length; iCounter++)
                {
                    // Only the first slot of the same kind is examined, and the loop stops there
                    // whether or not it conflicts.
                    if (dragonAbilities[iCounter].data.kind == mstAbility.kind)
                    {
                        // Example: the item teaches level 2 of a kind. A learned level 2 or 3 of
                        // that kind blocks it, a learned level 1 does not, and no slot of that
                        // kind means no conflict.
                        if (dragonAbilities[iCounter].data.level >= mstAbility.level)
                        {
                            mstConflict = dragonAbilities[iCounter].data;
                        }
                        break;
                    }
                }
            }

            // 競合が無い場合は使用演出を再生
            if (mstConflict == null)
            {
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.UseItem);
                yield return SingletoneMonoBehaviour<EffectManager>.instance.CoPlay(MasterEnum.Effect.GardenItemUse, SingletoneMonoBehaviour<GardenDragonCtrl>.instance.GetEffectPlayPos(), false);
            }

            yield return new WaitForSeconds(0.3f);
            // The pause and the move to the contract stay position happen in both branches.
            yield return SingletoneMonoBehaviour<GardenDragonCtrl>.instance.CoMoveTo(SceneSystem.GetCurrent<GardenCtrl>().dragonContractStayPos.position);

            // ラーニングレイヤーを開く
            UIModule_LearningAbility uiAbility = SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility;
            bool learned = false;
            if (mstConflict == null)
            {
                // これから習得するであろう未習得アビリティをラーニングレベルの初期値にして習得させる
                yield return uiAbility.CoUpdateLearning(startParam._mstAbility);
                // Only a Learned result counts; any other result leaves the item in the inventory.
                learned = uiAbility.learningResult == UIModule_LearningAbility.LeanringResult.Learned;
            }
            else
            {
                // 現在の1つ下の習得済みアビリティを強調表示した状態で表示だけしてもどる
                yield return uiAbility.CoUpdateShow(mstConflict, Color.red);
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Garden_UseItemAbilityRefuse, InfoMessageSpeeker.Nav01);
                // Waits on the learning screen's own next button, so the refusal stays until the
                // player taps.
                yield return new WaitForClickButton(uiAbility.nextButton);
            }
            uiAbility.SetActive(false);


            // 習得した場合は使用数を減らす
            if (learned && mstConflict == null)
            {
                // Removes exactly one item and saves immediately.
                GameData.current.inventory.AddItem(startParam._mstItem.id, -1);
                GameData.Save();
            }

            UIGarden_Inventory.startParam = new UIGarden_Inventory.StartParam();
            UIGarden_Inventory.startParam.tabKind = UIGarden_Inventory.TabKind.Ability;
            // startParam is read here before ChangeUI, since OnClose clears it; the inventory
            // reopens on the Ability tab with this item's id.
            UIGarden_Inventory.startParam.masterID = (int)startParam._mstItem.id;
            ChangeUI("Inventory");
        }
    }
}
