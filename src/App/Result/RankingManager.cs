/*
 * Adapts two kinds of master record, a championship entry and an arena entry, to the shared
 * MatchMasterWrapper shape, so result code reads one opponent interface. Each wrapper holds its
 * record and passes most properties through unchanged. Its accessors for the other record kinds
 * return null, which tells callers which kind they hold. Clear state and the first-reward item
 * index come from per-battle save entries under GameData.current, fetched with GetOrAddBattle by
 * the record's id. Those values therefore follow the current save rather than the master data.
 */
using App.MasterEnum;
using App.MasterData;

namespace App.Result
{
    /// <summary>
    /// マスタデータを隠蔽するクラス
    /// 
    /// チャンピオンシップとアリーナの敵対人間の情報を抽象化
    /// </summary>
    public class ChampionMatchMasterWrapper : MatchMasterWrapper
    {
        /// <summary>
        /// The wrapped championship record; every forwarding property reads it, so it must be
        /// non-null before any of them is used.
        /// </summary>
        public App.MasterData.ChampionShip _mstChampionship;

        public ChampionMatchMasterWrapper(App.MasterData.ChampionShip mstChampionship)
        {
            _mstChampionship = mstChampionship;
        }

        /// <summary>
        /// In this wrapper only mstChampionShip returns a record; the arena and event accessors
        /// return null.
        /// </summary>
        public override App.MasterData.Areana mstAreana
        {
            get { return null; }
        }

        public override App.MasterData.ChampionShip mstChampionShip
        {
            get { return _mstChampionship; }
        }

        public override App.MasterData.EventBattle mstEventBattle
        {
            get { return null; }
        }

        /// <summary>
        /// 対人間敵名
        /// </summary>		
        public override string name
        {
            // Name, texture, person, rod, rounds and the stat adjust and level-up rates are passed
            // through from the record unchanged.
            get { return _mstChampionship.name; }
        }

        /// <summary>
        /// キャラテクスチャ名
        /// </summary>		
        public override string chara
        {
            get { return _mstChampionship.chara; }
        }

        /// <summary>
        /// 人 敵情報 ペットマスタ情報へのId
        /// </summary>
        public override App.MasterEnum.Person person
        {
            get { return _mstChampionship.person; }
        }

        /// <summary>
        /// AreanaRank rank
        /// </summary>	
        public override AreanaRank rank
        {
            // Championship opponents report AreanaRank.AC whatever their record holds.
            get { return AreanaRank.AC; }
        }

        /// <summary>
        /// ロッド
        /// </summary>
        public override App.MasterEnum.Rod rod
        {
            get { return _mstChampionship.rod; }
        }

        public override App.MasterEnum.Enemy[] rounds
        {
            get { return _mstChampionship.rounds; }
        }

        /// <summary>
        /// HPAdjust
        /// </summary>	
        public override float HPAdjust
        {
            get { return _mstChampionship.HPAdjust; }
        }

        /// <summary>
        /// POWAdjust
        /// </summary>	
        public override float POWAdjust
        {
            get { return _mstChampionship.POWAdjust; }
        }

        /// <summary>
        /// HITAdjust
        /// </summary>	
        public override float HITAdjust
        {
            get { return _mstChampionship.HITAdjust; }
        }

        /// <summary>
        /// DEFAdjust
        /// </summary>	
        public override float DEFAdjust
        {
            get { return _mstChampionship.DEFAdjust; }
        }

        /// <summary>
        /// AVOAdjust
        /// </summary>	
        public override float AVOAdjust
        {
            get { return _mstChampionship.AVOAdjust; }
        }

        /// <summary>
        /// SPDAdjust
        /// </summary>	
        public override float SPDAdjust
        {
            get { return _mstChampionship.SPDAdjust; }
        }

        /// <summary>
        /// スポーンレベル上げレート
        /// </summary>
        public override float SPLvUpRate
        {
            get { return _mstChampionship.SPLvUpRate; }
        }

        /// <summary>
        /// 能力レベル上げレート
        /// </summary>
        public override float ABILvUpRate
        {
            get { return _mstChampionship.ABILvUpRate; }
        }

        /// <summary>
        /// The first-clear reward is chosen per battle. The save entry's firstRwdItemIndex picks
        /// one element of the record's _firstRewardItems array through Utility.SafeGetArrayElem, so
        /// changing the saved index changes the item without touching master data.
        /// </summary>
        public override App.MasterEnum.Item firstRwdItem
        {
            get
            {
                ChampionshipData.Battle battle = GameData.current.championshipData.GetOrAddBattle(_mstChampionship.id);
                return Utility.SafeGetArrayElem(_mstChampionship._firstRewardItems, battle.firstRwdItemIndex);//dynamic
            }
        }

        public override int firstRwdMoney
        {
            get { return _mstChampionship.firstRwdMoney; }
        }

        public override App.MasterEnum.Item rewardItem
        {
            get { return _mstChampionship.rewardItem; }
        }

        public override int rewardMoney
        {
            get { return _mstChampionship.rewardMoney; }
        }

        public override int winExp
        {
            get { return _mstChampionship.winExp; }
        }

        public override int loseExp
        {
            get { return _mstChampionship.loseExp; }
        }

        public override string helpText
        {
            get { return _mstChampionship.help; }
        }

        protected override bool IsCleared()
        {
            return GameData.current.championshipData.GetOrAddBattle(_mstChampionship.id).cleared;
        }

        /// <summary>
        /// Sets the flag on the same save entry that IsCleared reads, so the two stay consistent.
        /// </summary>
        protected override void SetCleared()
        {
            GameData.current.championshipData.GetOrAddBattle(_mstChampionship.id).cleared = true;
        }
    }

    /// <summary>
    /// マスタデータを隠蔽するクラス
    /// 
    /// チャンピオンシップとアリーナの敵対人間の情報を抽象化
    /// </summary>
    public class AreanaMatchMasterWrapper : MatchMasterWrapper
    {
        /// <summary>
        /// The wrapped arena record, read by every forwarding property below.
        /// </summary>
        public App.MasterData.Areana _mstAreana;

        public AreanaMatchMasterWrapper(App.MasterData.Areana mstAreana)
        {
            _mstAreana = mstAreana;
        }

        /// <summary>
        /// Mirrors the championship wrapper: only the arena accessor is non-null here.
        /// </summary>
        public override App.MasterData.Areana mstAreana
        {
            get { return _mstAreana; }
        }

        public override App.MasterData.ChampionShip mstChampionShip
        {
            get { return null; }
        }

        public override App.MasterData.EventBattle mstEventBattle
        {
            get { return null; }
        }

        /// <summary>
        /// 対人間敵名
        /// </summary>		
        public override string name
        {
            // As in the championship wrapper, these values are read straight from the record.
            get { return _mstAreana.name; }
        }

        /// <summary>
        /// キャラテクスチャ名
        /// </summary>		
        public override string chara
        {
            get { return _mstAreana.chara; }
        }

        /// <summary>
        /// AreanaRank rank
        /// </summary>	
        public override AreanaRank rank
        {
            // The record stores rank as a number, and the cast maps it directly onto AreanaRank,
            // so the stored numbers must line up with that enum's values.
            get { return (AreanaRank)_mstAreana.rank; }
        }

        /// <summary>
        /// 人 敵情報 ペットマスタ情報へのId
        /// </summary>
        public override App.MasterEnum.Person person
        {
            get { return _mstAreana.person; }
        }

        /// <summary>
        /// ロッド
        /// </summary>
        public override App.MasterEnum.Rod rod
        {
            get { return _mstAreana.rod; }
        }

        public override App.MasterEnum.Enemy[] rounds
        {
            get { return _mstAreana.rounds; }
        }

        /// <summary>
        /// HPAdjust
        /// </summary>	
        public override float HPAdjust
        {
            get { return _mstAreana.HPAdjust; }
        }

        /// <summary>
        /// POWAdjust
        /// </summary>	
        public override float POWAdjust
        {
            get { return _mstAreana.POWAdjust; }
        }

        /// <summary>
        /// HITAdjust
        /// </summary>	
        public override float HITAdjust
        {
            get { return _mstAreana.HITAdjust; }
        }

        /// <summary>
        /// DEFAdjust
        /// </summary>	
        public override float DEFAdjust
        {
            get { return _mstAreana.DEFAdjust; }
        }

        /// <summary>
        /// AVOAdjust
        /// </summary>	
        public override float AVOAdjust
        {
            get { return _mstAreana.AVOAdjust; }
        }

        /// <summary>
        /// SPDAdjust
        /// </summary>	
        public override float SPDAdjust
        {
            get { return _mstAreana.SPDAdjust; }
        }

        /// <summary>
        /// スポーンレベル上げレート
        /// </summary>
        public override float SPLvUpRate
        {
            get { return _mstAreana.SPLvUpRate; }
        }

        /// <summary>
        /// 能力レベル上げレート
        /// </summary>
        public override float ABILvUpRate
        {
            get { return _mstAreana.ABILvUpRate; }
        }

        /// <summary>
        /// Same scheme as the championship wrapper, except that the index comes from the arena save
        /// entry in areanaData.
        /// </summary>
        public override App.MasterEnum.Item firstRwdItem
        {
            get
            {
                AreanaData.Battle battle = GameData.current.areanaData.GetOrAddBattle(_mstAreana.id);
                return Utility.SafeGetArrayElem(_mstAreana._firstRewardItems, battle.firstRwdItemIndex);//dynamic
            }
        }

        public override int firstRwdMoney
        {
            get { return _mstAreana.firstRwdMoney; }
        }

        /// <summary>
        /// Arena opponents give no repeat reward item, unlike championship ones, which forward the
        /// record's rewardItem.
        /// </summary>
        public override App.MasterEnum.Item rewardItem
        {
            get { return App.MasterEnum.Item.None; }
        }

        public override int rewardMoney
        {
            get { return _mstAreana.rewardMoney; }
        }

        public override int winExp
        {
            get { return _mstAreana.winExp; }
        }

        public override int loseExp
        {
            get { return _mstAreana.loseExp; }
        }

        public override string helpText
        {
            get { return _mstAreana.help; }
        }

        /// <summary>
        /// Cleared state comes from the arena save entry keyed by this record's id, and SetCleared
        /// below writes the same entry.
        /// </summary>
        protected override bool IsCleared()
        {
            return GameData.current.areanaData.GetOrAddBattle(_mstAreana.id).cleared;
        }

        protected override void SetCleared()
        {
            GameData.current.areanaData.GetOrAddBattle(_mstAreana.id).cleared = true;
        }

        /// <summary>
        /// Runs the base reward logic first, which fills firstClear, and then reports rank progress
        /// with the record's raw rank on every clear, not only the first. The championship wrapper
        /// has no such override.
        /// </summary>
        public override void ApplyClearRewards(out bool firstClear)
        {
            base.ApplyClearRewards(out firstClear);

            // クリア時実績報酬
            AchievementUtil.RankProgress(_mstAreana.rank);
        }
    }
}
