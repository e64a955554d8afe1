/*
 * Runs a dragon growth event as a story callback in four steps, one step per call, chosen by
 * _sequence: a check of GameData.current.advData.goingOn, a random choice of normal or special
 * drug, a yes/no dialog, and then the drug use itself. Several steps set
 * callbackContext.jumpSeqNum to the story's numParam when their condition holds, which is how each
 * step steers the story. CoUseDrug draws how many good and bad effects happen, picks that many
 * entries from the DragonGrowthEvent good and bad lists with at most one per category, and then
 * plays the status, ability, special and turn displays in that order. _drugType and _notGrew carry
 * results from earlier steps to later ones, so the steps must run in order on the same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using App.MasterData;
using DragonGrowthEvent_ = App.MasterEnum.DragonGrowthEvent;

namespace App
{
    /// <summary>
    /// Event context whose state lives in three private fields and is moved forward only by
    /// StoryCmd_EventCallback; CoUseDrug and SetInfoMessage are helpers used by its last step.
    /// </summary>
    public class EventContextGrowDragon : EventContext
    {
        /// <summary>
        /// Index of the step to run on the next call, starting at 0; steps 0 to 2 each add one, and
        /// step 3 leaves it at 3.
        /// </summary>
        private int _sequence;
        /// <summary>
        /// Set in step 1, then read in step 2 for the dialog text and in CoUseDrug to choose the
        /// rate tables.
        /// </summary>
        private DrugType _drugType;
        /// <summary>
        /// Set by CoUseDrug: stays true only when no status change, no ability or special level up
        /// and no added turn was shown. Step 3 jumps only when it is false.
        /// </summary>
        private bool _notGrew;

        //--------------------------------------------
        public override IEnumerator StoryCmd_EventCallback(MasterData.Story mstStory, StorySystem.EventCallbackContext callbackContext)
        {
            // Each call runs exactly one step, the one _sequence points at.
            switch(_sequence)
            {
                case 0:
                {
                    // Step 0 jumps when advData.goingOn is false, and moves on to step 1 either
                    // way.
                    if(!GameData.current.advData.goingOn)
                    {
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                    _sequence++;
                } break;

                case 1:
                {
                    // Seeding happens here in step 1, before the first random draw of the event.
                    SetRandomSeed();
                    // RandomRateCheck against GrowEventHighDrugRate decides Special, otherwise
                    // Normal; the Special result is the only one that jumps in this step.
                    _drugType = Utility.RandomRateCheck(VarietyParam.instance.GrowEventHighDrugRate) ? DrugType.Special : DrugType.Normal;
                    if (_drugType == DrugType.Special)
                    {
                        // 割り込み
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                    _sequence++;
                } break;

                case 2:
                {
                    // メッセージ表示
                    if (_drugType == DrugType.Normal)
                    {
                        // Normal and Special drugs ask with different texts; the dialog's result
                        // is read after either branch.
                        yield return DialogWindow.CoOpenYesNo(LTX.Event_GrowthDragon_Drug1);
                    }
                    else
                    {
                        yield return DialogWindow.CoOpenYesNo(LTX.Event_GrowthDragon_Drug2);
                    }
                    // Answering Yes jumps; any other result continues without a jump. Either way
                    // the next call runs step 3.
                    if(DialogWindow.result == DialogWindow.Result.Yes)
                    {
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                    _sequence++;
                } break;

                case 3:
                {
                    // 竜の使用演出
                    yield return CoUseDrug();
                    // CoUseDrug is yielded, so it has finished and set _notGrew before this check;
                    // the jump happens only when something was shown to grow.
                    if(!_notGrew)
                    {
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                    // The triggering event is marked consumed; _sequence is not advanced past 3.
                    _happenEvent.consume = true;
                } break;
            }
            // Every step ends by yielding null once after its own work.
            yield return null;
        }

        /// <summary>
        /// Draws and shows the growth. The good and bad effect counts come from rate tables picked
        /// by _drugType, candidates are filtered against the dragon's current state, each draw
        /// removes its whole category from the pool, and the results gathered in growStatusValues,
        /// the two level-up lists and addTurn are shown in four phases.
        /// </summary>
        private IEnumerator CoUseDrug()
        {
            var gardenCtrl = SceneSystem.GetCurrent<Garden.GardenCtrl>();
            // Both rate arrays are chosen per drug type and feed only the two count draws below.
            int[] goodEffectNumRates = _drugType == DrugType.Normal ? VarietyParam.instance.GrowEventNormalDrugGoodEffectRates : VarietyParam.instance.GrowEventHighDrugGoodEffectRates;
            int[] badEffectNumRates = _drugType == DrugType.Normal ? VarietyParam.instance.GrowEventNormalDrugBadEffectRates : VarietyParam.instance.GrowEventHighDrugBadEffectRates;
            // 抽選
            int goodEffectNum = Utility.LotteryByRateArray(goodEffectNumRates, 100);
            // The index LotteryByRateArray returns is used directly as the count, so an index of 0
            // means no effect of that kind.
            int badEffectNum = Utility.LotteryByRateArray(badEffectNumRates, 100);
            UnityEngine.Debug.LogFormat("Lottery result. goodEffectNum:{0}, badEffectNum:{1}", goodEffectNum, badEffectNum);
            // Stat changes in the order HP, POW, HIT, DEF, AVO, SPD, matching the indexes the
            // switches below use; good effects add into a slot and bad effects subtract from the
            // same slot.
            int[] growStatusValues = new int[6];
            List<Special> levelupSpecialList = new List<Special>();
            List<Ability> levelupAbilityList = new List<Ability>();
            // Turns to add; stays 0 unless TurnUP is drawn.
            int addTurn = 0;
            // いいほうから抽選
            if(goodEffectNum > 0)
            {
                List<int> rates = new List<int>();
                int rateTotal = 0;
                List<DragonGrowthEvent> records = new List<DragonGrowthEvent>();
                // Status values are read once before any draw, so every filter sees the dragon's
                // values from before this event.
                int[] statusValues = GameData.current.currentDragon.GetStatusValues();
                var abilities = GameData.current.currentDragon.abilities;
                var specials = GameData.current.currentDragon.specials;
                for (int i = 0; i < DragonGrowthEvent.goodRecords.Count; i++)
                {
                    var source = DragonGrowthEvent.goodRecords[i];
                    // A record with weight 0 never enters the pool.
                    if(source.ratio == 0)
                    {
                        // レートが0のやつは除く
                        continue;
                    }
                    // Entries that could not take effect are skipped: a stat already at or above
                    // its AppConst.StatusMaxValueArray cap, ability or special events when no
                    // filled slot is below level 3, and TurnUP when contractPeriod is already 70.
                    switch(source.id)
                    {
                        case DragonGrowthEvent_.DragonGrowthEvent_HpUP: { if (statusValues[0] >= AppConst.StatusMaxValueArray[0]) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_PowUP: { if (statusValues[1] >= AppConst.StatusMaxValueArray[1]) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_HitUP: { if (statusValues[2] >= AppConst.StatusMaxValueArray[2]) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_DefUP: { if (statusValues[3] >= AppConst.StatusMaxValueArray[3]) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AvoUP: { if (statusValues[4] >= AppConst.StatusMaxValueArray[4]) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpdUP: { if (statusValues[5] >= AppConst.StatusMaxValueArray[5]) continue; } break;
                        // 技レベルがMAXでないものが1件以上あったら候補に入れる
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP2:
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP2:
                        {
                            // enable becomes true as soon as any slot has a non-zero ID and a
                            // level other than 3; empty slots are ignored.
                            bool enable = false;
                            for (int j = 0; j < abilities.Length; j++)
                            {
                                var abi = abilities[j];
                                if ((int)abi.ID == 0) continue;
                                if (abi.data.level == 3) continue;
                                enable = true;
                            }
                            if (!enable) continue;
                        }
                        break;

                        // スキルレベルがMAXでないものが1件以上あったら候補に入れる
                        case DragonGrowthEvent_.DragonGrowthEvent_SpLvUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_SpLvUP2:
                        case DragonGrowthEvent_.DragonGrowthEvent_SpAllUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_SpAllUP2:
                        {
                            // Same test as for abilities, reading the level from specials.mstAry
                            // at the same index.
                            bool enable = false;
                            for (int j = 0; j < specials.Length; j++)
                            {
                                if ((int)specials[j] == 0) continue;
                                if (specials.mstAry[j].level == 3) continue;
                                enable = true;
                            }
                            if (!enable) continue;
                        }
                        break;

                        case DragonGrowthEvent_.DragonGrowthEvent_TurnUP:
                        {
                            // 70 is the same ceiling used when capping addTurn below.
                            if (GameData.current.currentDragon.contractPeriod == 70) continue;
                        }
                        break;
                    }
                    UnityEngine.Debug.LogFormat("GoodEffect Lottery add candidate:{0}, rate:"+source.id, source.ratio);
                    // rates and records are parallel lists: rates[i] is the weight of records[i],
                    // and rateTotal is the sum of rates.
                    rates.Add(source.ratio);
                    rateTotal += source.ratio;
                    records.Add(source);
                }

                // The loop stops early once the pool is empty, so asking for more effects than
                // there are categories gives fewer. Good records span categories 1 to 9, so at
                // most nine good effects are drawn.
                for (int i = 0; i < goodEffectNum && rates.Count > 0; i++)
                {
                    // The drawn index points into records, weighted by rates against rateTotal.
                    int lotIdx = Utility.LotteryByRateArray(rates.ToArray(), rateTotal);
                    var lottedEvent = records[lotIdx];
                    UnityEngine.Debug.LogFormat("GoodEffect Lottery Choosed:"+lottedEvent.id);
                    // Every candidate sharing the drawn category is removed, the drawn one
                    // included, so no category comes up twice. Example: drawing AbiLvUP1 (category
                    // 7) also removes AbiLvUP2, AbiAllUP1 and AbiAllUP2, cutting rateTotal by
                    // 4+3+2+1 = 10. Walking backward keeps RemoveAt from shifting entries not yet
                    // visited and keeps both lists aligned.
                    for (int j = records.Count-1; j >= 0; j--)
                    {
                        if (lottedEvent.category == records[j].category)
                        {
                            rateTotal -= rates[j];
                            records.RemoveAt(j);
                            rates.RemoveAt(j);
                        }
                    }
                    switch(lottedEvent.id)
                    {
                        case DragonGrowthEvent_.DragonGrowthEvent_HpUP:
                            // Integer Random.Range excludes its upper bound, hence max + 1; with
                            // the table's HP row this adds 250 to 500 inclusive.
                            growStatusValues[0] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_PowUP:
                            growStatusValues[1] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_HitUP:
                            growStatusValues[2] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_DefUP:
                            growStatusValues[3] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AvoUP:
                            growStatusValues[4] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpdUP:
                            growStatusValues[5] += UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP2:
                            // The ability to raise comes from Utility.LotteryLevelupAbility, not
                            // from the dragon's slots; its level goes up by 1 for LvUP1 or 2 for
                            // LvUP2, capped at 3, so level 2 plus 2 gives 3.
                            var abilityMst = Ability.Select(Utility.LotteryLevelupAbility());
                            int lvuppoint = lottedEvent.id == DragonGrowthEvent_.DragonGrowthEvent_AbiLvUP1 ? 1 : 2;
                            abilityMst = Ability.Select(abilityMst.kind, UnityEngine.Mathf.Min(abilityMst.level + lvuppoint, 3));
                            levelupAbilityList.Add(abilityMst);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP2:
                        {
                            // Each filled ability slot below level 3 adds its own entry to
                            // levelupAbilityList, raised by 1 or 2 and capped at 3.
                            int lvuppointrage = lottedEvent.id == DragonGrowthEvent_.DragonGrowthEvent_AbiAllUP1 ? 1 : 2;
                            for (int j = 0; j < abilities.Length; j++)
                            {
                                if ((int)abilities[j].ID == 0) continue;
                                if (abilities[j].data.level == 3) continue;
                                var abi = abilities[j].data;
                                abi = Ability.Select(abi.kind, UnityEngine.Mathf.Min(abi.level + lvuppointrage, 3));
                                levelupAbilityList.Add(abi);
                            }
                        }
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpLvUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_SpLvUP2:
                            // Same as the single ability case, with the special chosen by
                            // Utility.LotteryLevelupSpecial.
                            var specialMst = Special.Select(Utility.LotteryLevelupSpecial());
                            int lvuppoint2 = lottedEvent.id == DragonGrowthEvent_.DragonGrowthEvent_SpLvUP1 ? 1 : 2;
                            specialMst = Special.Select(specialMst.kind, UnityEngine.Mathf.Min(specialMst.level + lvuppoint2, 3));
                            levelupSpecialList.Add(specialMst);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpAllUP1:
                        case DragonGrowthEvent_.DragonGrowthEvent_SpAllUP2:
                        {
                            // Each filled special slot below level 3 adds its own entry, raised by
                            // 1 or 2 and capped at 3.
                            int lvuppoint3 = lottedEvent.id == DragonGrowthEvent_.DragonGrowthEvent_SpAllUP1 ? 1 : 2;
                            for (int j = 0; j < specials.Length; j++)
                            {
                                if ((int)specials[j] == 0) continue;
                                if (specials.mstAry[j].level == 3) continue;
                                var special = specials.mstAry[j];
                                special = Special.Select(special.kind, UnityEngine.Mathf.Min(special.level + lvuppoint3, 3));
                                levelupSpecialList.Add(special);
                            }
                        }
                        break;
                        
                        // addTurn is assigned rather than added to; category 9 holds only TurnUP,
                        // so it is drawn at most once. Example: contractPeriod 68 and a draw of 4
                        // give min(4, 70 - 68) = 2.
                        case DragonGrowthEvent_.DragonGrowthEvent_TurnUP:
                            // ターン数変動分抽出
                            addTurn = UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max + 1);
                            // MAXを超えて加算した場合の補正
                            addTurn = UnityEngine.Mathf.Min(addTurn, 70 - GameData.current.currentDragon.contractPeriod);
                        break;
                    }
                }
            }
            // わるいほうから抽選
            if(badEffectNum > 0)
            {
                List<int> rates = new List<int>();
                int rateTotal = 0;
                List<DragonGrowthEvent> records = new List<DragonGrowthEvent>();
                // Bad effects use a fresh pool and read status values again; the good draws in
                // growStatusValues do not change these filters.
                int[] statusValues = GameData.current.currentDragon.GetStatusValues();
                for (int i = 0; i < DragonGrowthEvent.badRecords.Count; i++)
                {
                    var source = DragonGrowthEvent.badRecords[i];
                    if (source.ratio == 0)
                    {
                        // レートが0のやつは除く
                        continue;
                    }
                    switch(source.id)
                    {
                        // A Down event is dropped only when its stat is exactly 0.
                        case DragonGrowthEvent_.DragonGrowthEvent_HpDown: { if (statusValues[0] == 0) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_PowDown: { if (statusValues[1] == 0) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_HitDown: { if (statusValues[2] == 0) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_DefDown: { if (statusValues[3] == 0) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AvoDown: { if (statusValues[4] == 0) continue; } break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpdDown: { if (statusValues[5] == 0) continue; } break;
                    }
                    UnityEngine.Debug.LogFormat("BadEffect Lottery add candidate:{0}, rate:" + source.id, source.ratio);
                    rates.Add(source.ratio);
                    rateTotal += source.ratio;
                    records.Add(source);
                }

                // Same category-exclusive draw as for good effects; bad records use categories 10
                // to 15, one record each, so at most six are drawn.
                for (int i = 0; i < badEffectNum && rates.Count > 0; i++)
                {
                    int lotIdx = Utility.LotteryByRateArray(rates.ToArray(), rateTotal);
                    var lottedEvent = records[lotIdx];
                    UnityEngine.Debug.LogFormat("BadEffect Lottery Choosed:"+lottedEvent.id);
                    for (int j = records.Count - 1; j >= 0; j--)
                    {
                        if (lottedEvent.category == records[j].category)
                        {
                            rateTotal -= rates[j];
                            records.RemoveAt(j);
                            rates.RemoveAt(j);
                        }
                    }
                    switch(lottedEvent.id)
                    {
                        case DragonGrowthEvent_.DragonGrowthEvent_HpDown:
                            // Downs subtract from the same slots as the Ups, so a good and a bad
                            // draw on one stat combine: +300 HP and -150 HP leave +150.
                            growStatusValues[0] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_PowDown:
                            growStatusValues[1] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_HitDown:
                            growStatusValues[2] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_DefDown:
                            growStatusValues[3] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_AvoDown:
                            growStatusValues[4] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                        case DragonGrowthEvent_.DragonGrowthEvent_SpdDown:
                            growStatusValues[5] -= UnityEngine.Random.Range(lottedEvent.min, lottedEvent.max+1);
                        break;
                    }
                }
            }
            // Treated as not grown until one of the four display phases below runs; each phase
            // that runs clears the flag.
            _notGrew = true; // 一個でも成長したら表示する
            // ステータスUP表示
            {
                var needShow = false;
                for (int i = 0; i < growStatusValues.Length; i++)
                {
                    // Any non-zero slot, positive or negative, triggers the status phase; if good
                    // and bad draws cancel to 0 on every stat, nothing is shown.
                    if(growStatusValues[i] != 0)
                    {
                        needShow = true;
                        break;
                    }   
                }
                if(needShow)
                {
                    SetInfoMessage(LTX.Event_GrowthDragon_StatusUP);
                    // Each phase shows its message, waits for the UI coroutine to finish, then
                    // hides that UI before the next phase starts.
                    yield return GrowUPUIRoot.instance.uiStatus.CoUpdate(growStatusValues);
                    GrowUPUIRoot.instance.uiStatus.SetActive(false);
                    _notGrew = false;
                }
            }
            // 技レベルアップ
            if(levelupAbilityList.Count > 0)
            {
                SetInfoMessage(LTX.Event_GrowthDragon_AbilityLvUP);
                // The list holds master records at their new levels, in the order they were drawn.
                yield return GrowUPUIRoot.instance.uiAbility.CoUpdateLevelUP(levelupAbilityList.ToArray());
                GrowUPUIRoot.instance.uiAbility.SetActive(false);
                _notGrew = false;
            }
            // 特技レベルアップ
            if(levelupSpecialList.Count > 0)
            {
                SetInfoMessage(LTX.Event_GrowthDragon_SpecialLvUP);
                yield return GrowUPUIRoot.instance.uiSpecial.CoUpdateLevelUP(levelupSpecialList.ToArray());
                GrowUPUIRoot.instance.uiSpecial.SetActive(false);
                _notGrew = false;
            }
            // Turn数アップ演出
            if(addTurn > 0)
            {
                // The turn phase plays the item-use effect at the dragon's position, then the turn
                // animation, and only after both applies the turns through AddMaxTurn.
                yield return SingletoneMonoBehaviour<EffectManager>.instance.CoPlay(MasterEnum.Effect.GardenItemUse, SingletoneMonoBehaviour<Garden.GardenDragonCtrl>.instance.GetEffectPlayPos(), false);
                SetInfoMessage(LTX.Event_GrowthDragon_TurnAdd);
                yield return gardenCtrl.CoTurnAddAnimation(addTurn, SingletoneMonoBehaviour<Garden.GardenDragonCtrl>.instance.GetEffectPlayPos());
                GameData.current.currentDragon.AddMaxTurn(addTurn);
                _notGrew = false;
            }
        }

        /// <summary>
        /// Used before each display phase, so the message matches the UI that follows.
        /// </summary>
        private void SetInfoMessage(string msg)
        {
            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(
                InfoMessageWindowType.Default,     // 吹き出しスタイル
                msg,                               // 表示するテキスト
                InfoMessageSpeeker.Nav03           // 表示するキャラクター
            );
        }

        //============================================================
        // ローカル列挙型
        //============================================================

        private enum DrugType
        {
            /// <summary>
            /// Normal uses the normal-drug rate tables and the first dialog text; Special, drawn
            /// with GrowEventHighDrugRate, uses the high-drug tables and the second text.
            /// </summary>
            Normal,
            Special,
        }
    }
}
