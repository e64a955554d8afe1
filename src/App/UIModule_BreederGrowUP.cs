/*
 * Shows the breeder experience-gain panel and applies the experience to the saved breeder data one
 * level at a time. CoUpdate spends addExp in chunks, each at most what the current level still
 * needs, animating the gauge and the remaining-experience counter for each chunk. A chunk that
 * finishes a level grants skill points, raises the level, shows a dialog, checks the level-100
 * medal and a tutorial, then resets the gauge. Initialize must run before SetActive or CoUpdate,
 * since both use the widgets it looks up. CoUpdate finishes when the next button is clicked.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using MasterData = App.MasterData;
using MasterEnum = App.MasterEnum;
using DG.Tweening;

namespace App {
	public class UIModule_BreederGrowUP {
		GameObject _root = null;
        Image _guageImage = null;
        Text _addExpText = null;
        Text _nextExpText = null;
        Text _nextSkillPointText = null;
		UIButton _nextButton = null;
        UIAnimator _uiAnimator = null;

        public UIButton nextButton{ get { return _nextButton; } }

		public void SetActive(bool active) {
			_root.SetActive(active);
            if (active) {
                _uiAnimator.Open();
            }
		}

        public void Initialize(Transform rootTrans) {
			_root = rootTrans.gameObject;

			rootTrans.Find("Title").GetComponent<Text>().text = LTX.BreederGrowUP_Title;
			_guageImage = rootTrans.Find("Guage/Front").GetComponent<Image>();
			_addExpText = rootTrans.Find("AddExp").GetComponent<Text>();
			rootTrans.Find("NextLevelExp").GetComponent<Text>().text = LTX.BreederGrowUP_NeedExp;
			_nextExpText = rootTrans.Find("NextLevelExp/Text").GetComponent<Text>();
			rootTrans.Find("NextSkillPoint").GetComponent<Text>().text = LTX.BreederGrowUP_NextSP;
			_nextSkillPointText = rootTrans.Find("NextSkillPoint/Text").GetComponent<Text>();
			_nextButton = rootTrans.Find("NextButton").GetComponent<UIButton>();
            _uiAnimator = rootTrans.GetComponent<UIAnimator>();
		}

        /// <summary>
        /// コルーチン内で addExp 上げます。
        /// </summary>
        public IEnumerator CoUpdate(int addExp) {
			yield return new WaitForEndOfFrame(); //フェードの演出待ち

			SetActive(true);

            BreederData breederData = GameData.current.breederData;
            // At max level on entry, the loop is skipped and all of addExp is handled by the
            // max-level branch below.
            bool levelMax = (MasterData.BLvTable.maxLevel == breederData.level);

            _addExpText.text = string.Format("+{0}", addExp);

			if (!levelMax) {
				_nextExpText.text = breederData.NextLevelNeedExp().ToString();
                _nextSkillPointText.text = MasterData.BLvTable.Select(breederData.level).skillPoint.ToString();

                int hashLvUP = 0;

                while (addExp > 0) {

					Debug.LogFormat("addExp:{0}, breeerData.exp:{1}", addExp, breederData.exp);

                    levelMax = (MasterData.BLvTable.maxLevel == breederData.level);

                    if (levelMax) {
                        break;
                    }

                    int needExp = breederData.NextLevelNeedExp();

                    // 現在レベルを何回上げられるかわからないので、
                    // 繰り返しごとにオーバーする量を計算する。
                    int overExp = Mathf.Max(0, addExp - needExp);
                    // Example: needExp 50 and addExp 20 with a level span of 100 give overExp 0
                    // and a gauge target of 1 - 30/100 = 0.7. With addExp 120 they give overExp 70
                    // and a target of 1.
                    float guageRate = 1 - Mathf.Clamp01((float)Mathf.Max(0, needExp - addExp) / MasterData.BLvTable.Select(breederData.level).nextExp);

					Debug.LogFormat("overExp:{0}, guageRate:{1}", overExp, guageRate);

					_guageImage.fillAmount = breederData.NextLevelNeedRate();
					// The counter runs from needExp down by this chunk, reaching 0 when the level
					// completes. It is not awaited and runs alongside the gauge tween of the same
					// length.
					DOTween.To(
						t => {
							_nextExpText.text = ((int)t).ToString();
						}, needExp,
						needExp - (addExp - overExp),
						0.75f
					);

					var tween = _guageImage.DOFillAmount(guageRate, 0.75f);

					SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.CountDown);
					yield return tween.WaitForCompletion();
					SingletoneMonoBehaviour<AudioManager>.instance.StopSE(MasterEnum.SoundEffect.CountDown);

                    // Experience is saved only after the animation, so NextLevelNeedExp returns 0
                    // when this chunk finished the level.
                    breederData.exp += addExp - overExp;
					
					if (breederData.NextLevelNeedExp() == 0) {
						SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.JingleBreederLevelUp);

						// Stops the previous level-up effect so that several level-ups in one call
						// do not overlap.
						if( hashLvUP != 0){
							SingletoneMonoBehaviour<EffectManager>.instance.Stop(hashLvUP);
						}
						hashLvUP = SingletoneMonoBehaviour<EffectManager>.instance.Play(MasterEnum.Effect.BreederLevelup, false);

						yield return new WaitForSeconds(VarietyParam.instance.BreederLevelUpSEDelay);
						
						// Skill points come from the row of the level being left, read before the
						// level is incremented.
						int addSkillPoint = MasterData.BLvTable.Select(breederData.level).skillPoint;
                        breederData.skillPoint += addSkillPoint;
						breederData.level++;
                        breederData.UpdateSkillPointConsumable();
						yield return DialogWindow.CoOpenYes(string.Format(LTX.BreederGrowUP_LevelUp, breederData.level, addSkillPoint, breederData.skillPoint));

						yield return GameData.current.medalData.CoCheckAchieve(MasterEnum.Medal.Medal_Blv100, () => breederData.level >= 100);

						SingletoneMonoBehaviour<StoryUICtrl>.instance.ShowTutorialIfNeverShow(MasterEnum.Tutorial.Tutorial_007);
						while (SingletoneMonoBehaviour<StoryUICtrl>.instance.showingTutorial) yield return null;

						_nextExpText.text = breederData.NextLevelNeedExp().ToString();
						_nextSkillPointText.text = MasterData.BLvTable.Select(breederData.level).skillPoint.ToString();
						_guageImage.fillAmount = 0f;


					}
                    SingletoneMonoBehaviour<FooterUICtrl>.instance.UpdateBLevelDisplay();
                    // The overflow becomes the next pass's amount.
                    addExp = overExp;
                }
			}

			if (levelMax) {
                _guageImage.fillAmount = 1f;
				_nextExpText.text = LTX.BreederGrowUP_LevelMax;
                _nextSkillPointText.text = LTX.BreederGrowUP_LevelMax;
                if (breederData.level >= MasterData.BLvTable.maxLevel) {
                    // Leftover experience at max level still accumulates, capped at 999999999.
                    breederData.exp = Mathf.Min((int)breederData.exp + addExp, 999999999);
                }
			}

			yield return new WaitForClickButton(_nextButton);
		}
	}
}
