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
	[MessagePackObject(true)]
	public class ADVData
	{
		public bool goingOn { get; set; }

		public Destination[] destinations { get; set; }

		public bool cancel { get; set; }

		public DateTime cancelDate { get; set; }

		public int clearCountForPresent { get; set; }

		public long lastUpdateClockTicks { get; set; }

		public ADVData()
		{
			this.destinations = null;
		}

		public void Initialize()
		{
		}

		public void StartADV(Destination[] dests)
		{
			this.goingOn = true;
			this.destinations = dests;
			this.UpdateNotification();
		}

		public void UpdateNotification()
		{
			int seconds = this.CalculateTotalRemainTime();
			SingletoneMonoBehaviour<NotificationSystem>.instance.ScheduleADV(seconds);
		}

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

		public void FinishResult()
		{
			this.goingOn = false;
			this.cancel = false;
			this.cancelDate = default(DateTime);
			this.destinations = null;
		}

		public void Cancel()
		{
			this.cancel = true;
			this.cancelDate = GameClock.Now;
			SingletoneMonoBehaviour<NotificationSystem>.instance.UnscheduleADV();
		}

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
			long num = DateTime.UtcNow.Ticks / 10000L;
			if (num <= this.lastUpdateClockTicks)
			{
				return;
			}
			this.lastUpdateClockTicks = num;
			for (int i = 0; i < this.destinations.Length; i++)
			{
				ADVData.Destination destination = this.destinations[i];
				if (destination.status != ADVData.DestStatus.Finish)
				{
					float num2 = destination.CalcElapsedSeconds();
					float num3 = (float)destination.takeTime * 60f;
					if (num2 >= num3)
					{
						destination.status = ADVData.DestStatus.Finish;
						if (i + 1 < this.destinations.Length)
						{
							this.destinations[i + 1].status = ADVData.DestStatus.Going;
							this.destinations[i + 1].startTime = destination.CalcFinishedDateTime();
						}
					}
					else
					{
						break;
					}
				}
			}
		}

		public bool IsGoingDestination()
		{
			if (this.cancel)
			{
				return false;
			}
			this.UpdateDestinationsClock();
			return this.goingOn && !this.GetLastDest().IsTimeExpired();
		}

		public bool IsGoingAndFinished()
		{
			if (this.cancel)
			{
				return true;
			}
			this.UpdateDestinationsClock();
			return this.goingOn && this.GetLastDest().IsTimeExpired();
		}

		private ADVData.Destination GetLastDest()
		{
			return this.destinations[this.destinations.Length - 1];
		}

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

		public bool IsLastDestination(ADVData.Destination dest)
		{
			return this.GetLastDest() == dest;
		}

		public int GetFinishedDestinationNum()
		{
			int num = 0;
			for (int i = 0; i < this.destinations.Length; i++)
			{
				if (this.destinations[i].status != ADVData.DestStatus.Finish)
				{
					break;
				}
				num++;
			}
			return num;
		}

		public void ConsumeMaps()
		{
			for (int i = 0; i < this.destinations.Length; i++)
			{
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

		public static void DetermineResult(ADVData.Destination destData)
		{
			destData.result = null;
			ADVResult aDVResult = null;
			if (destData.status == ADVData.DestStatus.Finish)
			{
				if (destData.mapData != null)
				{
					aDVResult = ADVData.DetermineResultByMap(destData.mapData);
				}
				else
				{
					aDVResult = ADVData.DetermineResultGeneral(destData.advID);
				}
				AchievementUtil.AddProgress(MasterEnum.AchievementKind.ADVClear, 1);
			}
			if (aDVResult != null)
			{
				aDVResult.initialize = true;
				destData.result = aDVResult;
				GameData.Save();
			}
		}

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

		private static ADVResult DetermineResultByMap(MapData mapData)
		{
			ADVResult aDVResult = new ADVResult();
			Debug.Log("======== Begin | Determine Adventure Result (Map) ========");
			switch (mapData.category)
			{
			case MasterEnum.MapCategory.Cave:
				if (mapData.masterIDs.Length != 4)
				{
					Debug.LogError("Unexpected masterID length for Cave: " + mapData);
				}
				else
				{
					MapCave mapCave = MapCave.Select((MasterEnum.MapCave)((short)mapData.masterIDs[0].GetDecrypted()));
					if (Utility.RandomRateCheck(mapCave.SPLvUpRate))
					{
						Debug.Log("Lottery levelup special");
						List<MasterEnum.Special> list = new List<MasterEnum.Special>();
						DragonData currentDragon = GameData.current.currentDragon;
						for (int i = 0; i < currentDragon.specials.Length; i++)
						{
							MasterEnum.Special special = currentDragon.specials[i];
							if (special != MasterEnum.Special.None)
							{
								Special special2 = Special.Select(special);
								if (special2.level != 3)
								{
									list.Add(special);
								}
							}
						}
						if (list.Count > 0)
						{
							aDVResult.levelupSpecial = list[UnityEngine.Random.Range(0, list.Count)];
							Debug.Log(" Levelup special: " + aDVResult.levelupSpecial);
						}
					}
					if (Utility.RandomRateCheck(mapCave.ABILvUpRate))
					{
						Debug.Log("Lottery levelup ability");
						List<MasterEnum.Ability> list2 = new List<MasterEnum.Ability>();
						DragonData currentDragon2 = GameData.current.currentDragon;
						for (int j = 0; j < currentDragon2.abilities.Length; j++)
						{
							DragonData.AbilityData abilityData = currentDragon2.abilities[j];
							if (abilityData.ID != MasterEnum.Ability.None)
							{
								if (abilityData.data.level != 3)
								{
									list2.Add(abilityData.ID);
								}
							}
						}
						if (list2.Count > 0)
						{
							aDVResult.levelupAbility = list2[UnityEngine.Random.Range(0, list2.Count)];
							Debug.Log(" Levelup ability: " + aDVResult.levelupAbility);
						}
					}
					ObscuredShort obscuredShort = mapData.masterIDs[1];
					MapStatus mapStatus = MapStatus.Select((MasterEnum.MapStatus)((short)obscuredShort.GetDecrypted()));
					int[] array = ADVData.BSkillGrowValues();
					int[] growStatusValues = GameData.current.currentDragon.GetGrowStatusValues();
					for (int k = 0; k < growStatusValues.Length; k++)
					{
						growStatusValues[k] = (int)((float)growStatusValues[k] * mapStatus.growRates[k] + (float)array[k]);
					}
					aDVResult.SetStatusValues(growStatusValues);
					aDVResult.items = new MasterEnum.Item[4];
					for (int l = 0; l < aDVResult.items.Length; l++)
					{
						Debug.Log("Slot: " + l);
						int num = UnityEngine.Random.Range(0, 2);
						Debug.Log("Get item index: " + num);
						MasterEnum.MapItem mapItem = (MasterEnum.MapItem)mapData.masterIDs[2 + num].GetDecrypted();
						Debug.Log("Get MapItem masterID: " + mapItem);
						MapItem itemNum = MapItem.Select(mapItem);
						Debug.Log("Get Item masterID: " + itemNum.item);
						aDVResult.items[l] = itemNum.item;
					}
					aDVResult.loseItemIndex = UnityEngine.Random.Range(0, aDVResult.items.Length);
					break;
				}
				break;
			case MasterEnum.MapCategory.Special:
			{
				DragonData.Specials specials = GameData.current.currentDragon.specials;
				List<int> list3 = Enumerable.ToList<int>(Enumerable.Range(0, 3));
				int num2 = (!Utility.RandomRateCheck(VarietyParam.instance.MapDoubleLearningRate)) ? 1 : 2;
				List<MasterEnum.Special> list4 = new List<MasterEnum.Special>();
				for (int m = 0; m < 3; m++)
				{
					Debug.Log("Learning special lottery: " + m);
					int index = UnityEngine.Random.Range(0, list3.Count);
					int num3 = list3[index];
					list3.RemoveAt(index);
					Debug.Log("Learning special index: " + num3);
					MasterEnum.MapSpecial mapSpecial = (MasterEnum.MapSpecial)mapData.masterIDs[num3].GetDecrypted();
					Debug.Log("Learning MapSpecial masterID: " + mapSpecial);
					MapSpecial mstMapSP = MapSpecial.Select(mapSpecial);
					Debug.Log("Learning Special masterID: " + mstMapSP.special);
					Special newNum = Special.Select(mstMapSP.special);
					bool flag = true;
					for (int n = 0; n < specials.Length; n++)
					{
						if (specials[n] != MasterEnum.Special.None)
						{
							if (specials.mstAry[n].kind == newNum.kind)
							{
								if (specials.mstAry[n].level >= newNum.level)
								{
									flag = false;
									Debug.Log("This special can't learn");
									break;
								}
							}
						}
					}
					if (list4.Any((MasterEnum.Special x) => x == mstMapSP.special))
					{
						flag = false;
						Debug.Log("This special can't learn. Already contained in candidate list");
					}
					if (flag)
					{
						list4.Add(mstMapSP.special);
						if (list4.Count >= num2)
						{
							break;
						}
					}
				}
				if (list4.Count == 0)
				{
					Debug.LogError("Learning Special failed. Was there not any learnable candidates?");
					return null;
				}
				aDVResult.learningSpecials = list4.ToArray();
				break;
			}
			case MasterEnum.MapCategory.Ability:
			{
				DragonData.AbilityData[] abilities = GameData.current.currentDragon.abilities;
				List<int> list5 = Enumerable.ToList<int>(Enumerable.Range(0, 4));
				int num4 = (!Utility.RandomRateCheck(VarietyParam.instance.MapDoubleLearningRate)) ? 1 : 2;
				List<MasterEnum.Ability> list6 = new List<MasterEnum.Ability>();
				for (int num5 = 0; num5 < 4; num5++)
				{
					Debug.Log("Learning ability lottery: " + num5);
					int index2 = UnityEngine.Random.Range(0, list5.Count);
					int num6 = list5[index2];
					list5.RemoveAt(index2);
					Debug.Log("Learning ability index: " + num6);
					MasterEnum.MapAbility mapAbility = (MasterEnum.MapAbility)mapData.masterIDs[num6].GetDecrypted();
					Debug.Log("Learning MapAbility masterID: " + mapAbility);
					MapAbility mstMapAbi = MapAbility.Select(mapAbility);
					Debug.Log("Learning Ability masterID: " + mstMapAbi.ability);
					Ability newAbi = Ability.Select(mstMapAbi.ability);
					bool flag2 = true;
					for (int num7 = 0; num7 < abilities.Length; num7++)
					{
						if (abilities[num7].ID != MasterEnum.Ability.None)
						{
							if (abilities[num7].data.kind == newAbi.kind)
							{
								if (abilities[num7].data.level >= newAbi.level)
								{
									flag2 = false;
									Debug.Log("This ability can't learn");
									break;
								}
							}
						}
					}
					if (list6.Any((MasterEnum.Ability x) => x == mstMapAbi.ability))
					{
						flag2 = false;
						Debug.Log("This ability can't learn. Already contained in candidate list");
					}
					if (flag2)
					{
						list6.Add(mstMapAbi.ability);
						if (list6.Count >= num4)
						{
							break;
						}
					}
				}
				if (list6.Count == 0)
				{
					Debug.LogError("Learning ability failed. Was there not any learnable candidates?");
					return null;
				}
				aDVResult.learningAbilities = list6.ToArray();
				break;
			}
			default:
				break;
			}
			GameData.current.advData.clearCountForPresent++;
			Debug.Log("======== Finish | Determine Adventure Result (Map) ========");
			return aDVResult;
		}

		private static ADVResult DetermineResultGeneral(MasterEnum.ADV advID)
		{
			ADVResult aDVResult = new ADVResult();
			Debug.Log("======== Begin | Determine Adventure Result ========");
			MasterData.ADV selectedADV = MasterData.ADV.Select(advID);
			DragonRace raceData = GameData.current.currentDragon.raceData;
			int[] growStatusValues = GameData.current.currentDragon.GetGrowStatusValues();
			float[] adjustRates = selectedADV.AdjustRates;
			int[] array = ADVData.BSkillGrowValues();
			for (int i = 0; i < growStatusValues.Length; i++)
			{
				growStatusValues[i] = (int)((float)growStatusValues[i] * adjustRates[i] + (float)array[i]);
			}
			aDVResult.SetStatusValues(growStatusValues);
			if (Utility.RandomRateCheck(selectedADV.SPLvUpRate))
			{
				Debug.Log("Lottery levelup special");
				List<MasterEnum.Special> list = new List<MasterEnum.Special>();
				DragonData currentDragon = GameData.current.currentDragon;
				for (int j = 0; j < currentDragon.specials.Length; j++)
				{
					MasterEnum.Special special = currentDragon.specials[j];
					if (special != MasterEnum.Special.None)
					{
						Special special2 = Special.Select(special);
						if (special2.level != 3)
						{
							list.Add(special);
						}
					}
				}
				if (list.Count > 0)
				{
					aDVResult.levelupSpecial = list[UnityEngine.Random.Range(0, list.Count)];
					Debug.Log(" Levelup special: " + aDVResult.levelupSpecial);
				}
			}
			if (Utility.RandomRateCheck(selectedADV.SPLeanRate))
			{
				Debug.Log("Lottery new special");
				List<SpecialLearningTable> list2 = new List<SpecialLearningTable>(SpecialLearningTable.recoards.Length);
				int num = 0;
				DragonData.Specials specials = GameData.current.currentDragon.specials;
				for (int k = 0; k < SpecialLearningTable.recoards.Length; k++)
				{
					SpecialLearningTable specialLearningTable = SpecialLearningTable.recoards[k];
					if (specialLearningTable.rates[raceData.seqNumber] != 0)
					{
						bool flag = true;
						Special special3 = Special.Select(specialLearningTable.special);
						for (int l = 0; l < specials.Length; l++)
						{
							if (specials[l] != MasterEnum.Special.None)
							{
								if (specials.mstAry[l].kind == special3.kind)
								{
									int num2;
									if (aDVResult.levelupSpecial != MasterEnum.Special.None && aDVResult.levelupSpecial == specials[l])
									{
										num2 = 1;
									}
									else
									{
										num2 = 0;
									}
									int num3 = num2;
									if (specials.mstAry[l].level + num3 >= special3.level)
									{
										flag = false;
										break;
									}
								}
							}
						}
						if (flag)
						{
							list2.Add(specialLearningTable);
							num += specialLearningTable.rates[raceData.seqNumber];
						}
					}
				}
				int num4 = UnityEngine.Random.Range(0, num);
				float num5 = 0f;
				for (int m = 0; m < list2.Count; m++)
				{
					SpecialLearningTable specialLearningTable2 = list2[m];
					if ((float)num4 < (float)specialLearningTable2.rates[raceData.seqNumber] + num5)
					{
						aDVResult.learningSpecials = new MasterEnum.Special[]
						{
							specialLearningTable2.special
						};
						Debug.Log(" Get special: " + aDVResult.learningSpecials);
						break;
					}
					num5 += (float)specialLearningTable2.rates[raceData.seqNumber];
				}
			}
			if (Utility.RandomRateCheck(selectedADV.ABILvUpRate))
			{
				Debug.Log("Lottery levelup ability");
				List<MasterEnum.Ability> list3 = new List<MasterEnum.Ability>();
				DragonData currentDragon2 = GameData.current.currentDragon;
				for (int n = 0; n < currentDragon2.abilities.Length; n++)
				{
					DragonData.AbilityData abilityData = currentDragon2.abilities[n];
					if (abilityData.ID != MasterEnum.Ability.None)
					{
						if (abilityData.data.level != 3)
						{
							list3.Add(abilityData.ID);
						}
					}
				}
				if (list3.Count > 0)
				{
					aDVResult.levelupAbility = list3[UnityEngine.Random.Range(0, list3.Count)];
					Debug.Log(" Levelup ability: " + aDVResult.levelupAbility);
				}
			}
			if (Utility.RandomRateCheck(selectedADV.ABILeanRate))
			{
				Debug.Log("Lottery new ability");
				List<AbilityLearningTable> list4 = new List<AbilityLearningTable>(AbilityLearningTable.recoards.Length);
				int num6 = 0;
				DragonData.AbilityData[] abilities = GameData.current.currentDragon.abilities;
				for (int num7 = 0; num7 < AbilityLearningTable.recoards.Length; num7++)
				{
					AbilityLearningTable abilityLearningTable = AbilityLearningTable.recoards[num7];
					if (abilityLearningTable.rates[raceData.seqNumber] != 0)
					{
						bool flag2 = true;
						Ability ability = Ability.Select(abilityLearningTable.ability);
						for (int num8 = 0; num8 < abilities.Length; num8++)
						{
							if (abilities[num8].ID != MasterEnum.Ability.None)
							{
								if (abilities[num8].data.kind == ability.kind)
								{
									int num2;
									if (aDVResult.levelupAbility != MasterEnum.Ability.None && aDVResult.levelupAbility == abilities[num8].ID)
									{
										num2 = 1;
									}
									else
									{
										num2 = 0;
									}
									int num9 = num2;
									if (abilities[num8].data.level + num9 >= ability.level)
									{
										flag2 = false;
										break;
									}
								}
							}
						}
						if (flag2)
						{
							list4.Add(abilityLearningTable);
							num6 += abilityLearningTable.rates[raceData.seqNumber];
						}
					}
				}
				int num10 = UnityEngine.Random.Range(0, num6);
				float num11 = 0f;
				for (int num12 = 0; num12 < list4.Count; num12++)
				{
					AbilityLearningTable abilityLearningTable2 = list4[num12];
					if ((float)num10 < (float)abilityLearningTable2.rates[raceData.seqNumber] + num11)
					{
						aDVResult.learningAbilities = new MasterEnum.Ability[]
						{
							abilityLearningTable2.ability
						};
						Debug.Log(" Get new ability: " + aDVResult.learningAbilities);
						break;
					}
					num11 += (float)abilityLearningTable2.rates[raceData.seqNumber];
				}
			}
			aDVResult.items = null;
			ADVData.IADVMasterWrapper iADVMasterWrapper;
			if (AppConst.IsRareADVDestCave(selectedADV.location))
			{
				iADVMasterWrapper = new ADVData.RareADVCaveMasterWrapper(selectedADV.level);
			}
			else
			{
				iADVMasterWrapper = new ADVData.GeneralADVMasterWrapper(selectedADV);
			}
			int num13 = 0;
			int num14 = UnityEngine.Random.Range(0, 100) + 1;
			int num15 = 0;
			for (int num16 = 0; num16 < iADVMasterWrapper.itemFindNumRates.Length; num16++)
			{
				if (num14 <= iADVMasterWrapper.itemFindNumRates[num16] + num15)
				{
					num13 = num16 + 1;
					break;
				}
				num15 += iADVMasterWrapper.itemFindNumRates[num16];
			}
			Debug.Log("Item lottery found num: " + num13);
			aDVResult.items = new MasterEnum.Item[num13];
			AchievementUtil.AddProgress(MasterEnum.AchievementKind.ADVGetItem, num13);
			int num17 = -1;
			bool rareLocation = ADVLocation.Select(selectedADV.location).rareLocation;
			if (!rareLocation)
			{
				for (int num18 = 0; num18 < num13; num18++)
				{
					float[] aDVPresentLotteryRateTable = VarietyParam.instance.ADVPresentLotteryRateTable;
					int num19 = Mathf.Max(0, Mathf.Min(GameData.current.advData.clearCountForPresent, aDVPresentLotteryRateTable.Length - 1));
					float num20 = aDVPresentLotteryRateTable[num19];
					if (Utility.RandomRateCheck(num20))
					{
						aDVResult.items[num18] = MasterEnum.Item.Item_0900;
						num17 = num18;
						Debug.Log("Won PresentItem");
						break;
					}
				}
			}
			int num21 = -1;
			if (num17 < 0 || num13 >= 2)
			{
				MapLevel mapLevel = MapLevel.None;
				int num22 = UnityEngine.Random.Range(0, 100) + 1;
				int num23 = 0;
				for (int num24 = 0; num24 < iADVMasterWrapper.mapFindRates.Length; num24++)
				{
					if (num22 <= iADVMasterWrapper.mapFindRates[num24] + num23)
					{
						mapLevel = (MapLevel)num24;
						break;
					}
					num23 += iADVMasterWrapper.mapFindRates[num24];
				}
				Debug.Log("GotMapLevel: " + mapLevel);
				if (mapLevel != MapLevel.None)
				{
					MasterEnum.MapCategory randomCategory = (MasterEnum.MapCategory)UnityEngine.Random.Range(1, 4);
					Debug.Log("MapCategory: " + randomCategory);
					num21 = UnityEngine.Random.Range(0, num13);
					if (num21 == num17)
					{
						num21 = (num17 + 1) % num13;
					}
					aDVResult.mapData = Utility.CreateMapData(randomCategory, mapLevel);
					aDVResult.items[num21] = Utility.MakeMapItemID(randomCategory, mapLevel);
				}
			}
			aDVResult.mapDataIndexInItems = num21;
			Debug.Log("GotMapIndex: " + num21);
			int[] itemRatioTable = iADVMasterWrapper.itemRatioTable;
			MasterEnum.Item[] itemIDTable = iADVMasterWrapper.itemIDTable;
			for (int num25 = 0; num25 < num13; num25++)
			{
				if (num25 != num17)
				{
					if (num25 != num21)
					{
						int num26 = UnityEngine.Random.Range(0, 100) + 1;
						int num27 = 0;
						for (int num28 = 0; num28 < itemRatioTable.Length; num28++)
						{
							if (num26 <= itemRatioTable[num28] + num27)
							{
								aDVResult.items[num25] = itemIDTable[num28];
								Debug.LogFormat(" Found Item[{0}]: {1}", new object[]
								{
									num25,
									aDVResult.items[num25]
								});
								break;
							}
							num27 += itemRatioTable[num28];
						}
					}
				}
			}
			if (AppConst.IsRareADVDestCave(selectedADV.location))
			{
				aDVResult.loseItemIndex = UnityEngine.Random.Range(0, num13);
			}
			if (num17 >= 0)
			{
				GameData.current.advData.clearCountForPresent = 0;
			}
			else
			{
				GameData.current.advData.clearCountForPresent++;
			}
			Debug.Log("======== Finish | Determine Adventure Result ========");
			return aDVResult;
		}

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
			private MapData _mapData;

			[DataMember]
			public ADVData.DestStatus status { get; set; }

			[DataMember]
			public MasterEnum.ADV advID { get; set; }

			[DataMember]
			public string mapUID { get; set; }

			[DataMember]
			public int takeTime { get; set; }

			[DataMember]
			public DateTime startTime { get; set; }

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

			[DataMember]
			public DateTime fastSpendnerUseTime { get; set; }

			[DataMember]
			public float fastSpendnerUsedRemainSeconds { get; set; }

			[DataMember]
			public float extraElapsedSecBeforeFastSpender { get; set; }

			[DataMember]
			public ADVData.Balloon[] _balloons { get; set; }

			[IgnoreDataMember]
			[IgnoreMember]
			public MapData mapData
			{
				get
				{
					return this._mapData ?? (this._mapData = GameData.current.inventory.FindMapData(this.mapUID));
				}
			}

			public bool IsCave()
			{
				if (this.advID != MasterEnum.ADV.None)
				{
					MasterData.ADV aDV = MasterData.ADV.Select(this.advID);
					return AppConst.IsRareADVDestCave(aDV.location);
				}
				return this.mapData != null && this.mapData.category == MasterEnum.MapCategory.Cave;
			}

			public float CalcRemainSeconds(bool considerFastTimeSpender)
			{
				float num = this.CalcElapsedSeconds();
				float num2 = (float)this.takeTime * 60f;
				float num3 = Mathf.Max(0f, num2 - num);
				if (considerFastTimeSpender && this.itemUseFastSpendner)
				{
					num3 /= 1f + VarietyParam.instance.ADVFastTimeSpendnerEffect;
				}
				return num3;
			}

			public float CalcElapsedSeconds()
			{
				if (this.status == ADVData.DestStatus.WaitStart)
				{
					return 0f;
				}
				float num = (float)(GameClock.Now - this.startTime).TotalSeconds;
				num += this.extraElapsedSec;
				if (this.itemUseFastSpendner)
				{
					float num2 = (float)(GameClock.Now - this.fastSpendnerUseTime).TotalSeconds;
					num += num2 * VarietyParam.instance.ADVFastTimeSpendnerEffect;
				}
				return num;
			}

			public bool IsTimeExpired()
			{
				float num = this.CalcElapsedSeconds();
				float num2 = (float)this.takeTime * 60f;
				return num >= num2;
			}

			public DateTime CalcFinishedDateTime()
			{
				DateTime dateTime;
				if (this.itemUseFastSpendner)
				{
					float num = this.extraElapsedSec - this.extraElapsedSecBeforeFastSpender;
					float num2 = this.fastSpendnerUsedRemainSeconds - num;
					dateTime = this.fastSpendnerUseTime + TimeSpan.FromSeconds((double)(num2 / (1f + VarietyParam.instance.ADVFastTimeSpendnerEffect)));
				}
				else
				{
					float num3 = Mathf.Min(this.extraElapsedSec, (float)this.takeTime * 60f);
					dateTime = this.startTime + TimeSpan.FromMinutes((double)this.takeTime) - TimeSpan.FromSeconds((double)num3);
				}
				if (dateTime < this.startTime)
				{
					Debug.LogErrorFormat("predictEndTime is under startTime.\npredictEndTime={0}\nstartTime={1}\ntakeTime={2}\nitemUseFastSpendner={3}\nfastSpendnerUseTime={4}\nextraElapsedSec={5}\nfastSpendnerUsedRemainSeconds={6}\nextraElapsedSecBeforeFastSpender={7}", new object[]
					{
						dateTime,
						this.startTime,
						this.takeTime,
						this.itemUseFastSpendner,
						this.fastSpendnerUseTime,
						this.extraElapsedSec,
						this.fastSpendnerUsedRemainSeconds,
						this.extraElapsedSecBeforeFastSpender
					});
					dateTime = this.startTime;
				}
				if (dateTime > GameClock.Now + TimeSpan.FromMinutes(1.0))
				{
					Debug.LogErrorFormat("predictEndTime is over Now.\npredictEndTime={0}\nstartTime={1}\ntakeTime={2}\nitemUseFastSpendner={3}\nfastSpendnerUseTime={4}\nextraElapsedSec={5}\nfastSpendnerUsedRemainSeconds={6}\nextraElapsedSecBeforeFastSpender={7}", new object[]
					{
						dateTime,
						this.startTime,
						this.takeTime,
						this.itemUseFastSpendner,
						this.fastSpendnerUseTime,
						this.extraElapsedSec,
						this.fastSpendnerUsedRemainSeconds,
						this.extraElapsedSecBeforeFastSpender
					});
				}
				return dateTime;
			}

			public void UseFastSpender()
			{
				int a = (int)this.CalcElapsedSeconds();
				int b = this.takeTime * 60;
				int num = Mathf.Max(0, b - a);
				this.fastSpendnerUseTime = GameClock.Now;
				this.fastSpendnerUsedRemainSeconds = (float)num;
				this.extraElapsedSecBeforeFastSpender = this.extraElapsedSec;
				this.itemUseFastSpendner = true;
			}

			public string GetADVName()
			{
				if (this.mapData != null)
				{
					return this.mapData.MakeName(null);
				}
				MasterData.ADV aDV = MasterData.ADV.Select(this.advID);
				return aDV.name;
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

			private void InitializeBalloon(int takeTime, int balMinNum, int balMaxNum, int balRareRate, int balGoldR, int balGoldN)
			{
				int num = takeTime - 5;
				if (num <= 0)
				{
					this._balloons = new ADVData.Balloon[0];
					return;
				}
				int num2 = UnityEngine.Random.Range(balMinNum, balMaxNum + 1);
				this._balloons = new ADVData.Balloon[num2];
				for (int i = 0; i < num2; i++)
				{
					bool flag = UnityEngine.Random.Range(0, 100) < balRareRate;
					ADVData.Balloon balloon = new ADVData.Balloon
					{
						rare = flag,
						prize = ((!flag) ? balGoldN : balGoldR),
						time = UnityEngine.Random.Range(0, num),
						broken = false,
						seenByPlayer = false
					};
					this._balloons[i] = balloon;
				}
				Array.Sort<ADVData.Balloon>(this._balloons, new Comparison<ADVData.Balloon>(Destination.CompareBalloon));
			}

			private static int CompareBalloon(ADVData.Balloon a, ADVData.Balloon b)
			{
				return a.time - b.time;
			}
		}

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

		private class RareADVCaveMasterWrapper : ADVData.IADVMasterWrapper
		{
			private ADVRareCave _mstADV;

			private int[] _itemRatioTable;

			private MasterEnum.Item[] _itemIDTable;

			public RareADVCaveMasterWrapper(int level)
			{
				int num = level - 1;
				MasterEnum.ADVRareCave id = GameData.current.eventData.advRareDestCaveIDs[num];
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
