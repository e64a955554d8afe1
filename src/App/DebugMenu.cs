/*
 * Calls the base Awake, then destroys its own GameObject as soon as it wakes.
 */
using UnityEngine;

namespace App
{
    /// <summary>
    /// デバッグメニュー.
    /// </summary>
    public class DebugMenu : SingletoneMonoBehaviour<DebugMenu>
    {
        protected override void Awake()
        {
            base.Awake();

            Destroy(gameObject);
        }
    }
}
