/*
 * Arena ids: None as 0, then ChampionShip_0001 to ChampionShip_0030, each equal to its digits.
 */
namespace App.MasterEnum
{
    /// <summary>
    /// 闘技場ID
    /// </summary>
    public enum ChampionShip
    {
        None = 0,
        ChampionShip_0001 = 1,
        ChampionShip_0002 = 2,
        ChampionShip_0003 = 3,
        ChampionShip_0004 = 4,
        ChampionShip_0005 = 5,
        ChampionShip_0006 = 6,
        ChampionShip_0007 = 7,
        ChampionShip_0008 = 8,
        ChampionShip_0009 = 9,
        ChampionShip_0010 = 10,
        ChampionShip_0011 = 11,
        ChampionShip_0012 = 12,
        ChampionShip_0013 = 13,
        ChampionShip_0014 = 14,
        ChampionShip_0015 = 15,
        ChampionShip_0016 = 16,
        ChampionShip_0017 = 17,
        ChampionShip_0018 = 18,
        ChampionShip_0019 = 19,
        ChampionShip_0020 = 20,
        ChampionShip_0021 = 21,
        ChampionShip_0022 = 22,
        ChampionShip_0023 = 23,
        ChampionShip_0024 = 24,
        ChampionShip_0025 = 25,
        ChampionShip_0026 = 26,
        ChampionShip_0027 = 27,
        ChampionShip_0028 = 28,
        ChampionShip_0029 = 29,
        ChampionShip_0030 = 30,
        /// <summary>
        /// The last listed value is 30, so this bound lets arrays or loops based on it span 0 to
        /// 45.
        /// </summary>
        MaxNum = 46,
    }
}
