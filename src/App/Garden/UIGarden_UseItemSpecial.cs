/*
 * Runs the garden sequence for using an item that teaches one special to the current dragon. It
 * follows the ability item layer: OnOpen locks the footer and starts CoUpdate. CoUpdate checks the
 * dragon's specials for a same-kind entry at an equal or higher level. It then either plays the
 * use effect and the learning screen, or shows that entry in red with a refusal. It removes one
 * item only on a Learned result and switches to the Inventory special tab. OnClose restores the
 * footer and dragon position and clears the static startParam.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;

namespace App.Garden
{
    class UIGarden_UseItemSpecial : UILayer
    {
        /// <summary>
        /// 引数用の構造体
        /// </summary>
        public class StartParam
        {
            public App.MasterData.Item _mstItem;
            /// <summary>
            /// Set by the caller before opening and read in CoUpdate without null checks.
            /// </summary>
            public App.MasterData.Special _mstSpecial;

            public StartParam()
            {
                Clear();
            }

            public void Clear()
            {
                _mstItem = null;
                _mstSpecial = null;
            }
        }
        /// <summary>
        /// This static instance carries the caller's values into CoUpdate and is emptied by
        /// OnClose.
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
            // 現在の1つ下の習得済みスペシャルが存在するか調査
            App.MasterData.Special mstConflict = null;
            {
                App.MasterData.Special mstSpecial = startParam._mstSpecial; // データベースのスペシャル
                DragonData.Specials dragonSpecials = GameData.current.currentDragon.specials;
                for (int iCounter = 0; iCounter < dragonSpecials.Length; iCounter++)
                {
                    // Empty slots hold Special.None and are skipped before mstAry is read at that
                    // index.
                    if (dragonSpecials[iCounter] == MasterEnum.Special.None)
                    {
                        continue;
                    }
                    // Only the first non-empty slot of the same kind decides, and the loop stops
                    // there either way.
                    if (dragonSpecials.mstAry[iCounter].kind == mstSpecial.kind)
                    {
                        // Example: the item teaches level 2. A learned level 2 or 3 of that kind
                        // blocks it, a learned level 1 lets it be learned.
                        if (dragonSpecials.mstAry[iCounter].level >= mstSpecial.level)
                        {
                            mstConflict = dragonSpecials.mstAry[iCounter];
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
            // Runs in both branches, after the 0.3-second pause.
            yield return SingletoneMonoBehaviour<GardenDragonCtrl>.instance.CoMoveTo(SceneSystem.GetCurrent<GardenCtrl>().dragonContractStayPos.position);

            // ラーニングレイヤーを開く
            UIModule_LearningSpecial uiSpecial = SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial;
            bool learned = false;
            if (mstConflict == null)
            {
                // これから習得するであろう未習得スペシャルをラーニングレベルの初期値にして習得させる
                yield return uiSpecial.CoUpdateLearning(startParam._mstSpecial);
                // Any result other than Learned leaves the item count unchanged.
                learned = uiSpecial.learningResult == UIModule_LearningSpecial.LeanringResult.Learned;
            }
            else
            {
                // 現在の1つ下の習得済みスペシャルを強調表示した状態で表示だけしてもどる
                yield return uiSpecial.CoUpdateShow(mstConflict, Color.red);
                SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, LTX.Garden_UseItemSpecialRefuse, InfoMessageSpeeker.Nav01);
                // The refusal waits on the special screen's own next button before that screen is
                // hidden.
                yield return new WaitForClickButton(uiSpecial.nextButton);
            }
            uiSpecial.SetActive(false);


            // 習得した場合は使用数を減らす
            if (learned && mstConflict == null)
            {
                // Removes exactly one item and saves immediately.
                GameData.current.inventory.AddItem(startParam._mstItem.id, -1);
                GameData.Save();
            }

            UIGarden_Inventory.startParam = new UIGarden_Inventory.StartParam();
            UIGarden_Inventory.startParam.tabKind = UIGarden_Inventory.TabKind.Special;
            // startParam still holds the item here because OnClose, which clears it, has not run
            // yet.
            UIGarden_Inventory.startParam.masterID = (int)startParam._mstItem.id;
            ChangeUI("Inventory");
        }
    }
}
