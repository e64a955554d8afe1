namespace App
{
    /// フッターのメニューボタン（ビット順はFooterUICtrlのボタン並び）
    [System.Flags]
    public enum FooterMenu
    {
        /// <summary>
        /// Bit i matches slot i of the FooterUICtrl arrays and the button ui_mode_button_0(i+1).
        /// </summary>
        _None = 0,
        Garden = 1 << 0,
        Adventure = 1 << 1,
        Areana = 1 << 2,
        MISC = 1 << 3,
        _All = Garden | Adventure | Areana | MISC,
    }
}
