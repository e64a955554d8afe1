/*
 * Scene IDs numbered implicitly, with None as zero. Inserting an entry shifts every later value.
 */
namespace App
{
    /// シーン名（SceneSystem.SceneSettingsの並び順）
    public enum SceneName
    {
        None = 0,
        Boot,
        Blank,
        Garden,
        World,
        ADV,
        Areana,
        Battle,
        BattlePrepare,
        AutoBattlePrepare,
        Result,
        MISC,
        Prologue,
        VersionUpGuide,
    }
}
