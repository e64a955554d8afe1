/*
 * Gives one view of an opponent's master data so that arena, championship and event battles can
 * share the same battle and result code. Subclasses expose whichever master row they wrap, and
 * isAreana, isChampionship and isEvent report which one by testing for null. The base class packs
 * the stat adjustments into an array and grants clear rewards. It relies on the subclass's
 * IsCleared and SetCleared to remember the first clear.
 */
namespace App.Result
{
    /// <summary>
    /// マスタデータを隠蔽するクラスの基底
    /// 
    /// アリーナ・チャンピオンシップ・イベントの対戦相手の情報を抽象化
    /// </summary>
    public abstract class MatchMasterWrapper
    {
        public abstract App.MasterData.Areana mstAreana { get; }
        public abstract App.MasterData.ChampionShip mstChampionShip { get; }
        public abstract App.MasterData.EventBattle mstEventBattle { get; }

        public bool isAreana { get { return mstAreana != null; } }
        public bool isChampionship { get { return mstChampionShip != null; } }
        public bool isEvent { get { return mstEventBattle != null; } }

        public abstract string name { get; }
        public abstract string chara { get; }
        public abstract App.MasterEnum.Person person { get; }
        public abstract AreanaRank rank { get; }
        public abstract App.MasterEnum.Rod rod { get; }
        public abstract App.MasterEnum.Enemy[] rounds { get; }

        public abstract float HPAdjust { get; }
        public abstract float POWAdjust { get; }
        public abstract float HITAdjust { get; }
        public abstract float DEFAdjust { get; }
        public abstract float AVOAdjust { get; }
        public abstract float SPDAdjust { get; }

        public abstract float SPLvUpRate { get; }
        public abstract float ABILvUpRate { get; }

        public abstract App.MasterEnum.Item firstRwdItem { get; }
        public abstract int firstRwdMoney { get; }
        public abstract App.MasterEnum.Item rewardItem { get; }
        public abstract int rewardMoney { get; }

        public abstract int winExp { get; }
        public abstract int loseExp { get; }

        public abstract string helpText { get; }

        protected abstract bool IsCleared();
        protected abstract void SetCleared();

        /// <summary>
        /// 能力値の育成倍率（AppConst.StatusElement の順）
        /// </summary>
        public float[] GetAdjustValues()
        {
            // The order is HP, POW, HIT, DEF, AVO, SPD. Callers index by this order, so reordering
            // it silently swaps stats.
            return new float[] { HPAdjust, POWAdjust, HITAdjust, DEFAdjust, AVOAdjust, SPDAdjust };
        }

        /// <summary>
        /// 勝利報酬を与える。初回クリアなら初回報酬、以降は通常報酬
        /// </summary>
        public virtual void ApplyClearRewards(out bool firstClear)
        {
            // Read before any reward is granted and before SetCleared, so the first call takes the
            // first-clear branch.
            firstClear = !IsCleared();

            // Example: the first win pays firstRwdMoney plus firstRwdItem and marks the match
            // cleared. Every later win pays rewardMoney plus rewardItem.
            App.MasterEnum.Item item = firstClear ? firstRwdItem : rewardItem;
            GameData.current.AddMoney(firstClear ? firstRwdMoney : rewardMoney, false);
            // Item.None means no item reward; the money is still granted.
            if (item != App.MasterEnum.Item.None)
            {
                GameData.current.inventory.AddItem(item);
            }

            if (firstClear)
            {
                SetCleared();
            }
        }
    }
}
