/*
 * Kinds stored in Event.kind; the OneShot_Battle events are exactly those with rows in
 * EventBattle.
 */
namespace App.MasterEnum
{
    public enum EventKind
    {
        None = 0,
        EventKind_MainStory = 1,
        EventKind_SubStory = 2,
        EventKind_OneShot_Special = 3,
        EventKind_OneShot_GetItem = 4,
        EventKind_OneShot_GrowDragon = 5,
        EventKind_OneShot_RodSmith = 6,
        EventKind_OneShot_Battle = 7,
        MaxNum = 8,
    }
}
