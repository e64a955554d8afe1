using System.Collections;
using StorySystem;
using App.MasterData;

namespace App {
    public class EventContextGetItem : EventContext {
        public EventContextGetItem() {
        }
        
        override public IEnumerator StoryCmd_EventCallback(App.MasterData.Story mstStory, EventCallbackContext callbackContext) {
            SetRandomSeed();
            yield return Utility.CoGetEventRewardItem(_mstEvent, 0);
            _happenEvent.consume = true;
        }
    }
}
