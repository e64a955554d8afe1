/*
 * Gathers static helpers for the game: player lookups by sex, version and time formatting, name
 * validation with a half-width and full-width length count, localized money and status text,
 * weighted and uniform random draws, event reward granting, and map item construction. Many
 * helpers read shared state through GameData.current, VarietyParam.instance or master data tables
 * instead of taking it as arguments. Two pieces keep static state: color codes cached on first
 * use, and a set of flags that decides whether the UI event system is enabled. LotteryByRateArray
 * feeds both the event reward coroutine and CreateMapData, where SafeGetArrayElem turns its -1
 * miss into the first record.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using App.Battle;

namespace App
{
	public static class Utility
	{
		public const float DefaultPixelPerUnit = 1f;

		public static int RoundToInt(float v)
		{
			return (int)(v + 0.5f);
		}

		public static Sex GetAnotherSex(Sex sex)
		{
			return (sex == Sex.Male) ? Sex.Female : Sex.Male;
		}

		/// <summary>
		/// The active player is the person for the breeder's sex; GetWaitPlayerPerson gives the
		/// person for the other sex.
		/// </summary>
		public static App.MasterEnum.Person GetActivePlayerPerson()
		{
			return GetPlayerPerson(GameData.current.breederData.sex);
		}

		public static App.MasterEnum.Person GetWaitPlayerPerson()
		{
			Sex waitSex = GetAnotherSex(GameData.current.breederData.sex);
			return GetPlayerPerson(waitSex);
		}

		public static App.MasterEnum.Person GetPlayerPerson(Sex sex)
		{
			// Male maps to Person_001 and every other value maps to Person_002.
			return (sex == Sex.Male) ? App.MasterEnum.Person.Person_001 : App.MasterEnum.Person.Person_002;
		}

		public static string MakeHierarchyPath(Transform trans)
		{
			StringBuilder strBld = new StringBuilder();
			Transform t = trans;
			int num = 0;
			// Walks from the given transform up to the root and puts each name in front, with a
			// slash before every name after the first, so a leaf under Root/Panel yields
			// "Root/Panel/Leaf".
			while (t != null)
			{
				if (num > 0)
				{
					strBld.Insert(0, '/');
				}
				strBld.Insert(0, t.name);

				t = t.parent;
				num++;
			}
			return strBld.ToString();
		}

		public static int MakeVersionNumber(int major, int minor)
		{
			// Packs major into the high 16 bits and minor into the low 16, so (1, 2) gives 65538;
			// a minor that needs more than 16 bits spills into the major part.
			return (major << 16) | minor;
		}

		public static void ExtractVersionNumber(int version, out int major, out int minor)
		{
			// Splits the packed value apart again, so 65538 gives major 1 and minor 2.
			major = (int)(version & 0xFFFF0000) >> 16;
			minor = (version & 0xFFFF);
		}

		public static int ConvertVersionAtoI(string strVer)
		{
			if (strVer == null) return 0;
			var values = strVer.Split('.');
			int num = 0;
			int mul = 1;
			// Reads the dotted parts from the right, each weighted by a further factor of 1000, so
			// "1.2.3" gives 3 + 2000 + 1000000 = 1002003; a part that fails to parse adds nothing
			// but still advances the weight, and null gives 0.
			for (int i = values.Length -1; i >= 0; i--)
			{
				int iWork;
				if (int.TryParse(values[i], out iWork))
				{
					num += iWork * mul;
				}
				mul *= 1000;
			}
			return num;
		}

		/// <summary>
		/// 要素外のIndexを入れると要素”0"か要素”最大"を返す
		/// </summary>
		public static T SafeGetArrayElem<T>( this IList< T > array , int index )
		{
			// Clamps the index into 0..Count-1, so a -1 from LotteryByRateArray reads element 0;
			// an empty list still reads index 0 and throws.
			int i = Mathf.Max( 0 , Mathf.Min( array.Count - 1 , index ) );
			return array[i];
		}

		/// <summary>
		/// Specialの次のレベルのSpecialのMasterDataを取得
		/// </summary>
		public static App.MasterData.Special SelectNextLevelSpecial(App.MasterEnum.Special special)
		{
			var mstSpecial = App.MasterData.Special.Select(special);
			// Looks up the same kind one level higher; what comes back when that level has no
			// record depends on Select.
			return App.MasterData.Special.Select(mstSpecial.kind, mstSpecial.level + 1);
		}

		/// <summary>
		/// Abilityの次レベルの特徴
		/// </summary>
		/// <returns>Ability</returns>
		/// <param name="ability">Ability.</param>
		public static App.MasterData.Ability SelectNextLevelAbility(App.MasterEnum.Ability ability)
		{
			var mstAbility = App.MasterData.Ability.Select(ability);
			return App.MasterData.Ability.Select(mstAbility.kind, mstAbility.level + 1);
		}

		/// <summary>
		/// アプリ終了確認ダイアログを表示します.
		/// </summary>
		public static void ShowAppQuitDialog()
		{
			DialogWindow.OpenYesNo("要关闭应用吗？",
				() =>
				{
					Application.Quit();
				},
				null);
		}

		/// <summary>
		/// byte列を文字列化する
		/// </summary>
		public static string BytesToString(byte[] bytes)
		{
			StringBuilder sb = new StringBuilder();
			foreach (var b in bytes)
			{
				// Writes two uppercase hex digits per byte, so {0x0A, 0xFF} gives "0AFF".
				sb.Append(b.ToString("X2"));
			}
			return sb.ToString();
		}

		public static string MakeTimeStrFromSeconds(int seconds)
		{
			// 125 gives "2:05"; a negative input clamps both parts to zero, so -65 gives "0:00".
			int min = seconds / 60;
			int sec = seconds % 60;
			if (min < 0) min = 0;
			if (sec < 0) sec = 0;
			return string.Format("{0}:{1:D2}", min, sec);
		}

		public static void SetSpriteAndAdjustSize(Image uiImage, Sprite sprite)
		{
			uiImage.sprite = sprite;
			Utility.SetNativeSize(uiImage);
		}

		public static void SetNativeSize(Graphic graphic)
		{
			graphic.SetNativeSize();

			var trans = graphic.GetComponent<RectTransform>();
			var sizeDelta = trans.sizeDelta;
			// DefaultPixelPerUnit is 1, so the native size stays as set; changing that constant
			// rescales every graphic sized through here.
			sizeDelta.x *= DefaultPixelPerUnit;
			sizeDelta.y *= DefaultPixelPerUnit;
			trans.sizeDelta = sizeDelta;
		}

		public static void SetGUIConstantScale()
		{
			var guiScale = Vector2.one;
			// Scales the IMGUI matrix about the top-left, so a layout made for 800 by 400 fills
			// the current screen; a 1600 by 800 screen gives factors of 2 on both axes.
			guiScale.x = Screen.width / 800f;
			guiScale.y = Screen.height / 400f;
			GUIUtility.ScaleAroundPivot(guiScale, Vector2.zero);
		}

		public static Color GetStatusColorByGrowRate(AppConst.StatusElement status, int growRate)
		{
			// The well-grown threshold is checked first, so it wins when both thresholds match;
			// values between the two get white.
			if (growRate >= AppConst.StatusWellGrowArray[(int)status])
			{
				return VarietyParam.instance.GoodStatusColor;
			}
			else if (growRate <= AppConst.StatusNotWellGrowArray[(int)status])
			{
				return VarietyParam.instance.NotGoodStatusColor;
			}
			return Color.white;
		}

		public static bool NameCheck(out string msg, ref string dragonName)
		{
			msg = string.Empty;

			// 改行とタブを除く
			dragonName = dragonName.Replace("\n", string.Empty).Replace("\r", string.Empty).Replace("\t", string.Empty);

			string ngWord;
			NameCheckResult res = CheckName(dragonName, out ngWord);
			if (res != NameCheckResult.OK)
			{
				if (res == NameCheckResult.LengthOver)
				{
					// 8 and 16 are the full-width and half-width character counts that fit the
					// 16-unit limit in CheckName.
					msg = string.Format(LTX.Garden_Contract_NameLenOver, 8, 16);
				}
				else
				{
					msg = string.Format(LTX.Garden_Contract_NameNGChar, ngWord);
				}
				return false;
			}

			return true;
		}

		public static NameCheckResult CheckName(string name, out string ngWord)
		{
			ngWord = null;

			var unsafeStrings_TagWithoutPreSpace = new string[] { "material", "quad", "/", "b", "i", "size", "color" };
			// Only the first '<' is examined: if one of the listed words starts right after it,
			// the name is rejected. The match is by prefix, so "<bold" is caught by "b" and
			// "<item" by "i".
			int tagStartIndex = name.IndexOf('<');
			if (tagStartIndex >= 0)
			{
				for (int i = 0; i < unsafeStrings_TagWithoutPreSpace.Length; i++)
				{
					if (name.IndexOf(unsafeStrings_TagWithoutPreSpace[i], tagStartIndex + 1) == tagStartIndex + 1)
					{
						ngWord = "<" + unsafeStrings_TagWithoutPreSpace[i];
						return NameCheckResult.UseNGChara;
					}
				}
			}

			// These strings are rejected anywhere in the name, whether or not a '<' appears.
			var unsafeStrings = new string[] { "/>", "{", "}" };
			for (int i = 0; i < unsafeStrings.Length; i++)
			{
				if (name.IndexOf(unsafeStrings[i]) >= 0)
				{
					ngWord = unsafeStrings[i];
					return NameCheckResult.UseNGChara;
				}
			}

			int len = CalcNameLength(name);
			// Length is counted in half-width units, so 16 allows 16 half-width or 8 full-width
			// characters; two ASCII letters and one kanji count as 4.
			if (len > 16)
			{
				return NameCheckResult.LengthOver;
			}

			return NameCheckResult.OK;
		}

		/// <summary>
		/// 文字数を取得する
		/// </summary>
		public static int CalcNameLength(string name)
		{
			int len = 0;
			var chars = name.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// 全角は+2、半角は+1する
				if (IsHalfChar(chars, i))
				{
					len += 1;
				}
				else
				{
					len += 2;
				}
			}
			return len;
		}

		/// <summary>
		/// 半角文字かどうか
		/// </summary>
		public static bool IsHalfChar(char[] chars, int index)
		{
			var bytesTmp = BytesWork;
			// Encodes the one char into the shared static buffer, which bytesTmp also refers to,
			// and reads the result straight back.
			int byteLen = Encoding.UTF8.GetBytes(chars, index, 1, BytesWork, 0);

			// 1バイトは半角文字
			if (byteLen == 1) return true;

			// Apart from one-byte characters, only three-byte sequences EF BD with a third byte of
			// A6 or more, or EF BE with a third byte of 9F or less, count as half-width;
			// everything else counts as full-width.
			if (byteLen >= 3 && bytesTmp[0] == 0xEF)
			{
				// 3バイトの場合、切片を比較
				if (bytesTmp[1] == 0xBD && bytesTmp[2] >= 0xA6)
				{
					return true;
				}
				if (bytesTmp[1] == 0xBE && bytesTmp[2] <= 0x9F)
				{
					return true;
				}
			}

			return false;
		}

		public enum NameCheckResult
		{
			OK,
			UseNGChara,
			LengthOver
		}

		private static byte[] BytesWork = new byte[4];

		public static string MakeRemainContractTurnText(App.DragonData dragonData)
		{
			return string.Format( LTX.Common_RemainTurn, dragonData.contractPeriod - dragonData.contractTurn );
		}

		public static string MakeContractTurnProgressText(App.DragonData dragonData)
		{
			return string.Format( LTX.Common_TurnProgress, dragonData.contractTurn, dragonData.contractPeriod );
		}

		public static string MakeMoneyText(int money)
		{
			return MakeMoneyText((long)money);
		}

		public static string MakeMoneyText(long money)
		{
			return string.Format(LTX.Common_MoneyFormat, money);
		}

		public static string MoneyFormatString(int money)
		{
			return MoneyFormatString((long)money);
		}

		public static string MoneyFormatString(long money)
		{
			return string.Format(LTX.Common_MoneyFormatWithoutUnit, money);
		}

		public static int ParseMoneyTextToInt(string moneyText)
		{
			// Strips thousands separators and the localized unit before parsing, so "1,234" with
			// the unit gives 1234; text that still fails to parse logs an error and returns 0.
			moneyText = moneyText.Replace(",", string.Empty).Replace(LTX.Common_MoneyUnit, string.Empty);
			int money;
			if (Int32.TryParse(moneyText, out money)) return money;
			Debug.LogError("MoneyText parse error: " + moneyText);
			return 0;
		}

		public static string MakeMinutesTimeText(int minutes)
		{
			return string.Format(LTX.Common_MinutesTimeFormat, minutes);
		}

		private static string ColorCode1 = null;
		private static string ColorCode2 = null;
		private static string ColorCode3 = null;
		private static string ColorCode4 = null;
		private static string ColorCode5 = null;

		public static string MakeStatusGrowIndicateText(float amount, bool withoutTag = false)
		{
			// Color codes are built from VarietyParam on the first call and kept for the rest of
			// the run, so later changes to those colors are not picked up.
			if (ColorCode1 == null)
			{
				ColorCode1 = MakeColorCode(VarietyParam.instance.MapEffectAmountColor1);
			}
			if (ColorCode2 == null)
			{
				ColorCode2 = MakeColorCode(VarietyParam.instance.MapEffectAmountColor2);
			}
			if (ColorCode3 == null)
			{
				ColorCode3 = MakeColorCode(VarietyParam.instance.MapEffectAmountColor3);
			}
			if (ColorCode4 == null)
			{
				ColorCode4 = MakeColorCode(VarietyParam.instance.MapEffectAmountColor4);
			}
			if (ColorCode5 == null)
			{
				ColorCode5 = MakeColorCode(VarietyParam.instance.MapEffectAmountColor5);
			}

			// Bands are tested from the first threshold down, and the first one the amount exceeds
			// picks the text. An amount near zero gives an empty string, and anything else below
			// the fourth threshold, negatives included, gets the fifth band. The format writes the
			// opening tag, the text, then the closing tag, and withoutTag leaves only the text.
			if (amount > VarietyParam.instance.MapEffectAmountText1)
			{
				return string.Format("{0}{2}{1}", withoutTag ? string.Empty : "<color=" + ColorCode1 + ">", withoutTag ? string.Empty : "</color>", LTX.Common_StatusGrowIndicate1);
			}
			else if (amount > VarietyParam.instance.MapEffectAmountText2)
			{
				return string.Format("{0}{2}{1}", withoutTag ? string.Empty : "<color=" + ColorCode2 + ">", withoutTag ? string.Empty : "</color>", LTX.Common_StatusGrowIndicate2);
			}
			else if (amount > VarietyParam.instance.MapEffectAmountText3)
			{
				return string.Format("{0}{2}{1}", withoutTag ? string.Empty : "<color=" + ColorCode3 + ">", withoutTag ? string.Empty : "</color>", LTX.Common_StatusGrowIndicate3);
			}
			else if (amount > VarietyParam.instance.MapEffectAmountText4)
			{
				return string.Format("{0}{2}{1}", withoutTag ? string.Empty : "<color=" + ColorCode4 + ">", withoutTag ? string.Empty : "</color>", LTX.Common_StatusGrowIndicate4);
			}
			else if (Mathf.Approximately(0, amount))
			{
				return string.Empty;
			}
			else
			{
				return string.Format("{0}{2}{1}", withoutTag ? string.Empty : "<color=" + ColorCode5 + ">", withoutTag ? string.Empty : "</color>", LTX.Common_StatusGrowIndicate5);
			}
		}

		public static string MakeColorCode(Color color)
		{
			Color32 c32 = color;
			// Converts the color to 0-255 channels and prints lowercase RGBA hex, so opaque red
			// gives "#ff0000ff".
			return string.Format("#{0:x2}{1:x2}{2:x2}{3:x2}", c32.r, c32.g, c32.b, c32.a);
		}

		/// <summary>
		/// 特長から、抽選を行う
		/// </summary>
		/// <returns>抽選結果の特長</returns>
		public static App.MasterEnum.Special LotteryLevelupSpecial()
		{
			List<App.MasterEnum.Special> lst = new List<App.MasterEnum.Special>();

			App.DragonData dragon = GameData.current.currentDragon;
			for (int i = 0; i < dragon.specials.Length; i++)
			{
				App.MasterEnum.Special id = dragon.specials[i];
				if (id == App.MasterEnum.Special.None)
				{
					continue;
				}

				App.MasterData.Special mSpecial = App.MasterData.Special.Select(id);
				if (mSpecial.level == 3) // 能力は3以上にならない
				{
					continue;
				}

				// Only filled slots below level 3 enter the draw, and each is equally likely
				// because Range with int bounds excludes the upper bound; an empty list gives
				// None.
				lst.Add(id);
			}

			if (lst.Count > 0) // 選択がされていたらランダムで返す、選択がされてなかったらNone
			{
				return lst[UnityEngine.Random.Range(0, lst.Count)];    // NOTE: Unity5.5対応で曖昧指定を防ぐためUnityEngine.Randomを呼ぶ
			}
			else
			{
				return App.MasterEnum.Special.None;
			}
		}

		/// <summary>
		/// 特徴から、抽選を行う
		/// </summary>
		/// <returns>抽選結果の特徴</returns>
		public static App.MasterEnum.Ability LotteryLevelupAbility()
		{
			List<App.MasterEnum.Ability> lst = new List<App.MasterEnum.Ability>();

			App.DragonData dragon = GameData.current.currentDragon;
			for (int i = 0; i < dragon.abilities.Length; i++)
			{
				App.DragonData.AbilityData ability = dragon.abilities[i];
				if (ability.ID == App.MasterEnum.Ability.None)
				{
					continue;
				}

				// Same draw as LotteryLevelupSpecial, but the level is read from the ability data
				// on the dragon instead of from a master lookup.
				if (ability.data.level == 3)
				{
					continue;
				}

				lst.Add(ability.ID);
			}

			if (lst.Count > 0) // 選択されていたらランダムで返す、選択がされてなかったらNone
			{
				return lst[UnityEngine.Random.Range(0, lst.Count)];    // NOTE: Unity5.5対応で曖昧指定を防ぐためUnityEngine.Randomを呼ぶ
			}
			else
			{
				return App.MasterEnum.Ability.None;
			}
		}

		#region BattleStatus計算関連
		public static int[] CalculateFinalStatusValues(int[] baseStatusValues, int[] growStatusValues)
		{
			int[] finalStatusValues = new int[6];
			for (int i = 0; i < finalStatusValues.Length; i++)
			{
				// Adds base and growth for each slot and clamps the sum to 0..that slot's maximum;
				// both inputs need at least six entries.
				finalStatusValues[i] = Mathf.Clamp(
					baseStatusValues[i] + growStatusValues[i], 0, AppConst.StatusMaxValueArray[i]);
			}
			return finalStatusValues;
		}
		#endregion

		#region イベント関連
		/// <summary>
		/// 比率の配列から1つを返す（該当しない場合は-1を返す）
		/// </summary>
		public static int LotteryByRateArray<T>(T rateArray, int totalRate) where T : IList<int>, ICollection<int>
		{
			// r runs from 1 to totalRate and is matched against running sums: with rates [30, 50,
			// 20] and a total of 100, r = 31 passes the first band of 30 and lands in the second,
			// giving index 1. If totalRate is larger than the sum of the rates, r can land past
			// the last band, and -1 comes back.
			var r = UnityEngine.Random.Range(0, totalRate) + 1;
			int total = 0;
			for (int i = 0; i < rateArray.Count; i++)
			{
				if (r <= rateArray[i] + total)
				{
					return i;
				}
				total += rateArray[i];
			}
			return -1;
		}

		public static IEnumerator CoGetEventRewardItem(App.MasterData.Event mstEvent, int group = 0)
		{
			var rewardGroup = App.MasterData.EventReward.Select(mstEvent.id, group);
			if (rewardGroup == null)
			{
				Debug.LogErrorFormat("事件:{0} group:{1} 的EventReward设定不存在", mstEvent.id, group);
				yield break;
			}

			Inventory inventoryData = GameData.current.inventory;

			// 所持済みの契約・アクセサリは除く
			for (int i = rewardGroup.recordList.Count - 1; i >= 0; i--)
			{
				var mst = rewardGroup.recordList[i];
				if (mst.item == App.MasterEnum.Item.None) continue; // お金の報酬は省く

				if (rewardGroup.mstItemsCache[i] == null) rewardGroup.mstItemsCache[i] = App.MasterData.Item.Select(mst.item);
				if (rewardGroup.mstItemsCache[i].category == App.MasterEnum.ItemCategory.ItemCategory_Contract ||
					rewardGroup.mstItemsCache[i].category == App.MasterEnum.ItemCategory.ItemCategory_Accessory)
				{
					if (inventoryData.GetItemNum(mst.item) >= 1) rewardGroup.RemoveAt(i);
				}
			}

			if (rewardGroup.rateList.Count > 0)
			{
				int rateIndex = Utility.LotteryByRateArray<List<int>>(rewardGroup.rateList, rewardGroup.totalRate);
				if (rateIndex >= 0)
				{
					var mstReward = rewardGroup.recordList[rateIndex];
					if (mstReward.item != App.MasterEnum.Item.None)
					{
						// An item reward shows its dialog first and is added to the inventory
						// after the dialog coroutine finishes; a gold reward is added before its
						// dialog opens.
						yield return ItemGetDialog.CoOpen(App.MasterData.Item.Select(mstReward.item), mstReward.itemNum);
						inventoryData.AddItem(mstReward.item, mstReward.itemNum);
					}
					else
					{
						GameData.current.AddMoney(mstReward.gold, true);
						yield return ItemGetDialog.CoOpen(mstReward.gold);
					}
				}
			}
		}
		#endregion

		#region イベントシステム操作
		[Flags]
		public enum EventSystemSetEnableLayer
		{
			None = 0,
			Unknown = 1 << 0,			// この変更をする人を知らないので私は許容しない
			UICtrl = 1 << 1,			// UIマネージャ
			SceneSystem = 1 << 2,		// シーンシステム(ダイアログなど含める)
			StorySystem = 1 << 3,		// ストーリー
			ScreenFadeSystem = 1 << 4,	// ScreenFadeSystem
			Advertise = 1 << 5,			// 広告再生中
			Everyone = 63
		}

		private static EventSystemSetEnableLayer eventSystemEnableFlags = EventSystemSetEnableLayer.Everyone;

		public static void SetEventSystemEanble(bool enable, EventSystemSetEnableLayer setLayer = EventSystemSetEnableLayer.Unknown)
		{
			// Each layer clears its own bit when it disables input and sets it again when it
			// re-enables. The event system stays on only while all six bits of Everyone (63) are
			// set, so any one layer can hold input off. The else covers only the clearing line,
			// and the braced block below runs in both cases.
			if (enable) eventSystemEnableFlags |= setLayer;
			else eventSystemEnableFlags &= ~setLayer;
			{
				var es = SingletoneMonoBehaviour<SystemObject>.instance.eventSystem;
				es.enabled = eventSystemEnableFlags == EventSystemSetEnableLayer.Everyone;
			}
		}
		#endregion

		#region レート抽出
		public static bool BattleRandomRateCheck( float rate0to1 )
		{
			// Uses BattleRandom instead of UnityEngine.Random; since the draw tops out at 0.999, a
			// rate of 1 always passes and a rate of 0 never does.
			float x = BattleRandom.Range( 0f , 0.999f );
			if( x < rate0to1 ) return true;
			return false;
		}

		public static bool RandomRateCheck(int rate0to100)
		{
			// Zero is rejected up front because Random.value can return exactly 0, which would
			// pass the <= test; 100 always passes.
			if (rate0to100 == 0) return false;
			var x = UnityEngine.Random.value;
			if (x <= (float)rate0to100 / 100f) return true;
			return false;
		}

		public static bool RandomRateCheck( float rate0to1 )
		{
			var x = UnityEngine.Random.Range( 0f , 0.999f );
			if( x < rate0to1 ) return true;
			return false;
		}

		public static int[] MakeRandomIndices(int min, int count , int indicesNum )
		{
			var l = new List<int>();
			// Draws without replacement from min..min+count-1, so (10, 5, 3) might give {12, 10,
			// 14}; if count is below indicesNum, every value comes back in random order.
			var range = new List<int>(Enumerable.Range(min, count));
			while (l.Count < indicesNum && range.Count > 0 )
			{
				var i = UnityEngine.Random.Range(0, range.Count );
				l.Add(range[i]);
				range.RemoveAt(i);
			}
			return l.ToArray();
		}

		// 指定のビットを反映したものを返す
		public static byte SetBitFlag(byte flag, byte bit, bool on)
		{
			// With flag 0b0101 and bit 0b0100, on leaves 0b0101 and off gives 0b0001.
			if (on)
			{
				flag |= bit;
			}
			else
			{
				flag &= (byte)~bit;
			}
			return flag;
		}
		#endregion

		#region 首都 マップ
		public static MapData CreateMapData( App.MasterEnum.MapCategory mapCategory , MapLevel mapLevel )
		{
			int[] ids = null;
			switch( mapCategory )
			{
			case App.MasterEnum.MapCategory.Cave:
				// A cave map holds four ids: one cave record, one status record and two item
				// records, each drawn by weight from the table for this level.
				ids = new int[4];
				App.MasterData.MapCave.LevelSet mapCaveLevel = App.MasterData.MapCave.Select( ( int )mapLevel );
				int r = Utility.LotteryByRateArray( mapCaveLevel.rates , mapCaveLevel.totalRatio );
				ids[0] = ( int )Utility.SafeGetArrayElem( mapCaveLevel.records , r ).id;

				App.MasterData.MapStatus.LevelSet mapStatusLevel = App.MasterData.MapStatus.Select( ( int )mapLevel );
				r = Utility.LotteryByRateArray( mapStatusLevel.rates , mapStatusLevel.totalRatio );
				ids[1] = ( int )Utility.SafeGetArrayElem( mapStatusLevel.records , r ).id;

				App.MasterData.MapItem.LevelSet mapItemLevel = App.MasterData.MapItem.Select( ( int )mapLevel );
				for( int i=2 ; i<ids.Length ; i++ )
				{
					r = Utility.LotteryByRateArray( mapItemLevel.rates , mapItemLevel.totalRatio );
					ids[i] = ( int )Utility.SafeGetArrayElem( mapItemLevel.records , r ).id;
				}
				break;
			case App.MasterEnum.MapCategory.Special:
				App.MasterData.MapSpecial.LevelSet mapSpecialLevel = App.MasterData.MapSpecial.Select( ( int )mapLevel );
				// Special maps draw three ids and ability maps four; each draw is independent, so
				// the same record can appear more than once.
				ids = new int[3];
				for( int i=0 ; i<ids.Length ; i++ )
				{
					r = Utility.LotteryByRateArray( mapSpecialLevel.rates , mapSpecialLevel.totalRatio );
					ids[i] = ( int )Utility.SafeGetArrayElem( mapSpecialLevel.records , r ).id;
				}
				break;
			case App.MasterEnum.MapCategory.Ability:
				App.MasterData.MapAbility.LevelSet mapAbilityLevel = App.MasterData.MapAbility.Select( ( int )mapLevel );
				ids = new int[4];
				for( int i=0 ; i<ids.Length ; i++ )
				{
					r = Utility.LotteryByRateArray( mapAbilityLevel.rates , mapAbilityLevel.totalRatio);
					ids[i] = ( int )Utility.SafeGetArrayElem( mapAbilityLevel.records , r ).id;
				}
				break;
			default:
				// An unknown category leaves ids null and still passes it to CreateByADV.
				Debug.LogError( "Unexpected MapCategory: " + mapCategory );
				break;
			}

			return MapData.CreateByADV( mapCategory , mapLevel , ids );
		}

		public static App.MasterEnum.Item MakeMapItemID( App.MasterEnum.MapCategory mapCategory , MapLevel mapLevel )
		{
			// 1～3が入る薄いラッパーなので、こんな力尽くでやっても問題なし
			switch( mapCategory )
			{
			case App.MasterEnum.MapCategory.Cave:
				// Each category has three consecutive items starting at its level-1 item, so a
				// level-2 cave map gives Item_0801 plus 1.
				return ( App.MasterEnum.Item )((int)App.MasterEnum.Item.Item_0801 + ( ( int )mapLevel - 1 ));

			case App.MasterEnum.MapCategory.Special:
				return ( App.MasterEnum.Item )((int)App.MasterEnum.Item.Item_0811 + ( ( int )mapLevel - 1 ));

			case App.MasterEnum.MapCategory.Ability:
				return ( App.MasterEnum.Item )((int)App.MasterEnum.Item.Item_0821 + ( ( int )mapLevel - 1 ));

			default:
				Debug.LogError( "[MakeMapItemID] Unexpected MapCategory: " + mapCategory );
				return App.MasterEnum.Item.None;
			}
		}

		public static void MakeMapCategoryAndLevel( App.MasterEnum.Item itemId , out App.MasterEnum.MapCategory mapCategory , out MapLevel mapLevel )
		{
			switch( itemId )
			{
			case App.MasterEnum.Item.Item_0801:
			case App.MasterEnum.Item.Item_0802:
			case App.MasterEnum.Item.Item_0803:
				mapCategory = App.MasterEnum.MapCategory.Cave;
				// The level is the item's numeric value minus the category base of 800, 810 or
				// 820; unknown items log an error and set both outputs to None.
				mapLevel = ( MapLevel )( itemId - 800 );
				break;

			case App.MasterEnum.Item.Item_0811:
			case App.MasterEnum.Item.Item_0812:
			case App.MasterEnum.Item.Item_0813:
				mapCategory = App.MasterEnum.MapCategory.Special;
				mapLevel = ( MapLevel )( itemId - 810 );
				break;

			case App.MasterEnum.Item.Item_0821:
			case App.MasterEnum.Item.Item_0822:
			case App.MasterEnum.Item.Item_0823:
				mapCategory = App.MasterEnum.MapCategory.Ability;
				mapLevel = ( MapLevel )( itemId - 820 );
				break;

			default:
				mapCategory = App.MasterEnum.MapCategory.None;
				mapLevel = MapLevel.None;
				Debug.LogError( "[MakeMapCategoryAndLevel] Unexpected ItemId: " + itemId );
				break;
			}
		}

		#endregion
	}

	public static class ColorExtension
	{
		/// <summary>
		/// Color is a struct, so each extension changes a copy, and the caller sees the change only
		/// through the return value.
		/// </summary>
		public static Color ZeroAlpha(this Color This)
		{
			This.a = 0f;
			return This;
		}
		public static Color Opaque(this Color This)
		{
			This.a = 1f;
			return This;
		}
		public static Color SetAlpha(this Color This, float a)
		{
			This.a = a;
			return This;
		}
		public static Color MulRGB(this Color This, float t)
		{
			// Scales only the three color channels and leaves alpha as it was; the results are not
			// clamped, so values above 1 stay above 1.
			This.r *= t;
			This.g *= t;
			This.b *= t;
			return This;
		}
	}
}
