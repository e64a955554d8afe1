/*
 * IAPManager is a singleton that connects the game to Unity IAP. CoSetup waits for a playable
 * scene, builds the product configuration from the default catalog, creates the receipt validator
 * and initializes Unity IAP. When the UnityChannel store is selected, it initializes only after a
 * store-service login. Unity IAP then calls back through IStoreListener: OnInitialized caches each
 * product's availability, title and price for GetProduct. ProcessPurchase, OnPurchaseFailed and
 * OnDeferred pass results on to the callbacks stored by InitiatePurchase. Those stored callbacks
 * are shared state for one purchase at a time: each handler copies them and clears them before
 * calling out. The gold for a product comes from VarietyParam, matched by the product's position
 * in ProductIDs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.Store;

#pragma warning disable 0219

namespace App
{
	/// <summary>
	/// IAP関連
	/// </summary>
	public class IAPManager : SingletoneMonoBehaviour<IAPManager>, IStoreListener
	{
#region 定義
		// 販売中のProductのIDテーブル
		public static readonly string[] ProductIDs = {
			"gold1",
			"gold2",
			"gold3",
			"gold4",
			"gold5",
        };

        // Productのプロパティをキャッシュ
        public class ProductCache
        {
            /// <summary>
            /// This is a snapshot taken once in OnInitialized; later changes in the store are not
            /// reflected.
            /// </summary>
            public string ID;
            public bool available;
            public string localizedTitle;
            public string localizedPriceString;

            public override string ToString() { return string.Format("{0}, {1}, {2}, {3}", ID, available, localizedTitle, localizedPriceString);  }
        }

        // UnityChannelの購入エラー情報
        [System.Serializable]
        public class UnityChannelPurchaseError
        {
            /// <summary>
            /// These fields are filled by JsonUtility from GetLastPurchaseError, so their names
            /// must match the JSON keys.
            /// </summary>
            public string error;
            public UnityChannelPurchaseInfo purchaseInfo;
        }

        /// <summary>
        /// JsonUtility fills a nested object field only when its type is [Serializable].
        /// </summary>
        [System.Serializable]
        public class UnityChannelPurchaseInfo
        {
            public string productCode;
            public string gameOrderId;
            public string orderQueryToken;
        }

        // コールバック定義
        public delegate bool ProcessPurchaseCallback(Product product);
        /// <summary>
        /// OnDeferred calls this when a purchase is put on hold instead of completed.
        /// </summary>
        public delegate void PurchaseDefferedCallback(Product product);
        /// <summary>
        /// Receives the store's failure reason, or SignatureInvalid when local receipt validation
        /// rejects a receipt.
        /// </summary>
        public delegate void PurchaseFailedCallback(Product product, PurchaseFailureReason reason);
#endregion

		// IAPControllerインスタンス
		private IStoreController m_Controller;  // The Unity Purchasing system.
        /// <summary>
        /// Loaded in CoSetup and null until then, so catalog lookups return null before setup.
        /// </summary>
        private ProductCatalog catalog;         // Catalog configuration object, containing all products.
        // Appleの場合の特殊処理拡張
        private IAppleExtensions m_AppleExtensions;
        private IUnityChannelExtensions m_UnityChannelExtensions;
        /// <summary>
        /// Both store flags are set in CoSetup from the runtime platform and module.appStore, and
        /// both are true only on Android.
        /// </summary>
        private bool m_IsGooglePlayStoreSelected;
        private bool m_IsUnityChannelSelected;
        // UnityChannel LoginHandler
        private UnityChannelLoginHandler unityChannelLoginHandler;
        // UnityChannelPurchaseReceiptにpayloadを含めるかどうか
        private bool m_FetchReceiptPayloadOnPurchase = false;
        // Local Receipt Validation
        private CrossPlatformValidator validator;
        // 購入処理のコールバック
        private ProcessPurchaseCallback _processCallback;
        private PurchaseFailedCallback _failedCallback;
        /// <summary>
        /// The three callbacks are set together by InitiatePurchase and cleared together by
        /// ClearCallback.
        /// </summary>
        private PurchaseDefferedCallback _defferedCallback;
        // ProductIDごとのキャッシュ
        private Dictionary<string, ProductCache> _productCacheByID = new Dictionary<string, ProductCache>();
        /// <summary>
        /// Becomes true after either a successful or a failed initialization, so it only means
        /// setup has finished.
        /// </summary>
        public bool initialized { get; set; }
        /// <summary>
        /// Becomes true only in OnInitialized; the failure path leaves it false.
        /// </summary>
        public bool available { get; set; }
        private bool isApplePlatform
        {
            // The Apple platforms here are the iPhone player, tvOS and the macOS player.
            get { return 
                    (Application.platform == RuntimePlatform.IPhonePlayer) || 
                    (Application.platform == RuntimePlatform.tvOS) ||
                    (Application.platform == RuntimePlatform.OSXPlayer); }
        }

		/// <summary>
		/// The gold is looked up by position: "gold3" is at index 2 and returns
		/// PurchaseProductGold[2]. An unknown ID, or a gold array shorter than index + 1, returns
		/// -1.
		/// </summary>
		public static int ProductGoldValue(string productID)
        {
            for (int i0 = 0; i0 < ProductIDs.Length; i0++)
            {
                if (ProductIDs[i0] == productID)
                {
                    if (i0 < VarietyParam.instance.PurchaseProductGold.Length)
                        return VarietyParam.instance.PurchaseProductGold[i0];
                    // IDs are matched by position, so there is no need to look past the first
                    // match.
                    break;
                }
            }
            return -1;
        }

        public static bool ContainProductID( string checkProductID )
        {
            // ProductIDsに含まれるかチェック
			for (int i0 = 0; i0 < ProductIDs.Length; i0++) {
				if (ProductIDs[i0] == checkProductID)
					return true;
			}
			return false;
		}

		public bool simulateAskToBuy{
			get{
				// Reads false, and the setter does nothing, until OnInitialized has obtained the
				// Apple extensions.
				return ( m_AppleExtensions == null ) ? false : m_AppleExtensions.simulateAskToBuy;
			}
			set{
				if( m_AppleExtensions == null )
					return;
				m_AppleExtensions.simulateAskToBuy = value;
			}
		}

#region Public Interface
		// Initialization procedure has succeeded
		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			Debug.Log( "IAPManager has initialized! InstanceID:" + base.gameObject.GetInstanceID() );

			m_Controller = controller;
            m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();
            m_UnityChannelExtensions = extensions.GetExtension<IUnityChannelExtensions>();

            // Deferred purchases are routed to OnDeferred, which passes them on to the stored
            // deferral callback.
            m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);

			// Purchasingの初期化終了
			initialized = true;
			// Both flags are raised before the cache is filled below.
			available = true;

			// Productの内容をProductCacheに格納
			Product[] p = controller.products.all;

            // Every product the controller reports is cached under its definition ID, including
            // products that are not in ProductIDs.
            foreach ( var v in p )
            {
                ProductCache p2 = new ProductCache();
                p2.ID = v.definition.id;
                p2.available = v.availableToPurchase;
                p2.localizedTitle = v.metadata.localizedTitle;
                p2.localizedPriceString = v.metadata.localizedPriceString;
                _productCacheByID.Add(v.definition.id, p2);
                Debug.Log("Add ProductCache: " + p2);

            }
        }

		// 初期化失敗
		public void OnInitializeFailed(InitializationFailureReason error)
		{
			Debug.LogWarning("IAPManager failed to initialize! reason: " + error + ", InstanceID:" + base.gameObject.GetInstanceID() );
			switch( error )
			{
			case InitializationFailureReason.AppNotKnown:
				Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
				break;
			case InitializationFailureReason.NoProductsAvailable:
				// Visually indicate non-availability of IAP to user (Optional)
				Debug.LogWarning("No products available for purchase!");
				break;
			case InitializationFailureReason.PurchasingUnavailable:
				// Visually indicate non-availability of IAP to user (Optional)
				Debug.LogWarning("Billing disabled!");
				break;
			}

			// Only initialized is raised here. available stays false and m_Controller stays null,
			// so GetProduct returns null and InitiatePurchase returns false.
			initialized = true;
		}

		// 購入が保留（Ask To Buyなど）になったときに呼ばれる
		void OnDeferred(Product item)
		{
			Debug.Log("IAPManager.OnDeferred");
			// The callback is copied before ClearCallback, so it can still be invoked. Clearing
			// first also means that if the callback calls InitiatePurchase, the new callbacks it
			// stores are not wiped afterwards.
			PurchaseDefferedCallback defferedCallback = _defferedCallback;

			ClearCallback();
			if( defferedCallback != null )
				defferedCallback(item);
		}

		// Product購入成功
		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e)
		{
			Debug.Log("IAPManager.ProcessPurchase Purchase OK: " + e.purchasedProduct.definition.id);
			Debug.Log("IAPManager.ProcessPurchase Receipt: " + e.purchasedProduct.receipt);

			// コールバックを退避
			ProcessPurchaseCallback	cacheCompletedCallback = _processCallback;
			PurchaseFailedCallback	cacheFailedCallback = _failedCallback;

			// Whatever happens below, this purchase's callbacks are used at most once.
			ClearCallback();

			string productID = e.purchasedProduct.definition.id;

			if (m_IsUnityChannelSelected) {
				// For the UnityChannel store, the receipt payload is only decoded and logged; it
				// does not affect the result.
				UnifiedReceipt unifiedReceipt = JsonUtility.FromJson<UnifiedReceipt>(e.purchasedProduct.receipt);
				if (unifiedReceipt != null && !string.IsNullOrEmpty(unifiedReceipt.Payload)) {
					UnityChannelPurchaseReceipt unityChannelReceipt = JsonUtility.FromJson<UnityChannelPurchaseReceipt>(unifiedReceipt.Payload);
					Debug.LogFormat("UnityChannel receipt: storeSpecificId = {0}, transactionId = {1}, orderQueryToken = {2}",
						unityChannelReceipt.storeSpecificId,
						unityChannelReceipt.transactionId,
						unityChannelReceipt.orderQueryToken);
				}
			}

			// AppleとGoogleにだけ、Local Receipt Validationを作用させる
			if ( m_IsGooglePlayStoreSelected ||
				 (m_IsUnityChannelSelected && m_FetchReceiptPayloadOnPurchase) ||
				 isApplePlatform)
			{
				// The validator throws IAPSecurityException for receipts it rejects, which the
				// catch below turns into a failure callback.
				try {
					// Local Receipt Validation
					IPurchaseReceipt[] result = validator.Validate(e.purchasedProduct.receipt);
					// There were no exceptions. Unlock premium content!
					Debug.Log("Receipt is valid. Contents:");

					// Every validated receipt entry is logged, and the entries for each store type
					// add their own fields.
					foreach( IPurchaseReceipt p1 in result )
					{
						Debug.Log(p1.productID);
						Debug.Log(p1.purchaseDate);
						Debug.Log(p1.transactionID);

						GooglePlayReceipt google = p1 as GooglePlayReceipt;
						if( null != google )
						{
							Debug.Log(google.purchaseState);
							Debug.Log(google.purchaseToken);
						}

						UnityChannelReceipt unityChannel = p1 as UnityChannelReceipt;
						if (null != unityChannel) {
							Debug.Log(unityChannel.productID);
							Debug.Log(unityChannel.purchaseDate);
							Debug.Log(unityChannel.transactionID);
						}

						AppleInAppPurchaseReceipt apple = p1 as AppleInAppPurchaseReceipt;
						if( null != apple )
						{
							Debug.Log(apple.originalTransactionIdentifier);
							Debug.Log(apple.subscriptionExpirationDate);
							Debug.Log(apple.cancellationDate);
							Debug.Log(apple.quantity);
						}

						// Example: a receipt for "gold2" arriving with an event for "gold3" throws
						// here. So does a receipt whose ID is not in ProductIDs.
						if (p1.productID != productID)
							throw new System.Exception(string.Format("ReceiptProductID missmatch. {0} != {1}", p1.productID, productID));
						if (ContainProductID(p1.productID) == false)
							throw new System.Exception(string.Format("ReceiptProductID does not contain App defined ProductID Array: {0}", p1.productID));
					}
				}
				catch (IAPSecurityException ex) {
					// The caller hears SignatureInvalid instead of the store's own reason.
					if (cacheFailedCallback != null)
						cacheFailedCallback(e.purchasedProduct, PurchaseFailureReason.SignatureInvalid);
					// 「予期していたエラー」として、Log出力だけしてreturn.
					Debug.LogWarning("IAMManager.ProcessPurchase. Invalid receipt, not unlocking content. Product: " + productID + "\nWith exception:" + ex);
                    // Complete is returned even for an invalid receipt, so the store finishes the
                    // transaction and no gold is granted.
                    return PurchaseProcessingResult.Complete;
                }
			}

			// 呼び出し元のコールバックがある場合
			if ( cacheCompletedCallback != null )
			{
				// If the callback returns false, Pending leaves the transaction unconfirmed with
				// the store and no gold is granted here.
				if (cacheCompletedCallback(e.purchasedProduct) == true )
				{
					Debug.Log( "IAMManager.ProcessPurchase ProcessCallback returned TRUE. Product: " + productID );
					return PurchaseProcessingResult.Complete;
				} else{
					Debug.LogWarning( "IAMManager.ProcessPurchase ProcessCallback returned FALSE. So return PurchaseProcessingResult.Pending. Product: " + productID );
					return PurchaseProcessingResult.Pending;
                }
			} else if (isApplePlatform) {
				// This branch is taken only when no callback is stored, for example for a purchase
				// approved after deferral, since OnDeferred has already cleared the callbacks.
				Debug.LogWarning("IAMManager.ProcessPurchase ProcessCallback == null. But this purchase has a possibility 'Ask to buy' process. Product: " + productID);


				// ASK_TO_BUYで親が同意した場合も、購入のコールも購入成功のハンドラも呼ばれないという事実がある。暫定対策
				int gold = ProductGoldValue(productID);
				// Gold is added and saved here, and the one-button PurchaseDialogWindow reports
				// it, because the purchase screen is not involved.
				if (gold >= 0) {
					PurchaseData.current.AddMoney(gold);
					PurchaseData.Save();
					PurchaseDialogWindow.Open(string.Format( LTX.PurchaseUI_SuccessedBuyDialog, Utility.MakeMoneyText(gold)));
				}

				return PurchaseProcessingResult.Complete;
			} else {
				// 到来しない処理だが、想定外で到達したときのために
				Debug.LogWarning("IAMManager.ProcessPurchase Purchase not correctly processed for product \"" + productID);
				// Off Apple platforms, a purchase with no stored callback is left Pending and
				// grants nothing.
				return PurchaseProcessingResult.Pending;
			}

		}

		// Product購入失敗
		public void OnPurchaseFailed(Product i, PurchaseFailureReason r)
		{
			if( m_IsUnityChannelSelected )
			{
				// The UnityChannel error details are only logged; the failure reason passed on is
				// still r.
				var error = m_UnityChannelExtensions.GetLastPurchaseError();
				var e = JsonUtility.FromJson<UnityChannelPurchaseError>(error);
				if( null != e && null != e.purchaseInfo )
				{
					var p = e.purchaseInfo;
					Debug.LogFormat("UnityChannel purchaseInfo: productCode = {0}, gameOrderId = {1}, orderQueryToken = {2}", 
						p.productCode, 
						p.gameOrderId, 
						p.orderQueryToken);
				}
				if (r == PurchaseFailureReason.DuplicateTransaction)
				{
					// 非消費アイテムの二重購入の場合。unlock
					Debug.Log("Duplicate transaction detected, unlock this item");
				}
			}

			// 記憶しておいたfailedCallbackへのコールバック
			PurchaseFailedCallback cacheFailed = _failedCallback;
			ClearCallback();
			if (cacheFailed != null)
				cacheFailed(i, r);

			// OpenDialogは呼び出し元のOnPurchaseFailedで処理

			Debug.LogWarning(string.Format("IAPManager.OnPurchaseFailed(product:{0}, reason:{1})", i.definition.id, r));
		}

		// キャッシュからProductを取得
		public ProductCache GetProduct(string productID)
		{
			Debug.LogFormat("GetProduct({0}) InstanceID:{1}", productID, gameObject.GetInstanceID() );

            // This returns null before a successful initialization even if the ID exists in the
            // catalog.
            if (!available)
            {
                Debug.LogWarning("IAPManager.GetProduct called when not available.");
                return null;
            }

            ProductCache result;
            if (_productCacheByID.TryGetValue(productID, out result))
            {
                return result;
            }
            return null;
        }

		// ローカライズテキストは上位からgettableにする
		public LocalizedProductDescription GetProductDescriptionFromCatalog(string productID)
		{
			if (catalog == null)
				return null;
			// The scan returns the default description of the first catalog product with a
			// matching ID, or null if none matches.
			foreach( var p in catalog.allProducts )
			{
				if (p.id != productID)
					continue;
				return p.defaultDescription;
			}
			return null;
		}

		//--------------------------------
		// Product購入を行う
		public bool InitiatePurchase(string productID, ProcessPurchaseCallback processCallback, PurchaseFailedCallback failedCallback, PurchaseDefferedCallback defferedCallback )
		{
			// Purchasingがない場合
			if (m_Controller == null) {
				// m_Controller is set only in OnInitialized, so purchases are refused until a
				// successful initialization.
				Debug.LogError("Purchase failed because Purchasing was not initialized correctly");
				return false;
			}

			// Callbackを記憶しておく
			_processCallback = processCallback;
			_failedCallback = failedCallback;
			_defferedCallback = defferedCallback;
			m_Controller.InitiatePurchase(productID);
			return true;
		}

		/// <summary>
		/// All three callbacks are cleared together, so any later event finds none.
		/// </summary>
		void ClearCallback(){ _processCallback = null; _failedCallback = null; _defferedCallback = null;	}
#endregion



        //--------------------------------
        // スタンドアロンシングルトンの初期化
        protected override void OnSystemReady()
		{
			// OnSystemReady only starts the coroutine; the real setup happens over the following
			// frames.
			StartCoroutine(CoSetup());
		}

		//-------------------------------- 
		IEnumerator CoSetup()
		{
			// シーンが確定するまで待つ
			while (true) {
				SceneName current = SceneSystem.GetCurrentSceneName();
                // Setup waits one frame at a time while the scene is None, Boot or VersionUpGuide,
                // and continues on the first frame with any other scene.
                if ( current == SceneName.None || current == SceneName.Boot || current == SceneName.VersionUpGuide ){
				} else {
					break;
				}
				yield return null;
			}
			Debug.Log("IAPManager.OnSystemReady: 0");

			var module = StandardPurchasingModule.Instance();
			Debug.Log("IAPManager.OnSystemReady: 1");

			// SimulatedPurchaseDialogを表示させるフラグ
			module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;   

			// The real store is used whenever the platform offers one.
			module.useFakeStoreAlways = false;
			Debug.Log("IAPManager.OnSystemReady: 2");

			// ConfigurationBuilderを作成する
			var builder = ConfigurationBuilder.Instance(module);
			Debug.Log("IAPManager.OnSystemReady: 3");
			// catalog is assigned before the products are built, so
			// GetProductDescriptionFromCatalog works from this point on.
			this.catalog = ProductCatalog.LoadDefaultCatalog();     // Resources/IAPProductCatalog.jsonをロードする
			Debug.Log("IAPManager.OnSystemReady: 4");


			// IAPProductCatalog.jsonにある全ての商品を構築する
			foreach (var product in catalog.allProducts)
			{
				// ストア特有のIDがある商品
				if (product.allStoreIDs.Count > 0)
				{
					// A product with store-specific IDs is registered with all of them; otherwise
					// it is registered under its catalog ID alone.
					var ids = new IDs();
					foreach (var storeID in product.allStoreIDs)
					{
						Debug.Log("IAPManager.OnSystemReady: 5");
                        ids.Add(storeID.id, storeID.store);
					}
					Debug.Log("IAPManager.OnSystemReady: 6");
					builder.AddProduct(product.id, product.type, ids);
				}
				else
				{
					Debug.Log("IAPManager.OnSystemReady: 7");
					builder.AddProduct(product.id, product.type);
				}
			}
			Debug.Log("IAPManager.OnSystemReady: 8");
			// Enables the mock billing setting in the Microsoft store configuration.
			builder.Configure<IMicrosoftConfiguration>().useMockBillingSystem = true;

            Debug.Log("IAPManager.OnSystemReady: 9");
            // The two store flags decide which receipts ProcessPurchase validates locally.
            m_IsGooglePlayStoreSelected =
                    Application.platform == RuntimePlatform.Android &&
                    module.appStore == AppStore.GooglePlay;
            Debug.Log("IAPManager.OnSystemReady: 10");
            m_IsUnityChannelSelected =
                Application.platform == RuntimePlatform.Android &&
                module.appStore == AppStore.XiaomiMiPay;
            Debug.Log("IAPManager.OnSystemReady: 11");

            // UnityChannelPurchaseReceiptにpayloadを含めるかどうか
            builder.Configure<IUnityChannelConfiguration>().fetchReceiptPayloadOnPurchase = m_FetchReceiptPayloadOnPurchase;

            // Local Receipt Validation
            string appIdentifier = Application.identifier;
			// NOTE: GooglePlayTangle.Data() can be found in the .cs file generated by the Unity
			// IAP Catalog tool.
			validator = new CrossPlatformValidator( GooglePlayTangle.Data(), AppleTangle.Data(), UnityChannelTangle.Data(), appIdentifier);

            Debug.Log("IAPManager.OnSystemReady: 12");

            // UnityIAP初期化
			System.Action initializeUnityIap = () => {
				Debug.Log("IAPManager.OnSystemReady: 13");

				// Initialize call
				UnityPurchasing.Initialize(this, builder);
				Debug.Log("IAPManager.OnSystemReady: 14");
			};
			// Only the UnityChannel store needs a store-service login before Unity IAP is
			// initialized.
			bool needExternalLogin = m_IsUnityChannelSelected;

			// UnityChannel以外はinitializeUnityIapのみ呼び出し
			if ( needExternalLogin == false )
			{
				Debug.Log("IAPManager.OnSystemReady: 15");
				initializeUnityIap();
			}
			else
			{
				Debug.Log("IAPManager.OnSystemReady: 16");
                // These credentials are passed to StoreService.Initialize for the UnityChannel
                // login.
                AppInfo appInfo = new AppInfo
                {
                    appId = "YOUR_APP_ID",
                    appKey = "YOUR_APP_KEY",
                    clientId = "YOUR_CLIENT_ID",
                    clientKey = "YOUR_CLIENT_KEY",
                    debug = false
                };

                // UnityChannel LoginHandlerを生成
                unityChannelLoginHandler = new UnityChannelLoginHandler();

                // On a login failure the error is only logged, Unity IAP is never initialized, and
                // initialized stays false.
                unityChannelLoginHandler.initializeFailedAction = (string message) => {
                    Debug.LogError("Failed to initialize and login to UnityChannel: " + message);
                };

                // Unity IAP is initialized only after the store service reports success.
                unityChannelLoginHandler.initializeSucceededAction = () => {
                    // InitializeUnityIap
                    initializeUnityIap();
                };

                // UnityChannelの初期化
                StoreService.Initialize(
                         appInfo,
                         unityChannelLoginHandler
                     );
            }
		}

#region	UnityChannelLogin
		// UnityChannel初期化・ログイン用のクラス
		private class UnityChannelLoginHandler : ILoginListener
		{
			/// <summary>
			/// ILoginListener events are forwarded to these actions, and an unset action makes its
			/// event a no-op.
			/// </summary>
			internal System.Action initializeSucceededAction;
			internal System.Action<string> initializeFailedAction;
			internal System.Action<UserInfo> loginSucceededAction;
			internal System.Action<string> loginFailedAction;

			public void OnInitialized()
			{
				if (null != initializeSucceededAction)
				{
					initializeSucceededAction();
				}
			}

			public void OnInitializeFailed(string message)
			{
				if( null != initializeFailedAction )
				{
					initializeFailedAction(message);
				}
			}

			public void OnLogin(UserInfo userInfo)
			{
				if( null != loginSucceededAction )
				{
					loginSucceededAction(userInfo);
				}
			}

			public void OnLoginFailed(string message)
			{
				if( null != loginFailedAction )
				{
					loginFailedAction(message);
				}
			}
		}
#endregion
	}
}
