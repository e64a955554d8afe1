/*
 * Runs the garden sequence for feeding startParam._num units of a food item to the current dragon.
 * CoUpdate first works out which stats the food would raise. It then goes through turn extension,
 * status growth, skill reset, ability level-up and special level-up in that order. Each section
 * that applies either plays its effect and UI module, or shows a refusal and waits on the layer's
 * own next button. A shared consume flag becomes true if any section applies its effect. Only then
 * are all _num units removed, recorded and saved, before the layer switches to the Inventory food
 * tab.
 */
using UnityEngine;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using App.MasterData;

namespace App.Garden
{
    /// <summary>
    /// 育成アイテム 食料の使用
    /// </summary>
    public class UIGarden_UseItemFood : UILayer
    {
        /// <summary>
        /// 引数用の構造体
        /// </summary>
        public class StartParam
        {
            /// <summary>
            /// _mstItem holds the per-unit effects; _num is the quantity used at once and
            /// multiplies every additive effect.
            /// </summary>
            public Item _mstItem;
            public int _num;

            public StartParam()
            {
                Clear();
            }

            public void Clear()
            {
                _mstItem = null;
                _num = 0;
            }
        }
        public static StartParam startParam = new StartParam();


        /// <summary>
        /// Used only by CoDisplayMessageAndWaitClick and kept hidden between prompts.
        /// </summary>
        private ButtonProxy _nextButton;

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
            // Built from the child named Button under the layer root, labeled with the common next
            // text, and hidden until a prompt needs it.
            _nextButton = new ButtonProxy(_rootTrans.Find("Button"), null, LTX.Common_Next);
            _nextButton.SetActive(false);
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

        void SetInfoMessage(string msg)
        {
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav01);
        }

        /// <summary>
        /// Plays the use sound and waits for the given effect at the dragon. With withMoveDragon it
        /// then pauses 0.3 seconds and walks the dragon to the contract stay position. The status,
        /// ability and special paths use this, while the turn and skill-reset paths pass false.
        /// </summary>
        IEnumerator CoPlayUseEffect(MasterEnum.Effect effectID, bool withMoveDragon)
        {
            SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.UseItem);
            yield return SingletoneMonoBehaviour<EffectManager>.instance.CoPlay(effectID, SingletoneMonoBehaviour<GardenDragonCtrl>.instance.GetEffectPlayPos(), false);
            if (withMoveDragon)
            {
                yield return new WaitForSeconds(0.3f);
                yield return SingletoneMonoBehaviour<GardenDragonCtrl>.instance.CoMoveTo(SceneSystem.GetCurrent<GardenCtrl>().dragonContractStayPos.position);
            }
        }

        /// <summary>
        /// 任意のメッセージを表示してからボタンが押されるまで待つ
        /// </summary>
        IEnumerator CoDisplayMessageAndWaitClick(string msg)
        {
            // The button is shown before the message and hidden only after the click, so each
            // prompt blocks the sequence until the player taps.
            _nextButton.SetActive(true);
            SetInfoMessage(msg);
            yield return new WaitForClickButton(_nextButton._button);
            _nextButton.SetActive(false);
        }

        IEnumerator CoUpdate()
        {
            var mstItem = startParam._mstItem;

            // 事前に取得しておくべき成長ステータス値
            int[] growStatusValues = new int[]
            {
                startParam._mstItem.HPAdd * startParam._num,
                startParam._mstItem.POWAdd * startParam._num,
                startParam._mstItem.HITAdd * startParam._num,
                startParam._mstItem.DEFAdd * startParam._num,
                startParam._mstItem.AVOAdd * startParam._num,
                startParam._mstItem.SPDAdd * startParam._num,
            };
            // growStatusValues is in the order HP, POW, HIT, DEF, AVO, SPD. It must line up with
            // GetBaseStatusValues and AppConst.StatusMaxValueArray, because the loop compares them
            // by index. Example: HPAdd 5 with _num 3 gives 15 for HP.
            bool growAnyParams = false;
            // Starts true and is cleared only when some stat the food raises is still below its
            // maximum; it is read only when growAnyParams is true.
            bool refuseUseFood = true;
            {
                int[] statusValues = GameData.current.currentDragon.GetBaseStatusValues();
                for(int iCounter=0; iCounter < growStatusValues.Length; iCounter++)
                {
                    // なにか1つでも増加するステータスがあれば使用は許可
                    if(0 < growStatusValues[iCounter])
                    {
                        growAnyParams = true;

                        // 最大値に達することがわかっているステータスが未達成であれば白紙に戻す
                        if(statusValues[iCounter] < AppConst.StatusMaxValueArray[iCounter])
                        {
                            // Example: a food raising HP and POW, with HP at maximum but POW below
                            // it, is allowed. With both at maximum it stays refused even though
                            // growAnyParams is true.
                            refuseUseFood = false;
                            break;
                        }
                    }
                }
            }

            // Set by any section that applies its effect; a refusal in one section does not cancel
            // consumption caused by another.
            bool consume = false;

            // 期間延長
            if (0 < mstItem.turnAdd)
            {
                // Turns scale with quantity: turnAdd 2 with _num 3 adds 6.
                int addTurn = mstItem.turnAdd * startParam._num;

                // ターン数が上限に達していない場合
                if (GameData.current.currentDragon.contractPeriod < 70)
                {

                    // Allowed while contractPeriod is below 70. The turn-up effect and the
                    // counting animation both finish before AddMaxTurn changes the data.
                    yield return CoPlayUseEffect(MasterEnum.Effect.GardenTurnUp, false);
                    yield return this.GetParentScene<GardenCtrl>().CoTurnAddAnimation(addTurn, SingletoneMonoBehaviour<GardenDragonCtrl>.instance.GetEffectPlayPos());
                    GameData.current.currentDragon.AddMaxTurn(addTurn);
                    consume = true;
                }
                else
                {
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemTurnRefuse);
                }
            }

            // ステータス増加
            if (growAnyParams)
            {
                UIModule_StatusGrowUP uiStatus = SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiStatus;

                if (!refuseUseFood)
                {
                    yield return CoPlayUseEffect(MasterEnum.Effect.GardenItemUse, true);
                    // The status screen receives the already multiplied per-stat amounts from the
                    // start of CoUpdate.
                    yield return uiStatus.CoUpdate(growStatusValues);
                    consume = true;
                }
                else
                {
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemFoodRefuse);
                }

                uiStatus.SetActive(false);
            }

            // リスキル
            if (mstItem.subCategory == MasterEnum.ItemSubCategory.SkillResetFood)
            {
                // With no skill points there is nothing to reset, so the item is refused.
                if (GameData.current.breederData.skillPoint == 0)
                {
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemSkillRefuse);
                }
                else
                {
                    yield return CoPlayUseEffect(MasterEnum.Effect.GardenItemUse, false); // ドラゴンは動かさない。
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemSkillReset);
                    // The reset is applied only after the player dismisses the reset message.
                    GameData.current.breederData.ResetSkill();
                    consume = true;
                }
            }

            // アビリティ
            if (mstItem.subCategory == MasterEnum.ItemSubCategory.ABILvUpFood || mstItem.subCategory == MasterEnum.ItemSubCategory.AllABILvUpFood)
            {
                // Lv3ではない習得済アビリティをピックアップ
                List<Ability> candidates = new List<Ability>();
                DragonData.AbilityData[] abilities = GameData.current.currentDragon.abilities;
                for (int iCounter = 0; iCounter < abilities.Length; iCounter++)
                {
                    // Slots with ID 0 are skipped as empty, and level-3 abilities as already at
                    // the top. Each remaining one becomes its next-level master entry; e.g. a
                    // level-1 ability yields Ability.Select(kind, 2).
                    if (abilities[iCounter].ID == 0)
                        continue;
                    if (abilities[iCounter].data.level == 3)
                        continue;
                    Ability ability = abilities[iCounter].data;
                    ability = Ability.Select(ability.kind, Mathf.Min(ability.level + 1, 3));

                    candidates.Add(ability);
                }

                if (candidates.Count == 0)
                {
                    // 習得するアビリティがない場合は白紙に戻す
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemAbiLvUpRefuse);
                }
                else
                {
                    yield return CoPlayUseEffect(MasterEnum.Effect.GardenItemUse, true);

                    UIModule_LearningAbility uiAbility = SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility;
                    // ABILvUpFood raises one random candidate; AllABILvUpFood passes the whole
                    // list in one call.
                    if (mstItem.subCategory == MasterEnum.ItemSubCategory.ABILvUpFood)
                    {
                        // ランダムレベルアップ
                        GameData.current.ApplyTurnRandomSeed();
                        // ApplyTurnRandomSeed runs just before the draw. Random.Range with int
                        // bounds excludes the upper bound, so index falls in 0 to Count-1.
                        int index = UnityEngine.Random.Range(0, candidates.Count);
                        yield return uiAbility.CoUpdateLevelUP(candidates[index]);
                    }
                    else
                    {
                        // 全てレベルアップ
                        yield return uiAbility.CoUpdateLevelUP(candidates);
                    }
                    uiAbility.SetActive(false);

                    consume = true;
                }
            }

            // スペシャル
            if (mstItem.subCategory == MasterEnum.ItemSubCategory.SPLvUpFood || mstItem.subCategory == MasterEnum.ItemSubCategory.AllSPLvUpFood)
            {
                // Lv3ではない習得済スペシャルをピックアップ
                List<Special> candidates = new List<Special>();
                DragonData.Specials specials = GameData.current.currentDragon.specials;
                for (int iCounter = 0; iCounter < specials.Length; iCounter++)
                {
                    // Same selection as for abilities, but empty slots hold Special.None and
                    // levels come from mstAry at the same index.
                    if (specials[iCounter] == MasterEnum.Special.None)
                        continue;
                    if (specials.mstAry[iCounter].level == 3)
                        continue;
                    Special special = specials.mstAry[iCounter];
                    special = Special.Select(special.kind, Mathf.Min(special.level + 1, 3));

                    candidates.Add(special);
                }

                if(candidates.Count==0)
                {
                    // 習得するスペシャルがない場合は白紙に戻す
                    yield return CoDisplayMessageAndWaitClick(LTX.Garden_UseItemSPLvUpRefuse);
                }
                else
                {
                    yield return CoPlayUseEffect(MasterEnum.Effect.GardenItemUse, true);

                    UIModule_LearningSpecial uiSpecial = SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiSpecial;
                    if (mstItem.subCategory == MasterEnum.ItemSubCategory.SPLvUpFood)
                    {
                        // ランダムレベルアップ
                        GameData.current.ApplyTurnRandomSeed();
                        // Same single draw as the ability branch, preceded by ApplyTurnRandomSeed.
                        int index = UnityEngine.Random.Range(0, candidates.Count);
                        yield return uiSpecial.CoUpdateLevelUP(candidates[index]);
                    }
                    else
                    {
                        // 全てレベルアップ
                        yield return uiSpecial.CoUpdateLevelUP(candidates);
                    }
                    uiSpecial.SetActive(false);

                    consume = true;
                }
            }

            // 使用数分減らす
            if (consume)
            {
                // Removes the whole quantity, records it in foodConsumeData and saves, only when
                // at least one section applied.
                GameData.current.inventory.AddItem(mstItem.id, -startParam._num);
                GameData.current.foodConsumeData.Consume(mstItem, startParam._num);
                GameData.Save();
            }

            UIGarden_Inventory.startParam = new UIGarden_Inventory.StartParam();
            UIGarden_Inventory.startParam.tabKind = UIGarden_Inventory.TabKind.Food;
            // Read from startParam before ChangeUI, since OnClose clears it.
            UIGarden_Inventory.startParam.masterID = (int)startParam._mstItem.id;
            ChangeUI("Inventory");
        }
    }
}
