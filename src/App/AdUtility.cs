/*
 * Shows a rewarded ad by trying the ad modules in turn and, once one succeeds, adds the given
 * money to the current game data and optionally saves it. Initialize must run before CoShow,
 * because it fills the module array that CoShow indexes. The rotation index is kept between calls,
 * so each attempt starts from the module after the one tried last. The static reward flag lets a
 * caller read the outcome after the coroutine ends.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using App;

namespace App
{
    public static class AdUtility
    {
        /// <summary>
        /// Next module to try. It wraps modulo the module count, so with two modules it runs 0, 1,
        /// 0.
        /// </summary>
        static int _currentModuleIndex;
        static IAdModule[] _modules;
        /// <summary>
        /// Reset to false at the start of each CoShow, and set true only after the money has been
        /// added.
        /// </summary>
        public static bool lastShowAdvertiseGotReward = false;

        public static void Initialize()
        {
            List<IAdModule> moduleList = new List<IAdModule>();
            moduleList.Add(new UnityAdModule());
            moduleList.Add(new NendAdModule());
            _modules = moduleList.ToArray();

            for (int ii = 0; ii < _modules.Length; ++ii)
            {
                _modules[ii].Initialize();
            }
        }

        public static IEnumerator CoShow(int money, bool withSave)
        {
            lastShowAdvertiseGotReward = false;

            if (Application.isEditor)
            {
                yield return DialogWindow.CoOpenYesNo("iOS / Android platform\n以外不会显示广告", "OK", null);
                lastShowAdvertiseGotReward = false;
            }
            else
            {
                DialogWindow.OpenWithoutButtons(LTX.Common_SetupAd);
                Utility.SetEventSystemEanble(false, Utility.EventSystemSetEnableLayer.Advertise);

                // Allows up to five attempts in all, and each failed attempt waits half a second
                // before the next one.
                int retryNum = 5;
                bool failedAd = false;
                while (retryNum > 0)
                {
                    IAdModule module = _modules[_currentModuleIndex];
                    _currentModuleIndex = (_currentModuleIndex + 1) % _modules.Length;

                    failedAd = false;
                    if (module.ready)
                    {
                        yield return module.CoShow();
                        failedAd = !module.successed;
                        module.Cleanup();
                    }
                    else
                    {
                        failedAd = true;
                    }

                    if (failedAd)
                    {
                        yield return new WaitForSeconds(0.5f);
                        --retryNum;
                    }
                    else
                    {
                        break;
                    }
                }

                // Input is turned back on and the wait dialog is closed before the result dialog
                // opens, since that dialog needs a tap.
                Utility.SetEventSystemEanble(true, Utility.EventSystemSetEnableLayer.Advertise);

                DialogWindow.Close();

                if (failedAd)
                {
                    yield return DialogWindow.CoOpenYesNo(LTX.Common_ShowAdError, LTX.Common_OK, null);
                }
                else
                {
                    GameData.current.AddMoney(money, true);
                    if(withSave) GameData.Save();

                    lastShowAdvertiseGotReward = true;
                    yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Common_EarnAdReward, Utility.MakeMoneyText(money)), LTX.Common_OK, null);
                }
            }
        }
    }
}
