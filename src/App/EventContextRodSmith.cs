/*
 * Runs a rod-smith story event as a step machine. Each StoryCmd_EventCallback call runs the step
 * held in _sequence. It may set callbackContext.jumpSeqNum to the story command's numParam to
 * branch the script, and then advances _sequence or leaves it as it is. The reward row is taken
 * from RodSmithEventReward.recoards by the saved progress: a row that names a rod gives that rod,
 * and a row with Rod.None gives a random ultimate rod. After payment the chosen rod is stored in
 * rodSmithEvent.madeRod, and that saved value sends a later run from step 0 straight to step 10,
 * which hands the rod over, clears madeRod and saves.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using App.MasterData;

namespace App
{
	public class EventContextRodSmith : EventContext
	{
		/// <summary>
		/// Normal means the reward row names a fixed rod and progress advances after delivery;
		/// Ultimate means the row's rod is Rod.None, so a random entry of Rod.ultimateRodIDs is
		/// made and progress stays put.
		/// </summary>
		private enum RodType
		{
			Normal,
			Ultimate,
		}
		
		// -------------------------------------------------
		
		private int _sequence;
		/// <summary>
		/// Set in step 1 and read in step 3 to decide what is written into madeRod.
		/// </summary>
		private RodType _rodType;
		/// <summary>
		/// Current reward row; its gold is the price shown in messages and charged in step 3, so
		/// steps 2, 3 and the message formatter need it set first.
		/// </summary>
		private RodSmithEventReward _mstRodSmith;
		
		// -------------------------------------------------
		
		public override IEnumerator StoryCmd_EventCallback(Story mstStory, StorySystem.EventCallbackContext callbackContext)
		{
			// Steps 0 to 3 run in order on successive calls, and step 10 is the resume path. After
			// a purchase _sequence becomes 4, which matches no case, so later calls only yield
			// once.
			switch(_sequence)
			{
				// まず経過を分岐
				case 0:
					// 中断データが既にあるならジャンプさせる
					if(GameData.current.eventData.rodSmithEvent.madeRod != MasterEnum.Rod.None)
					{
						// A rod was paid for but not yet handed over, so the script branches and
						// delivery resumes at step 10 on the next call.
						callbackContext.jumpSeqNum = mstStory.numParam;
						_sequence = 10;
						break;
					}
					_sequence++;
					break;
				
				// 経過と次の武器を分岐
				case 1:
					EventData.RodSmithEvent rodSmithEvent1 = GameData.current.eventData.rodSmithEvent;
					// Progress indexes the table directly: progress 1 gives the Rod_0011 row
					// costing 2000, and progress 3 gives the Rod.None row costing 5000.
					_mstRodSmith = RodSmithEventReward.recoards[rodSmithEvent1.progress];
					Debug.Log("RodSmithProgress:" + rodSmithEvent1.progress + ", makeRod:" + _mstRodSmith.rod);
					// 次の経過で通常の武器を作るなら Normal、ミャンマー武器 ならjump
					if(_mstRodSmith.rod != MasterEnum.Rod.None)
					{
						_rodType = RodType.Normal;
					}
					else
					{
						// ブックの経過処理をスキップ
						_rodType = RodType.Ultimate;
						// The jump only skips the progress narration; _sequence still advances to
						// 2 below.
						callbackContext.jumpSeqNum = mstStory.numParam;

					}
					_sequence ++;
					break;
				
				// お金が足りるか分岐
				case 2:
					// With enough money the script jumps to the confirmation; otherwise no jump is
					// set and the script runs on in order.
					if(GameData.current.IsMoneyEnought(_mstRodSmith.gold))
					{
						// 足りる
						//  確認へジャンプ
						callbackContext.jumpSeqNum = mstStory.numParam;
					}
					_sequence ++;
					break;
				
				// 確認
				case 3:
					long nowMoney = GameData.current.GetMoney();
					// Example: holding 12000 with a price of 3000 shows 9000 as the balance after
					// buying.
					long afterMoney = nowMoney - _mstRodSmith.gold;
					string msg = string.Format(LTX.Event_RodSmith_Confirm, Utility.MakeMoneyText(_mstRodSmith.gold),Utility.MakeMoneyText(nowMoney), Utility.MakeMoneyText(afterMoney));
					yield return DialogWindow.CoOpenYesNo(msg);
					
					// Noが選ばれたら
					if(DialogWindow.result == DialogWindow.Result.No)
					{
						// スキップ
						callbackContext.jumpSeqNum = mstStory.numParam;
					}
					else
					{
						// With three or more ultimate rods already owned, a second confirmation is
						// shown. Answering No at either prompt branches the script, charges
						// nothing and leaves _sequence at 3.
						if ( GameData.current.inventory.GetUltimateRodNum() >= 3 )
						{
							yield return DialogWindow.CoOpenYesNo(string.Format(LTX.Event_RodSmith_ConfirmUltimate, 3, 3, 4));
							if(DialogWindow.result == DialogWindow.Result.No)
							{
								callbackContext.jumpSeqNum = mstStory.numParam;
								break;
							}
						}
						
						// Money is taken before madeRod is written, and madeRod marks the purchase
						// as pending delivery for step 10.
						GameData.current.ConsumeMoney(_mstRodSmith.gold);
						SingletoneMonoBehaviour<AudioManager>.instance.PlaySE(MasterEnum.SoundEffect.BuyItem);
						
						EventData.RodSmithEvent rodSmithEvent = GameData.current.eventData.rodSmithEvent;
						if(_rodType == RodType.Normal)
						{
							rodSmithEvent.madeRod = _mstRodSmith.rod;
						}
						else
						{
							SetRandomSeed();
							// Random.Range with int bounds excludes the upper bound, so any index
							// from 0 to Length-1 can be picked.
							rodSmithEvent.madeRod = Rod.ultimateRodIDs[UnityEngine.Random.Range(0,Rod.ultimateRodIDs.Length)];
						}
						_sequence ++;
						
						_happenEvent.consume = true;
					}
					break;

				// Delivers the rod stored in madeRod; the row is read again because this step is
				// reached without running step 1.
				case 10:
					// 中断データから再開
					EventData.RodSmithEvent rodSmithEvent2 = GameData.current.eventData.rodSmithEvent;
					_mstRodSmith = RodSmithEventReward.recoards[rodSmithEvent2.progress];
					Rod mstRod;
					if(_mstRodSmith.rod != MasterEnum.Rod.None)
					{
						// 最初に完成だけ作って、ダイアログで所持数を+1して経過も進ませる

						mstRod = Rod.Select(rodSmithEvent2.madeRod);

						// Only the normal path advances progress, so the next visit offers the
						// following table row.
						GameData.current.inventory.AddRod(mstRod.id);
						rodSmithEvent2.progress ++;

						yield return ItemGetDialog.CoOpen(mstRod);
						
						yield return GameData.current.medalData.CoCheckAchieveRod();
					}
					else
					{
						// ミャンマー武器、経過は進めない。
						SetRandomSeed();
						mstRod = Rod.Select(rodSmithEvent2.madeRod);
						Inventory.Rod newRodData = Inventory.CreateUltimateRod(mstRod.id);
						
						// ダイアローグで完成を教える
						yield return ItemGetDialog.CoOpen(mstRod);
						
						// ミャンマー武器を所持数に追加
						var inventoryData = GameData.current.inventory;
						// Working list of owned ultimate rods with the new rod inserted at index
						// 0, so a selected index of 0 means the new rod.
						var ultimateRods = inventoryData._rodList.Where( x => x.mstRod.ultimateRod ).ToList();
						// 新しい武器を作業リストの先頭に追加
						ultimateRods.Insert(0, newRodData);

						// 追加した結果、上限を超えているかのチェック
						if ( ultimateRods.Count > 3 )
						{
							// 超えている場合は、武器選択を挟む
							yield return DialogWindow.CoOpenYes(string.Format(LTX.Event_RodSmith_DropUltimate, 3));
							
							SingletoneMonoBehaviour<UIDropRodSelect>.instance.Open(ultimateRods);
							// Polls once per frame until the drop dialog reports a result.
							while(SingletoneMonoBehaviour<UIDropRodSelect>.instance.result == UIDropRodSelect.Result.None)
							{
								yield return null;
							}

							// 捨てる指定のされた武器の、元の所持武器リスト中のインデックスを求める
							int dropIndex = SingletoneMonoBehaviour<UIDropRodSelect>.instance.selectedIndex;
							Debug.Log("Choose drop rod index: "+dropIndex);
							
							// もしダイアログでキャンセルされたら、作った武器は捨てる
							if ( dropIndex == 0  ) // 0==新しい武器
							{
								// 何もしない
							}
							else
							{
								// 所持武器リストを、作った武器で上書き
								int replaceIndex = inventoryData._rodList.IndexOf(ultimateRods[dropIndex]);	// 捨てる武器のindex
								// The dropped rod's entry in the full rod list is overwritten in
								// place, so other rods keep their indexes and the equip index
								// comparison below stays valid.
								inventoryData._rodList[replaceIndex] = newRodData;
								
								// 装備中の武器も交換
								if ( GameData.current.breederData.equipRodIndex == replaceIndex )
								{
									GameData.current.breederData.EquipRod(newRodData);
								}
							}

							// ジャンプして終了
							callbackContext.jumpSeqNum = mstStory.numParam;
						}
						else
						{
							// 超えていない場合はそのまま追加
							inventoryData.AddRod(newRodData);
						}
					}
					yield return GameData.current.medalData.CoCheckAchieveRod();
					// Clearing madeRod ends the resume state, so step 0 no longer jumps to
					// delivery.
					rodSmithEvent2.madeRod = MasterEnum.Rod.None;
					
					_happenEvent.consume = true;
					
					// 万が一の事故などを防ぎたいので
					GameData.Save();

					break;
			}
			
			yield return null;
		}
		
		
		public override string OnStoryCmd_MsgMakeRuntime(Story mstStory)
		{
			// Inserts the formatted price into the story message; _mstRodSmith must already be set
			// by step 1 or 10.
			return string.Format(mstStory.message, Utility.MakeMoneyText(_mstRodSmith.gold));
		}
	}
}
