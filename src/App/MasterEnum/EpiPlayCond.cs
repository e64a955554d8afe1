/*
 * Values stored in Episode.cond; only two episode rows use one other than None.
 */
namespace App.MasterEnum
{
    /// <summary>
    /// エピソード再生条件
    /// </summary>
    public enum EpiPlayCond
    {
        None = 0,
        EpiPlayCond_BattleResult = 1,
        EpiPlayCond_UseMap = 2,
        MaxNum = 3,
    }
}
