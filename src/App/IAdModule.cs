using System.Collections;

namespace App
{
    /// <summary>
    /// 広告サービス1つ分（AdUtilityが順に試す）
    /// </summary>
    public interface IAdModule
    {
        void Initialize();

        /// 広告を表示できるか
        bool ready { get; }

        /// 広告を表示し、閉じられるまで待つ
        IEnumerator CoShow();

        /// 最後の表示で報酬を得られたか
        bool successed { get; }

        void Cleanup();
    }
}
