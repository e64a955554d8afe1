/*
 * Runs the first step of the battle result sequence. It shows the dragon, then plays a win pose
 * and voice, or a defeat animation with a landing effect and sound, and waits a set pose time. In
 * PvP it reports battle points and may grant a reward item or gold. Won arena or championship
 * battles show a reward message instead. It then checks the 1000-win medal and moves ResultCtrl to
 * the next UI. Each wait is a yield, so these steps run strictly in order.
 */
using UnityEngine;
using System.Collections;

namespace App.Result
{
    /// <summary>
    /// 勝敗演出と戦闘報酬の表示
    /// </summary>
    class UIResult_Default : UILayer
    {
        public override bool CanChangeToDefault()
        {
            return false;
        }

        public override bool OnPushBackKey()
        {
            this.ShowAppQuitDialog();
            return true;
        }

        protected override void OnInitialize(GameObject root)
        {
        }

        protected override void OnOpen()
        {
            StartCoroutine(CoUpdate());
        }

        private IEnumerator CoUpdate()
        {
            var startParam = ResultCtrl.startParam;
            var resultCtrl = this.GetParentScene<ResultCtrl>();

            resultCtrl.AppearDragon();
            // This short pause lets the dragon appear before any pose starts.
            yield return new WaitForSeconds(0.3f);

            // Both branches wait the same BattleResultDragonPoseDuration, but only the win branch
            // returns the dragon to idle afterwards.
            if (startParam._won)
            {
                resultCtrl.SetDragonAnimation(SpriteAnim.AnimationName.Battle_Win);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(resultCtrl.dragonRaceData.voice1);

                yield return new WaitForSeconds(VarietyParam.instance.BattleResultDragonPoseDuration);

                // ドラゴンをポーズさせて終了
                resultCtrl.SetDragonAnimation(SpriteAnim.AnimationName.Battle_Idle);
            }
            else
            {
                resultCtrl.SetDragonAnimation(SpriteAnim.AnimationName.Battle_Dead);
                SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.DragonLanding, resultCtrl.GetDragonFootPos(), false);
                SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.DragonLanding);

                yield return new WaitForSeconds(VarietyParam.instance.BattleResultDragonPoseDuration);
            }

            // PvP and arena or championship are exclusive here; when _fromPvP is set, the arena
            // branch never runs.
            if (startParam._fromPvP)
            {
                // The points are chosen by the result. For example, a win with
                // BattleResultBattlePointWin 30 shows 30 in the message.
                int earnBP = startParam._won ? VarietyParam.instance.BattleResultBattlePointWin : VarietyParam.instance.BattleResultBattlePointLose;
                yield return DialogWindow.CoOpenYes(string.Format(LTX.BattleResult_EarnBattlePoint, earnBP), LTX.Common_OK);

                // A reward id of 0 means no PvP reward, so only the battle point message was
                // shown.
                if (startParam._pvpRewardMasterID != 0)
                {
                    Debug.Log("_pvpRewardMasterID: " + ((int)startParam._pvpRewardMasterID));

                    // 報酬を表示
                    var mstReward = MasterData.PvPReward.Select(
                        (MasterEnum.PvPReward)startParam._pvpRewardMasterID.GetDecrypted());
                    // A nonzero item field grants the item and ignores gold. A zero item grants
                    // gold instead.
                    if (mstReward.item != 0)
                    {
                        var mstItem = MasterData.Item.Select(mstReward.item);
                        // If the item lookup returns null, nothing is shown or added.
                        if (mstItem != null)
                        {
                            yield return ItemGetDialog.CoOpen(mstItem, mstReward.itemNum);
                            // The item is added to the inventory only after its dialog has closed.
                            GameData.current.inventory.AddItem(mstReward.item, mstReward.itemNum);
                        }
                    }
                    else
                    {
                        // The gold is added before its dialog opens. The second argument is passed
                        // as true.
                        GameData.current.AddMoney(mstReward.gold, true);
                        yield return ItemGetDialog.CoOpen(mstReward.gold);
                    }
                }
            }
            else if (startParam._mstWrapper.isAreana || startParam._mstWrapper.isChampionship)
            {
                if (startParam._won)
                {
                    // バトル報酬を得る
                    string msg = string.Empty;
                    // A first clear takes precedence: its message uses firstRwdMoney and the first
                    // reward item, even if a regular reward item is also set.
                    if (startParam._firstClear)
                    {
                        var item = MasterData.Item.Select(startParam._mstWrapper.firstRwdItem);
                        msg = string.Format(LTX.BattleResult_FirstRewardDialog, Utility.MakeMoneyText(startParam._mstWrapper.firstRwdMoney), item.name);
                    }
                    else if (startParam._mstWrapper.rewardItem == 0)
                    {
                        // With no regular reward item, the message names only the money.
                        msg = string.Format(LTX.BattleResult_RewardDialog, Utility.MakeMoneyText(startParam._mstWrapper.rewardMoney));
                    }
                    else
                    {
                        var item = MasterData.Item.Select(startParam._mstWrapper.rewardItem);
                        msg = string.Format(LTX.BattleResult_RewardDialog2, Utility.MakeMoneyText(startParam._mstWrapper.rewardMoney), item.name);
                    }

                    SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleGetItemUI);
                    yield return DialogWindow.CoOpenYesNo(msg, LTX.Common_OK);
                    // This branch only builds and shows the message and adds nothing itself;
                    // afterwards it refreshes the footer's money display.
                    SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateMoneyDisplay(true);
                }
            }

            var medalData = GameData.current.medalData;
            // The achievement flag is passed as a delegate that reads startParam, rather than as a
            // value.
            yield return medalData.CoCheckAchieve(MasterEnum.Medal.Medal_Win1000,
                () => ResultCtrl.startParam._medalTotalWin1000);

            //リザルト演出を進行させる
            resultCtrl.ChangeNextUI();
        }
    }
}
