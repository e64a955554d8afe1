/*
 * Keeps the four grow-up UI modules for status, ability, special and breeder on one singleton and
 * hands them out through read-only properties. When the system is ready it binds each module to
 * its named child under the Canvas transform and hides it, so callers such as the growth event
 * show a module and hide it again themselves.
 */
using UnityEngine;

namespace App
{
    public class GrowUPUIRoot : SingletoneMonoBehaviour<GrowUPUIRoot>
    {
        /// <summary>
        /// Modules are created with the instance but are bound to scene objects only in
        /// OnSystemReady.
        /// </summary>
        private UIModule_StatusGrowUP _uiStatusGrowUP = new UIModule_StatusGrowUP();
        private UIModule_LearningAbility _uiAbiiltyGrowUP = new UIModule_LearningAbility();
        private UIModule_LearningSpecial _uiSpecialGrowUP = new UIModule_LearningSpecial();
        private UIModule_BreederGrowUP _uiBreederGrowUP = new UIModule_BreederGrowUP();
        public UIModule_StatusGrowUP uiStatus { get { return _uiStatusGrowUP; } }
        public UIModule_LearningAbility uiAbility { get { return _uiAbiiltyGrowUP; } }
        public UIModule_LearningSpecial uiSpecial { get { return _uiSpecialGrowUP; } }
        public UIModule_BreederGrowUP uiBreeder { get { return _uiBreederGrowUP; } }

        protected override void OnSystemReady()
        {
            var uiRoot = this.transform.Find("Canvas");
            _uiStatusGrowUP.Initialize(uiRoot.Find("UIStatusGrowUP"));
            _uiStatusGrowUP.SetActive(false);
            _uiAbiiltyGrowUP.Initialize(uiRoot.Find("UIAbilityGrowUP"));
            _uiAbiiltyGrowUP.SetActive(false);
            _uiSpecialGrowUP.Initialize(uiRoot.Find("UISpecialGrowUP"));
            _uiSpecialGrowUP.SetActive(false);
            _uiBreederGrowUP.Initialize(uiRoot.Find("UIBreederGrowUP"));
            _uiBreederGrowUP.SetActive(false);
        }
    }
}
