/*
 * Personality ids 1 to 25, each equal to its name's digits, with None at 0.
 */
namespace App.MasterEnum
{
    /// <summary>
    /// ドラゴン性格
    /// </summary>
    public enum DragonPersonality
    {
        None = 0,
        Personality_0001 = 1,
        Personality_0002 = 2,
        Personality_0003 = 3,
        Personality_0004 = 4,
        Personality_0005 = 5,
        Personality_0006 = 6,
        Personality_0007 = 7,
        Personality_0008 = 8,
        Personality_0009 = 9,
        Personality_0010 = 10,
        Personality_0011 = 11,
        Personality_0012 = 12,
        Personality_0013 = 13,
        Personality_0014 = 14,
        Personality_0015 = 15,
        Personality_0016 = 16,
        Personality_0017 = 17,
        Personality_0018 = 18,
        Personality_0019 = 19,
        Personality_0020 = 20,
        Personality_0021 = 21,
        Personality_0022 = 22,
        Personality_0023 = 23,
        Personality_0024 = 24,
        Personality_0025 = 25,
        /// <summary>
        /// One past the last value, so an array of this length can be indexed by any member,
        /// including None.
        /// </summary>
        MaxNum = 26,
    }
}
