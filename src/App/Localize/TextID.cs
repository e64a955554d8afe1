/*
 * Defines TextID, one list of named text identifiers grouped by prefix for common dialogs, each
 * game area, battle, events, the footer, prefabs and UI panels. No member sets a value, so each is
 * numbered from zero by its position. The banner and group comments between members only organize
 * the list. Anything that stores or indexes by these numbers depends on declaration order as well
 * as on the names.
 */
namespace App.Localize
{
    /// <summary>
    /// With no explicit base type the values are int, and the largest value equals the member count
    /// minus one. Casting an integer outside that range still compiles and yields a TextID with no
    /// name, for which Enum.IsDefined returns false and ToString returns the digits.
    /// </summary>
    public enum TextID
    {
        // ================================================
        //  Common
        // ================================================

        // Common_Dialog
        Common_Yes,
        /// <summary>
        /// Common_Yes just above is 0, so this member is 1. An entry placed above Common_Yes would
        /// make Common_No 2 and push every later ID up by one.
        /// </summary>
        Common_No,
        /// <summary>
        /// The enum has no Flags attribute, so combining IDs with | just yields another ordinary
        /// number: Common_No | Common_Cancel is 1 | 2 = 3, which is Common_Cancel2.
        /// </summary>
        Common_Cancel,
        /// <summary>
        /// Common_Cancel2 is a distinct member, not an alias. It equals 3, compares unequal to
        /// Common_Cancel at 2, and its ToString gives its own name.
        /// </summary>
        Common_Cancel2,
        Common_OK,
        Common_Next,
        Common_Overwrite,
        Common_Boy,
        Common_Girl,
        Common_Use,
        Common_Buy,
        Common_Select,
        Common_Get,
        Common_Decide,
        Common_Detail,
        Common_RemainTurn,
        Common_TurnProgress,
        Common_MoneyFormat,
        Common_MoneyFormatWithoutUnit,
        Common_MoneyUnit,
        Common_MinutesTimeFormat,
        /// <summary>
        /// The five StatusGrowIndicate members sit back to back at 21 through 25, so
        /// StatusGrowIndicate1 plus an offset of 0 to 4 reaches each one. For example, 21 + 2 = 23
        /// is StatusGrowIndicate3.
        /// </summary>
        Common_StatusGrowIndicate1,
        Common_StatusGrowIndicate2,
        Common_StatusGrowIndicate3,
        Common_StatusGrowIndicate4,
        Common_StatusGrowIndicate5,
        /// <summary>
        /// StatusHP through StatusSPD run 26 to 31 in the same order as HP to SPD in
        /// App.MasterEnum.ADVLocation, which are 1 to 6 there. Their difference stays a constant 25
        /// only while neither list is reordered.
        /// </summary>
        Common_StatusHP,
        Common_StatusPOW,
        Common_StatusHIT,
        Common_StatusDEF,
        Common_StatusAVO,
        Common_StatusSPD,
        /// <summary>
        /// RankD through RankGC hold 32 to 39 in declaration order, so a numeric comparison between
        /// two rank IDs reflects only their listing here.
        /// </summary>
        Common_RankD,
        Common_RankC,
        Common_RankB,
        Common_RankA,
        Common_RankS,
        Common_RankSS,
        Common_RankAC,
        Common_RankGC,

        // Common_AD
        Common_ShowAdError,
        Common_EarnAdReward,
        Common_SetupAd,

        // Common_Cheat
        Common_SpeedCheatDetect,

        // ================================================
        //  Garden
        // ================================================

        // Garden_Sequence
        Garden_SeqWin,

        // Garden_Signboard
        Garden_SignboardMsg,
        /// <summary>
        /// Garden_SignboardMsg above is 45, which makes this member 46 and Garden_PlayerChange_Boy
        /// 47. This Girl-then-Boy order is the reverse of Common_Boy at 7 and Common_Girl at 8, so
        /// no single offset maps one pair onto the other.
        /// </summary>
        Garden_PlayerChange_Girl,
        Garden_PlayerChange_Boy,

        // Garden_Menu
        Garden_MenuStatus,
        /// <summary>
        /// Garden_MenuStatus above is 48, so the six menu IDs occupy 48 to 53 in the order Status,
        /// Breeder, Item, Shop, Equip, Bye.
        /// </summary>
        Garden_MenuBreeder,
        Garden_MenuItem,
        Garden_MenuShop,
        Garden_MenuEquip,
        Garden_MenuBye,


        // Garden_StatusWin
        Garden_ByeRefuse,
        /// <summary>
        /// Each numbered variant directly follows its unsuffixed counterpart, so Garden_ByeRefuse2
        /// is Garden_ByeRefuse + 1 and Garden_ByeConfirm2 is Garden_ByeConfirm + 1.
        /// </summary>
        Garden_ByeRefuse2,
        Garden_ByeConfirm,
        Garden_ByeConfirm2,
        Garden_StatusWinTitle,

        // Garden_UseItem
        Garden_UseItemAbilityRefuse,
        Garden_UseItemSpecialRefuse,
        Garden_UseItemFoodRefuse,
        Garden_UseItemTurnRefuse,
        Garden_UseItemSkillReset,
        Garden_UseItemSkillRefuse,
        Garden_UseItemAbiLvUpRefuse,
        Garden_UseItemSPLvUpRefuse,

        // Garden_BreederSkill
        Garden_BreederSkillDialog_SPLabel,
        Garden_BreederSkillDialog_LvupConfirm,
        Garden_BreederSkillDialog_LeanConfirm,

        // Garden_BreederWin
        Garden_BreederWin_Title,
        Garden_BreederWin_NextLevel,
        Garden_BreederWin_NextLevelMax,
        Garden_BreederWin_AccumExp,
        Garden_BreederWin_SkillPoint,
        Garden_BreederWin_DecideButton,
        Garden_BreederWin_NextSkillPoint,
        Garden_BreederWin_LeanButton,
        Garden_BreederWin_StatNotLean,
        Garden_BreederWin_StatLeanSP,

        // Garden_Bye
        Garden_Bye_FromByeButton,
        Garden_Bye_ContractOver,
        Garden_Bye_ReceiveAchieve,
        Garden_Bye_ReceiveGift,
        Garden_Bye_GiftWinTitle,
        Garden_Bye_MoneyGift,
        Garden_Bye_PresentGift,
        Garden_Bye_PresentGiftConfirm,
        Garden_Bye_GrowKizuna,
        Garden_Bye_AlbumAttention,
        Garden_Bye_PvPRegistered,

        // Garden_Contract
        Garden_Contract_WinTitle,
        Garden_Contract_TurnMax,
        Garden_Contract_TurnAdded,
        Garden_Contract_TurnInit,
        Garden_Contract_Confirm,
        Garden_Contract_Report,
        Garden_Contract_Naming,
        Garden_Contract_NamingConfirm,
        Garden_Contract_Welcome,
        Garden_Contract_NameLenOver,
        Garden_Contract_NameNGChar,
        Garden_Contract_FreeFree,
        Garden_Contract_Intro,

        // Garden_PvPMember
        Garden_PvPMember_OverwriteConfirm,
        Garden_PvPMember_LeftTitle,
        Garden_PvPMember_RightTitle,
        Garden_PvPMember_WinTitle,
        Garden_PvPMember_Done,
        Garden_PvPMember_CancelConfirm,
        Garden_PvPMember_Open,
        
        // Garden_Equip
        Garden_Equip_Tab1,
        /// <summary>
        /// Garden_Equip_Tab2 equals Tab1 + 1. A zero-based tab index i becomes an ID as
        /// Garden_Equip_Tab1 + i only while the tab members stay adjacent.
        /// </summary>
        Garden_Equip_Tab2,
        Garden_Equip_EquipButton,
        Garden_Equip_WinTitle,
        Garden_Equip_RodHelp,
        Garden_Equip_AccessoryHelp,
        Garden_Equip_BoyEquiped,
        Garden_Equip_GirlEquiped,
        Garden_Equip_NowEquiped,
        Garden_Equip_DoneEquip,
        Garden_Equip_TakeOff,
        Garden_Equip_Equip,
        
        // Garden_Item
        Garden_Item_CannotUseReason_UsedAll,
        Garden_Item_CannotUseReason_NowADV,
        Garden_Item_CannotUseReason_UseADV,
        Garden_Item_CannotUseReason_AlreadySet,
        /// <summary>
        /// The four Garden_Item tabs run without gaps, so Tab1 + 3 is Tab4. The CannotUseReason
        /// members listed before them are outside that run.
        /// </summary>
        Garden_Item_Tab1,
        Garden_Item_Tab2,
        Garden_Item_Tab3,
        Garden_Item_Tab4,
        Garden_Item_WinTitle,
        Garden_Item_Set,
        Garden_Item_ReportSet,

        // Garden_Inventory
        Garden_Inventory_FoodLimitLv1,
        /// <summary>
        /// A level n from 1 to 3 reaches its member as FoodLimitLv1 + (n - 1). With n of 0 the
        /// result is Garden_Item_ReportSet, and with n of 4 it is
        /// Garden_Inventory_FoodLimitUsableRemain.
        /// </summary>
        Garden_Inventory_FoodLimitLv2,
        Garden_Inventory_FoodLimitLv3,
        Garden_Inventory_FoodLimitUsableRemain,
        Garden_Inventory_FoodLimitUsableNone,
        Garden_Inventory_FoodLimitCantUse,
        Garden_Inventory_TurnAddCantUse,

        // Garden_Shop
        Garden_Shop_CannotBuyReason_Gold,
        Garden_Shop_CannotBuyReason_Soldout,
        Garden_Shop_CannotBuyReason_TooMany,
        Garden_Shop_ItemHelpMsg,
        Garden_Shop_WelcomeDefault,
        Garden_Shop_WelcomeNewItem,
        Garden_Shop_ThankYou,
        Garden_Shop_Tab1,
        Garden_Shop_Tab2,
        Garden_Shop_Tab3,
        Garden_Shop_Tab4,
        Garden_Shop_WinTitle,
        Garden_Shop_RodSoldout,
        Garden_Shop_EquipNow,


        // ================================================
        //  World
        // ================================================

        // World_Sequence
        World_SeqWin,

        // World_Menu
        World_MenuButton_Multi,
        World_MenuButton_UseMap,
        World_MenuButton_GetMap,
        World_MenuButton_ShareMap,

        // World_SelectDest
        World_AddDest,
        World_DontHaveMap,
        World_Recommend,

        // World_DestDetail
        World_DestDetail_WinTitle,
        World_DestDetail_Time,
        World_DestDetail_CostFree,
        World_DestDetail_BlvNotEnough,
        World_DestDetail_GoldNotEnough,
        World_DestDetail_Confirm,

        // World_Result
        World_Result_WinTitle,
        World_Result_EncountAtCave,
        World_Result_StatusUp,
        World_Result_SpecialLvUp,
        World_Result_AbilityLvUp,
        World_Result_GetItem,
        World_Result_ConfirmPresent,
        World_Result_BreederExp,

        // World_GetMap
        World_GetMap_Select,
        World_GetMap_List,
        World_GetMap_Input,
        World_GetMap_LoadButton,
        World_GetMap_SeletWinTitle,
        World_GetMap_ListSelectButton,
        World_GetMap_DirectInputButton,
        World_GetMap_ListWinTitle1,
        World_GetMap_ListWinTitle2,
        World_GetMap_InputWinTitle,
        World_GetMap_InputPlaceHolder,
        World_GetMap_WinTitle,
        World_GetMap_URLError,
        World_GetMap_MapDetail,
        World_GetMap_AlreadyReceived,
        World_GetMap_TooManyMap,
        World_GetMap_GetMap,

        // World_Multi
        World_Multi_DestDetail,
        World_Multi_Tab1,
        World_Multi_Tab2,
        World_Multi_WinTitle,
        World_Multi_Welcome,
        World_Multi_Help,
        World_Multi_SelectStatus1,
        World_Multi_SelectStatus2,
        World_Multi_GoldNotEnough,
        World_Multi_Confirm,

        // World_UseMap
        World_UseMap_GetReasonShare,
        World_UseMap_Shared,
        World_UseMap_MapDetail,
        World_UseMap_CannotUseReason_Money,
        World_UseMap_CannotUseReason_Special,
        World_UseMap_CannotUseReason_Ability,
        World_UseMap_WinTitle,
        World_UseMap_ShareButton,
        World_UseMap_UseButton,
        World_UseMap_DropButton,
        World_UseMap_Help,
        World_UseMap_UseConfirm,
        World_UseMap_DropConfirm,
        World_UseMap_DoneDrop,
        /// <summary>
        /// The two CannotShareReason members are adjacent, Shared then Limit. The three
        /// CannotUseReason members sit earlier in the same group, so the two runs are not
        /// contiguous.
        /// </summary>
        World_UseMap_CannotShareReason_Shared,
        World_UseMap_CannotShareReason_Limit,
        World_UseMap_ShareConfirm,
        World_UseMap_EncodeError,
        World_UseMap_PostMsg,
        World_UseMap_DonePost,


        // ================================================
        //  ADV
        // ================================================

        // ADV_Sequence
        ADV_SeqWin,

        // ADV_Title
        ADV_Title,
        ADV_TapBonus,
        ADV_FastTimeBonus,
        ADV_CancelInTutorial,
        ADV_CancelConfirm,
        ADV_TimeAdvance,
        ADV_GoldNotEnough,
        ADV_CancelButton,
        ADV_AdvanceButton,
        /// <summary>
        /// ADV_ConfirmBalloonAd below is this value + 1, because the ADV_ItemList heading is only a
        /// comment.
        /// </summary>
        ADV_ItemButton,

        // ADV_ItemList
        ADV_ConfirmBalloonAd,

        // ADV_DestWin
        ADV_DestWin_CourseHelp,
        /// <summary>
        /// Blank lines and headings add nothing, so this member is ADV_DestWin_CourseHelp + 1,
        /// which is ADV_ConfirmBalloonAd + 2.
        /// </summary>
        ADV_DestWin_CourseDetailTitle,


        // ================================================
        //  Areana
        // ================================================

        // Areana_Sequence
        Areana_SeqWin,

        // Areana_Top
        Areana_AreanaButton,
        Areana_PvPButton,
        Areana_Championship,
        Areana_AutoBattle,
        Areana_UnlockChampionship,
        Areana_InAutoBattle,
        Areana_NotAutoBattle,

        // Areana_RankSelect
        Areana_RankSelect_Title,
        Areana_RankSelect_Help,

        // Areana_EnemySelect
        Areana_EnemySelect_Progress,
        Areana_EnemySelect_MultiPageHelp,
        Areana_EnemySelect_SinglePageHelp,
        Areana_EnemySelect_EnemyUnknown,
        /// <summary>
        /// Areana_EnemySelect_EnemyUnknown is a prefix of this member's name. A StartsWith test on
        /// the shorter name matches both members, while comparing the enum values tells them apart.
        /// </summary>
        Areana_EnemySelect_EnemyUnknownRound,
        Areana_EnemySelect_EnemyFirstReward,
        Areana_EnemySelect_EnemyReward,
        Areana_EnemySelect_EnemyRound,
        Areana_EnemySelect_NotSelectedError,
        Areana_EnemySelect_GoingADVError,
        Areana_EnemySelect_BattleConfirm,

        // Areana_PvP_DragonSelect
        Areana_PvP_DragonSelect_Title,
        Areana_PvP_DragonSelect_Help,
        Areana_PvP_DragonSelect_Info,

        // Areana_PvP_DragonStatus
        Areana_PvP_DragonStatus_Title,

        // Areana_PvP_ModeSelect
        Areana_PvP_ModeSelect_CreateRoomButton,
        Areana_PvP_ModeSelect_SearchRoomButton,
        Areana_PvP_ModeSelect_WinTitle,
        Areana_PvP_ModeSelect_TipsButton,
        Areana_PvP_ModeSelect_TipsText,

        // Areana_PvP_Room
        Areana_PvP_Room_Me,
        Areana_PvP_Room_Opponent,
        Areana_PvP_Room_JoinGuest,
        Areana_PvP_Room_LeaveGuest,
        Areana_PvP_Room_Construction,
        Areana_PvP_Room_ErrorBLE,
        Areana_PvP_Room_ErrorStartBattle,
        Areana_PvP_Room_HostDiscconect,
        Areana_PvP_Room_GuestWaitBattle,
        Areana_PvP_Room_HostWaitBattle,

        // Areana_PvP_RoomSelect
        Areana_PvP_RoomSelect_Help,
        Areana_PvP_RoomSelect_WinTitle,
        Areana_PvP_RoomSelect_RoomInfo,
        Areana_PvP_RoomSelect_JoinRoomError,
        Areana_PvP_RoomSelect_VersionMissmatch,


        // ================================================
        //  Battle
        // ================================================

        // Battle_Pause
        Battle_PauseDialogYouName,
        Battle_PauseDialogOpponentName,
        Battle_RefuseRetireInTutorial,
        Battle_ConfirmRetire,
        /// <summary>
        /// Battle_PauseDialog_Yes and Battle_PauseDialog_No are members of their own and differ in
        /// value from Common_Yes (0) and Common_No (1).
        /// </summary>
        Battle_PauseDialog_Yes,
        Battle_PauseDialog_No,

        // BattleResult
        BattleResult_FoodLimitDialog_Ranup,
        /// <summary>
        /// BattleResult_ names have no separator after Battle, so a StartsWith("Battle_") test
        /// skips them, while StartsWith("Battle") matches both groups.
        /// </summary>
        BattleResult_EarnBattlePoint,
        BattleResult_FirstRewardDialog,
        BattleResult_RewardDialog,
        /// <summary>
        /// BattleResult_RewardDialog2 is RewardDialog + 1, and BattleResult_FirstRewardDialog is
        /// RewardDialog - 1.
        /// </summary>
        BattleResult_RewardDialog2,
        BattleResult_SpecialLvUpInfo,
        BattleResult_AbilityLvUpInfo,


        // ================================================
        //  MISC
        // ================================================

        // MISC_Sequence
        MISC_SeqWin,

        // MISC_Menu
        MISC_MenuItemRecord,
        MISC_MenuItemAlbum,
        MISC_MenuItemTIPS,
        MISC_MenuItemCredit,
        MISC_ClickInTutorial,

        // MISC_Album
        MISC_Album_Status_WinTitle,
        MISC_Album_Top_Title,
        /// <summary>
        /// The tab pair follows MISC_Album_Top_Title, which comes after MISC_Album_Status_WinTitle,
        /// so Tab1 is two past the group's first member.
        /// </summary>
        MISC_Album_Top_Tab1,
        MISC_Album_Top_Tab2,
        MISC_Album_View_StatusButton,
        MISC_Album_View_BackButton,
        MISC_Album_View_Title,

        // MISC_Credit
        MISC_Credit_Content,
        MISC_Credit_Tab1,
        MISC_Credit_Tab2,
        MISC_Credit_Title,
        MISC_Credit_Help,

        // MISC_Record
        MISC_Record_BattlePointUnit,
        MISC_Record_NumUnit,
        MISC_Record_TurnUnit,
        /// <summary>
        /// The two tabs come after three unit members. Further unit members such as BredNumUnit and
        /// EarnMoneyUnit appear later between their counts, so the units do not form one contiguous
        /// run.
        /// </summary>
        MISC_Record_Tab1,
        MISC_Record_Tab2,
        MISC_Record_Title,
        MISC_Record_BredNum,
        MISC_Record_BredNumUnit,
        MISC_Record_EarnMoney,
        MISC_Record_EarnMoneyUnit,
        MISC_Record_AdvNum,
        MISC_Record_MapUseNum,
        MISC_Record_MapGetNum,
        MISC_Record_MapShareNum,
        MISC_Record_AdvTapNum,
        MISC_Record_AppearBalloonNum,
        MISC_Record_AppearRareBalloonNum,
        MISC_Record_AchievedNum,
        MISC_Record_AdWatchNum,
        MISC_Record_BattleNum,
        MISC_Record_PvPNum,
        MISC_Record_BattlePoint,
        MISC_Record_ChampionTurn,
        MISC_Record_WinNum,
        MISC_Record_MaxGaveDamage,

        // MISC_Tips
        MISC_Tips_Tab1,
        /// <summary>
        /// The five MISC_Tips tabs are contiguous, so Tab1 + 4 is Tab5 and MISC_Tips_Tutorial is
        /// Tab1 + 5.
        /// </summary>
        MISC_Tips_Tab2,
        MISC_Tips_Tab3,
        MISC_Tips_Tab4,
        MISC_Tips_Tab5,
        MISC_Tips_Tutorial,
        MISC_Tips_NotOpenedTutorial,


        // ================================================
        //  Event
        // ================================================

        // Event_TopWin
        Event_OpenEvent,
        Event_TitleMain,
        Event_TitleSub,

        // Event_Battle
        Event_Battle_Confirm,
        Event_Battle_CancelConfirm,
        Event_Battle_ChoseDragon,

        // Event_GrowthDragon
        Event_GrowthDragon_Drug1,
        Event_GrowthDragon_Drug2,
        Event_GrowthDragon_StatusUP,
        Event_GrowthDragon_SpecialLvUP,
        Event_GrowthDragon_AbilityLvUP,
        Event_GrowthDragon_TurnAdd,

        // Event_RodSmith
        Event_RodSmith_Confirm,
        /// <summary>
        /// The plain and Ultimate pairs are ordered differently: Confirm comes before
        /// ConfirmUltimate, while DropUltimate comes before Drop.
        /// </summary>
        Event_RodSmith_ConfirmUltimate,
        Event_RodSmith_DropUltimate,
        Event_RodSmith_Drop,
        Event_RodSmith_SelectDropRod,
        Event_RodSmith_ConfirmDropRod,
        Event_RodSmith_NewMark,
        Event_RodSmith_EquipMark,

        // ================================================
        // footer
        // ================================================
        Footer_Garden,
        /// <summary>
        /// Footer_Garden + 1 is this member, and Footer_MISC is Footer_Garden + 3.
        /// </summary>
        Footer_ADV,
        Footer_Areana,
        Footer_MISC,

        // ================================================
        // Prefab
        // ================================================

        // ItemGetDialog
        ItemGetDialog_GetContractItem,
        ItemGetDialog_GetSomeItem,
        ItemGetDialog_GetItem,
        ItemGetDialog_GetMoney,
        ItemGetDialog_GetRod,

        // MasterData
        MasterData_Rod_RareText,
        MasterData_Ability_RareText,
        MasterData_Special_RareText1,
        MasterData_Special_RareText2,

        // MedalGetDialog
        MedalGetDialog_Text1,
        MedalGetDialog_Text2,

        // NotifyUI
        NotifyUI_GetMap,

        // TutorialUI
        TutorialUI_Help,

        // TurnIndicatorUI
        TurnIndicatorUI_Msg,

        // Twitter
        Twitter_Progress,
        Twitter_LoginFailed,
        Twitter_CancelPost,
        Twitter_PostFailed,


        // ================================================
        // UI
        // ================================================

        // AchievementUI
        AchievementUI_GoldTitle,
        AchievementUI_GetButton,
        AchievementUI_GetAllButton,
        AchievementUI_Title,
        AchievementUI_Help,
        AchievementUI_NoAchieved,
        AchievementUI_Select,
        AchievementUI_CantReceive,
        AchievementUI_GetReward,
        AchievementUI_GetRewardAtOnce,

        // PurcahseUI
        PurchaseUI_Title,
        PurchaseUI_BuyButton,
        PurchaseUI_NA,
        PurchaseUI_WelcomeFine,
        PurchaseUI_WelcomSomethingWrong,
        PurchaseUI_SelectItem,
        PurchaseUI_PushBuyNotSelected,
        PurchaseUI_IAPSetupFailed,
        PurchaseUI_ExceedGold,
        PurchaseUI_ConfirmDialog,
        PurchaseUI_Purchasing,
        /// <summary>
        /// The last eight PurchaseUI members form four adjacent pairs, each second member being the
        /// first + 1: SuccessedBuyDialog and SuccessedBuyMessage, CancelBuy and its SpeakerMsg,
        /// FailedBuy and its SpeakerMsg, and WaitParentApproval and its SpeakerMsg.
        /// </summary>
        PurchaseUI_SuccessedBuyDialog,
        PurchaseUI_SuccessedBuyMessage,
        PurchaseUI_CancelBuy,
        PurchaseUI_CancelBuySpeakerMsg,
        PurchaseUI_FailedBuy,
        PurchaseUI_FailedBuySpeakerMsg,
        PurchaseUI_WaitParentApproval,
        PurchaseUI_WaitParentApprovalSpeakerMsg,

        // BreederGrowUP
        BreederGrowUP_Title,
        BreederGrowUP_NeedExp,
        BreederGrowUP_NextSP,
        BreederGrowUP_LevelUp,
        BreederGrowUP_LevelMax,

        // LeanAbility
        LeanAbility_DontLean,
        /// <summary>
        /// LeanAbility and LeanSpecial list the same nine suffixes in the same order, so
        /// counterparts differ by 9. For example, LeanAbility_DontLean + 9 is LeanSpecial_DontLean,
        /// as long as neither group changes size.
        /// </summary>
        LeanAbility_Forget,
        LeanAbility_HigherLevel,
        LeanAbility_Lean,
        LeanAbility_NeedForget,
        LeanAbility_ConfirmForget,
        LeanAbility_ConfirmGiveup,
        LeanAbility_DoneForget,
        LeanAbility_DoneGiveup,

        // LeanSpecial
        LeanSpecial_DontLean,
        LeanSpecial_Forget,
        LeanSpecial_HigherLevel,
        LeanSpecial_Lean,
        LeanSpecial_NeedForget,
        LeanSpecial_ConfirmForget,
        LeanSpecial_ConfirmGiveup,
        LeanSpecial_DoneForget,
        LeanSpecial_DoneGiveup,

        // SideBySideUI
        SideBySideUI_Turn,
        SideBySideUI_Race,
        SideBySideUI_Personality,
        SideBySideUI_Record,
        SideBySideUI_RecordPvP,
        /// <summary>
        /// Record2 is SideBySideUI_Record + 2, not + 1, because RecordPvP sits between them.
        /// </summary>
        SideBySideUI_Record2,
        SideBySideUI_Prize,

        // StatusView
        StatusView_RenameButton,
        StatusView_BattleResult,

        // LocalNotification
        LocalNotification_Title,
        /// <summary>
        /// As the last member, LocalNotification_Text holds the highest value. IDs appended after
        /// it leave every existing number unchanged, while any insertion above shifts all the
        /// members that follow it.
        /// </summary>
        LocalNotification_Text,
    }
}
