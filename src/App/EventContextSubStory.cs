/*
 * After base termination runs, marks the happened event consumed so it counts as used.
 */
using App.MasterData;

namespace App {
    public class EventContextSubStory : EventContext {
        public EventContextSubStory() {
        }
        
        public override void Terminate() {
            base.Terminate();
            _happenEvent.consume = true;
        }
    }
}
