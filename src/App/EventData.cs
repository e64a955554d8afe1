/*
 * Keeps the event progress for a save: the open events, the episode each will reveal next, the
 * events and lucky events drawn for the current cycle, a list of events that must be drawn first,
 * and the rare adventure cave picks. Open adds each event once, points it at its first episode and
 * queues it as preferred. LotteryEventHappen rebuilds both drawn lists on every call from the open
 * events, putting preferred candidates first and dropping their preferred mark once drawn, and
 * calls LotteryRareDestination first. UpdateHappeningEventMenuExlamation turns the drawn results
 * into footer menu marks, while the two Search methods find a conditional episode after a battle
 * or a map use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using UnityEngine;
using MessagePack;
using App.MasterEnum;

namespace App
{
    /// <summary>
    /// イベントデータ
    /// </summary>
    [MessagePackObject(true)]
    public class EventData
    {
        /// <summary>
        /// 開いているイベント
        /// </summary>
        public List<OpenEvent> openEventList = new List<OpenEvent>();

        /// <summary>
        /// 発生したイベント
        /// </summary>
        public List<HappenEvent> happenEventList = new List<HappenEvent>();
        /// <summary>
        /// Filled by LotteryEventHappen with one entry per lucky index from 0 to 3 that passed its
        /// roll; emptied again at the end of the lottery unless a lucky event was among the drawn
        /// events.
        /// </summary>
        public List<LuckyEvent> happenLuckyEventList = new List<LuckyEvent>();

        public RodSmithEvent rodSmithEvent = new RodSmithEvent();

        /// <summary>
        /// Events that skip the rate roll in the next lottery. Open adds to it (except the main
        /// story) and LotteryEventHappen removes an event once it is drawn, so an event that is not
        /// drawn stays queued for later lotteries.
        /// </summary>
        public List<Event> preferredLotteryList = new List<Event>();

        /// <summary>
        /// Holds three cave picks while a rare cave location is open from a successful roll. It is
        /// reset to null when that location is still closed at lottery time or when it is consumed.
        /// </summary>
        public ADVRareCave[] advRareDestCaveIDs { get; set; }

        /// <summary>
        /// イベント発生データ：構造体
        /// </summary>
        [DataContract]
        [MessagePackObject(false)]
        public class HappenEvent
        {
            /// <summary>
            /// イベントID
            /// </summary>
            [DataMember]
            [Key(0)]
            public Event id;

            /// <summary>
            /// ランダム生成用の種
            /// </summary>
            [DataMember]
            [Key(1)]
            public int randomSeed;

            /// <summary>
            /// 消化したかどうか
            /// </summary>
            [DataMember]
            [Key(2)]
            public bool consume;

            /// <summary>
            /// 内容表示
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return string.Format("id:{0}, randomSeed:{1}, consume:{2}",
                    id, randomSeed, consume);
            }
        }

        /// <summary>フジヤ施設改造イベントの進行及び製作したロッドの情報を保持するクラス</summary>
        [MessagePackObject(true)]
        public class RodSmithEvent{
            public int progress = 0;
            public Rod madeRod;
        }

        /// <summary>
        /// 外伝イベント構造体
        /// </summary>
        [DataContract]
        [MessagePackObject(false)]
        public class OpenEvent
        {
            /// <summary>
            /// イベントＩＤ
            /// </summary>
            [DataMember]
            [Key(0)]
            public Event id;

            /// <summary>
            /// 次に発見されるエピソードID
            /// </summary>
            [DataMember]
            [Key(1)]
            public Episode nextEpisode;
            
            /// <summary>
            /// 内容表示
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                return string.Format("id:{0}, nextEpi:{1}",
                    id, nextEpisode);
            }

            /// <summary>
            /// 次のエピソードを開く
            /// </summary>
            /// <returns></returns>
            public bool ForwardEpisode()
            {
                // None means the event has no episode left, reported as true. Otherwise the master
                // entry of the pending episode supplies its successor, and the overload below
                // advances to it.
                if (nextEpisode == Episode.None)
                {
                    return true;
                }

                MasterData.Episode data = MasterData.Episode.Select(nextEpisode);
                return ForwardEpisode(data.nextEpisode);
            }

            /// <summary>
            /// 指定エピソードを開く
            /// </summary>
            /// <returns></returns>
            public bool ForwardEpisode(Episode next)
            {
                // The return value is true when the event is finished or the move was not made. If
                // the target episode is already flagged, nothing changes and true is returned.
                if (nextEpisode == Episode.None)
                {
                    return true;
                }

                if (SystemFlagData.GetEpisodeFlag(next))
                {
                    return true;
                }

                // The episode being left is flagged as seen before the pointer moves. Example:
                // pending A with successor B flags A, sets B and returns false; later, B with
                // successor None flags B, sets None and returns true.
                SystemFlagData.SetEpisodeFlag(nextEpisode, true);
                nextEpisode = next;
                return nextEpisode == Episode.None;
            }
        }

        /// <summary>
        /// ラッキーイベント：構造体
        /// </summary>
        [DataContract]
        [MessagePackObject(false)]
        public class LuckyEvent
        {
            /// <summary>
            /// イベントのラッキーイベントにおけるインデックス
            /// </summary>
            [DataMember]
            [Key(0)]
            public int index;

            /// <summary>
            /// ランダム生成用の種
            /// </summary>
            [DataMember]
            [Key(1)]
            public int randomSeed;

            /// <summary>
            /// 消化したかどうか
            /// </summary>
            [DataMember]
            [Key(2)]
            public bool consume;
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        public void Initialize()
        {
            // The main story is opened like any other event, but AddPreferredLotteryEvent ignores
            // it, so it never gets a forced draw.
            Open(Event.Event_MainStory);
        }

        /// <summary>
        /// イベントを開く
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public void Open(Event id)
        {
            // Each event id is kept at most once, so reopening an open event leaves its episode
            // progress, flag and preferred state untouched.
            for (int i = 0; i < openEventList.Count; i++)
            {
                if (openEventList[i].id == id)
                {
                    return;
                }
            }

            Episode firstEpisode = Episode.None;
            var master = MasterData.Event.Select(id);
            // OneShot_Special events start with no episode, so nextEpisode is None from the start.
            // The lottery's non-lucky branch therefore never picks them, and ForwardEpisode
            // reports them finished at once.
            if (master.kind != EventKind.EventKind_OneShot_Special)
            {
                var episodes = MasterData.Episode.Select(id);
                // With no episodes the method returns before adding the event, so the event is
                // neither listed nor flagged nor queued as preferred.
                if (episodes.Count == 0)
                {
                    Debug.LogError("Open Event is not include any Episode. Event:" + id);
                    return;
                }
                // The first entry of the master selection becomes the starting episode, so the
                // order of that selection decides where the event begins.
                firstEpisode = episodes[0].id;
            }
            
            OpenEvent data = new OpenEvent();
            data.id = id;
            data.nextEpisode = firstEpisode;
            
            openEventList.Add(data);

            SystemFlagData.SetEventFlag(id, true);

            AddPreferredLotteryEvent(id);
        }

        /// <summary>
        /// Ignores the main story and ids already queued, so the list holds each event once when
        /// filled through this method.
        /// </summary>
        public void AddPreferredLotteryEvent(Event id)
        {
            if (id == Event.Event_MainStory)
            {
                return;
            }

            if (IsPreferredLotteryEvent(id))
            {
                return;
            }

            preferredLotteryList.Add(id);
        }

        bool IsPreferredLotteryEvent(Event id)
        {
            for (int i = 0; i < preferredLotteryList.Count; ++i)
            {
                if (preferredLotteryList[i] == id)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the first matching entry is removed.
        /// </summary>
        void RemovePreferredLotteryEvent(Event id)
        {
            for (int i = 0; i < preferredLotteryList.Count; ++i)
            {
                if (preferredLotteryList[i] == id)
                {
                    preferredLotteryList.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// 開いているイベントを取得
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OpenEvent GetOpenData(Event id)
        {
            // Linear search returning null when the event is not open; LotteryRareDestination
            // reads null as the Marpolo story not being open yet.
            for (int i = 0; i < openEventList.Count; i++)
            {
                if (openEventList[i].id == id)
                {
                    return openEventList[i];
                }
            }

            return null;
        }

        /// <summary>
        /// ポゼイとアッカのイベント発生中か調べる
        /// </summary>
        /// <returns></returns>
        public bool IsPoseyEventHappeningNow()
        {
            // Consumed entries are skipped, so only a drawn, not yet played Akka and Posey event
            // counts.
            for (int i = 0; i < happenEventList.Count; ++i)
            {
                var happen = happenEventList[i];
                if (happen.consume)
                {
                    continue;
                }

                if (happenEventList[i].id == Event.Event_AkkaAndPoseyStory)
                {
                    return true;
                }
                else if (happenEventList[i].id == Event.Event_AkkaAndPosey)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// イベント抽選
        /// </summary>
        public void LotteryEventHappen()
        {
            // Every lottery starts from empty lists, so draws from the previous cycle that were
            // never consumed are dropped.
            happenEventList.Clear();
            happenLuckyEventList.Clear();

            // The breeder skill bonus is added to every rate check below, including the rare
            // destination rolls.
            int addRate = GameData.current.breederData.GetSkillEffValue(BSkillKind.BSkillKind_Event);

            LotteryRareDestination(addRate);
            
            List<MasterData.Event> lotteryEventBase = new List<MasterData.Event>();
            int preferredLotteryEventNum = 0;
            for (int i = 0; i < openEventList.Count && happenEventList.Count < 3; ++i)
            {
                var open = openEventList[i];

                if(open.id == Event.Event_Luckey)
                {
                    MasterData.Event oe = MasterData.Event.Select(open.id);

                    bool isPreferred = IsPreferredLotteryEvent(open.id);
                    // Indices 0 to 3 are rolled on their own, each with oe.rate + addRate. If the
                    // lucky event is preferred, index 0 is always added and only indices 1 to 3
                    // are rolled. Example: rate 20 and addRate 5 call RandomRateCheck(25) for each
                    // rolled index.
                    for(int index = 0; index < 4; ++index)
                    {
                        if (isPreferred && index == 0)
                        {
                            //mainstory-H4でのイベント抽選で必ず起こすべきイベントはラッキーイベント更に必ず起こすべきラッキーイベントはindex=0
                        }
                        else if (!Utility.RandomRateCheck(oe.rate + addRate))
                        {
                            continue;
                        }

                        LuckyEvent lucky = new LuckyEvent()
                        {
                            index = index,
                            randomSeed = UnityEngine.Random.Range(int.MinValue, int.MaxValue),
                            consume = false,
                        };
                        happenLuckyEventList.Add(lucky);
                    }
                    // The lucky event joins the candidate pool only if at least one index was
                    // drawn.
                    if(happenLuckyEventList.Count > 0)
                    {
                        if (isPreferred)
                        {
                            //必ず起こすべきイベントは先頭のものに入れる
                            lotteryEventBase.Insert(0, oe);
                            ++preferredLotteryEventNum;
                        }
                        else
                        {
                            lotteryEventBase.Add(oe);
                        }
                    }
                }
                else
                {
                    // Finished events and those whose next episode has a play condition are left
                    // out. Conditional episodes are found through the Search methods instead.
                    if (open.nextEpisode == Episode.None)
                    {
                        continue;
                    }
                    var next = MasterData.Episode.Select(open.nextEpisode);
                    if (next.cond != EpiPlayCond.None)
                    {
                        continue;
                    }

                    var oe = MasterData.Event.Select(open.id);
                    bool isPreferred = IsPreferredLotteryEvent(open.id);
                    // Preferred events skip the roll and always become candidates.
                    if (!isPreferred && !Utility.RandomRateCheck(oe.rate + addRate))
                    {
                        continue;
                    }
                    if (isPreferred)
                    {
                        //必ず起こすべきイベントは先頭のものに入れる
                        lotteryEventBase.Insert(0, oe);
                        // Each preferred candidate is inserted at index 0, so the preferred
                        // entries take the first preferredLotteryEventNum slots of the pool.
                        ++preferredLotteryEventNum;
                    }
                    else
                    {
                        lotteryEventBase.Add(oe);
                    }
                }
            }

            bool isEventHappen = true;
            if (lotteryEventBase.Count > 0)
            {
                // The draw loop below treats the indices under preferredLotteryEventNum as the
                // preferred entries when it clears their mark.
                ListExtension.Shuffle(lotteryEventBase, preferredLotteryEventNum);

                // At most three events are drawn. A lucky event counts toward the three but adds
                // no HappenEvent, as its details already sit in happenLuckyEventList.
                for(int happenNum = 0,i = 0; i < lotteryEventBase.Count && happenNum < 3; i++)
                {
                    MasterData.Event oe = lotteryEventBase[i];
                    if(oe.id == Event.Event_Luckey)
                    {
                        // False records that the lucky event was drawn, so its lucky entries are
                        // kept after the loop.
                        isEventHappen = false;
                        ++happenNum;

                        if (i < preferredLotteryEventNum)
                        {
                            //ラッキーイベントが当選したら「必ず起こすべき」フラグは解除
                            RemovePreferredLotteryEvent(oe.id);
                        }
                        continue;
                    }

                    // A candidate with the same scene and position as an event already drawn is
                    // skipped and does not count toward the three. If it was preferred, it stays
                    // queued for the next lottery.
                    bool isOverlapped = false;
                    for(int j = 0; j < happenEventList.Count; j++)
                    {
                        MasterData.Event he = MasterData.Event.Select(happenEventList[j].id);
                        if(he.scene == oe.scene && he.position == oe.position)
                        {
                            isOverlapped = true;
                        }
                    }

                    if(isOverlapped)
                    {
                        continue;
                    }
                    else
                    {
                        HappenEvent happen = new HappenEvent()
                        {
                            id = oe.id,
                            randomSeed = UnityEngine.Random.Range(int.MinValue, int.MaxValue),
                            consume = false,
                        };
                        Debug.Log("Event Happen: " + happen);

                        happenEventList.Add(happen);

                        ++happenNum;

                        if (i < preferredLotteryEventNum)
                        {
                            //イベントが当選したら「必ず起こすべき」フラグは解除
                            RemovePreferredLotteryEvent(oe.id);
                        }
                    }
                }
            }
            // If the lucky event was not drawn, because it was no candidate or did not make the
            // first three, its rolled indices are thrown away.
            if (isEventHappen)
            {
                happenLuckyEventList.Clear();
            }
        }

        /// <summary>
        /// Rare destinations are rolled only once the Marpolo story is open and has no pending
        /// episode.
        /// </summary>
        public void LotteryRareDestination(int addRate)
        {
            var openData = GameData.current.eventData.GetOpenData(App.MasterEnum.Event.Event_MarpoloStory);
            if(null == openData)
            {
                return;
            }

            if(openData.nextEpisode != MasterEnum.Episode.None)
            {
                return;
            }
            Debug.Log("LotteryRareDestination");

            var adv = GameData.current.advOpenData;

            // Only rare locations that are not open are rolled. Cave picks are cleared before the
            // roll, so a closed cave has no picks even if its roll fails.
            for (var i = 0; i < AppConst.RareADVLocations.Length; ++i)
            {
                var locId = AppConst.RareADVLocations[i];
                if(adv.IsOpened(locId))
                {
                    continue;
                }

                bool isRareCave = AppConst.IsRareADVDestCave(locId);
                if(isRareCave)
                {
                    advRareDestCaveIDs = null;
                }
                
                var loc = MasterData.ADVLocation.Select(locId);
                // On success every adventure of the location is opened through OpenNew, and a cave
                // location then gets new picks.
                if (!Utility.RandomRateCheck(loc.appearRate + addRate))
                {
                    continue;
                }

                List<MasterData.ADV> advs = MasterData.ADV.Select(loc.id);
                for (var j = 0; j < advs.Count; j++)
                {
                    var advId = advs[j].id;
                    GameData.current.advOpenData.OpenNew(advId);
                }
                
                Debug.Log(" - Open RareDest: " + loc.id);

                //洞窟なら抽選
                if (isRareCave)
                {
                    // MasterData.ADVRareCave.Lottery is called with 1, 2 and 3 in turn, filling
                    // slots 0 to 2.
                    advRareDestCaveIDs = new ADVRareCave[3];

                    //1、2、3を抽選
                    for(int index = 0; index < 3; ++index)
                    {
                        advRareDestCaveIDs[index] = MasterData.ADVRareCave.Lottery(index + 1);
                        Debug.LogFormat(" - CaveID[{0}]: {1}", index, advRareDestCaveIDs[index]);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the cave picks for a cave location, then unopens it, which makes it eligible for
        /// a new roll in later lotteries.
        /// </summary>
        public void ConsumeRareDestination(ADVLocation advLocID)
        {
            Debug.Log("ConsumeRareDestination: " + advLocID);
            if (AppConst.IsRareADVDestCave(advLocID))
            {
                advRareDestCaveIDs = null;
            }

            GameData.current.advOpenData.Unopen(advLocID);

            
            return;
        }

        /// <summary>
        /// Consumes every rare location in the list, whether it is open or not.
        /// </summary>
        public void ConsumeAllRareDestination()
        {
            for (var i = 0; i < AppConst.RareADVLocations.Length; ++i)
            {
                var locId = AppConst.RareADVLocations[i];
                ConsumeRareDestination(locId);
            }
        }

        /// <summary>
        /// メニューのイベント発生中マーク表示を更新する
        /// </summary>
        public void UpdateHappeningEventMenuExlamation()
        {
            // Marks are gathered into flags first. Then the Garden, Adventure and Areana marks are
            // all cleared and only the gathered ones lit, so marks from an earlier call do not
            // remain.
            FooterMenu flags = FooterMenu._None;

            //発生イベント
            for (int i = 0; i < happenEventList.Count; i++)
            {
                HappenEvent eve = happenEventList[i];
                if (eve.consume)
                {
                    continue;
                }

                MasterData.Event oe = MasterData.Event.Select(eve.id);
                flags |= oe.footerMenu;
            }

			//発生ラッキーイベント
			if( (flags & FooterMenu.Garden) == 0
            && GameData.current.advData.goingOn)
			{
                // Lucky events light Garden only while an adventure is going on and no drawn event
                // has lit Garden already. One unconsumed entry is enough.
                for(var i = 0; i < happenLuckyEventList.Count; ++i)
                {
                    var eventData = happenLuckyEventList[i];
                    if (eventData.consume)
                    {
                        continue;
                    }

                    flags |= FooterMenu.Garden;
                    break;
                }
			}

            // Adventure is lit when any rare location is open.
            if((flags & FooterMenu.Adventure) == 0)
            {
                var advOpenData = GameData.current.advOpenData;
                for(int i = 0; i < AppConst.RareADVLocations.Length; ++i)
                {
                    var locId = AppConst.RareADVLocations[i];
                    if (!advOpenData.IsOpened(locId))
                    {
                        continue;
                    }
                    flags |= FooterMenu.Adventure;
                    break;
                }                
            }

            //全メニューのマークを消す
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetMenuExclamation(FooterMenu.Garden | FooterMenu.Adventure | FooterMenu.Areana, false);
            //特定のメニューのマークを点灯
            SingletoneMonoBehaviour<FooterUICtrl>.instance.SetMenuExclamation(flags, true);
        }

        /// <summary>
        /// Returns the first open event, in list order, whose pending episode needs a battle
        /// result. Its numParam must equal the rank, and the cleared battle count at that rank must
        /// reach numParam2. Example: numParam2 3 with two clears is skipped, with three it is
        /// returned.
        /// </summary>
        public Episode SearchPlayableEpisodeAfterBattleWin(AreanaRank rank)
        {
            for (int i = 0; i < openEventList.Count; i++)
            {
                OpenEvent oe = openEventList[i];
                if (oe.nextEpisode == Episode.None)
                {
                    continue;
                }

                MasterData.Episode me = MasterData.Episode.Select(oe.nextEpisode);
                if (me.cond != EpiPlayCond.EpiPlayCond_BattleResult)
                {
                    continue;
                }

                if (SystemFlagData.GetEpisodeFlag(me.id))
                {//開かれてしまっていたらそれは実質終了しているフラグ
                    continue;
                }

                if (me.numParam != (int)rank)
                {
                    continue;
                }

                if (GameData.current.areanaData.GetClearedBattleNum(rank) < me.numParam2)
                {
                    continue;
                }

                return me.id;
            }
            return Episode.None;
        }

        public Episode SearchPlayableEpisodeAfterUseMap(MapData mapData)
        {
            for (int i = 0; i < openEventList.Count; i++)
            {
                OpenEvent oe = openEventList[i];
                if (oe.nextEpisode == Episode.None)
                {
                    continue;
                }

                MasterData.Episode me = MasterData.Episode.Select(oe.nextEpisode);
                if (me.cond != EpiPlayCond.EpiPlayCond_UseMap)
                {
                    continue;
                }

                if (SystemFlagData.GetEpisodeFlag(me.id))
                {//開かれてしまっていたらそれは実質終了しているフラグ
                    continue;
                }

                // A continue inside this switch goes to the next open event. numParam 1 needs a
                // cave map, 2 a special map, 3 an ability map; any other value accepts every
                // category.
                switch(me.numParam)
                {
                case 1:
                    {
                        if(mapData.category != MapCategory.Cave)
                        {//洞窟マップかいどうか
                            continue;
                        }
                    }
                    break;
                case 2:
                    {
                        if(mapData.category != MapCategory.Special)
                        {
                            continue;
                        }
                    }
                    break;
                case 3:
                    {
                        if(mapData.category != MapCategory.Ability)
                        {
                            continue;
                        }
                    }
                    break;
                }

                // numParam2 0 accepts any map level; otherwise the level must match exactly.
                // Example: numParam 1 with numParam2 2 matches a level 2 cave map but not a level
                // 3 one.
                if (me.numParam2 != 0 && (int)mapData.level != me.numParam2)
                {
                    continue;
                }

                return me.id;
            }
            return Episode.None;
        }
    }
}
