/*
 * Race ids whose values equal their name digits, e.g. Race_0503 is 503; the values are sparse and
 * not declared in numeric order.
 */
namespace App.MasterEnum
{
    /// <summary>
    /// ドラゴン種類
    /// </summary>
    public enum DragonRace
    {
        None = 0,
        Race_0101 = 101,
        Race_0102 = 102,
        Race_0103 = 103,
        Race_0201 = 201,
        Race_0202 = 202,
        Race_0203 = 203,
        Race_0503 = 503,
        Race_0502 = 502,
        Race_0501 = 501,
        Race_0601 = 601,
        Race_0602 = 602,
        Race_0603 = 603,
        Race_0701 = 701,
        Race_0702 = 702,
        Race_0703 = 703,
        Race_0901 = 901,
        Race_0902 = 902,
        Race_0903 = 903,
        Race_1001 = 1001,
        Race_1002 = 1002,
        Race_1003 = 1003,
        Race_1101 = 1101,
        Race_1102 = 1102,
        Race_1103 = 1103,
        Race_0301 = 301,
        Race_0302 = 302,
        Race_0303 = 303,
        Race_0401 = 401,
        Race_0801 = 801,
        Race_1201 = 1201,
        Race_1301 = 1301,
        Race_1401 = 1401,
        Race_1501 = 1501,
        /// <summary>
        /// One past the largest value, 1501. Because the values are sparse, this is a bound and not
        /// the count of the 33 races, and an array sized by it leaves most slots unused.
        /// </summary>
        MaxNum = 1502,
    }
}
