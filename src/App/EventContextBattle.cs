/*
 * Runs a battle event as a step machine: each story callback executes the step held in _sequence
 * and then advances it. The steps confirm the challenge, pick a dragon and fill the shared battle
 * start parameters before handing off to the battle scene. After the battle they branch on the
 * last result and grant rewards. Jumps are requested through callbackContext, and
 * _allowedTermination stays false from the scene handoff until the rewards are granted.
 */
using System.Collections;
using App.MasterData;

namespace App {
    public class EventContextBattle : EventContext {
        /// <summary>
        /// Static, so the value is kept across the scene change; it is set from numParam just
        /// before the battle starts.
        /// </summary>
        public static int afterBattleEpisodeNumber = 0;
        
        /// <summary>
        /// Index of the next step to run; 0 to 4 map to the switch cases, and any value past 4 runs
        /// nothing.
        /// </summary>
        private int _sequence = 0;
        
        public EventContextBattle() {
        }
        
        override public IEnumerator StoryCmd_EventCallback(App.MasterData.Story mstStory, StorySystem.EventCallbackContext callbackContext) {
            switch (_sequence) {
            case 0: {
                    Person mstPerson = Person.Select(_mstEvent.person);
                    string msg = string.Format(LTX.Event_Battle_Confirm, mstPerson.name);
                    yield return DialogWindow.CoOpenYesNo(msg);
                
                    // Accepting jumps to numParam; either answer still advances to step 1.
                    if (DialogWindow.result == DialogWindow.Result.Yes) {
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                }
                ++_sequence;
                break;
            case 1: {
                    ++_sequence;
                }
                break;
            case 2: {
                    // Reopens the picker until a dragon is chosen or a cancel is confirmed; a
                    // declined cancel shows the picker again.
                    while (true) {
                        DragonData playerDragonData = null;
                        
                        {
                            SingletoneMonoBehaviour<UIDragonSelect>.instance.Open(UIDragonSelect.Mode.MemoryBattle);
                        
                            while (SingletoneMonoBehaviour<UIDragonSelect>.instance.result == UIDragonSelect.Result.None) {
                                yield return null;
                            }
                        
                            if (SingletoneMonoBehaviour<UIDragonSelect>.instance.result == UIDragonSelect.Result.Cancel) {
                                yield return DialogWindow.CoOpenYesNo(LTX.Event_Battle_CancelConfirm);
                                if (DialogWindow.result == DialogWindow.Result.Yes) {
                                    callbackContext.jumpSeqNum = mstStory.numParam2;
                                    // Leaves the loop and then the switch without advancing
                                    // _sequence, so it stays at 2.
                                    break;
                                }
                                continue;
                            }
                        
                            playerDragonData = SingletoneMonoBehaviour<UIDragonSelect>.instance.selectedDragon.data;
                        }
                    
                        afterBattleEpisodeNumber = mstStory.numParam;
                    
                        SetRandomSeed();
                    
                        {
                            App.MasterData.EventBattle.Group mstGroup = App.MasterData.EventBattle.Select(_mstEvent.id);
                            // The lottery index is relative to the group, so adding startIndex
                            // turns it into a record index: startIndex 10 and ix 2 select record
                            // 12.
                            int ix = Utility.LotteryByRateArray(mstGroup.rateArray, mstGroup.totalRate);
                            App.MasterData.EventBattle mstEventBattle = App.MasterData.EventBattle.recoards[ix + mstGroup.startIndex];
                            App.Battle.BattleCtrl.StartParam arg = App.Battle.BattleCtrl.startParam;
                            arg.SetPlayerByGameData();
                            arg._playerDraonData = playerDragonData;
                            arg._enemyCharaID = mstEventBattle.chara;
                            arg._enemyRod = Inventory.Rod.Create(mstEventBattle.rod);
                            for (int i = 0; i < mstEventBattle.rounds.Length; ++i) {
                                App.MasterEnum.Enemy enemy = mstEventBattle.rounds[i];
                                // A None round leaves that slot null; rounds must not be longer
                                // than _enemyDragonDataArray.
                                arg._enemyDragonDataArray[i] = enemy == App.MasterEnum.Enemy.None
                                    ? null
                                    : DragonData.CreateFromEnemy(enemy);
                            }
                            arg._sceneCaller = App.Battle.BattleSceneCaller.Event;
                            arg._mstWrapper = new App.Result.EventMatchMasterWrapper(mstEventBattle);
                        }
                        callbackContext.changeSceneName = SceneName.Battle;
                        // Set false before the handoff and set back to true in step 4 once rewards
                        // are granted.
                        _allowedTermination = false;
                        ++_sequence;
                        
                        // Ends this callback after advancing, so the next callback, after the
                        // battle, runs step 3.
                        yield break;
                    }
                }
                break;
            case 3: {
                    if (App.Result.ResultCtrl.isLastResultWon) {
                        callbackContext.jumpSeqNum = mstStory.numParam;
                    }
                    
                    ++_sequence;
                }
                break;
            case 4: {
                    SetRandomSeed();
                    
                    // A win draws reward group 0 and a loss draws group 1.
                    int group = App.Result.ResultCtrl.isLastResultWon ? 0 : 1;
                    yield return Utility.CoGetEventRewardItem(_mstEvent, group);
                    _happenEvent.consume = true;
                    
                    if (App.Result.ResultCtrl.isLastResultWon) {
                        yield return EventUtility.CoCheckEventOpen(EventUtility.OpenTimming.MemorialBattle, _mstEvent.id);
                    }
                    
                    _allowedTermination = true;
                    ++_sequence;
                }
                break;
            }
        }
    }
}
