// 列挙型（自動生成です）

namespace App.MasterEnum
{
    
    /// <summary>
    /// None is 0, which is also default(ADV), so an unassigned field reads as None. The 24
    /// adventures fill 1 to 24 with no gaps, so MaxNum (25) is one past the last value.
    /// </summary>
    public enum ADV // IADV.pbt
    {
        None = 0,      // なし
        Adventure_0101 = 1,      // 1. Adventure_0101
        Adventure_0102 = 2,      // 2. Adventure_0102
        Adventure_0103 = 3,      // 3. Adventure_0103
        Adventure_0201 = 4,      // 4. Adventure_0201
        Adventure_0202 = 5,      // 5. Adventure_0202
        Adventure_0203 = 6,      // 6. Adventure_0203
        Adventure_0301 = 7,      // 7. Adventure_0301
        Adventure_0302 = 8,      // 8. Adventure_0302
        Adventure_0303 = 9,      // 9. Adventure_0303
        Adventure_0401 = 10,      // 10. Adventure_0401
        Adventure_0402 = 11,      // 11. Adventure_0402
        Adventure_0403 = 12,      // 12. Adventure_0403
        Adventure_0501 = 13,      // 13. Adventure_0501
        Adventure_0502 = 14,      // 14. Adventure_0502
        Adventure_0503 = 15,      // 15. Adventure_0503
        Adventure_0601 = 16,      // 16. Adventure_0601
        Adventure_0602 = 17,      // 17. Adventure_0602
        Adventure_0603 = 18,      // 18. Adventure_0603
        Adventure_0701 = 19,      // 19. Adventure_0701
        Adventure_0702 = 20,      // 20. Adventure_0702
        Adventure_0703 = 21,      // 21. Adventure_0703
        Adventure_0801 = 22,      // 22. Adventure_0801
        Adventure_0901 = 23,      // 23. Adventure_0901
        Adventure_1001 = 24,      // 24. Adventure_1001
        MaxNum         = 25,      // 合計
    }

    /// <summary>
    /// HP through SPD take 1 to 6 in the order of Common_StatusHP through Common_StatusSPD. MaxNum
    /// (11) is one past Tutorial.
    /// </summary>
    public enum ADVLocation // IADV.pbt
    {
        None    = 0,      // なし
        HP      = 1,      // 1. HP
        POW     = 2,      // 2. POW
        HIT     = 3,      // 3. HIT
        DEF     = 4,      // 4. DEF
        AVO     = 5,      // 5. AVO
        SPD     = 6,      // 6. SPD
        Rare1   = 7,      // 7. Rare1
        Rare2   = 8,      // 8. Rare2
        Rare3   = 9,      // 9. Rare3
        Tutorial = 10,      // 10. Tutorial
        MaxNum  = 11,      // 合計
    }

    /// <summary>
    /// Each value equals the digits in its name and is grouped by hundreds (101–107, 201–214,
    /// 301–328), so the values are not contiguous. The trailing comments are ordinals instead:
    /// ADVRareCave_0201 is value 201 but entry 8.
    /// </summary>
    public enum ADVRareCave // IADVRareCave.pbt
    {
        None         = 0,      // なし
        ADVRareCave_0101 = 101,      // 1. ADVRareCave_0101
        ADVRareCave_0102 = 102,      // 2. ADVRareCave_0102
        ADVRareCave_0103 = 103,      // 3. ADVRareCave_0103
        ADVRareCave_0104 = 104,      // 4. ADVRareCave_0104
        ADVRareCave_0105 = 105,      // 5. ADVRareCave_0105
        ADVRareCave_0106 = 106,      // 6. ADVRareCave_0106
        ADVRareCave_0107 = 107,      // 7. ADVRareCave_0107
        ADVRareCave_0201 = 201,      // 8. ADVRareCave_0201
        ADVRareCave_0202 = 202,      // 9. ADVRareCave_0202
        ADVRareCave_0203 = 203,      // 10. ADVRareCave_0203
        ADVRareCave_0204 = 204,      // 11. ADVRareCave_0204
        ADVRareCave_0205 = 205,      // 12. ADVRareCave_0205
        ADVRareCave_0206 = 206,      // 13. ADVRareCave_0206
        ADVRareCave_0207 = 207,      // 14. ADVRareCave_0207
        ADVRareCave_0208 = 208,      // 15. ADVRareCave_0208
        ADVRareCave_0209 = 209,      // 16. ADVRareCave_0209
        ADVRareCave_0210 = 210,      // 17. ADVRareCave_0210
        ADVRareCave_0211 = 211,      // 18. ADVRareCave_0211
        ADVRareCave_0212 = 212,      // 19. ADVRareCave_0212
        ADVRareCave_0213 = 213,      // 20. ADVRareCave_0213
        ADVRareCave_0214 = 214,      // 21. ADVRareCave_0214
        ADVRareCave_0301 = 301,      // 22. ADVRareCave_0301
        ADVRareCave_0302 = 302,      // 23. ADVRareCave_0302
        ADVRareCave_0303 = 303,      // 24. ADVRareCave_0303
        ADVRareCave_0304 = 304,      // 25. ADVRareCave_0304
        ADVRareCave_0305 = 305,      // 26. ADVRareCave_0305
        ADVRareCave_0306 = 306,      // 27. ADVRareCave_0306
        ADVRareCave_0307 = 307,      // 28. ADVRareCave_0307
        ADVRareCave_0308 = 308,      // 29. ADVRareCave_0308
        ADVRareCave_0309 = 309,      // 30. ADVRareCave_0309
        ADVRareCave_0310 = 310,      // 31. ADVRareCave_0310
        ADVRareCave_0311 = 311,      // 32. ADVRareCave_0311
        ADVRareCave_0312 = 312,      // 33. ADVRareCave_0312
        ADVRareCave_0313 = 313,      // 34. ADVRareCave_0313
        ADVRareCave_0314 = 314,      // 35. ADVRareCave_0314
        ADVRareCave_0315 = 315,      // 36. ADVRareCave_0315
        ADVRareCave_0316 = 316,      // 37. ADVRareCave_0316
        ADVRareCave_0317 = 317,      // 38. ADVRareCave_0317
        ADVRareCave_0318 = 318,      // 39. ADVRareCave_0318
        ADVRareCave_0319 = 319,      // 40. ADVRareCave_0319
        ADVRareCave_0320 = 320,      // 41. ADVRareCave_0320
        ADVRareCave_0321 = 321,      // 42. ADVRareCave_0321
        ADVRareCave_0322 = 322,      // 43. ADVRareCave_0322
        ADVRareCave_0323 = 323,      // 44. ADVRareCave_0323
        ADVRareCave_0324 = 324,      // 45. ADVRareCave_0324
        ADVRareCave_0325 = 325,      // 46. ADVRareCave_0325
        ADVRareCave_0326 = 326,      // 47. ADVRareCave_0326
        ADVRareCave_0327 = 327,      // 48. ADVRareCave_0327
        ADVRareCave_0328 = 328,      // 49. ADVRareCave_0328
        /// <summary>
        /// MaxNum (329) is one past the highest value, not the count of the 49 members. An array
        /// sized by it has 329 slots, and a loop from 1 to MaxNum − 1 meets values with no member,
        /// such as 108.
        /// </summary>
        MaxNum         = 329,      // 合計
    }

    public enum AICondKey // IAI.pbt
    {
        None      = 0,      // なし
        HP        = 1,      // 1. HP
        HPAbs     = 2,      // 2. HPAbs
        SE        = 3,      // 3. SE
        SEK       = 4,      // 4. SEK
        SPReady   = 5,      // 5. SPReady
        MaxNum    = 6,      // 合計
    }

    /// <summary>
    /// Each comment gives the operator the value stands for. LT (1) and LTEQ (2) mirror GT (5) and
    /// GTEQ (4) around EQ (3), so 6 − op swaps the sides of a comparison: LT becomes GT.
    /// </summary>
    public enum AICondOp // IAI.pbt
    {
        None   = 0,      // なし
        LT     = 1,      // 1:<
        LTEQ   = 2,      // 2:<=
        EQ     = 3,      // 3:==
        GTEQ   = 4,      // 4:>=
        GT     = 5,      // 5:>
        MaxNum = 6,      // 合計
    }

    /// <summary>
    /// None (0) is the default for every enum here, so an unset subject reads as None rather than
    /// MySelf.
    /// </summary>
    public enum AICondSubject // IAI.pbt
    {
        None   = 0,      // なし
        MySelf = 1,      // 1:自分自身
        Enemy  = 2,      // 2:敵
        MaxNum = 3,      // 合計
    }

    public enum AILogicalOp // IAI.pbt
    {
        None   = 0,      // なし
        AND    = 1,      // 1:かつ
        OR     = 2,      // 2:または
        MaxNum = 3,      // 合計
    }
}
