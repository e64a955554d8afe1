/*
 * Shows the purchase screen, with one row per entry of IAPManager.ProductIDs, and hands the chosen
 * product to IAPManager. When the layer opens, each row gets its title and price from IAPManager's
 * cached product data, and rows that cannot be bought are dimmed. Tapping a row calls
 * SetSelectedItem, which moves the cursor and lights the charge button. The charge button runs
 * CoClickGet, which asks for confirmation and then passes the product ID and three callbacks to
 * IAPManager.InitiatePurchase. The success callback adds gold and saves, the failure and deferral
 * callbacks explain the outcome in a dialog, and all of them clear the selection. _toBeBackLayer
 * picks the layer that closing returns to, and OnClose resets it.
 */
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

namespace App.Header
{
	// 購入画面
	public class UIHeader_Purchase : UILayer
	{
		// 前回のレイヤー
		public static string _toBeBackLayer = null;


		/// <summary>
		/// 項目
		/// </summary>
		class Item
		{
			/// <summary>
			/// Shown only on the selected row, and SetSelectedItem keeps at most one visible.
			/// </summary>
			public GameObject _cursor = null;					// カーソル
			public Text _price = null;							// 価格
			/// <summary>
			/// Holds the product title, which is also used in the selection and confirmation
			/// messages.
			/// </summary>
			public Text _gold = null;							// 購入できるゴールド量

			/// <summary>
			/// _graphics and _colors are parallel arrays: _colors[i] is the color _graphics[i] had
			/// when CollectGraphics ran, so dimming can always be undone.
			/// </summary>
			public Graphic[]	_graphics;							// アイコンカラー
			public Color[]		_colors;

			public void CollectGraphics(GameObject go)
			{
				_graphics = go.GetComponentsInChildrenWithThis<Graphic>();
				// The baseline is captured once, at initialization, so later tinting never changes
				// what counts as the original color.
				_colors = _graphics.Select( x => x.color ).ToArray();

			}
			public void SetColor(bool enable)
			{
				for(int i0 = 0; i0 < _graphics.Length; i0++){
					// The dimmed color is always computed from the stored original, so calling
					// SetColor(false) twice does not darken the row further.
					_graphics[i0].color = enable ? _colors[i0] : _colors[i0].MulRGB(0.5f);
				}
			}
		}


		// 項目管理データ
		private bool _initialized = false;
		private ButtonProxy _getButton;
		private Item[] _items;
		/// <summary>
		/// -1 means nothing is selected; otherwise it indexes _items and IAPManager.ProductIDs in
		/// parallel.
		/// </summary>
		private int _selectedItem = -1;


		//--------------------------------
		// Speakerを使ってメッセージ表示
		void SetInfoMessage( string msg )
		{
			InfoMessageUICtrl.instance.Display(InfoMessageWindowType.Default, msg, InfoMessageSpeeker.Nav03);
		}


		//--------------------------------
		// 前の画面に戻らせられるかどうか
		// このレイヤーの内部状態によって変わるときはオーバーライドする
		public override bool CanChangeToDefault()
		{
			// The layer has no state that blocks leaving it.
			return true;
		}

		//--------------------------------
		// 端末のBackボタンが押されたとき
		public override bool OnPushBackKey()
		{
			// The device back key does the same thing as the close button.
			OnClickClose();
			return true;
		}
		//--------------------------------
		// [イベント]初期化
		protected override void OnInitialize( UnityEngine.GameObject root )
		{
			// Listeners and items are built only once, even if this layer is initialized again.
			if (_initialized)
				return;

			_initialized = true;

			Transform trans = _rootTrans.FindRecursive("Win");

			// 項目初期化
			_items = new Item[IAPManager.ProductIDs.Length];
			// The row count comes from ProductIDs, so the layout under "Win" needs children named
			// Item0, Item1 and so on for every ID. A missing child makes Find return null and the
			// lookups below throw.
			for (int i0 = 0; i0 < IAPManager.ProductIDs.Length; i0++) {
				Item item = new Item();
				Transform itemTrans = trans.Find("Item"+i0);

				// ボタン
				int itemIndex = i0;		// [CAUTION] for文で回す場合は一時変数にindexを保持しておくこと
				itemTrans.GetComponent<UIButton>().onClick.SetListener(() => OnClickItem(itemIndex));
				item.CollectGraphics(itemTrans.gameObject);

				// Each row also needs children named "Price", "Gold" and "Cursor".
				item._price = itemTrans.Find("Price").GetComponent<Text>();
				item._gold = itemTrans.Find("Gold").GetComponent<Text>();
				item._cursor = itemTrans.Find("Cursor").gameObject;
				item._cursor.SetActive(false);

				_items[i0] = item;
			}

			// 閉じるボタン
			_rootTrans.FindRecursive("CloseButton").GetComponent<UIButton>().onClick.SetListener(OnClickClose);

			// 「チャージ」ボタン
			_getButton = new ButtonProxy(_rootTrans.FindRecursive("GetButton"), OnClickGet);
			_getButton.SetText(LTX.PurchaseUI_BuyButton);
			// The charge button starts dimmed because nothing is selected yet.
			_getButton.SetColor(false);
		}

		//--------------------------------
		// [イベント]開く
		protected override void OnOpen()
		{
			// ヘッダを書き換え
			HeaderUICtrl.instance.SetMenuWinText(LTX.PurchaseUI_Title);

			// ヘッダボタンを非表示に
			HeaderUICtrl.instance.SetVisibilityButtons(false);

			// 項目の値を更新する
			for (int i0 = 0; i0 < IAPManager.ProductIDs.Length; i0++) {
				Item item = _items[i0];
				// GetProduct returns null until IAPManager has initialized successfully, so before
				// that every row falls through to the N/A branch below.
				IAPManager.ProductCache product = IAPManager.instance.GetProduct(IAPManager.ProductIDs[i0]);
				LocalizedProductDescription p = IAPManager.instance.GetProductDescriptionFromCatalog(IAPManager.ProductIDs[i0]);
				// The title comes first from the bundled catalog description, then from the
				// store's localized title, and only as a last resort is "unknown".
				item._gold.text = (p != null) ? p.Title :
								  (product != null) ? product.localizedTitle :
								  "unknown";
				// A price is shown only when the manager is available and the cached product
				// exists and is purchasable. Otherwise the row shows the N/A text and is dimmed,
				// although it can still be selected.
				if (product != null && IAPManager.instance.available && product.available) {
					item._price.text = product.localizedPriceString;
					item.SetColor(true);
				} else {
					item._price.text = LTX.PurchaseUI_NA;
					item.SetColor(false);
				}
			}

			// 項目の選択を解除
			SetSelectedItem(-1);
			
			// メッセージ更新
			if( IAPManager.instance.available )
				SetInfoMessage(LTX.PurchaseUI_WelcomeFine);
			else
				SetInfoMessage(LTX.PurchaseUI_WelcomSomethingWrong);
		}

		//--------------------------------
		// [イベント]閉じる
		protected override void OnClose()
		{
			// ヘッダボタンを表示に
			HeaderUICtrl.instance.SetVisibilityButtons(true);
			// Cleared so that whoever opens this layer next must set the return target again.
			_toBeBackLayer = null;
		}

		//--------------------------------
		// 項目を選択
		void OnClickItem(int index)
		{
			SetSelectedItem(index);
		}

		//--------------------------------
		// 項目を選択状態にする
		void SetSelectedItem(int index)
		{
			_selectedItem = index;
			// The charge button is lit only while a row is selected; -1 dims it and hides every
			// cursor.
			_getButton.SetColor(_selectedItem >= 0);

			for (int i0 = 0; i0 < _items.Length; i0++) {
				// Example: index 2 shows only Item2's cursor, and the message names Item2's title.
				_items[i0]._cursor.SetActive(i0 == _selectedItem);
			}

			if( _selectedItem >= 0 )
				SetInfoMessage( string.Format( LTX.PurchaseUI_SelectItem, _items[_selectedItem]._gold.text ) );
		}

		//--------------------------------
		// 「チャージ」ボタン
		void OnClickGet()
		{
			// 何も選択されていなければ戻る
			if (_selectedItem < 0) {
				// The dimmed button still receives clicks, so an empty selection is handled here.
				SetInfoMessage(LTX.PurchaseUI_PushBuyNotSelected);
				return;
			}

			// IAPManager sets initialized after both successful and failed setup, so this stops
			// only purchases attempted before setup has finished.
			if (IAPManager.instance.initialized == false) {
				DialogWindow.OpenYesNo(LTX.PurchaseUI_IAPSetupFailed, LTX.Common_OK, null);
				return;
			}

			Debug.Log("OnClickGet. selected: " + _selectedItem);

			// 処理を実行
			StartCoroutine(CoClickGet(), false);
		}

		//--------------------------------
		// 「実行」処理
		IEnumerator CoClickGet()
		{
			// 購入するアイテムのIDを取得
			string productID = IAPManager.ProductIDs[_selectedItem];
			// This is -1 when the product has no gold value configured.
			int getGold = IAPManager.ProductGoldValue(productID);
			// Example: holding 999999000 and buying 5000 gives 1000004000, which is over the cap,
			// so a warning asks first. Answering Yes still continues to the confirmation.
			if (GameData.current.GetMoney() + getGold > 999999999L) {
				yield return DialogWindow.CoOpenYesNo(
					string.Format(LTX.PurchaseUI_ExceedGold, Utility.MakeMoneyText(999999999L)));
				if (DialogWindow.result != DialogWindow.Result.Yes)
					yield break;
			}

			// 確認のダイアログ
			yield return DialogWindow.CoOpenYesNo(
					string.Format(LTX.PurchaseUI_ConfirmDialog, _items[_selectedItem]._gold.text, _items[_selectedItem]._price.text));
			// Declining either dialog leaves the selection and the screen as they were.
			if (DialogWindow.result != DialogWindow.Result.Yes)
				yield break;	// 戻る

			// 課金待ちを実行する

			// ボタン無しダイアログ
			DialogWindow.OpenWithoutButtons(LTX.PurchaseUI_Purchasing);

			// The button-less dialog stays up until a callback reacts. ProcessPurchaseCallback
			// closes it, while the failure and deferral callbacks open an OK dialog.
			IAPManager.instance.InitiatePurchase(productID, ProcessPurchaseCallback, PurchaseFailedCallback, PurchaseDefferedCallback);
		}

		/// <summary>
		/// Returning true lets IAPManager report the purchase as Complete; false makes it report
		/// Pending.
		/// </summary>
		private bool ProcessPurchaseCallback( UnityEngine.Purchasing.Product product )
		{
			// ダイアログを閉じる
			DialogWindow.Close();

			// 項目の選択を解除
			SetSelectedItem(-1);

			// ProductGoldValue gives -1 for an ID outside ProductIDs or without a gold entry. In
			// that case no gold is added and false is returned.
			int gold = IAPManager.ProductGoldValue(product.definition.id);
			if (gold >= 0) {
				// ゴールドを加算し、Save!
				SetInfoMessage(LTX.PurchaseUI_SuccessedBuyMessage);
				// The gold is stored in PurchaseData and saved at once, so it is persisted before
				// IAPManager completes the transaction.
				PurchaseData.current.AddMoney(gold);
				PurchaseData.Save();
				// 購入成功報告をする
				return true;
			}
			return false;
		}

		void PurchaseFailedCallback(UnityEngine.Purchasing.Product product, UnityEngine.Purchasing.PurchaseFailureReason reason)
		{
			// 項目の選択を解除
			SetSelectedItem(-1);
			// A user cancel gets its own message; every other reason is shown in the failure text.
			if (reason == PurchaseFailureReason.UserCancelled) {
				// キャンセルだった場合
				DialogWindow.OpenYesNo(string.Format(LTX.PurchaseUI_CancelBuy), LTX.Common_OK, null);
				SetInfoMessage(LTX.PurchaseUI_CancelBuySpeakerMsg);
			} else {
				// 失敗とその他
				DialogWindow.OpenYesNo(string.Format(LTX.PurchaseUI_FailedBuy, reason), LTX.Common_OK, null);
				SetInfoMessage(LTX.PurchaseUI_FailedBuySpeakerMsg);
			}
		}

		void PurchaseDefferedCallback(UnityEngine.Purchasing.Product product)
		{
			// 項目の選択を解除
			SetSelectedItem(-1);
			// A deferred purchase (for example one waiting for a parent's approval) grants nothing
			// here.
			DialogWindow.OpenYesNo(string.Format(LTX.PurchaseUI_WaitParentApproval), LTX.Common_OK, null);
			SetInfoMessage(LTX.PurchaseUI_WaitParentApprovalSpeakerMsg);
		}

		// 閉じるボタン
		private void OnClickClose()
		{
			// Returns to whatever layer the opener stored in _toBeBackLayer.
			ChangeUI(_toBeBackLayer);
		}
	}
}
