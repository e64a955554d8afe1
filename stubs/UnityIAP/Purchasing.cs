// Stands in for Unity IAP (UnityEngine.Purchasing): the billing service. It initialises with the products that
// the ConfigurationBuilder is given (none: NoProductsAvailable) and answers every purchase as not paid
// (PaymentDeclined). Only a test's own call to UnityPurchasing.PayNextPurchase lets one purchase succeed.
// Like a real store it answers later: in the next frame, on the listener's own coroutine when it has one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace UnityEngine.Purchasing
{
	public enum ProductType { Consumable, NonConsumable, Subscription }
	public enum AppStore { NotSpecified, GooglePlay, AppleAppStore, XiaomiMiPay }
	public enum FakeStoreUIMode { Default, StandardUser, DeveloperUser }
	public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
	public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }
	public enum PurchaseProcessingResult { Complete, Pending }

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product i, PurchaseFailureReason p);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(string productId);
	}

	public interface IStoreExtension { }
	public interface IExtensionProvider { T GetExtension<T>() where T : IStoreExtension; }

	public interface IAppleExtensions : IStoreExtension
	{
		bool simulateAskToBuy { get; set; }
		void RegisterPurchaseDeferredListener(Action<Product> callback);
	}

	public interface IUnityChannelExtensions : IStoreExtension { string GetLastPurchaseError(); }

	public interface IStoreConfiguration { }
	public interface IMicrosoftConfiguration : IStoreConfiguration { bool useMockBillingSystem { get; set; } }
	public interface IUnityChannelConfiguration : IStoreConfiguration { bool fetchReceiptPayloadOnPurchase { get; set; } }

	public interface IPurchasingModule { }

	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

		public static StandardPurchasingModule Instance() { return instance; }

		public FakeStoreUIMode useFakeStoreUIMode { get; set; }
		public bool useFakeStoreAlways { get; set; }
		/// <summary>
		/// Fixed at NotSpecified in this stub, whereas Unity IAP reports the store of the platform
		/// the app runs on.
		/// </summary>
		public AppStore appStore { get { return AppStore.NotSpecified; } }
	}

	public class ProductDefinition
	{
		public ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }

		public string id { get; private set; }
		public ProductType type { get; private set; }
	}

	public class ProductMetadata
	{
		public string localizedTitle { get; internal set; }
		public string localizedPriceString { get; internal set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition, ProductMetadata metadata) { this.definition = definition; this.metadata = metadata; }

		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		/// <summary>
		/// Always true in this stub, whereas the real store gives false for products it could not
		/// fetch from the store.
		/// </summary>
		public bool availableToPurchase { get { return true; } }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		internal ProductCollection(Product[] all) { this.all = all; }

		public Product[] all { get; private set; }
		public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }

		public Product purchasedProduct { get; private set; }
	}

	// Store-specific product ids (the stand-in store uses the product's own id).
	public class IDs
	{
		/// <summary>
		/// Ignores its arguments, unlike Unity IAP, which records the id to use for the product on
		/// each named store.
		/// </summary>
		public void Add(string id, params string[] stores) { }
	}

	public class ConfigurationBuilder : IMicrosoftConfiguration, IUnityChannelConfiguration
	{
		internal readonly List<ProductDefinition> products = new List<ProductDefinition>();

		/// <summary>
		/// Ignores the modules it is given, which in Unity IAP choose the store implementation the
		/// builder configures.
		/// </summary>
		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest) { return new ConfigurationBuilder(); }

		public ConfigurationBuilder AddProduct(string id, ProductType type) { products.Add(new ProductDefinition(id, type)); return this; }
		public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs) { return AddProduct(id, type); }
		public T Configure<T>() where T : IStoreConfiguration { return (T)(object)this; }

		public bool useMockBillingSystem { get; set; }
		public bool fetchReceiptPayloadOnPurchase { get; set; }
	}

	public static class UnityPurchasing
	{
		static int paidPurchases;

		// For tests only: the next purchase is paid.
		public static void PayNextPurchase() { paidPurchases++; }

		// Initialises the store with the builder's products, named and priced from the default catalog.
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (builder.products.Count == 0)
			{
				Later(listener, () => listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable));
				return;
			}
			var catalog = ProductCatalog.LoadDefaultCatalog();
			var products = builder.products.Select(d =>
			{
				var item = catalog.allProducts.FirstOrDefault(p => p.id == d.id);
				return new Product(d, new ProductMetadata
				{
					localizedTitle = item != null ? item.defaultDescription.Title : d.id,
					localizedPriceString = item != null ? item.price : "",
				});
			});
			var store = new Store(listener, new ProductCollection(products.ToArray()));
			Later(listener, () => listener.OnInitialized(store, store));
		}

		static void Later(IStoreListener listener, Action answer)
		{
			var owner = listener as MonoBehaviour;
			if (owner != null && owner.isActiveAndEnabled) owner.StartCoroutine(Answer(answer));
			else answer();
		}

		static IEnumerator Answer(Action answer)
		{
			yield return null;
			answer();
		}

		static bool TakePayment()
		{
			if (paidPurchases == 0) return false;
			paidPurchases--;
			return true;
		}

		class Store : IStoreController, IExtensionProvider, IAppleExtensions, IUnityChannelExtensions
		{
			readonly IStoreListener listener;

			public Store(IStoreListener listener, ProductCollection products) { this.listener = listener; this.products = products; }

			public ProductCollection products { get; private set; }
			public bool simulateAskToBuy { get; set; }

			public void InitiatePurchase(string productId)
			{
				Debug.Log("Purchasing: purchase of " + productId);
				Later(listener, () => Settle(products.WithID(productId), productId));
			}

			void Settle(Product product, string productId)
			{
				if (product == null) listener.OnPurchaseFailed(new Product(new ProductDefinition(productId, ProductType.Consumable), new ProductMetadata()), PurchaseFailureReason.ProductUnavailable);
				else if (!TakePayment()) listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				else
				{
					product.receipt = string.Format("{{\"Store\":\"fake\",\"TransactionID\":\"{0}\",\"Payload\":\"\"}}", Guid.NewGuid());
					// The returned PurchaseProcessingResult is thrown away, so a Pending answer is
					// never delivered again, unlike Unity IAP, which keeps resending a pending
					// purchase until it is confirmed.
					listener.ProcessPurchase(new PurchaseEventArgs(product));
				}
			}

			public T GetExtension<T>() where T : IStoreExtension { return (T)(object)this; }
			public void RegisterPurchaseDeferredListener(Action<Product> callback) { }  // no purchase is ever deferred
			public string GetLastPurchaseError() { return "{}"; }
		}
	}

	// The product catalog (Resources/IAPProductCatalog.json): ids, types, titles and prices.
	[Serializable]
	public class ProductCatalog
	{
		public List<ProductCatalogItem> products = new List<ProductCatalogItem>();

		public ICollection<ProductCatalogItem> allProducts { get { return products; } }

		public static ProductCatalog LoadDefaultCatalog()
		{
			var asset = Resources.Load<TextAsset>("IAPProductCatalog");
			return asset == null ? new ProductCatalog() : JsonUtility.FromJson<ProductCatalog>(asset.text);
		}
	}

	[Serializable]
	public class ProductCatalogItem
	{
		public string id;
		public ProductType type;
		public List<StoreID> storeIDs = new List<StoreID>();
		public LocalizedProductDescription defaultDescription = new LocalizedProductDescription();
		public string price = "";

		public ICollection<StoreID> allStoreIDs { get { return storeIDs; } }
	}

	[Serializable]
	public class StoreID
	{
		public string store;
		public string id;
	}

	[Serializable]
	public class LocalizedProductDescription
	{
		public string title = "";
		public string description = "";

		public string Title { get { return title; } }
	}

	[Serializable]
	public class UnifiedReceipt
	{
		public string Payload;
		public string Store;
		public string TransactionID;
	}

	[Serializable]
	public class UnityChannelPurchaseReceipt
	{
		public string storeSpecificId;
		public string transactionId;
		public string orderQueryToken;
	}
}
