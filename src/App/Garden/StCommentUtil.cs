/*
 * Picks one status comment text for the current dragon. For each category index from 1 to 13 it
 * scans that category's master comments from the last entry to the first and keeps only the first
 * one whose condition holds, then returns the text of a randomly chosen kept entry.
 * IsAchievedStComment checks one entry against the dragon's fields: thresholds, equality, or, for
 * the six basic stats, whether a stat is the lowest, the highest or at its cap. HP is scaled by
 * the same rate in both methods so that its min/max comparisons agree.
 */
using System.Collections.Generic;
using UnityEngine;
using App.MasterData;

namespace App.Garden
{
    public static class StCommentUtil
    {
        /// <summary>
        /// Multiplier applied to HP before min/max comparisons, with the result truncated to int:
        /// for example, an HP of 500 becomes 100.
        /// </summary>
        static float HPMaxValueNormalizeRate = 0.2f;         //← 20%(0.0～1.0) を最大とする

        public static string DetermineComment()
        {
            List<int> achievedCommentIDs = new List<int>();

            var statusValues = GameData.current.currentDragon.GetStatusValues();
            // Index 0 is treated as HP and scaled exactly as the HP case in IsAchievedStComment
            // scales it, so a check such as hp == minStatus can match this entry.
            statusValues[0] = (int)(statusValues[0] * HPMaxValueNormalizeRate);         //← HPの値を正規化する

            // minStatus and maxStatus are computed once over all stats, with HP already scaled,
            // and are passed to every condition check below.
            int minStatus = Mathf.Min(statusValues);
            int maxStatus = Mathf.Max(statusValues);

            // Category index 0 is skipped, so only indices 1 to 13 are searched.
            for (int categoryIndex = 0; categoryIndex < 14; categoryIndex++)
            {
                if (categoryIndex == 0)
                    continue;

                //(!)StCommentの検索条件で新しいCategoryを追加した場合は以下の処理中の【追加項目】を実装する

                var commentList = App.MasterData.StComment.Select((MasterEnum.StCommentCategory)categoryIndex);

                // Scanning from the end means that, within a category, the matching entry nearest
                // the end of the list wins. For example, with rank thresholds listed 1, 3, 5 and a
                // rank of 4, the 3 entry is taken.
                for (int commentIndex = (commentList.Count - 1); commentIndex >= 0; --commentIndex)
                {
                    if (!IsAchievedStComment(commentList[commentIndex], minStatus, maxStatus))
                        continue;

                    // At most one ID is collected per category, so each category has at most one
                    // chance in the random pick below.
                    achievedCommentIDs.Add((int)commentList[commentIndex].id);

                    //同じカテゴリの中でコメントが選ばれたら次のカテゴリの検索に移る
                    //一つのカテゴリで複数のコメントが選ばれないように
                    break;
                }
            }

            //成立したコメントからランダムで1つ選んで返す
            int getIndex = Random.Range(0, achievedCommentIDs.Count);
            // The collected int ID is cast back to the StComment enum to look up that single
            // master entry.
            var stComment = App.MasterData.StComment.Select((MasterEnum.StComment)achievedCommentIDs[getIndex]);

            return stComment.text;
        }

        /// <summary>
        /// Evaluates one master comment against the current dragon. Its meaning depends on the
        /// category: for Rank, Turn, WinNum and Prize the condition is a minimum, and for Race and
        /// Personality it is an exact value. Returns false for any case it does not handle.
        /// </summary>
        private static bool IsAchievedStComment(App.MasterData.StComment mstStComment, int minStatus, int maxStatus)
        {
            var targetDragon = GameData.current.currentDragon;

            //(!)新しいカテゴリを追加した場合は以下の【追加項目】を実装する
            switch (mstStComment.category)
            {
                case MasterEnum.StCommentCategory.StCommentCategory_Rank:           //ランク
                    return (targetDragon.rank >= mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_Turn:           //契約年数
                    return (targetDragon.contractTurn >= mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_Race:           //種族
                    return (targetDragon.raceData.category == mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_Personality:    //性格
                    return ((int)targetDragon.personality == mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_WinNum:         //総合優勝回数
                    return (targetDragon.battleResult.totalWin >= mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_Prize:          //賞金額
                    return (targetDragon.prize >= mstStComment.condition);

                case MasterEnum.StCommentCategory.StCommentCategory_HP:             //基本パラメータ HP
                    // The same scaling and truncation as statusValues[0] is used, so hp equals
                    // minStatus or maxStatus exactly when HP is the extreme value.
                    var hp = (int)(targetDragon.HP * HPMaxValueNormalizeRate);

                    switch (mstStComment.condition)
                    {
                        case 0:
                            return (hp == minStatus);

                        case 1:
                            return (hp == maxStatus);

                        case 2:
                            // The cap check uses the unscaled HP against the HP cap at index 0.
                            return targetDragon.HP >= AppConst.StatusMaxValueArray[0];
                    }
                    // A condition other than 0, 1 or 2 leaves the switch and reaches the assert
                    // below.
                    break;

                case MasterEnum.StCommentCategory.StCommentCategory_POW:
                    return IsAchievedStCommentBasicSt(mstStComment.condition, targetDragon.POW, AppConst.StatusElement.POW, minStatus, maxStatus);

                case MasterEnum.StCommentCategory.StCommentCategory_HIT:
                    return IsAchievedStCommentBasicSt(mstStComment.condition, targetDragon.HIT, AppConst.StatusElement.HIT, minStatus, maxStatus);

                case MasterEnum.StCommentCategory.StCommentCategory_DEF:
                    return IsAchievedStCommentBasicSt(mstStComment.condition, targetDragon.DEF, AppConst.StatusElement.DEF, minStatus, maxStatus);

                case MasterEnum.StCommentCategory.StCommentCategory_AVO:
                    return IsAchievedStCommentBasicSt(mstStComment.condition, targetDragon.AVO, AppConst.StatusElement.AVO, minStatus, maxStatus);

                case MasterEnum.StCommentCategory.StCommentCategory_SPD:
                    return IsAchievedStCommentBasicSt(mstStComment.condition, targetDragon.SPD, AppConst.StatusElement.SPD, minStatus, maxStatus);

                // True only if all six stats, in the order HP, POW, HIT, DEF, AVO, SPD, are at or
                // above their caps at indices 0 to 5.
                case MasterEnum.StCommentCategory.StCommentCategory_ALL:            //全ステータスが上限到達
                    {
                        if (targetDragon.HP < AppConst.StatusMaxValueArray[0])
                            return false;

                        if (targetDragon.POW < AppConst.StatusMaxValueArray[1])
                            return false;

                        if (targetDragon.HIT < AppConst.StatusMaxValueArray[2])
                            return false;

                        if (targetDragon.DEF < AppConst.StatusMaxValueArray[3])
                            return false;

                        if (targetDragon.AVO < AppConst.StatusMaxValueArray[4])
                            return false;

                        if (targetDragon.SPD < AppConst.StatusMaxValueArray[5])
                            return false;

                        return true;
                    }
            }

            // Reached for an unhandled category or HP condition. The assert reports it, and
            // returning false keeps the comment out of the selection.
            Debug.Assert(false, "◆ここにきたら実装漏れです。部門内で確認してください。[StComment Category:" + mstStComment.category + "]");

            return false;
        }

        /// <summary>
        /// Shared check for POW to SPD. Condition 0 means the stat equals the lowest of all stats
        /// and 1 means it equals the highest; ties match as well, so if POW and DEF are both the
        /// minimum, both qualify. Condition 2 means the stat is at or above the cap indexed by
        /// stElem.
        /// </summary>
        private static bool IsAchievedStCommentBasicSt(int cond, int statusValue, AppConst.StatusElement stElem, int minStatus, int maxStatus)
        {
            switch (cond)
            {
                case 0:
                    return statusValue == minStatus;

                case 1:
                    return statusValue == maxStatus;

                case 2:
                    return statusValue >= AppConst.StatusMaxValueArray[(int)stElem];
            }

            // Any other condition value is reported and treated as not met.
            Debug.Assert(false, "◆ここにきたら実装漏れです。部門内で確認してください。[cond:" + cond + "]");

            return false;
        }
    }
}
