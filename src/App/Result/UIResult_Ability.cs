/*
 * Runs the ability level-up step of the battle result sequence. On open a coroutine shows the
 * dragon, moves it left and displays a help message. It then waits for the level-up display of the
 * ability taken from ResultCtrl.startParam, hides that display and asks ResultCtrl for the next
 * UI. The back key offers the quit dialog, and the layer never changes to Default.
 */
using System.Collections;

namespace App.Result
{
    /// <summary>
    /// 報酬のうちの能力値報酬＋能力LV上昇
    /// </summary>
    class UIResult_Ability : UILayer
	{
		public override bool CanChangeToDefault() { return false;}
		public override bool OnPushBackKey(){
            this.ShowAppQuitDialog();
			return true;
		}

		protected override void OnInitialize(UnityEngine.GameObject root){
		}

		protected override void OnOpen(){
			StartCoroutine(CoUpdate ());
		}

		private IEnumerator CoUpdate(){
            this.GetParentScene<ResultCtrl>().AppearDragon();

            //画面右側表示だったのを左側に移動
            this.GetParentScene<ResultCtrl>().DragonMoveToLeftSide();

            SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display(
                InfoMessageWindowType.Default, LTX.BattleResult_AbilityLvUpInfo, InfoMessageSpeeker.Nav01);

            var startParam = ResultCtrl.startParam;
            // GetDecrypted gives the number that is cast to the master Ability enum for the
            // lookup.
            var mstLevelupAbi = MasterData.Ability.Select((MasterEnum.Ability)startParam._levelupAbility.GetDecrypted());
            // The coroutine waits here until the level-up display finishes, so the hide and the
            // step change come only after it.
            yield return SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility.CoUpdateLevelUP(mstLevelupAbi);

			//獲得能力ひとまず非表示
			SingletoneMonoBehaviour<GrowUPUIRoot>.instance.uiAbility.SetActive(false);

			//リザルト演出を進行させる
            this.GetParentScene<ResultCtrl>().ChangeNextUI();
		}
	}
}
