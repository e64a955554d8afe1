/*
 * Lists nearby rooms found by a BLE guest scan, lets the player pick one, and joins it. OnOpen
 * subscribes to BLEGuestSystem's discover, undiscover and enter-room events and starts a scan; the
 * discovery callbacks keep _hostList current, and _selectedItem is an index into that list. The
 * list is paged: each InfiniteScroll item is one page of _uiItemNumInPage slots, and _pageNum is
 * recomputed whenever the list changes. Deciding starts CoEnterRoom, which waits for
 * OnDidEnterRoom before switching to the VsRoom layer. OnClose unsubscribes and destroys the BLE
 * system unless a room was joined.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace App
{
	namespace Areana
	{
		public class UIAreana_VsRoomSelect : UILayer
		{
			/// <summary>
			/// Indexes into _uiMovers; MaxNum is the array size and the loop bound in ChangeMover.
			/// </summary>
			private enum MoverIndex
			{
				SelectList,
				Status,
				MaxNum,
            }

			public class StartParam
			{
				public BLESystem.PlayerData	scanPlayerData;

				public StartParam()
				{
					Clear();
				}

				public void Clear()
				{
					scanPlayerData	= null;
				}
			}
			/// <summary>
			/// Filled in by whoever opens this layer; scanPlayerData is passed to the scan and
			/// later handed to VsRoom as the guest's data, and OnClose clears it.
			/// </summary>
			public static StartParam startParam = new StartParam();

			private	UnityEngine.UI.Text		_pageIndexText = null;
			protected InfiniteScroll		_scroll = null;
			private	UIButton				_leftArrowButton = null;
			private	UIButton				_rightArrowButton = null;
			/// <summary>
			/// Index into _hostList of the selected host, or -1 when none is selected.
			/// </summary>
			protected int					_selectedItem = -1;
			/// <summary>
			/// Number of slots on one page, read once from the scroll template's child count.
			/// </summary>
			protected int					_uiItemNumInPage = 0;
			private	int						_pageIndex = 0;
			protected int					_pageNum = 0;

			private	ButtonProxy				_decideButton = null;
			private	ButtonProxy				_detailButton = null;

			private UIModule_StatusView							_uiStatusView = new UIModule_StatusView();

			private bool						_closeWithoutDestroyBLESystem = false;
			/// <summary>
			/// Set while an enter-room request is pending; OnDidEnterRoom clears it only when the
			/// peripheral ID matches, which ends the wait in CoEnterRoom.
			/// </summary>
			private string						_enterRoomPeripheralId = null;
			private	bool						_enterRoomResult = false;

			/// <summary>
			/// Hosts in discovery order; their positions are the item indexes shown in the slots
			/// and stored in _selectedItem.
			/// </summary>
			private List<HostData>				_hostList = new List<HostData>();

			private class HostData
			{
				public string				peripheralId;
				public BLESystem.PlayerData	playerData;
			};

//===============================================
//ローカル
//===============================================
			private	void	SetInfoMessage(string msg)
			{
				SingletoneMonoBehaviour<InfoMessageUICtrl>.instance.Display( InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav04 );
			}

			public override bool CanChangeToDefault()
			{
				return true;
			}

			public override bool OnPushBackKey()
			{
				OnClickClose();
				return true;
			}

//===============================================
//イベント
//===============================================
			protected override void OnInitialize( GameObject root )
			{
				OnInitialize_RoomSelect();
				OnInitialize_Status();
			}

			
			private	UIAnimator[]	_uiMovers = new UIAnimator[(int)MoverIndex.MaxNum];

			private	void	OnInitialize_RoomSelect()
			{
				Transform moverTrans = _rootTrans.Find("Mover");
				_uiMovers[(int)MoverIndex.SelectList] = moverTrans.GetComponent<UIAnimator>();

				Transform win0 = moverTrans.Find("Win0");
				{
					_pageIndexText = win0.Find("PageIndex").GetComponent<UnityEngine.UI.Text>();
					
					UnityEngine.UI.ScrollRect	uiScroll = win0.GetComponentInChildren<UnityEngine.UI.ScrollRect>();
					_scroll = uiScroll.GetComponentInChildren<InfiniteScroll>();
					
					_scroll.Initialize(OnUpdateScrollItem);
					// Runs when the visible page changes. Mathf.Max keeps the label at "1/1" when
					// no host is listed, and with zero pages both arrows are hidden because 0 < -1
					// is false.
					_scroll.onViewItemChange.AddListener( (int itemNo) => {
						_pageIndex = itemNo;
						_pageIndexText.text = string.Format("{0}/{1}", _pageIndex + 1, Mathf.Max(1, _pageNum));
						_leftArrowButton.gameObject.SetActive(_pageIndex > 0);
						_rightArrowButton.gameObject.SetActive(_pageIndex < _pageNum - 1);
					});
					
					_uiItemNumInPage	= _scroll.GetComponentInChildren<UIScrollItemsRoot>(true).transform.childCount;	// 中身は非アクティブ設定で生成されるため、取りこぼしが発生しないよう true 指定
				}
				
				_leftArrowButton	= win0.FindRecursive("LeftArrow").GetComponent<UIButton>();
				_leftArrowButton.onClick.SetListener(OnClickLeftArrow);

				_rightArrowButton	= win0.FindRecursive("RightArrow").GetComponent<UIButton>();
				_rightArrowButton.onClick.SetListener(OnClickRightArrow);
				
				_decideButton = new ButtonProxy(win0.Find("NextButton"), OnClickDecide);
				_decideButton.SetText(LTX.Common_Decide);

				_detailButton = new ButtonProxy(win0.Find("DetailButton"), OnClickDetail);
				_detailButton.SetText(LTX.Common_Detail);
				
				win0.Find("CloseButton").GetComponent<UIButton>().onClick.SetListener(OnClickClose);
			}

			private	void	OnInitialize_Status()
			{
				Transform moverTrans = _rootTrans.Find("MoverST");
				_uiMovers[(int)MoverIndex.Status] = moverTrans.GetComponent<UIAnimator>();

				_uiStatusView.OnInitialize(moverTrans, UIModule_StatusView.Mode.Album);
				
				{
					// The status view's own decide button also calls OnClickDecide, so the player
					// can join the selected room from the detail screen.
					ButtonProxy _nextButton = new ButtonProxy(moverTrans.Find("NextButton"), OnClickDecide);
					_nextButton.SetText(LTX.Common_Decide);
				}
				
				UIButton closeBtn = moverTrans.Find("CloseButton").GetComponent<UIButton>();
				// Leaving the status view returns to the list and restores the list's help
				// message, because selecting a host replaced it with room info.
				closeBtn.onClick.SetListener( () => {
					ChangeMover(MoverIndex.SelectList);
					SetRoomSelectInfoMessage();
				});
			}

			private	void	SetRoomSelectInfoMessage()
			{
				SetInfoMessage(LTX.Areana_PvP_RoomSelect_Help);
			}

			protected override void OnOpen()
			{
				SingletoneMonoBehaviour<HeaderUICtrl>.instance.SetMenuWinText(LTX.Areana_PvP_RoomSelect_WinTitle);

				// Reset on every open so that a close without a successful join tears down the BLE
				// system.
				_closeWithoutDestroyBLESystem = false;

				SetSelectedItem(null);
				SetRoomSelectInfoMessage();

				// Subscribing here and unsubscribing in OnClose keeps handlers from piling up
				// across repeated opens of the layer.
				if(BLEGuestSystem.instance == null)
				{
					BLEGuestSystem.CreateInstance();
				}
				BLEGuestSystem.instance.DiscoverPlayerEvent	+= OnDiscoverPlayer;
				BLEGuestSystem.instance.UndiscoveredPlayerEvent	+= OnUndiscoverPlayer;
				BLEGuestSystem.instance.DidEnterRoomEvent	+= OnDidEnterRoom;

				Scan();
			}

			protected override void OnClose()
			{
				if(BLEGuestSystem.instance != null)
				{
					BLEGuestSystem.instance.DiscoverPlayerEvent	-= OnDiscoverPlayer;
					BLEGuestSystem.instance.UndiscoveredPlayerEvent	-= OnUndiscoverPlayer;
					BLEGuestSystem.instance.DidEnterRoomEvent	-= OnDidEnterRoom;

					if(_closeWithoutDestroyBLESystem == false)
					{
						BLESystem.DestroyInstance();
					}
				}

                startParam.Clear();
			}

			/// <summary>
			/// Shows only the requested mover and plays its open animation. All others are
			/// deactivated first.
			/// </summary>
			private	void	ChangeMover(MoverIndex moverIndex)
			{
				for( int i=0;	i < (int)MoverIndex.MaxNum;	i++)
				{
					if( i == (int)moverIndex )
					{
						continue;
					}
					_uiMovers[i].gameObject.SetActive(false);
				}
				_uiMovers[(int)moverIndex].gameObject.SetActive(true);
				
				_uiMovers[(int)moverIndex].Open();
			}

			private	void	Scan()
			{
				Debug.Log("VsRoomSelect: Scan");

				{
					// Empties the list before rescanning; 0 hosts gives ceil(0 / n) = 0 pages, and
					// the view is reset to the first page.
					_hostList.Clear();
					
					_pageNum = Mathf.CeilToInt((float)_hostList.Count / (float)_uiItemNumInPage);
					_scroll.SetMaxScrollItem(_pageNum);
					
					_scroll.SetViewItemIndex(0);
				}

				BLEGuestSystem.ScanParam	param = new BLEGuestSystem.ScanParam(startParam.scanPlayerData);
				BLEGuestSystem.instance.ScanRoom(param);

				StartCoroutine(CoCheckError(), false);
			}

			/// <summary>
			/// Polls BLESystem once per frame for an error. On the first one it shows a dialog,
			/// returns to mode select and ends the polling.
			/// </summary>
			private IEnumerator		CoCheckError()
			{
				while(true)
				{
					string error = BLESystem.GetError();
					if(error != null)
					{
						Debug.LogWarning("VsRoomSelect: ErrorOccured: " + error);

						DialogWindow.OpenYes( LTX.Areana_PvP_Room_ErrorBLE, LTX.Common_OK );
						ChangeUI("VsModeSelect", false);

						yield break;
					}

					yield return null;
				}
			}

			private	void	OnDiscoverPlayer(string peripheralId, BLESystem.PlayerData playerData)
			{
				Debug.Log("VsRoomSelect: OnDiscoverPlayer: " + peripheralId);

				// A peripheral that is already listed has its player data replaced in place, so
				// repeated discovery does not duplicate the entry.
				HostData hostData = null;
				for( int i=0; i < _hostList.Count; i++ )
				{
					if( _hostList[i].peripheralId == peripheralId )
					{
						hostData = _hostList[i];
						break;
					}
				}
				
				if( hostData == null )
				{
					hostData = new HostData();
					hostData.peripheralId = peripheralId;
					_hostList.Add(hostData);
				}
				
				hostData.playerData = playerData;
				
				Debug.LogFormat(" - Add DragonData\n{0}", playerData.dragon != null ? playerData.dragon.data.ToString() : "MissmatchVer");
				
				// Example: 7 hosts with 3 slots per page gives ceil(7 / 3) = 3 pages.
				_pageNum = Mathf.CeilToInt((float)_hostList.Count / (float)_uiItemNumInPage);
				_scroll.SetMaxScrollItem(_pageNum);
				_scroll.RefreshScrollItem();
			}

			private	void	OnUndiscoverPlayer(string peripheralId)
			{
				// Only the first matching entry is removed. _selectedItem is kept pointing at the
				// same host: with host 4 selected and host 2 removed, it becomes 3. Removing the
				// selected host itself clears the selection.
				for( int i=_hostList.Count-1; i >= 0; i-- )
				{
					HostData data = _hostList[i];
					if( data.peripheralId != peripheralId )
					{
						continue;
					}
					
					if( i == _selectedItem )
					{
						SetSelectedItem(null);
					}
					else if( i < _selectedItem )
					{
						_selectedItem--;
					}
					_hostList.RemoveAt(i);
					
					_pageNum = Mathf.CeilToInt((float)_hostList.Count / (float)_uiItemNumInPage);
					_scroll.SetMaxScrollItem(_pageNum);
					_scroll.RefreshScrollItem();
					break;
				}
			}

			/// <summary>
			/// Fills the slots of one page. Example: page 2 with 3 slots starts at host 6; if there
			/// are 7 hosts, slot 0 shows host 6 and slots 1 and 2 are hidden.
			/// </summary>
			protected void OnUpdateScrollItem( int scrollItemIndex, GameObject scrollItemRoot )
			{
				SpriteAtlas atlasB = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsB);
				SpriteAtlas atlasP = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.IconsP);
				
				int itemIndex = scrollItemIndex * _uiItemNumInPage;

				UIScrollItemsRoot root = scrollItemRoot.GetComponentInChildren<UIScrollItemsRoot>( );
				for( int i = 0; i < root.uiItems.Length; i++ )
				{
					UIVsDragonItem	uiItem	= root.uiItems[i] as UIVsDragonItem;
					//ドラゴンが存在する場合
					if( itemIndex < _hostList.Count )
					{
						//ドラゴンのアイコン写真の部分
						uiItem._root.SetActive( true );
						// A host whose version does not match has no usable dragon data, so a
						// generic icon is shown and the rank icon is hidden.
						if(_hostList[itemIndex].playerData.missmatchedVer)
						{
							Sprite		unknownSprite = SpriteManager.GetOrLoadAtlas(SpriteAtlasID.Common).GetSprite("icon_pict_book_05");
							uiItem._faceIcon.sprite = unknownSprite;
							uiItem._rankIcon.enabled = false;
							// The cursor is reapplied on every refresh because slots are reused
							// across pages.
							uiItem._cursor.enabled	= _selectedItem == itemIndex;
							
							uiItem._button.onClick.AddListener( ( ) =>
							{
								SetSelectedItem( uiItem );
							} );
						}
						else
						{
							PvPMember.DragonInfo dragonInfo = _hostList[itemIndex].playerData.dragon;
							
							uiItem._faceIcon.sprite = atlasP.GetSprite(string.Format("icon_dragon_{0}",dragonInfo.data.IDStr));
							uiItem._rankIcon.enabled = true;
							uiItem._rankIcon.sprite = atlasB.GetSprite(AppPath.RankIconName(dragonInfo.data.rank));
							
							uiItem._cursor.enabled	 = _selectedItem == itemIndex;
							
							uiItem._button.onClick.AddListener( ( ) =>
							{
								SetSelectedItem( uiItem );
							} );
						}
						
						itemIndex++;
					}
					else
					{
						uiItem._root.SetActive( false );
					}
				}
			}

			/// <summary>
			/// Passing null clears the selection and disables the decide and detail buttons.
			/// Otherwise the previous cursor is turned off, the item's index is checked against the
			/// current list, and the info message shows either a version warning or the host
			/// dragon's name, race and battle totals.
			/// </summary>
			private	void	SetSelectedItem( UIVsDragonItem uiItem )
			{
				//選択状態の解除
				if(_selectedItem >= 0)
				{
					// The previous item may sit on another page, so the scroll is asked to find
					// its slot by item index.
					_scroll.PerformItemInPages<UIVsDragonItem>( _selectedItem, (item)=>{ item._cursor.enabled = false; } );
				}

				if ( uiItem != null )
				{
					if(uiItem.itemIndex < 0 || uiItem.itemIndex >= _hostList.Count )
					{
						Debug.LogErrorFormat( "Unexpected itemIndex:{0}, dragonsNum:{1}", uiItem.itemIndex, _hostList.Count );
						return;
					}

					_selectedItem = uiItem.itemIndex;
					uiItem._cursor.enabled = true;
				
					// 詳細情報を表示.
					string message = null;
					if(_hostList[_selectedItem].playerData.missmatchedVer)
					{
						// A version-mismatched room can be selected but not joined or inspected.
						_decideButton.SetInteractive(false);
						_detailButton.SetInteractive(false);

						message = LTX.Areana_PvP_RoomSelect_VersionMissmatch;
					}
					else
					{
						_decideButton.SetInteractive(true);
						_detailButton.SetInteractive(true);

						PvPMember.DragonInfo dragonInfo = _hostList[_selectedItem].playerData.dragon;

						message = string.Format( LTX.Areana_PvP_RoomSelect_RoomInfo,
							dragonInfo.data.name,
							dragonInfo.data.raceData.name,
							dragonInfo.battleResult.totalBattle,
							dragonInfo.battleResult.totalWin
						);
					}

					SetInfoMessage(message);
				}
				else
				{
					_selectedItem = -1;
					_decideButton.SetInteractive(false);
					_detailButton.SetInteractive(false);
				}
			}

			private	void	OnClickDecide()
			{
				if(_selectedItem < 0)
				{
					return;
				}

				StartCoroutine(CoEnterRoom(_hostList[_selectedItem]), false);
			}

			/// <summary>
			/// Records the target peripheral and resets the result before BeginEnterRoom, so a
			/// callback that arrives at once can still be matched. A failed request shows the join
			/// error right away.
			/// </summary>
			private IEnumerator		CoEnterRoom( HostData hostData )
			{
				Debug.Log("CoEnterRoom: peripheral:" + hostData.peripheralId);
				
				_enterRoomPeripheralId	= hostData.peripheralId;
				_enterRoomResult		= false;
				if(!BLEGuestSystem.instance.BeginEnterRoom(hostData.peripheralId))
				{
					DialogWindow.OpenYes(LTX.Areana_PvP_RoomSelect_JoinRoomError, LTX.Common_OK);
					yield break;
				}

				Debug.Log("CoEnterRoom: Wait enter");
				// Waits one frame at a time until OnDidEnterRoom reports this peripheral.
				while(_enterRoomPeripheralId != null)
				{
					yield return null;
				}
				DialogWindow.Close();
				Debug.Log("CoEnterRoom: Finish wait");

				if(!_enterRoomResult)
				{					
					DialogWindow.OpenYes(LTX.Areana_PvP_RoomSelect_JoinRoomError, LTX.Common_OK);
					yield break;
				}

				// Keeps OnClose from destroying the BLE system, which the VsRoom layer uses for
				// the joined connection.
				_closeWithoutDestroyBLESystem = true;
				
				UIAreana_VsRoom.startParam.hostPlayerData	= hostData.playerData;
				UIAreana_VsRoom.startParam.guestPlayerData	= startParam.scanPlayerData;
				UIAreana_VsRoom.startParam.peripheralId		= hostData.peripheralId;
				// This side joined as a guest, so VsRoom is opened as the non-host.
				UIAreana_VsRoom.startParam.host				= false;
				ChangeUI("VsRoom", false);
			}

			private void	OnDidEnterRoom(string peripheralId, bool result)
			{
				Debug.Log("OnDidEnterRoom: pid:" + peripheralId + ", ret:" + result);

				// Replies for any other peripheral are ignored, so a stale reply cannot end the
				// current wait.
				if(_enterRoomPeripheralId == peripheralId)
				{		
					_enterRoomPeripheralId	= null;
					_enterRoomResult		= result;
				}
			}

			/// <summary>
			/// Opens the status view only when the selected host has dragon data. A
			/// version-mismatched host fails the dragon check and does nothing.
			/// </summary>
			private	void	OnClickDetail()
			{
				if(_selectedItem < 0)
				{
					return;
				}
				if(_hostList[_selectedItem] == null)
				{
					return;
				}
				if(_hostList[_selectedItem].playerData == null)
				{
					return;
				}
				if(_hostList[_selectedItem].playerData.dragon == null)
				{
					return;
				}

				ChangeMover(MoverIndex.Status);

				_uiStatusView.OnOpen(_hostList[_selectedItem].playerData.dragon.data);
			}

			/// <summary>
			/// Only moves the scroll; _pageIndex and the arrow states are updated by the
			/// onViewItemChange listener.
			/// </summary>
			private	void	OnClickLeftArrow()
			{
				if( _pageIndex > 0 )
				{
					_scroll.SetViewItemIndex( _pageIndex - 1 );
				}
			}
			
			private	void	OnClickRightArrow()
			{
				if( _pageIndex < _pageNum - 1)
				{
					_scroll.SetViewItemIndex( _pageIndex + 1 );
				}
			}
			
			/// <summary>
			/// Also used for the back key, through OnPushBackKey.
			/// </summary>
			private	void	OnClickClose()
			{
				ChangeUI("VsModeSelect", false);
			}
		}
	}
}
