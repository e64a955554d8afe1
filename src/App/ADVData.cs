/*
 * Tracks a timed adventure made of a chain of destinations, and rolls the rewards when a
 * destination ends. StartADV stores the chain and schedules a notification. Later queries such as
 * IsGoingDestination, IsGoingAndFinished and GetCurrentDest first call UpdateDestinationsClock,
 * which marks destinations finished in order and starts the next one at the moment the previous
 * one ended. Each Destination derives its elapsed time from GameClock.Now, its start time, bonus
 * seconds and an optional speed-up item. DetermineResult turns a finished destination into an
 * ADVResult, built either from its map or from the adventure master row, and the shared
 * clearCountForPresent counter carries present-lottery odds from one adventure to the next.
 */
using App.MasterData;
using CodeStage.AntiCheat.ObscuredTypes;
using MessagePack;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using UnityEngine;

namespace App
{
	/// <summary>
	/// With true, MessagePack uses the property names as keys, so renaming any property here
	/// changes the saved format.
	/// </summary>
	[MessagePackObject(true)]
	public class ADVData
	{
		/// <summary>
		/// Set by StartADV and cleared by FinishResult; Cancel leaves it set and is tracked
		/// separately by cancel.
		/// </summary>
		public bool goingOn { get; set; }

		/// <summary>
		/// An ordered chain of stops in which stop i+1 is started only when stop i finishes. It is
		/// null before StartADV and after FinishResult.
		/// </summary>
		public Destination[] destinations { get; set; }

		public bool cancel { get; set; }

		/// <summary>
		/// Set from GameClock.Now by Cancel and reset to the default value by FinishResult.
		/// </summary>
		public DateTime cancelDate { get; set; }

		/// <summary>
		/// Counts results rolled since the last present was won. DetermineResultGeneral uses it to
		/// pick the present odds and resets it to zero on a win, while map results only increase
		/// it.
		/// </summary>
		public int clearCountForPresent { get; set; }

		/// <summary>
		/// Holds milliseconds (DateTime.UtcNow ticks divided by 10,000) from the last clock
		/// advance, which UpdateDestinationsClock uses to skip repeated updates.
		/// </summary>
		public long lastUpdateClockTicks { get; set; }

		public ADVData()
		{
			this.destinations = null;
		}

		public void Initialize()
		{
		}

		/// <summary>
		/// The caller supplies a chain that is already set up, with statuses, start times and take
		/// times. This method only flags the run and schedules the notification from the total
		/// remaining time.
		/// </summary>
		public void StartADV(Destination[] dests)
		{
			this.goingOn = true;
			this.destinations = dests;
			this.UpdateNotification();
		}

		/// <summary>
		/// Requires a non-null destinations array. Call it again after anything that changes the
		/// remaining time, so the notification moves to the new end.
		/// </summary>
		public void UpdateNotification()
		{
			int seconds = this.CalculateTotalRemainTime();
			SingletoneMonoBehaviour<NotificationSystem>.instance.ScheduleADV(seconds);
		}

		/// <summary>
		/// Sums the remaining real seconds of every unfinished stop, truncating each term to an
		/// int. A WaitStart stop reports zero elapsed, so its full take time counts. For example, a
		/// Going stop with 400.7 s left plus a waiting 10-minute stop gives 400 + 600 = 1000.
		/// </summary>
		private int CalculateTotalRemainTime()
		{
			int result = 0;
			for (int i = 0; i < this.destinations.Length; i++)
			{
				ADVData.Destination destination = this.destinations[i];
				if (destination.status != ADVData.DestStatus.Finish)
				{
					result += (int)destination.CalcRemainSeconds(true);
				}
			}
			return result;
		}

		/// <summary>
		/// Clears the run once its results are handled. clearCountForPresent and
		/// lastUpdateClockTicks are left as they are, so the present odds carry into the next
		/// adventure.
		/// </summary>
		public void FinishResult()
		{
			this.goingOn = false;
			this.cancel = false;
			this.cancelDate = default(DateTime);
			this.destinations = null;
		}

		/// <summary>
		/// Leaves destinations in place. The cancel flag stops UpdateDestinationsClock from
		/// advancing and makes IsGoingAndFinished report true until FinishResult runs.
		/// </summary>
		public void Cancel()
		{
			this.cancel = true;
			this.cancelDate = GameClock.Now;
			SingletoneMonoBehaviour<NotificationSystem>.instance.UnscheduleADV();
		}

		/// <summary>
		/// Walks the stops in order and finishes each one whose elapsed time reaches takeTime
		/// minutes, then starts the next stop at the computed finish moment. For example, if stop 0
		/// takes 10 min and has 700 s elapsed, it becomes Finish and stop 1 becomes Going, starting
		/// at stop 0's end. Stop 1 is checked in the same pass, so a long absence can finish
		/// several stops at once.
		/// </summary>
		public void UpdateDestinationsClock()
		{
			if (this.destinations == null)
			{
				return;
			}
			if (this.cancel)
			{
				return;
			}
			// DateTime ticks are 100 ns each, so dividing by 10,000 gives milliseconds. A call in
			// the same millisecond, or after the UTC clock moves back, returns without doing
			// anything.
			long nowMilliseconds = DateTime.UtcNow.Ticks / 10000L;
			if (nowMilliseconds <= this.lastUpdateClockTicks)
			{
				return;
			}
			this.lastUpdateClockTicks = nowMilliseconds;
			for (int i = 0; i < this.destinations.Length; i++)
			{
				ADVData.Destination destination = this.destinations[i];
				// Finished stops are skipped rather than ending the walk, so the loop reaches the
				// first unfinished stop.
				if (destination.status != ADVData.DestStatus.Finish)
				{
					float elapsedSeconds = destination.CalcElapsedSeconds();
					float takeSeconds = (float)destination.takeTime * 60f;
					if (elapsedSeconds >= takeSeconds)
					{
						destination.status = ADVData.DestStatus.Finish;
						if (i + 1 < this.destinations.Length)
						{
							this.destinations[i + 1].status = ADVData.DestStatus.Going;
							// Chaining from the finish time rather than from now keeps any overrun
							// counted toward the next stop.
							this.destinations[i + 1].startTime = destination.CalcFinishedDateTime();
						}
					}
					else
					{
						// Later stops cannot have progressed while this one is still running, so
						// the walk ends here.
						break;
					}
				}
			}
		}

		/// <summary>
		/// True while a run is under way and the last stop has not reached its take time; a
		/// cancelled run is never reported as going. When goingOn is true, destinations must hold
		/// at least one stop, because GetLastDest indexes it.
		/// </summary>
		public bool IsGoingDestination()
		{
			if (this.cancel)
			{
				return false;
			}
			this.UpdateDestinationsClock();
			return this.goingOn && !this.GetLastDest().IsTimeExpired();
		}

		/// <summary>
		/// A cancelled run counts as finished so that callers move on to the result step. Otherwise
		/// this is true once the last stop's time has run out.
		/// </summary>
		public bool IsGoingAndFinished()
		{
			if (this.cancel)
			{
				return true;
			}
			this.UpdateDestinationsClock();
			return this.goingOn && this.GetLastDest().IsTimeExpired();
		}

		/// <summary>
		/// Requires a non-null destinations array with at least one entry.
		/// </summary>
		private ADVData.Destination GetLastDest()
		{
			return this.destinations[this.destinations.Length - 1];
		}

		/// <summary>
		/// Returns the first stop whose time has not run out, or the last stop when all of them
		/// have. It returns null only when no chain is stored.
		/// </summary>
		public ADVData.Destination GetCurrentDest()
		{
			if (this.destinations == null)
			{
				return null;
			}
			this.UpdateDestinationsClock();
			for (int i = 0; i < this.destinations.Length; i++)
			{
				ADVData.Destination destination = this.destinations[i];
				if (!destination.IsTimeExpired())
				{
					return destination;
				}
			}
			return this.GetLastDest();
		}

		/// <summary>
		/// Compares references, so dest must be an element of this destinations array.
		/// </summary>
		public bool IsLastDestination(ADVData.Destination dest)
		{
			return this.GetLastDest() == dest;
		}

		/// <summary>
		/// Counts the leading run of Finish stops and stops counting at the first other status.
		/// Because stops finish in order, this equals the number completed. Unlike the other
		/// queries it does not advance the clock first.
		/// </summary>
		public int GetFinishedDestinationNum()
		{
			int finishedNum = 0;
			for (int i = 0; i < this.destinations.Length; i++)
			{
				if (this.destinations[i].status != ADVData.DestStatus.Finish)
				{
					break;
				}
				finishedNum++;
			}
			return finishedNum;
		}

		/// <summary>
		/// Uses one charge of each map attached to the chain; a map whose count reaches zero is
		/// removed from the inventory. For example, usableCount 1 becomes 0 and the map is removed,
		/// while 3 becomes 2 and the map stays. Mathf.Max keeps the count from going below zero.
		/// </summary>
		public void ConsumeMaps()
		{
			for (int i = 0; i < this.destinations.Length; i++)
			{
				// A null mapUID marks a plain adventure. Even with a UID, mapData is null when the
				// inventory holds no matching map.
				if (this.destinations[i].mapUID != null)
				{
					MapData mapData = this.destinations[i].mapData;
					if (mapData != null)
					{
						mapData.usableCount = Mathf.Max(0, mapData.usableCount - 1);
						if (mapData.usableCount == 0)
						{
							GameData.current.inventory.RemoveMapData(mapData.UID);
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears any previous result before rolling. Only a Finish stop gets a roll: a map-based
		/// one when its map is found, otherwise one from the ADV master row. The game is saved only
		/// when a result was produced, so a map roll that returns null leaves result null.
		/// </summary>
		public static void DetermineResult(ADVData.Destination destData)
		{
			destData.result = null;
			ADVResult result = null;
			if (destData.status == ADVData.DestStatus.Finish)
			{
				if (destData.mapData != null)
				{
					result = ADVData.DetermineResultByMap(destData.mapData);
				}
				else
				{
					result = ADVData.DetermineResultGeneral(destData.advID);
				}
				AchievementUtil.AddProgress(MasterEnum.AchievementKind.ADVClear, 1);
			}
			if (result != null)
			{
				result.initialize = true;
				destData.result = result;
				GameData.Save();
			}
		}

		/// <summary>
		/// Flat breeder-skill bonuses in the order HP, POW, HIT, DEF, AVO, SPD. Both result methods
		/// add element k to grow status k, so this order has to match GetGrowStatusValues.
		/// </summary>
		private static int[] BSkillGrowValues()
		{
			BreederData breederData = GameData.current.breederData;
			return new int[]
			{
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_HPUp),
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_POWUp),
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_HITUp),
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_DEFUp),
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_AVOUp),
				breederData.GetSkillEffValue(MasterEnum.BSkillKind.BSkillKind_SPDUp)
			};
		}

		/// <summary>
		/// Rolls the reward for a stop that used a map, branching on the map's category and reading
		/// the decrypted IDs in masterIDs. Caves roll level-ups, stat growth and four items, while
		/// Special and Ability maps pick one or two new skills from the map's list. It returns null
		/// when a learning map yields no learnable candidate, and in that case clearCountForPresent
		/// is not increased.
		/// </summary>
		private static ADVResult DetermineResultByMap(MapData mapData)
		{
			ADVResult result = new ADVResult();
			Debug.Log("======== Begin | Determine Adventure Result (Map) ========");
			switch (mapData.category)
			{
			case MasterEnum.MapCategory.Cave:
				// Cave layout of masterIDs: [0] is the cave entry with the level-up rates, [1] the
				// growth rates, and [2] and [3] the two item pools.
				if (mapData.masterIDs.Length != 4)
				{
					Debug.LogError("Unexpected masterID length for Cave: " + mapData);
				}
				else
				{
					MapCave mapCave = MapCave.Select((MasterEnum.MapCave)mapData.masterIDs[0].GetDecrypted());
					// Only specials below level 3 are eligible, and one of them is picked
					// uniformly. If none is eligible, nothing levels up even though the rate check
					// passed.
					if (Utility.RandomRateCheck(mapCave.SPLvUpRate))
					{
						Debug.Log("Lottery levelup special");
						List<MasterEnum.Special> levelupSpecials = new List<MasterEnum.Special>();
						DragonData currentDragon = GameData.current.currentDragon;
						for (int i = 0; i < currentDragon.specials.Length; i++)
						{
							MasterEnum.Special special = currentDragon.specials[i];
							if (special != MasterEnum.Special.None)
							{
								Special mstSpecial = Special.Select(special);
								if (mstSpecial.level != 3)
								{
									levelupSpecials.Add(special);
								}
							}
						}
						if (levelupSpecials.Count > 0)
						{
							result.levelupSpecial = levelupSpecials[UnityEngine.Random.Range(0, levelupSpecials.Count)];
							Debug.Log(" Levelup special: " + result.levelupSpecial);
						}
					}
					if (Utility.RandomRateCheck(mapCave.ABILvUpRate))
					{
						Debug.Log("Lottery levelup ability");
						List<MasterEnum.Ability> levelupAbilities = new List<MasterEnum.Ability>();
						DragonData currentDragon = GameData.current.currentDragon;
						for (int j = 0; j < currentDragon.abilities.Length; j++)
						{
							DragonData.AbilityData abilityData = currentDragon.abilities[j];
							if (abilityData.ID != MasterEnum.Ability.None)
							{
								if (abilityData.data.level != 3)
								{
									levelupAbilities.Add(abilityData.ID);
								}
							}
						}
						if (levelupAbilities.Count > 0)
						{
							result.levelupAbility = levelupAbilities[UnityEngine.Random.Range(0, levelupAbilities.Count)];
							Debug.Log(" Levelup ability: " + result.levelupAbility);
						}
					}
					ObscuredShort mapStatusID = mapData.masterIDs[1];
					MapStatus mapStatus = MapStatus.Select((MasterEnum.MapStatus)mapStatusID.GetDecrypted());
					int[] bSkillGrowValues = ADVData.BSkillGrowValues();
					int[] growStatusValues = GameData.current.currentDragon.GetGrowStatusValues();
					for (int k = 0; k < growStatusValues.Length; k++)
					{
						// Growth is the base value times the map's rate plus the breeder bonus,
						// truncated by the int cast. For example, base 10, rate 1.5 and bonus 2
						// give 17.
						growStatusValues[k] = (int)((float)growStatusValues[k] * mapStatus.growRates[k] + (float)bSkillGrowValues[k]);
					}
					result.SetStatusValues(growStatusValues);
					result.items = new MasterEnum.Item[4];
					for (int l = 0; l < result.items.Length; l++)
					{
						Debug.Log("Slot: " + l);
						// Integer Range excludes the upper bound, so this is 0 or 1, which picks
						// pool masterIDs[2] or masterIDs[3] for each of the four slots.
						int itemIndex = UnityEngine.Random.Range(0, 2);
						Debug.Log("Get item index: " + itemIndex);
						MasterEnum.MapItem mapItem = (MasterEnum.MapItem)mapData.masterIDs[2 + itemIndex].GetDecrypted();
						Debug.Log("Get MapItem masterID: " + mapItem);
						MapItem mstMapItem = MapItem.Select(mapItem);
						Debug.Log("Get Item masterID: " + mstMapItem.item);
						result.items[l] = mstMapItem.item;
					}
					// A uniformly chosen slot from 0 to 3.
					result.loseItemIndex = UnityEngine.Random.Range(0, result.items.Length);
					break;
				}
				// Reached only when the length check failed; the result then has no growth or
				// items but is still returned.
				break;
			case MasterEnum.MapCategory.Special:
			{
				DragonData.Specials specials = GameData.current.currentDragon.specials;
				// Indices 0–2 are drawn without replacement, so each of the three map entries is
				// tried at most once, in random order.
				List<int> remainingIndices = Enumerable.ToList<int>(Enumerable.Range(0, 3));
				// The learning count is 2 when the double-learning rate check passes, and 1
				// otherwise.
				int learnNum = (!Utility.RandomRateCheck(VarietyParam.instance.MapDoubleLearningRate)) ? 1 : 2;
				List<MasterEnum.Special> candidates = new List<MasterEnum.Special>();
				for (int m = 0; m < 3; m++)
				{
					Debug.Log("Learning special lottery: " + m);
					int index = UnityEngine.Random.Range(0, remainingIndices.Count);
					int masterIDIndex = remainingIndices[index];
					remainingIndices.RemoveAt(index);
					Debug.Log("Learning special index: " + masterIDIndex);
					MasterEnum.MapSpecial mapSpecial = (MasterEnum.MapSpecial)mapData.masterIDs[masterIDIndex].GetDecrypted();
					Debug.Log("Learning MapSpecial masterID: " + mapSpecial);
					MapSpecial mstMapSP = MapSpecial.Select(mapSpecial);
					Debug.Log("Learning Special masterID: " + mstMapSP.special);
					Special newSpecial = Special.Select(mstMapSP.special);
					bool learnable = true;
					// An entry is blocked when the dragon already owns a special of the same kind
					// at an equal or higher level. For example, an owned level-2 special blocks a
					// level-1 or level-2 one of that kind, but not a level-3 one.
					for (int n = 0; n < specials.Length; n++)
					{
						if (specials[n] != MasterEnum.Special.None)
						{
							if (specials.mstAry[n].kind == newSpecial.kind)
							{
								if (specials.mstAry[n].level >= newSpecial.level)
								{
									learnable = false;
									Debug.Log("This special can't learn");
									break;
								}
							}
						}
					}
					// Two map entries can name the same special, so duplicates are kept out of the
					// candidate list.
					if (candidates.Any((MasterEnum.Special x) => x == mstMapSP.special))
					{
						learnable = false;
						Debug.Log("This special can't learn. Already contained in candidate list");
					}
					if (learnable)
					{
						candidates.Add(mstMapSP.special);
						// Drawing stops once enough candidates are found; until then, later
						// entries can fill in for blocked ones.
						if (candidates.Count >= learnNum)
						{
							break;
						}
					}
				}
				// All three entries can be blocked. Returning null makes DetermineResult store no
				// result.
				if (candidates.Count == 0)
				{
					Debug.LogError("Learning Special failed. Was there not any learnable candidates?");
					return null;
				}
				result.learningSpecials = candidates.ToArray();
				break;
			}
			case MasterEnum.MapCategory.Ability:
			{
				DragonData.AbilityData[] abilities = GameData.current.currentDragon.abilities;
				// Uses the same scheme as the Special case, but over four entries with indices
				// 0–3.
				List<int> remainingIndices = Enumerable.ToList<int>(Enumerable.Range(0, 4));
				int learnNum = (!Utility.RandomRateCheck(VarietyParam.instance.MapDoubleLearningRate)) ? 1 : 2;
				List<MasterEnum.Ability> candidates = new List<MasterEnum.Ability>();
				for (int m = 0; m < 4; m++)
				{
					Debug.Log("Learning ability lottery: " + m);
					int index = UnityEngine.Random.Range(0, remainingIndices.Count);
					int masterIDIndex = remainingIndices[index];
					remainingIndices.RemoveAt(index);
					Debug.Log("Learning ability index: " + masterIDIndex);
					MasterEnum.MapAbility mapAbility = (MasterEnum.MapAbility)mapData.masterIDs[masterIDIndex].GetDecrypted();
					Debug.Log("Learning MapAbility masterID: " + mapAbility);
					MapAbility mstMapAbi = MapAbility.Select(mapAbility);
					Debug.Log("Learning Ability masterID: " + mstMapAbi.ability);
					Ability newAbi = Ability.Select(mstMapAbi.ability);
					bool learnable = true;
					// Blocks the ability when the dragon already owns one of the same kind at an
					// equal or higher level.
					for (int n = 0; n < abilities.Length; n++)
					{
						if (abilities[n].ID != MasterEnum.Ability.None)
						{
							if (abilities[n].data.kind == newAbi.kind)
							{
								if (abilities[n].data.level >= newAbi.level)
								{
									learnable = false;
									Debug.Log("This ability can't learn");
									break;
								}
							}
						}
					}
					if (candidates.Any((MasterEnum.Ability x) => x == mstMapAbi.ability))
					{
						learnable = false;
						Debug.Log("This ability can't learn. Already contained in candidate list");
					}
					if (learnable)
					{
						candidates.Add(mstMapAbi.ability);
						if (candidates.Count >= learnNum)
						{
							break;
						}
					}
				}
				if (candidates.Count == 0)
				{
					Debug.LogError("Learning ability failed. Was there not any learnable candidates?");
					return null;
				}
				result.learningAbilities = candidates.ToArray();
				break;
			}
			default:
				break;
			}
			// Advances the present odds used by DetermineResultGeneral; map results never award
			// the present themselves.
			GameData.current.advData.clearCountForPresent++;
			Debug.Log("======== Finish | Determine Adventure Result (Map) ========");
			return result;
		}

		/// <summary>
		/// Rolls the reward for a stop without a map, using its ADV master row. It applies stat
		/// growth first, then independent rate checks for special level-up, new special, ability
		/// level-up and new ability. Items come last, in this order: how many slots, whether one
		/// slot becomes a present, whether one becomes a map, and then the rest from the item
		/// table.
		/// </summary>
		private static ADVResult DetermineResultGeneral(MasterEnum.ADV advID)
		{
			ADVResult result = new ADVResult();
			Debug.Log("======== Begin | Determine Adventure Result ========");
			MasterData.ADV selectedADV = MasterData.ADV.Select(advID);
			DragonRace raceData = GameData.current.currentDragon.raceData;
			int[] growStatusValues = GameData.current.currentDragon.GetGrowStatusValues();
			float[] adjustRates = selectedADV.AdjustRates;
			int[] bSkillGrowValues = ADVData.BSkillGrowValues();
			for (int i = 0; i < growStatusValues.Length; i++)
			{
				// The same formula as the cave case, but using the ADV row's AdjustRates; for
				// example, base 8, rate 0.5 and bonus 1 give 5.
				growStatusValues[i] = (int)((float)growStatusValues[i] * adjustRates[i] + (float)bSkillGrowValues[i]);
			}
			result.SetStatusValues(growStatusValues);
			if (Utility.RandomRateCheck(selectedADV.SPLvUpRate))
			{
				Debug.Log("Lottery levelup special");
				List<MasterEnum.Special> levelupSpecials = new List<MasterEnum.Special>();
				DragonData currentDragon = GameData.current.currentDragon;
				for (int j = 0; j < currentDragon.specials.Length; j++)
				{
					MasterEnum.Special special = currentDragon.specials[j];
					if (special != MasterEnum.Special.None)
					{
						Special mstSpecial = Special.Select(special);
						if (mstSpecial.level != 3)
						{
							levelupSpecials.Add(special);
						}
					}
				}
				if (levelupSpecials.Count > 0)
				{
					result.levelupSpecial = levelupSpecials[UnityEngine.Random.Range(0, levelupSpecials.Count)];
					Debug.Log(" Levelup special: " + result.levelupSpecial);
				}
			}
			// Builds a weighted pool from SpecialLearningTable for this dragon's race, with rates
			// indexed by raceData.seqNumber. Entries with zero weight are skipped, as are specials
			// the dragon already matches or exceeds within the same kind.
			if (Utility.RandomRateCheck(selectedADV.SPLeanRate))
			{
				Debug.Log("Lottery new special");
				List<SpecialLearningTable> learnableTables = new List<SpecialLearningTable>(SpecialLearningTable.recoards.Length);
				int totalRate = 0;
				DragonData.Specials specials = GameData.current.currentDragon.specials;
				for (int k = 0; k < SpecialLearningTable.recoards.Length; k++)
				{
					SpecialLearningTable specialLearningTable = SpecialLearningTable.recoards[k];
					if (specialLearningTable.rates[raceData.seqNumber] != 0)
					{
						bool learnable = true;
						Special newSpecial = Special.Select(specialLearningTable.special);
						for (int l = 0; l < specials.Length; l++)
						{
							if (specials[l] != MasterEnum.Special.None)
							{
								if (specials.mstAry[l].kind == newSpecial.kind)
								{
									int levelupBonus;
									// If this result already levels up the owned special, its
									// level counts one higher. For example, an owned level-1
									// special picked for level-up blocks a new level-2 special of
									// the same kind.
									if (result.levelupSpecial != MasterEnum.Special.None && result.levelupSpecial == specials[l])
									{
										levelupBonus = 1;
									}
									else
									{
										levelupBonus = 0;
									}
									if (specials.mstAry[l].level + levelupBonus >= newSpecial.level)
									{
										learnable = false;
										break;
									}
								}
							}
						}
						if (learnable)
						{
							learnableTables.Add(specialLearningTable);
							totalRate += specialLearningTable.rates[raceData.seqNumber];
						}
					}
				}
				// Weighted pick: the lottery falls in [0, totalRate), and the first entry whose
				// cumulative weight exceeds it wins. With weights 10 and 30 and a lottery of 25,
				// the first entry is skipped (25 ≥ 10) and the second is taken (25 < 40). An empty
				// pool gives Range(0, 0) = 0 and the loop does not run, so nothing is learned.
				int lottery = UnityEngine.Random.Range(0, totalRate);
				float rateSum = 0f;
				for (int m = 0; m < learnableTables.Count; m++)
				{
					SpecialLearningTable learnableTable = learnableTables[m];
					if ((float)lottery < (float)learnableTable.rates[raceData.seqNumber] + rateSum)
					{
						result.learningSpecials = new MasterEnum.Special[]
						{
							learnableTable.special
						};
						Debug.Log(" Get special: " + result.learningSpecials);
						break;
					}
					rateSum += (float)learnableTable.rates[raceData.seqNumber];
				}
			}
			if (Utility.RandomRateCheck(selectedADV.ABILvUpRate))
			{
				Debug.Log("Lottery levelup ability");
				List<MasterEnum.Ability> levelupAbilities = new List<MasterEnum.Ability>();
				DragonData currentDragon = GameData.current.currentDragon;
				for (int n = 0; n < currentDragon.abilities.Length; n++)
				{
					DragonData.AbilityData abilityData = currentDragon.abilities[n];
					if (abilityData.ID != MasterEnum.Ability.None)
					{
						if (abilityData.data.level != 3)
						{
							levelupAbilities.Add(abilityData.ID);
						}
					}
				}
				if (levelupAbilities.Count > 0)
				{
					result.levelupAbility = levelupAbilities[UnityEngine.Random.Range(0, levelupAbilities.Count)];
					Debug.Log(" Levelup ability: " + result.levelupAbility);
				}
			}
			// Uses the same weighted scheme as new specials, drawing on AbilityLearningTable and
			// the ability level-up rolled just above.
			if (Utility.RandomRateCheck(selectedADV.ABILeanRate))
			{
				Debug.Log("Lottery new ability");
				List<AbilityLearningTable> learnableTables = new List<AbilityLearningTable>(AbilityLearningTable.recoards.Length);
				int totalRate = 0;
				DragonData.AbilityData[] abilities = GameData.current.currentDragon.abilities;
				for (int k = 0; k < AbilityLearningTable.recoards.Length; k++)
				{
					AbilityLearningTable abilityLearningTable = AbilityLearningTable.recoards[k];
					if (abilityLearningTable.rates[raceData.seqNumber] != 0)
					{
						bool learnable = true;
						Ability newAbility = Ability.Select(abilityLearningTable.ability);
						for (int l = 0; l < abilities.Length; l++)
						{
							if (abilities[l].ID != MasterEnum.Ability.None)
							{
								if (abilities[l].data.kind == newAbility.kind)
								{
									int levelupBonus;
									if (result.levelupAbility != MasterEnum.Ability.None && result.levelupAbility == abilities[l].ID)
									{
										levelupBonus = 1;
									}
									else
									{
										levelupBonus = 0;
									}
									if (abilities[l].data.level + levelupBonus >= newAbility.level)
									{
										learnable = false;
										break;
									}
								}
							}
						}
						if (learnable)
						{
							learnableTables.Add(abilityLearningTable);
							totalRate += abilityLearningTable.rates[raceData.seqNumber];
						}
					}
				}
				int lottery = UnityEngine.Random.Range(0, totalRate);
				float rateSum = 0f;
				for (int m = 0; m < learnableTables.Count; m++)
				{
					AbilityLearningTable learnableTable = learnableTables[m];
					if ((float)lottery < (float)learnableTable.rates[raceData.seqNumber] + rateSum)
					{
						result.learningAbilities = new MasterEnum.Ability[]
						{
							learnableTable.ability
						};
						Debug.Log(" Get new ability: " + result.learningAbilities);
						break;
					}
					rateSum += (float)learnableTable.rates[raceData.seqNumber];
				}
			}
			result.items = null;
			// Rare cave locations read their item tables from the event's rare cave entry for this
			// level; all other locations use the ADV row itself.
			ADVData.IADVMasterWrapper masterWrapper;
			if (AppConst.IsRareADVDestCave(selectedADV.location))
			{
				masterWrapper = new ADVData.RareADVCaveMasterWrapper(selectedADV.level);
			}
			else
			{
				masterWrapper = new ADVData.GeneralADVMasterWrapper(selectedADV);
			}
			int foundItemNum = 0;
			// A roll of 1–100 is checked against cumulative percentages. With rates [30, 50, 20]
			// and a roll of 65, slot 0 is passed (65 > 30) and slot 1 stops it (65 ≤ 80), giving 2
			// items. If the rates sum to less than the roll, foundItemNum stays 0.
			int findNumLottery = UnityEngine.Random.Range(0, 100) + 1;
			int findNumRateSum = 0;
			for (int i = 0; i < masterWrapper.itemFindNumRates.Length; i++)
			{
				if (findNumLottery <= masterWrapper.itemFindNumRates[i] + findNumRateSum)
				{
					foundItemNum = i + 1;
					break;
				}
				findNumRateSum += masterWrapper.itemFindNumRates[i];
			}
			Debug.Log("Item lottery found num: " + foundItemNum);
			result.items = new MasterEnum.Item[foundItemNum];
			AchievementUtil.AddProgress(MasterEnum.AchievementKind.ADVGetItem, foundItemNum);
			int presentIndex = -1;
			// The present lottery runs only at non-rare locations. Each slot gets one check in
			// turn, and the first win takes that slot and ends the lottery, so at most one present
			// is awarded.
			bool rareLocation = ADVLocation.Select(selectedADV.location).rareLocation;
			if (!rareLocation)
			{
				for (int i = 0; i < foundItemNum; i++)
				{
					float[] aDVPresentLotteryRateTable = VarietyParam.instance.ADVPresentLotteryRateTable;
					// The odds come from the table entry at the number of results since the last
					// present, clamped to the last entry. For example, a count of 7 with a 5-entry
					// table uses index 4.
					int rateIndex = Mathf.Max(0, Mathf.Min(GameData.current.advData.clearCountForPresent, aDVPresentLotteryRateTable.Length - 1));
					float presentRate = aDVPresentLotteryRateTable[rateIndex];
					if (Utility.RandomRateCheck(presentRate))
					{
						result.items[i] = MasterEnum.Item.Item_0900;
						presentIndex = i;
						Debug.Log("Won PresentItem");
						break;
					}
				}
			}
			int mapIndex = -1;
			// The map lottery runs when no present was won, or when at least two slots exist so
			// the map can take a slot other than the present's.
			if (presentIndex < 0 || foundItemNum >= 2)
			{
				MapLevel mapLevel = MapLevel.None;
				int mapLottery = UnityEngine.Random.Range(0, 100) + 1;
				int mapRateSum = 0;
				for (int i = 0; i < masterWrapper.mapFindRates.Length; i++)
				{
					if (mapLottery <= masterWrapper.mapFindRates[i] + mapRateSum)
					{
						// The winning index is cast straight to MapLevel. If no cumulative rate
						// reaches the roll, it stays None and no map is added.
						mapLevel = (MapLevel)i;
						break;
					}
					mapRateSum += masterWrapper.mapFindRates[i];
				}
				Debug.Log("GotMapLevel: " + mapLevel);
				if (mapLevel != MapLevel.None)
				{
					// Integer Range excludes 4, so the category is 1, 2 or 3.
					MasterEnum.MapCategory randomCategory = (MasterEnum.MapCategory)UnityEngine.Random.Range(1, 4);
					Debug.Log("MapCategory: " + randomCategory);
					mapIndex = UnityEngine.Random.Range(0, foundItemNum);
					if (mapIndex == presentIndex)
					{
						// Moves the map off the present's slot to the next slot, wrapping around.
						// For example, with 3 items and the present in slot 2, the map goes to
						// slot 0.
						mapIndex = (presentIndex + 1) % foundItemNum;
					}
					result.mapData = Utility.CreateMapData(randomCategory, mapLevel);
					result.items[mapIndex] = Utility.MakeMapItemID(randomCategory, mapLevel);
				}
			}
			// Stays -1 when no map was placed.
			result.mapDataIndexInItems = mapIndex;
			Debug.Log("GotMapIndex: " + mapIndex);
			int[] itemRatioTable = masterWrapper.itemRatioTable;
			MasterEnum.Item[] itemIDTable = masterWrapper.itemIDTable;
			// Fills each slot that is neither the present nor the map with a 1–100 roll against
			// the cumulative percentages in itemRatioTable. A roll past the table total leaves the
			// slot at the enum's default value.
			for (int i = 0; i < foundItemNum; i++)
			{
				if (i != presentIndex)
				{
					if (i != mapIndex)
					{
						int itemLottery = UnityEngine.Random.Range(0, 100) + 1;
						int itemRateSum = 0;
						for (int j = 0; j < itemRatioTable.Length; j++)
						{
							if (itemLottery <= itemRatioTable[j] + itemRateSum)
							{
								result.items[i] = itemIDTable[j];
								Debug.LogFormat(" Found Item[{0}]: {1}", new object[]
								{
									i,
									result.items[i]
								});
								break;
							}
							itemRateSum += itemRatioTable[j];
						}
					}
				}
			}
			// Only rare caves set loseItemIndex here, choosing uniformly among the found slots.
			if (AppConst.IsRareADVDestCave(selectedADV.location))
			{
				result.loseItemIndex = UnityEngine.Random.Range(0, foundItemNum);
			}
			// A win resets the counter so the odds restart at the table's first entry; each result
			// without a present moves one entry further along.
			if (presentIndex >= 0)
			{
				GameData.current.advData.clearCountForPresent = 0;
			}
			else
			{
				GameData.current.advData.clearCountForPresent++;
			}
			Debug.Log("======== Finish | Determine Adventure Result ========");
			return result;
		}

		/// <summary>
		/// With false, MessagePack serializes by the integer Key attributes, so the keys must stay
		/// fixed for saved data to load. DataMember covers the DataContract path.
		/// </summary>
		[MessagePackObject(false)]
		[DataContract]
		public class Balloon
		{
			[DataMember]
			[Key(0)]
			public bool rare { get; set; }

			[Key(1)]
			[DataMember]
			public int prize { get; set; }

			/// <summary>
			/// Drawn by InitializeBalloon from 0 up to takeTime − 6, in the same unit as takeTime.
			/// </summary>
			[DataMember]
			[Key(2)]
			public int time { get; set; }

			[DataMember]
			[Key(3)]
			public bool broken { get; set; }

			[DataMember]
			[Key(4)]
			public bool skip { get; set; }

			[DataMember]
			[Key(5)]
			public bool seenByPlayer { get; set; }
		}

		/// <summary>
		/// Stops move from WaitStart to Going to Finish, and UpdateDestinationsClock sets the last
		/// two.
		/// </summary>
		public enum DestStatus
		{
			WaitStart,
			Going,
			Finish
		}

		[DataContract]
		[MessagePackObject(true)]
		public class Destination
		{
			/// <summary>
			/// Cache behind the mapData property. It is not serialized.
			/// </summary>
			private MapData _mapData;

			[DataMember]
			public ADVData.DestStatus status { get; set; }

			[DataMember]
			public MasterEnum.ADV advID { get; set; }

			[DataMember]
			public string mapUID { get; set; }

			[DataMember]
			public int takeTime { get; set; }

			/// <summary>
			/// Read only once the stop is Going; while it is WaitStart, the elapsed time is zero.
			/// </summary>
			[DataMember]
			public DateTime startTime { get; set; }

			/// <summary>
			/// Seconds added on top of real elapsed time. They count toward finishing and are
			/// subtracted from the predicted end in CalcFinishedDateTime.
			/// </summary>
			[DataMember]
			public float extraElapsedSec { get; set; }

			[DataMember]
			public ADVResult result { get; set; }

			[DataMember]
			public bool itemUseClickBooster1 { get; set; }

			[DataMember]
			public bool itemUseClickBooster2 { get; set; }

			[DataMember]
			public bool itemUseFastSpendner { get; set; }

			/// <summary>
			/// This and the two fields below are snapshots taken by UseFastSpender, and
			/// CalcFinishedDateTime predicts from them.
			/// </summary>
			[DataMember]
			public DateTime fastSpendnerUseTime { get; set; }

			[DataMember]
			public float fastSpendnerUsedRemainSeconds { get; set; }

			[DataMember]
			public float extraElapsedSecBeforeFastSpender { get; set; }

			/// <summary>
			/// Kept sorted by ascending time by InitializeBalloon.
			/// </summary>
			[DataMember]
			public ADVData.Balloon[] _balloons { get; set; }

			/// <summary>
			/// Looks up the map by mapUID on first access and caches it. A null lookup is not
			/// cached, so it is retried on each access. The property is excluded from both
			/// serializers, so after loading it is rebuilt from mapUID.
			/// </summary>
			[IgnoreDataMember]
			[IgnoreMember]
			public MapData mapData
			{
				get
				{
					return this._mapData ?? (this._mapData = GameData.current.inventory.FindMapData(this.mapUID));
				}
			}

			/// <summary>
			/// A stop with an advID is judged by its location; otherwise it is judged by its map's
			/// category, and it is false when no map is found.
			/// </summary>
			public bool IsCave()
			{
				if (this.advID != MasterEnum.ADV.None)
				{
					MasterData.ADV mstADV = MasterData.ADV.Select(this.advID);
					return AppConst.IsRareADVDestCave(mstADV.location);
				}
				return this.mapData != null && this.mapData.category == MasterEnum.MapCategory.Cave;
			}

			/// <summary>
			/// Remaining game seconds, optionally converted to real seconds. While the speed-up is
			/// active, each real second counts for 1 + effect, so the remainder is divided by that.
			/// For example, a 30-minute stop with 600 s elapsed and effect 1.0 gives 1200 / 2 =
			/// 600.
			/// </summary>
			public float CalcRemainSeconds(bool considerFastTimeSpender)
			{
				float elapsedSeconds = this.CalcElapsedSeconds();
				float takeSeconds = (float)this.takeTime * 60f;
				float remainSeconds = Mathf.Max(0f, takeSeconds - elapsedSeconds);
				if (considerFastTimeSpender && this.itemUseFastSpendner)
				{
					remainSeconds /= 1f + VarietyParam.instance.ADVFastTimeSpendnerEffect;
				}
				return remainSeconds;
			}

			/// <summary>
			/// Real time since start, plus bonus seconds, plus effect times the real time since the
			/// speed-up was used. For example, 100 s since start, 20 bonus seconds, and a speed-up
			/// used 40 s ago with effect 0.5 give 100 + 20 + 20 = 140. The result is not capped at
			/// the take time.
			/// </summary>
			public float CalcElapsedSeconds()
			{
				if (this.status == ADVData.DestStatus.WaitStart)
				{
					return 0f;
				}
				float elapsedSeconds = (float)(GameClock.Now - this.startTime).TotalSeconds;
				elapsedSeconds += this.extraElapsedSec;
				if (this.itemUseFastSpendner)
				{
					float secondsSinceFastSpender = (float)(GameClock.Now - this.fastSpendnerUseTime).TotalSeconds;
					elapsedSeconds += secondsSinceFastSpender * VarietyParam.instance.ADVFastTimeSpendnerEffect;
				}
				return elapsedSeconds;
			}

			/// <summary>
			/// takeTime is in minutes, so a 10-minute stop expires once 600 elapsed seconds are
			/// reached.
			/// </summary>
			public bool IsTimeExpired()
			{
				float elapsedSeconds = this.CalcElapsedSeconds();
				float takeSeconds = (float)this.takeTime * 60f;
				return elapsedSeconds >= takeSeconds;
			}

			/// <summary>
			/// Predicts the game-clock moment at which the stop reaches its take time. With the
			/// speed-up, the seconds left at use, minus bonus seconds gained since then, run at 1 +
			/// effect speed from the use time: 1200 s left, 200 bonus seconds since and effect 1.0
			/// give use time + 500 s. Without the speed-up, the end is start plus take time minus
			/// the bonus, capped at the take time.
			/// </summary>
			public DateTime CalcFinishedDateTime()
			{
				DateTime predictEndTime;
				if (this.itemUseFastSpendner)
				{
					float extraSinceFastSpender = this.extraElapsedSec - this.extraElapsedSecBeforeFastSpender;
					float remainSeconds = this.fastSpendnerUsedRemainSeconds - extraSinceFastSpender;
					predictEndTime = this.fastSpendnerUseTime + TimeSpan.FromSeconds((double)(remainSeconds / (1f + VarietyParam.instance.ADVFastTimeSpendnerEffect)));
				}
				else
				{
					float extraSeconds = Mathf.Min(this.extraElapsedSec, (float)this.takeTime * 60f);
					predictEndTime = this.startTime + TimeSpan.FromMinutes((double)this.takeTime) - TimeSpan.FromSeconds((double)extraSeconds);
				}
				// Clamping to the start time means a chained next stop never begins before this
				// one did.
				if (predictEndTime < this.startTime)
				{
					Debug.LogErrorFormat("predictEndTime is under startTime.\npredictEndTime={0}\nstartTime={1}\ntakeTime={2}\nitemUseFastSpendner={3}\nfastSpendnerUseTime={4}\nextraElapsedSec={5}\nfastSpendnerUsedRemainSeconds={6}\nextraElapsedSecBeforeFastSpender={7}", new object[]
					{
						predictEndTime,
						this.startTime,
						this.takeTime,
						this.itemUseFastSpendner,
						this.fastSpendnerUseTime,
						this.extraElapsedSec,
						this.fastSpendnerUsedRemainSeconds,
						this.extraElapsedSecBeforeFastSpender
					});
					predictEndTime = this.startTime;
				}
				// A prediction more than a minute ahead of now is logged but returned unchanged.
				if (predictEndTime > GameClock.Now + TimeSpan.FromMinutes(1.0))
				{
					Debug.LogErrorFormat("predictEndTime is over Now.\npredictEndTime={0}\nstartTime={1}\ntakeTime={2}\nitemUseFastSpendner={3}\nfastSpendnerUseTime={4}\nextraElapsedSec={5}\nfastSpendnerUsedRemainSeconds={6}\nextraElapsedSecBeforeFastSpender={7}", new object[]
					{
						predictEndTime,
						this.startTime,
						this.takeTime,
						this.itemUseFastSpendner,
						this.fastSpendnerUseTime,
						this.extraElapsedSec,
						this.fastSpendnerUsedRemainSeconds,
						this.extraElapsedSecBeforeFastSpender
					});
				}
				return predictEndTime;
			}

			/// <summary>
			/// Snapshots the remaining whole seconds, the use time and the bonus seconds so far.
			/// CalcElapsedSeconds and CalcFinishedDateTime measure the speed-up from this point
			/// onward.
			/// </summary>
			public void UseFastSpender()
			{
				int elapsedSeconds = (int)this.CalcElapsedSeconds();
				int takeSeconds = this.takeTime * 60;
				int remainSeconds = Mathf.Max(0, takeSeconds - elapsedSeconds);
				this.fastSpendnerUseTime = GameClock.Now;
				this.fastSpendnerUsedRemainSeconds = (float)remainSeconds;
				this.extraElapsedSecBeforeFastSpender = this.extraElapsedSec;
				this.itemUseFastSpendner = true;
			}

			/// <summary>
			/// Uses the map's name when a map is found, and the ADV row's name otherwise.
			/// </summary>
			public string GetADVName()
			{
				if (this.mapData != null)
				{
					return this.mapData.MakeName(null);
				}
				MasterData.ADV mstADV = MasterData.ADV.Select(this.advID);
				return mstADV.name;
			}

			public void InitializeBalloon(MasterData.ADV mstADV)
			{
				this.InitializeBalloon(mstADV.takeTime, mstADV.balMinNum, mstADV.balMaxNum, mstADV.balRareRate, mstADV.balGoldR, mstADV.balGoldN);
			}

			public void InitializeBalloon(int takeTime, MapData mapData)
			{
				MapBalloon mapBalloon = MapBalloon.Select(mapData.category, mapData.level);
				this.InitializeBalloon(takeTime, mapBalloon.balMinNum, mapBalloon.balMaxNum, mapBalloon.balRareRate, mapBalloon.balGoldR, mapBalloon.balGoldN);
			}

			/// <summary>
			/// Balloon times are drawn from 0 to takeTime − 6, so a stop of 5 or fewer gets none;
			/// for example, a takeTime of 15 allows times 0–9. The count is uniform in [min, max],
			/// inclusive. Each balloon is rare with balRareRate percent odds and carries the rare
			/// or normal gold prize.
			/// </summary>
			private void InitializeBalloon(int takeTime, int balMinNum, int balMaxNum, int balRareRate, int balGoldR, int balGoldN)
			{
				int balloonTimeRange = takeTime - 5;
				if (balloonTimeRange <= 0)
				{
					this._balloons = new ADVData.Balloon[0];
					return;
				}
				int balloonNum = UnityEngine.Random.Range(balMinNum, balMaxNum + 1);
				this._balloons = new ADVData.Balloon[balloonNum];
				for (int i = 0; i < balloonNum; i++)
				{
					bool isRare = UnityEngine.Random.Range(0, 100) < balRareRate;
					ADVData.Balloon balloon = new ADVData.Balloon
					{
						rare = isRare,
						prize = ((!isRare) ? balGoldN : balGoldR),
						time = UnityEngine.Random.Range(0, balloonTimeRange),
						broken = false,
						seenByPlayer = false
					};
					this._balloons[i] = balloon;
				}
				Array.Sort<ADVData.Balloon>(this._balloons, new Comparison<ADVData.Balloon>(Destination.CompareBalloon));
			}

			/// <summary>
			/// Sorts ascending by time; subtraction cannot overflow for the small ranges drawn
			/// above.
			/// </summary>
			private static int CompareBalloon(ADVData.Balloon a, ADVData.Balloon b)
			{
				return a.time - b.time;
			}
		}

		/// <summary>
		/// Exposes an ADV row's twenty item ratios and item IDs as arrays so the item lottery can
		/// loop over them. Both arrays line up by index.
		/// </summary>
		private class GeneralADVMasterWrapper : ADVData.IADVMasterWrapper
		{
			private MasterData.ADV _mstADV;

			private int[] _itemRatioTable;

			private MasterEnum.Item[] _itemIDTable;

			public GeneralADVMasterWrapper(MasterData.ADV mstADV)
			{
				this._mstADV = mstADV;
				this._itemRatioTable = new int[]
				{
					mstADV.findItemRatio1,
					mstADV.findItemRatio2,
					mstADV.findItemRatio3,
					mstADV.findItemRatio4,
					mstADV.findItemRatio5,
					mstADV.findItemRatio6,
					mstADV.findItemRatio7,
					mstADV.findItemRatio8,
					mstADV.findItemRatio9,
					mstADV.findItemRatio10,
					mstADV.findItemRatio11,
					mstADV.findItemRatio12,
					mstADV.findItemRatio13,
					mstADV.findItemRatio14,
					mstADV.findItemRatio15,
					mstADV.findItemRatio16,
					mstADV.findItemRatio17,
					mstADV.findItemRatio18,
					mstADV.findItemRatio19,
					mstADV.findItemRatio20
				};
				this._itemIDTable = new MasterEnum.Item[]
				{
					mstADV.findItem1,
					mstADV.findItem2,
					mstADV.findItem3,
					mstADV.findItem4,
					mstADV.findItem5,
					mstADV.findItem6,
					mstADV.findItem7,
					mstADV.findItem8,
					mstADV.findItem9,
					mstADV.findItem10,
					mstADV.findItem11,
					mstADV.findItem12,
					mstADV.findItem13,
					mstADV.findItem14,
					mstADV.findItem15,
					mstADV.findItem16,
					mstADV.findItem17,
					mstADV.findItem18,
					mstADV.findItem19,
					mstADV.findItem20
				};
			}

			public int masterID
			{
				get
				{
					return (int)this._mstADV.id;
				}
			}

			public int[] mapFindRates
			{
				get
				{
					return this._mstADV.mapFindRates;
				}
			}

			public int[] itemFindNumRates
			{
				get
				{
					return this._mstADV.itemFindNumRates;
				}
			}

			public int[] itemRatioTable
			{
				get
				{
					return this._itemRatioTable;
				}
			}

			public MasterEnum.Item[] itemIDTable
			{
				get
				{
					return this._itemIDTable;
				}
			}
		}

		/// <summary>
		/// Has the same shape as GeneralADVMasterWrapper, but reads from the rare cave entry that
		/// the event data assigns to a level.
		/// </summary>
		private class RareADVCaveMasterWrapper : ADVData.IADVMasterWrapper
		{
			private ADVRareCave _mstADV;

			private int[] _itemRatioTable;

			private MasterEnum.Item[] _itemIDTable;

			public RareADVCaveMasterWrapper(int level)
			{
				// level is 1-based, so level 1 reads advRareDestCaveIDs[0].
				int levelIndex = level - 1;
				MasterEnum.ADVRareCave id = GameData.current.eventData.advRareDestCaveIDs[levelIndex];
				this._mstADV = ADVRareCave.Select(id);
				this._itemRatioTable = new int[]
				{
					this._mstADV.findItemRatio1,
					this._mstADV.findItemRatio2,
					this._mstADV.findItemRatio3,
					this._mstADV.findItemRatio4,
					this._mstADV.findItemRatio5,
					this._mstADV.findItemRatio6,
					this._mstADV.findItemRatio7,
					this._mstADV.findItemRatio8,
					this._mstADV.findItemRatio9,
					this._mstADV.findItemRatio10,
					this._mstADV.findItemRatio11,
					this._mstADV.findItemRatio12,
					this._mstADV.findItemRatio13,
					this._mstADV.findItemRatio14,
					this._mstADV.findItemRatio15,
					this._mstADV.findItemRatio16,
					this._mstADV.findItemRatio17,
					this._mstADV.findItemRatio18,
					this._mstADV.findItemRatio19,
					this._mstADV.findItemRatio20
				};
				this._itemIDTable = new MasterEnum.Item[]
				{
					this._mstADV.findItem1,
					this._mstADV.findItem2,
					this._mstADV.findItem3,
					this._mstADV.findItem4,
					this._mstADV.findItem5,
					this._mstADV.findItem6,
					this._mstADV.findItem7,
					this._mstADV.findItem8,
					this._mstADV.findItem9,
					this._mstADV.findItem10,
					this._mstADV.findItem11,
					this._mstADV.findItem12,
					this._mstADV.findItem13,
					this._mstADV.findItem14,
					this._mstADV.findItem15,
					this._mstADV.findItem16,
					this._mstADV.findItem17,
					this._mstADV.findItem18,
					this._mstADV.findItem19,
					this._mstADV.findItem20
				};
			}

			public int masterID
			{
				get
				{
					return (int)this._mstADV.id;
				}
			}

			public int[] mapFindRates
			{
				get
				{
					return this._mstADV.mapFindRates;
				}
			}

			public int[] itemFindNumRates
			{
				get
				{
					return this._mstADV.itemFindNumRates;
				}
			}

			public int[] itemRatioTable
			{
				get
				{
					return this._itemRatioTable;
				}
			}

			public MasterEnum.Item[] itemIDTable
			{
				get
				{
					return this._itemIDTable;
				}
			}
		}

		/// <summary>
		/// The common view that DetermineResultGeneral uses for item-count rates, map rates and the
		/// item tables. itemRatioTable and itemIDTable are read by the same index, so they must be
		/// the same length.
		/// </summary>
		private interface IADVMasterWrapper
		{
			int masterID { get; }

			int[] mapFindRates { get; }

			int[] itemFindNumRates { get; }

			int[] itemRatioTable { get; }

			MasterEnum.Item[] itemIDTable { get; }
		}
	}
}
