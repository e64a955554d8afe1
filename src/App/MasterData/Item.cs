/*
 * Holds one row of item master data, with static tables for looking rows up. Preprocess reads the
 * loaded recoards and builds shopOrderRecords, a shop list sorted by shopOrder. Select finds a
 * record by id through _keymap. ConvertID, ConvertToAcceID and IsAccessoryID map between accessory
 * ids and item ids using one offset. That offset comes from the accessory category's first item id
 * and is computed lazily on first use.
 */
using System.Collections.Generic;
using App.MasterEnum;

namespace App.MasterData
{
    public partial class Item
    {
        //ショップ販売表示順
        public static Item[] shopOrderRecords;


        /// <summary>
        /// Copies each argument into the property of the same name. The setters are private, so
        /// code outside the class cannot reassign these values except through SetName and SetHelp.
        /// </summary>
        public Item(
            App.MasterEnum.Item id_
            , int value_
            , string name_
            , string nameENG_
            , App.MasterEnum.ItemCategory category_
            , App.MasterEnum.ItemSubCategory subCategory_
            , int rare_
            , int foodLimitLv_
            , int maxNum_
            , int price_
            , int HPAdd_, int POWAdd_, int HITAdd_, int DEFAdd_, int AVOAdd_, int SPDAdd_, int turnAdd_
            , App.MasterEnum.Ability ability_
            , App.MasterEnum.Special special_
            , int money_
            , string help_
            , string helpENG_
            , string iconName_
			, int BSkillLevel_
            , int shopOrder_
        )
        {
            id = id_;
            value = value_;
            name = name_;
            nameENG = nameENG_;
            category = category_;
            subCategory = subCategory_;
            rare = rare_;
            foodLimitLv = foodLimitLv_;
            maxNum = maxNum_;
            price = price_;
            HPAdd = HPAdd_; POWAdd = POWAdd_; HITAdd = HITAdd_; DEFAdd = DEFAdd_; AVOAdd = AVOAdd_; SPDAdd = SPDAdd_; turnAdd = turnAdd_;
            ability = ability_;
            special = special_;
            money = money_;
            help = help_;
            helpENG = helpENG_;
            iconName = iconName_;
			BSkillLevel = BSkillLevel_;
            shopOrder = shopOrder_;
        }

        public App.MasterEnum.Item id { get; private set; }
        public int value { get; private set; }
        public string name { get; private set; }
        public string nameENG { get; private set; }
        public App.MasterEnum.ItemCategory category { get; private set; }
        public App.MasterEnum.ItemSubCategory subCategory { get; private set; }
        public int rare { get; private set; }
        public int foodLimitLv { get; private set; }
        public int maxNum { get; private set; }
        public int price { get; private set; }
        public int HPAdd { get; private set; }
        public int POWAdd { get; private set; }
        public int HITAdd { get; private set; }
        public int DEFAdd { get; private set; }
        public int AVOAdd { get; private set; }
        public int SPDAdd { get; private set; }
        public int turnAdd { get; private set; }
        public App.MasterEnum.Ability ability { get; private set; }
        public App.MasterEnum.Special special { get; private set; }
        public int money { get; private set; }
        public string help { get; private set; }
        public string helpENG { get; private set; }
        public string iconName { get; private set; }
        public int BSkillLevel { get; private set; }
        public int shopOrder { get; private set; }

        //個別データ構築処理
        public void SetName(string name_) { name = name_; }
        public void SetHelp(string help_) { help = help_; }

        /// <summary>
        /// インスタンス生成後に何かしたい場合はここへ
        /// </summary>
        public static void Preprocess()
        {
            List<Item> records = new List<Item>();
            // recoards must already be filled when this runs, because the loop reads its Length
            // directly.
            for (int i = 0; i < recoards.Length; ++i)
            {
                Item i_data = recoards[i];

                // Rows whose id is None, or whose BSkillLevel is zero or less, are left out of the
                // shop list.
                if (i_data.id == App.MasterEnum.Item.None)
                {
                    continue;
                }
                if (i_data.BSkillLevel <= 0)
                {
                    continue;
                }

                records.Add(i_data);
            }

            // Sorts ascending by shopOrder. List.Sort is not stable, so items that share a
            // shopOrder may come out in any order.
            records.Sort((a, b) => a.shopOrder - b.shopOrder);

            shopOrderRecords = records.ToArray();
        }

        #region アクセID変換

        /// <summary>
        /// -1 marks the offset as not yet computed. If the computed offset is below zero, it is
        /// never cached, so the category lookup repeats on every access.
        /// </summary>
        private static int _acceIDStart = -1;
        private static int acceIDStart
        {
            get
            {
                if (_acceIDStart < 0)
                {
                    // Subtracting one makes accessory number 1 fall on the category's first item
                    // id. For example, with idStart 500 the offset is 499, so ConvertID(1) gives
                    // 500 and ConvertToAcceID(500) gives 1.
                    _acceIDStart = ItemCategory.Select(App.MasterEnum.ItemCategory.ItemCategory_Accessory).idStart - 1;
                }
                return _acceIDStart;
            }
        }


        /// <summary>
        /// アクセID→アイテムID
        /// </summary>
        public static App.MasterEnum.Item ConvertID(App.MasterEnum.Accessory acceID)
        {
            return (App.MasterEnum.Item)(acceIDStart + (int)acceID);
        }
        /// <summary>
        /// アイテムID→アクセID
        /// </summary>
        public static App.MasterEnum.Accessory ConvertToAcceID(App.MasterEnum.Item itemID)
        {
            return (App.MasterEnum.Accessory)((int)itemID - acceIDStart);
        }
        /// <summary>
        /// IDがアクセID判定
        /// </summary>
        public static bool IsAccessoryID(App.MasterEnum.Item itemID)
        {
            var accessoryID = ConvertToAcceID(itemID);
            // Converts first and then range-checks the result. Any item id that maps outside the
            // range above None up to and including Accessory_0040 gives false.
            return (accessoryID > App.MasterEnum.Accessory.None) && (accessoryID <= App.MasterEnum.Accessory.Accessory_0040);
        }
        #endregion
        // ----------------------------------------------------------------
        // レコードアクセス処理
        // ----------------------------------------------------------------

        public static Item[] recoards { get { return _recoards; } }

        private static readonly Item[] _recoards;

        private static readonly Dictionary<int, Item> _keymap;

        // レコードアクセス
        public static Item Select(App.MasterEnum.Item id_)
        {
            Item ret;
            // Returns null for an id that is not in the key map, so callers must check the result
            // before using it.
            if (_keymap.TryGetValue((int)id_, out ret)) { return ret; }
            return null;
        }
    }
}
