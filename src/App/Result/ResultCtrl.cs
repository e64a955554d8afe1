/*
 * Runs the post-battle result scene. On start it works out which dragon race to show, places the
 * dragon and breeder sprites, and writes the match outcome from the static startParam into the
 * save data. PvP matches get battle points and a reward lottery, and event battles get win counts
 * and clear rewards. Normal battles also get status growth, special and ability level-up
 * lotteries, arena rank unlocks, championship unlocks and medal flags. Results written back into
 * startParam drive the public ChangeNextUI, which uses the _uiStep counter to show only the UI
 * layers that have something to display and then chooses and loads the next scene.
 */
using DG.Tweening;
using UnityEngine;
using App.MasterData;
using App.MasterEnum;
using App.SpriteAnim;
using CodeStage.AntiCheat.ObscuredTypes;

namespace App.Result
{
    public class ResultCtrl : SceneCtrl
    {
        /// <summary>
        /// Keys passed to uiCtrl.Register and uiCtrl.Change; UILayer_End is never registered in
        /// OnSystemReady.
        /// </summary>
        public const string UILayer_Default = "Default";
        public const string UILayer_Status = "Status";
        public const string UILayer_Special = "Special";
        public const string UILayer_Ability = "Ability";
        public const string UILayer_RankUp = "RankUp";
        public const string UILayer_Breeder = "Breeder";
        public const string UILayer_End = "End";

        /// <summary>
        /// Created on the first OnStartScene and reused on later starts of the same component.
        /// </summary>
        DragonModel _dragonModel = null;
        [SerializeField] Transform _dragonCenterLocator = null;
        [SerializeField] Transform _dragonLeftSideLocator = null;

        SimpleBreederCtrl _breederCtrl = null;

        [SerializeField]
        AreanaRank _debugUpRank = AreanaRank.SS;
        public AreanaRank debugUpRank { get { return _debugUpRank; } }

        /// <summary>
        /// Position in ChangeNextUI's switch: values 0 to 5 are pending steps, and 6 means the
        /// scene change has been requested, so later calls match no case. It is reset to 0 only
        /// when the scene starts with SecondTimeOnwards.
        /// </summary>
        int _uiStep = 0;

        [SerializeField] MasterEnum.DragonRace _debugDragonRace = MasterEnum.DragonRace.None;

#pragma warning disable 414
        /// <summary>
        /// Resolved in OnStartScene in this order: the debug race, then startParam._dragonRace,
        /// then the current dragon's race.
        /// </summary>
        MasterEnum.DragonRace _dragonRace = MasterEnum.DragonRace.None;
#pragma warning restore 414

        MasterData.DragonRace _dragonRaceData = null;
        public MasterData.DragonRace dragonRaceData { get { return _dragonRaceData; } }

        /// <summary>
        /// Filled by the caller before the scene starts. OnStartScene writes results back into it
        /// (level-ups, first clear/complete, medal flags, PvP reward id) for the UI steps to read.
        /// The Obscured types come from the anti-cheat library and keep these values masked in
        /// memory.
        /// </summary>
        public class StartParam
        {
            public MatchMasterWrapper _mstWrapper = null;

            public MasterEnum.DragonRace _dragonRace = MasterEnum.DragonRace.None;

            public ObscuredBool _won = false;

            public ObscuredBool _fromPvP = false;

            public bool _pvpMemberDragon = false;

            /// <summary>
            /// 0 means no level-up happened; otherwise it holds the new level's id, and
            /// ChangeNextUI shows the Special layer only when it is non-zero. _levelupAbility
            /// follows the same rule.
            /// </summary>
            public ObscuredInt _levelupSpecial = 0;

            public ObscuredInt _levelupAbility = 0;

            public ObscuredBool _firstComplete = false;

            public ObscuredBool _firstClear = false;

            public ObscuredBool _medalGetRankSS1 = false;
            public ObscuredBool _medalGetRankSS5 = false;
            public ObscuredBool _medalGetRankSS12 = false;
            public ObscuredBool _medalGetRankSS24 = false;
            public ObscuredBool _medalGetRankSSAll = false;
            public ObscuredBool _medalCompleteChampionship = false;

            public ObscuredBool _medalTotalWin1000 = false;
            public ObscuredBool _medalChampionTurn30 = false;

            public ObscuredInt _pvpRewardMasterID = 0;

            public StartParam()
            {
                Clear();
            }

            /// <summary>
            /// Reports only whether a wrapper is present, not what it contains.
            /// </summary>
            public override string ToString()
            {
                return string.Format("(_mstWrapper:{0}, _dragonRace:{1}, _won:{2}, _fromPvP:{3}, _pvpMemberDragon:{4})",
                    (_mstWrapper != null),
                    _dragonRace,
                    _won,
                    _fromPvP,
                    _pvpMemberDragon
                );
            }

            public void Clear()
            {
                _mstWrapper = null;
                _won = false;
                _fromPvP = false;
                _dragonRace = MasterEnum.DragonRace.None;
                _pvpMemberDragon = false;
                _levelupSpecial = 0;
                _levelupAbility = 0;
                _firstComplete = false;
                _firstClear = false;

                _medalGetRankSS1 = false;
                _medalGetRankSS5 = false;
                _medalGetRankSS12 = false;
                _medalGetRankSS24 = false;
                _medalGetRankSSAll = false;
                _medalCompleteChampionship = false;

                _medalTotalWin1000 = false;
                _medalChampionTurn30 = false;

                _pvpRewardMasterID = 0;
            }
        }

        /// <summary>
        /// Static, so it survives between scene loads and is how callers pass parameters in;
        /// OnEndScene clears it once the scene ends.
        /// </summary>
        public static StartParam startParam = new StartParam();

        /// <summary>
        /// Assigned only in the normal-battle branch of OnStartScene and never reset here, so after
        /// PvP or event battles it still holds the last normal battle's values.
        /// </summary>
        public static int[] beforeStatusBaseValues = null;

        /// <summary>
        /// Set in the final ChangeNextUI step from startParam._won, before startParam is cleared at
        /// scene end.
        /// </summary>
        public static bool isLastResultWon = false;

        public override SceneName sceneName
        {
            get { return SceneName.Result; }
        }

        /// <summary>
        /// Returns false, so every branch guarded by it falls through to the regular logic.
        /// </summary>
        public static bool startForDebug
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each registered layer is later selected by name through uiCtrl.Change; the End key has
        /// no layer registered here.
        /// </summary>
        protected override void OnSystemReady()
        {
            // UIの初期化.
            uiCtrl.Initialize(this, transform.Find("UIRoot"));

            // UIの登録.
            uiCtrl.Register(UILayer_Default, new UIResult_Default(), null);
            uiCtrl.Register(UILayer_Status, new UIResult_Status(), null);
            uiCtrl.Register(UILayer_Special, new UIResult_Special(), null);
            uiCtrl.Register(UILayer_Ability, new UIResult_Ability(), null);
            uiCtrl.Register(UILayer_RankUp, new UIResult_RankUp(), null);
            uiCtrl.Register(UILayer_Breeder, new UIResult_Breeder(), null);
        }

        public override void OnStartScene(SceneCtrl.SceneStartCause startCause)
        {
            // The component persists across visits, so on a repeat start the per-visit state must
            // be reset; on the first start the field initializers already hold these values.
            if (startCause == SceneCtrl.SceneStartCause.SecondTimeOnwards)
            {
                _uiStep = 0;
                _dragonRace = MasterEnum.DragonRace.None;
                _dragonRaceData = null;
            }

            Debug.Log("ResultCtrl.OnStartScene: startParam:" + startParam);

            // 下部メニューは非設定.
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._None);

            if (startForDebug)
            {
                _dragonRace = _debugDragonRace;
            }

            // Example: if startParam._dragonRace is None, the race of the currently trained dragon
            // is used.
            if (_dragonRace == MasterEnum.DragonRace.None)
            {
                _dragonRace = startParam._dragonRace;
            }

            if (_dragonRace == MasterEnum.DragonRace.None)
            {
                _dragonRace = GameData.current.currentDragon.race;
            }

            _dragonRaceData = MasterData.DragonRace.Select(_dragonRace);

            if (_dragonModel == null)
            {
                // スプライト制御系の初期化.
                _dragonModel = new DragonModel(transform.Find("SpriteRoot/Dragon"), DragonModel.Mode.Result);
            }

            _dragonModel.ChangeRace(_dragonRace);
            // Kept hidden until AppearDragon makes the dragon and breeder visible and starts their
            // idle animation.
            _dragonModel.SetVisibility(false);

            _dragonModel.rootTrans.position = _dragonCenterLocator.position;

            if (_breederCtrl == null)
            {
                _breederCtrl = transform.Find("SpriteRoot/Dragon/Player/Breeder").GetComponent<SimpleBreederCtrl>();
            }
            _breederCtrl.Initialize();


            // The breeder's local position comes from the dragon model's parameters, so it tracks
            // the race chosen above.
            _breederCtrl.transform.localPosition = _dragonModel.varietyParam.battleResultPlayerOffset;

            Debug.Log("============== Determine Result Start ==============");
            // 試合結果による処理はここに記述.
            if (startParam._fromPvP)
            {
                // The total is clamped so it never drops below 0. For example, if the lose value
                // is negative, a total of 3 plus -5 becomes 0.
                int battlePointResult = (startParam._won) ? VarietyParam.instance.BattleResultBattlePointWin : VarietyParam.instance.BattleResultBattlePointLose;
                GameData.current.recordData.battlePoint = (ObscuredInt)Mathf.Clamp(GameData.current.recordData.battlePoint + battlePointResult, 0, int.MaxValue);

                // pvp戦績データの更新.
                // 結果.
                DragonData.BattleResult result = null;

                // When set, the record lives on the opponent-side dragon info looked up by
                // startParam._dragonRace rather than on the player's current dragon.
                if (startParam._pvpMemberDragon)
                {
                    // 対戦相手の恐竜が、対戦相手のオブジェクトに搭載していた、pvp戦績データ.
                    PvPMember.DragonInfo pvpMemberDragon = GameData.current.pvpMemberData.Get(startParam._dragonRace);

                    result = pvpMemberDragon.battleResult;
                }
                else
                {
                    // 戦っていた恐竜に搭載していた、pvp戦績データ.
                    if (GameData.current.currentDragonPvPBattleResult == null)
                    {
                        GameData.current.currentDragonPvPBattleResult = new DragonData.BattleResult();
                    }
                    result = GameData.current.currentDragonPvPBattleResult;
                }

                result.totalBattle++;

                if (startParam._won)
                {
                    result.totalWin++;

                    GameData.current.recordData.winNum++;
                }

                // A null lottery result leaves _pvpRewardMasterID at 0, which Clear set.
                MasterData.PvPReward reward = (startParam._won) ? MasterData.PvPReward.LotteryWin() : MasterData.PvPReward.LotteryLose();
                if (reward != null)
                {
                    Debug.Log("PvP RewardID: " + reward.id);
                    startParam._pvpRewardMasterID = (int)reward.id;
                }
            }
            else if (startParam._mstWrapper.isEvent)
            {
                // Event battles only update win and battle counts and apply clear rewards; no
                // status growth, level-ups or rank changes happen here.
                DragonData currentDragon = GameData.current.currentDragon;

                currentDragon.battleResult.totalBattle++;

                if (startParam._won)
                {
                    currentDragon.battleResult.totalWin++;

                    GameData.current.recordData.winNum++;
                }

                if (startParam._won)
                {
                    bool firstEverClear = false;
                    // _firstClear comes from ApplyClearRewards and stays false on a loss.
                    startParam._mstWrapper.ApplyClearRewards(out firstEverClear);
                    startParam._firstClear = firstEverClear;
                }
            }
            else
            {
                // 現在育成中のドラゴンへの反映.
                DragonData currentDragon = GameData.current.currentDragon;

                currentDragon.battleResult.totalBattle++;

                if (startParam._won)
                {
                    currentDragon.battleResult.totalWin++;

                    GameData.current.recordData.winNum++;
                }

                if (startParam._won)
                {
                    // 報酬.
                    bool firstEverClear = false;
                    startParam._mstWrapper.ApplyClearRewards(out firstEverClear);
                    startParam._firstClear = firstEverClear;
                }

                // 試合前に保存されていた能力値.
                beforeStatusBaseValues = currentDragon.GetBaseStatusValues();

                // 育成値.
                int[] growStatusValues = currentDragon.GetGrowStatusValues();

                // 倍率.
                float[] adjustArray = startParam._mstWrapper.GetAdjustValues();

                // 加味した育成値.
                for (int i = 0; i < growStatusValues.Length; i++)
                {
                    // Each growth value is scaled by the multiplier at the same index and
                    // truncated toward zero. For example, 15 with a 1.5 multiplier gives 22.
                    // adjustArray must be at least as long as growStatusValues.
                    growStatusValues[i] = (int)(growStatusValues[i] * adjustArray[i]);
                }

                // 試合前の能力値と育成値から計算した能力値.
                int[] finalStatusValues = Utility.CalculateFinalStatusValues(beforeStatusBaseValues, growStatusValues);

                // 最終的に得られた能力値を反映させる.
                currentDragon.SetBaseStatusValues(finalStatusValues);


                // スペシャル昇格.
                startParam._levelupSpecial = 0;

                // The breeder skill bonus is added to the stage's base rate before the random
                // check. For example, a rate of 10 plus a skill value of 5 is checked as 15.
                float speciaLevelupSkillEffValue = GameData.current.breederData.GetSkillEffValuePercent(MasterEnum.BSkillKind.BSkillKind_SpecialLvUp);

                if (Utility.RandomRateCheck(startParam._mstWrapper.SPLvUpRate + speciaLevelupSkillEffValue) || startForDebug)
                {
                    Debug.Log("Lottery levelup special");

                    // None means the lottery found nothing to level, so the dragon is left
                    // unchanged and _levelupSpecial stays 0.
                    MasterEnum.Special lv1Special = Utility.LotteryLevelupSpecial();
                    if (lv1Special != MasterEnum.Special.None)
                    {
                        MasterData.Special nextLevelSpecial = Utility.SelectNextLevelSpecial(lv1Special);

                        Debug.LogFormat("Levelup Special {0} => {1}", lv1Special, nextLevelSpecial.id);
                        currentDragon.specials.Change(lv1Special, nextLevelSpecial.id);
                        startParam._levelupSpecial = (int)nextLevelSpecial.id;
                    }
                }

                // アビリティ昇格.
                startParam._levelupAbility = 0;

                float abilityLevelupSkillEffValue = GameData.current.breederData.GetSkillEffValuePercent(MasterEnum.BSkillKind.BSkillKind_AbilityLvUp);

                if (Utility.RandomRateCheck(startParam._mstWrapper.ABILvUpRate + abilityLevelupSkillEffValue) || startForDebug)
                {
                    Debug.Log("Lottery levelup ability");

                    MasterEnum.Ability lv1Ability = Utility.LotteryLevelupAbility();

                    if (lv1Ability != MasterEnum.Ability.None)
                    {
                        MasterData.Ability nextLevelAbility = Utility.SelectNextLevelAbility(lv1Ability);

                        Debug.LogFormat("Levelup Ability {0} => {1}", lv1Ability, nextLevelAbility.id);

                        // Only the first ability slot whose ID matches is upgraded. If no slot
                        // matches, _levelupAbility stays 0 and the Ability screen is skipped.
                        for (int i = 0; i < currentDragon.abilities.Length; i++)
                        {
                            if (currentDragon.abilities[i].ID == lv1Ability)
                            {
                                currentDragon.abilities[i].Change(nextLevelAbility.id, true);

                                startParam._levelupAbility = (int)nextLevelAbility.id;

                                break;
                            }
                        }
                    }
                }

                // オープン済みに
                if (startParam._mstWrapper.isAreana)
                {
                    AreanaData areanaData = GameData.current.areanaData;

                    if (startForDebug)
                    {
                        startParam._firstComplete = true;
                    }
                    else
                    {
                        MasterData.Areana mstAreana = startParam._mstWrapper.mstAreana;

                        if (areanaData.IsRankAllClear((AreanaRank)mstAreana.rank))
                        {
                            Debug.LogFormat("[ResultCtrl] {0} Rank All Clear", (AreanaRank)mstAreana.rank);

                            // Marking the rank complete and awarding rank medals happens only on a
                            // first-ever clear. The length check keeps the index inside
                            // areanaData.ranks.
                            if (startParam._firstClear && currentDragon.rank < areanaData.ranks.Length)
                            {
                                areanaData.ranks[currentDragon.rank].complete = true;

                                startParam._firstComplete = true;

                                AchievementUtil.EarlierRankClear(mstAreana.rank);

                                GameData.current.UpdateHighestRank(currentDragon.race, (AreanaRank)mstAreana.rank);

                                // SSランククリアの時.
                                if (mstAreana.rank == (int)AreanaRank.SS)
                                {
                                    MedalData mdata = GameData.current.medalData;

                                    if (!mdata.GetStatus(MasterEnum.Medal.Medal_RankSS1))
                                    {
                                        startParam._medalGetRankSS1 = true;
                                    }

                                    // Counts races other than None whose best rank is SS or
                                    // higher. A count of 12, for example, qualifies for both the
                                    // SS5 and SS12 flags if those medals are not yet owned.
                                    int recoardNum = 0;

                                    for (int i = 0; i < MasterData.DragonRace.recoards.Length; i++)
                                    {
                                        MasterData.DragonRace dragonRace = MasterData.DragonRace.recoards[i];

                                        if (dragonRace.id == MasterEnum.DragonRace.None)
                                        {
                                            continue;
                                        }

                                        UserRank userRank = GameData.current.GetHighestRank(dragonRace.id);

                                        if (userRank < UserRank.SS)
                                        {
                                            continue;
                                        }

                                        recoardNum++;
                                    }

                                    if (!mdata.GetStatus(MasterEnum.Medal.Medal_RankSS5) && 5 <= recoardNum)
                                    {
                                        startParam._medalGetRankSS5 = true;
                                    }

                                    if (!mdata.GetStatus(MasterEnum.Medal.Medal_RankSS12) && 12 <= recoardNum)
                                    {
                                        startParam._medalGetRankSS12 = true;
                                    }

                                    if (!mdata.GetStatus(MasterEnum.Medal.Medal_RankSS24) && 24 <= recoardNum)
                                    {
                                        startParam._medalGetRankSS24 = true;
                                    }
                                }
                            }


                            // This runs on every win while the rank is all-cleared, not only on
                            // first clear. For example, clearing rank value 2 gives 3, which is
                            // opened if the dragon's rank is below 3. Clearing SS clamps to SS, so
                            // nothing changes once the dragon is already there.
                            int nextUnlockRank = Mathf.Clamp(mstAreana.rank + 1, (int)AreanaRank.C, (int)AreanaRank.SS);

                            if (nextUnlockRank > currentDragon.rank)
                            {
                                Debug.Log("[ResultCtrl] Mark Rank Complete");

                                areanaData.ranks[nextUnlockRank].opened = true;
                                areanaData.newOpened = true;

                                currentDragon.rank = nextUnlockRank;
                            }
                        }
                    }
                }

                // 格闘王勝利後、ワンパンクリアカウントを増やしているため、勝利以外でも判定を行う.
                {
                    AreanaData areanaData = GameData.current.areanaData;

                    if (areanaData.IsRankAllClear(AreanaRank.SS))
                    {
                        ChampionshipData champData = GameData.current.championshipData;

                        ChampionshipData.Category champCate = champData.GetCategory(currentDragon.raceData.category);

                        // The first time after SS is all-cleared, the championship category opens
                        // and the dragon becomes Champion. On a later result with every category
                        // stage cleared, the category completes and the dragon becomes OnePunch.
                        if (!champCate.opened)
                        {
                            champCate.opened = true;
                            champData.newOpened = true;

                            startParam._firstComplete = true;

                            currentDragon.rank = (int)UserRank.Champion;

                            // Tells the arena scene's parameters that the championship was just
                            // unlocked.
                            Areana.AreanaCtrl.startParam._unlockChampionship = true;
                        }
                        else if (!champCate.complete && champData.IsCategoryAllClear(currentDragon.raceData.category))
                        {
                            champCate.complete = true;
                            champCate.everCompleteStat = true;

                            startParam._firstComplete = true;

                            currentDragon.rank = (int)UserRank.OnePunch;

                            startParam._medalCompleteChampionship = true;

                            RecordData recordData = GameData.current.recordData;
                            // 0 means no record yet. Otherwise the smaller turn count wins: a
                            // record of 35 with a contract turn of 28 becomes 28.
                            if (recordData.championTurn == 0 || currentDragon.contractTurn < recordData.championTurn)
                            {
                                recordData.championTurn = currentDragon.contractTurn;
                            }

                            if (!GameData.current.medalData.GetStatus(MasterEnum.Medal.Medal_ChampTurn30) && recordData.championTurn <= 30)
                            {
                                startParam._medalChampionTurn30 = true;
                            }
                        }
                    }
                }
            }

            // Checked after every branch, because PvP, event and normal wins all add to winNum.
            if (!GameData.current.medalData.GetStatus(MasterEnum.Medal.Medal_Win1000) && GameData.current.recordData.winNum >= 1000)
            {
                startParam._medalTotalWin1000 = true;
            }

            Debug.Log("============== Determine Result Finish ==============");

            // The sequence window in the header is hidden for the result screens.
            SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetVisibilitySeqWin(false);

            // Shows the first screen; later screens come from ChangeNextUI.
            uiCtrl.Change(UILayer_Default);
        }

        public override void OnEndScene()
        {
            // 下部メニューは全て設定.
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetInteractable(FooterMenu._All);

            // Resets the static parameters so the next result starts from default values.
            startParam.Clear();
        }

        protected override void OnAfterSceneStartTick()
        {
            _dragonModel.OnUpdate();
        }

        /// <summary>
        /// Each case increments _uiStep, then either shows its layer and breaks, or jumps with goto
        /// to the next case, so one call can skip several empty steps. Example: a PvP win with no
        /// level-ups and no first complete goes from step 0 straight through to case 5 and changes
        /// scene in a single call.
        /// </summary>
        public void ChangeNextUI()
        {
            Debug.Log("ChangeNextUI: _uiStep=" + _uiStep);

            switch (_uiStep)
            {
                case 0:
                {
                    ++_uiStep;

                    // The status screen only applies to normal battles, where status growth was
                    // applied.
                    if (!startParam._fromPvP && !startParam._mstWrapper.isEvent)
                    {
                        uiCtrl.Change(UILayer_Status);

                        break;
                    }
                }
                goto case 1;

                case 1:
                {
                    ++_uiStep;

                    if (startParam._levelupSpecial != 0)
                    {
                        uiCtrl.Change(UILayer_Special);

                        break;
                    }
                }
                goto case 2;

                case 2:
                {
                    ++_uiStep;

                    if (startParam._levelupAbility != 0)
                    {
                        uiCtrl.Change(UILayer_Ability);

                        break;
                    }
                }
                goto case 3;

                case 3:
                {
                    ++_uiStep;

                    // The breeder screen is skipped for PvP results.
                    if (!startParam._fromPvP)
                    {
                        uiCtrl.Change(UILayer_Breeder);

                        break;
                    }
                }
                goto case 4;

                case 4:
                {
                    ++_uiStep;

                    if (startParam._firstComplete)
                    {
                        uiCtrl.Change(UILayer_RankUp);

                        break;
                    }
                }
                goto case 5;

                case 5:
                {
                    // Picks the next scene. A story battle has highest priority, then a post-win
                    // arena episode, then an event's own scene; anything still None falls back to
                    // Garden or Areana below.
                    SceneName sceneName = SceneName.None;

                    isLastResultWon = startParam._won;

                    {
                        // Win or Lose
                        bool isNormalBattle = true;

                        if (startParam._fromPvP)
                        {
                            isNormalBattle = false;
                        }

                        // Story
                        if (GameData.current.storyProgress == StoryProgress.PlayBattle)
                        {
                            sceneName = SceneName.Areana;

                            SingletoneMonoBehaviour<StorySystem>.instance.playableEpisode.Set(MasterEnum.Episode.Episode_Areana2, sceneName, true, 1);

                            isNormalBattle = false;
                        }
                        else if (startParam._mstWrapper != null)
                        {
                            // 格闘場
                            if (startParam._won && startParam._mstWrapper.isAreana)
                            {
                                AreanaRank areanaRank = (AreanaRank)(startParam._mstWrapper.mstAreana.rank);

                                MasterEnum.Episode nextEpisode = GameData.current.eventData.SearchPlayableEpisodeAfterBattleWin(areanaRank);

                                if (nextEpisode != MasterEnum.Episode.None)
                                {
                                    // 要素で飛ぶシーンを変える.
                                    App.MasterData.Episode mstEpisode = App.MasterData.Episode.Select(nextEpisode);

                                    // 0 returns to the arena and 1 to the garden. Any other value
                                    // logs an error and leaves sceneName as None, so the fallback
                                    // below chooses the scene.
                                    switch (mstEpisode.numParam3)
                                    {
                                        case 0:
                                            sceneName = SceneName.Areana;
                                            break;
                                        case 1:
                                            sceneName = SceneName.Garden;
                                            break;
                                        default:
                                            Debug.LogError("Unexpected mstEpisode.numParam3: " + mstEpisode.numParam3);
                                            break;
                                    }

                                    SingletoneMonoBehaviour<StorySystem>.instance.playableEpisode.Set(nextEpisode, sceneName, true, 1);

                                    isNormalBattle = false;
                                }
                            }
                            // イベントバトル
                            else if (startParam._mstWrapper.isEvent)
                            {
                                MasterData.Event mstEvent = MasterData.Event.Select(startParam._mstWrapper.mstEventBattle.@event);

                                sceneName = mstEvent.sceneName;

                                SingletoneMonoBehaviour<StorySystem>.instance.playableEpisode.Set((MasterEnum.Episode)EventContextBattle.afterBattleEpisodeNumber, sceneName);

                                isNormalBattle = false;
                            }
                        }

                        // PvP results are saved here, while normal battles use up one contract
                        // turn; event battles do neither.
                        if (startParam._fromPvP)
                        {
                            GameData.Save();
                        }
                        else
                        {
                            if (!startParam._mstWrapper.isEvent)
                            {
                                GameData.current.currentDragon.IncreaseTurn();
                            }
                        }

                        // 遷移先が決まっていない場合（サブメニューのPVPから来た場合など）
                        if (sceneName == SceneName.None)
                        {
                            // With no turns left, the player is sent to the garden instead of the
                            // arena.
                            if (GameData.current.currentDragon.GetRemainTurn() == 0)
                            {
                                Debug.Log("Exceed contract turn and UI change to Garden.");

                                sceneName = SceneName.Garden;
                            }
                            else
                            {
                                sceneName = SceneName.Areana;
                            }
                        }

                        // 格闘場以外の遷移の場合は、挑戦中の選択情報をクリアする.
                        if (sceneName != SceneName.Areana)
                        {
                            Areana.AreanaCtrl.startParam.Clear();
                        }

                        // isNormalBattle is true only for non-PvP results with no story or event
                        // episode queued.
                        SingletoneMonoBehaviour<SceneSystem>.instance.ChangeScene(sceneName, isNormalBattle, 1);
                    }

                    // Moves _uiStep to 6 so repeated calls no longer match any case and cannot
                    // request a second scene change.
                    ++_uiStep;

                    break;
                }
            }
        }

        /// <summary>
        /// Does nothing if the dragon is already visible, so it can be called more than once.
        /// </summary>
        public void AppearDragon()
        {
            if (_dragonModel.spriteCtrl.GetVisibility() == false)
            {
                _dragonModel.SetVisibility(true);

                _dragonModel.Play(AnimationName.Battle_Idle);

                _breederCtrl.SetVisibility(true);
                _breederCtrl.Play(AnimationName.Battle_Idle);
            }
        }

        /// <summary>
        /// The dragon and breeder always play the same animation so they stay in sync.
        /// </summary>
        public void SetDragonAnimation(AnimationName animationName)
        {
            _dragonModel.Play(animationName);
            _breederCtrl.Play(animationName);
        }

        public Vector3 GetDragonFootPos()
        {
            return _dragonModel.GetFootPos();
        }

        public void DragonMoveToCenter()
        {
            // Stops any running tween on the root first, so a new 0.5 second move does not fight
            // an unfinished one.
            _dragonModel.rootTrans.DOKill();

            _dragonModel.rootTrans.DOMove(_dragonCenterLocator.position, 0.5f);
        }

        public void DragonMoveToLeftSide()
        {
            _dragonModel.rootTrans.DOKill();

            _dragonModel.rootTrans.DOMove(_dragonLeftSideLocator.position, 0.5f);
        }
    }
}
