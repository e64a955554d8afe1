namespace App.MasterEnum
{
    /// <summary>
    /// ドラゴン種類分け
    /// </summary>
    public enum DragonClass
    {
        None = 0,

        /// <summary>
        /// 地上ドラゴン
        /// </summary>
        Ground = 1,

        /// <summary>
        /// 飛行ドラゴン
        /// </summary>
        Flying = 2,

        /// <summary>
        /// One past Flying; None plus two classes gives 3.
        /// </summary>
        MaxNum = 3,
    }
}
