/*
 * Tracks which medals are earned and which still show a NEW mark, in two dictionaries keyed by the
 * medal's integer value. CheckAchieve is the only method that earns a medal: it fills both
 * dictionaries and raises gotNewMedal. CoCheckAchieve wraps it for coroutines and shows a dialog
 * only when the medal is newly earned.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MessagePack;

namespace App
{
	/// <summary>
	/// 獲得したメダル.
	/// </summary>
	[MessagePackObject(true)]
	public class MedalData
	{
		public Dictionary<int, bool> statusByID = new Dictionary<int, bool>();
		public Dictionary<int, bool> newMarkByID = new Dictionary<int, bool>();
		public bool gotNewMedal;

		public bool GetStatus(MasterEnum.Medal id)
		{
			// Only key presence counts. The stored bool is never read, so an entry holding false
			// still reads as earned.
			return statusByID.ContainsKey((int)id);
		}

		public bool GetNewMark(MasterEnum.Medal id)
		{
			return newMarkByID.ContainsKey((int)id);
		}

		/// <summary>
		/// NEWマークを外す. 外れたらtrue.
		/// </summary>
		public bool UnsetNewMark(MasterEnum.Medal id)
		{
			return newMarkByID.Remove((int)id);
		}

		/// <summary>
		/// 未獲得で条件を満たしたら獲得する. 獲得したらtrue.
		/// </summary>
		public bool CheckAchieve(MasterEnum.Medal id, Func<bool> condition)
		{
			// Because of short-circuit evaluation, condition is not run for a medal already
			// earned.
			if (GetStatus(id) || !condition()) { return false; }
			statusByID[(int)id] = true;
			newMarkByID[(int)id] = true;
			// Nothing in this class clears gotNewMedal once it is set.
			gotNewMedal = true;
			return true;
		}

		/// <summary>
		/// 獲得したらダイアログを出す.
		/// </summary>
		public IEnumerator CoCheckAchieve(MasterEnum.Medal id, Func<bool> condition)
		{
			if (CheckAchieve(id, condition)) {
				yield return DialogWindow.CoOpenYes(LTX.MedalGetDialog_Text1 + "\n" + LTX.MedalGetDialog_Text2);
			}
		}

		/// <summary>
		/// 釣竿の入手で獲得するメダル（メダルマスタに釣竿の条件を持つものは無い）.
		/// </summary>
		public IEnumerator CoCheckAchieveRod()
		{
			yield break;
		}
	}
}
