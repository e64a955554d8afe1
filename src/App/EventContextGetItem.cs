/*
 * Grants the event's group 0 reward after setting the random seed, then marks the happened event
 * consumed once the reward coroutine finishes.
 */
using System.Collections;
using App.MasterData;

namespace App {
    public class EventContextGetItem : EventContext {
        public EventContextGetItem() {
        }
        
        override public IEnumerator StoryCmd_EventCallback(App.MasterData.Story mstStory, StorySystem.EventCallbackContext callbackContext) {
            SetRandomSeed();
            yield return Utility.CoGetEventRewardItem(_mstEvent, 0);
            _happenEvent.consume = true;
        }
    }
}
