/*
 * Declares the shared battle enums for side, calling scene, sequence phase, action, breeder skill,
 * input and beat states, plus IBattleOperator, which exposes isHuman and receives its owning
 * DragonCtrl through Initialize. System is imported for the Flags attribute on PauseFlag.
 */
using System;

namespace App.Battle
{
    public enum Side
    {
        Left,
        Right,
    }
    public enum BattleSceneCaller
    {
        Areana,
        PvP,
        Event,
        ADV,
        BattlePrepare,
        AutoBattlePrepare,
    }
    public enum BattleSequence 
    {
        Initial,
        RoundStart,
        InCombat,
        Revive,
        FinishEffect,
        OutLooser,
        RoundBreak,
        Ending,
    }
    public enum ActionStatus
    {
        WaitTime,
        Beat,
        Skill,
    }
    public enum BreederSkillStatus
    {
        None,
        Triggered,
        WaitEnemyProcessing,
        Processing,
    }
    public enum InputCommandType
    {
        None,
        PushSpecial0,
        PushSpecial1,
        PushSpecial2,
        PushPause,
    }
    public enum BeatType
    {
        Low,
        High,
    }
    /// <summary>
    /// PauseFlag is a bit set with None as 0, so test it with a bitwise AND. Any further flag must
    /// take the next power of two, 2, so that it does not overlap PauseButton.
    /// </summary>
    [Flags]
    public enum PauseFlag
    {
        None = 0,
        PauseButton = 1,        // ポーズボタンを押されるなりして、リザルトにいく演出中はこのフラグが立つ
    }
    public interface IBattleOperator
    {
        bool isHuman{
            get;
        }
        void Initialize(DragonCtrl owner);
    }
}
