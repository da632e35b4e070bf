// Stand-in for the Google Play in-app billing plug-in (namespace IAP). There is no store here: Init reports
// billing as not supported, no product is known, nothing is owned or pending, and a purchase never completes.
// The licence key handed to Init is not checked or kept.
using System.Collections.Generic;

namespace IAP
{
	/// <summary>A product as the store lists it.</summary>
	public class SkuInfo
	{
		public string sku;
		public string priceDisplay;
		public string currencyCode;
		public float priceValue;
	}

	/// <summary>A purchase the store has made.</summary>
	public class Purchase
	{
		public string sku;
		public string orderId;
		public string token;
		public long purchaseTime;

		/// <summary>The developer payload tying a purchase to the player and the package.</summary>
		public static string BuildDevPayload(string loginId, uint packageId, SkuInfo sku)
		{
			return loginId + ":" + packageId + ":" + (sku != null ? sku.sku : string.Empty);
		}
	}

	/// <summary>The store's entry point; every request is answered through the registered callbacks at once.</summary>
	public class IAPManager
	{
		public delegate void InitDelegate(bool isBillingSupported);
		public delegate void RequestProductsDelegate();
		public delegate void PendingPurchasesDelegate(List<Purchase> purchases);
		public delegate void PurchaseProductDelegate(Purchase purchase);
		public delegate void ConsumeProductDelegate(Purchase purchase);

		static readonly IAPManager instance = new IAPManager();

		InitDelegate onInit;
		RequestProductsDelegate onRequestProducts;
		PendingPurchasesDelegate onPendingPurchases;
		PurchaseProductDelegate onPurchaseProduct;
		ConsumeProductDelegate onConsumeProduct;
		List<SkuInfo> skus;

		public static IAPManager Instance
		{
			get { return instance; }
		}

		public void RegisterInitDelegate(InitDelegate callback)
		{
			onInit = callback;
		}

		public void RegisterRequestProductsDelegate(RequestProductsDelegate callback)
		{
			onRequestProducts = callback;
		}

		public void RegisterPendingPurchasesDelegate(PendingPurchasesDelegate callback)
		{
			onPendingPurchases = callback;
		}

		public void RegisterPurchaseProductDelegate(PurchaseProductDelegate callback)
		{
			onPurchaseProduct = callback;
		}

		public void RegisterConsumeProductDelegate(ConsumeProductDelegate callback)
		{
			onConsumeProduct = callback;
		}

		/// <summary>Connects to the store: answers that billing is not supported.</summary>
		public void Init(string licenseKey)
		{
			if (onInit != null)
			{
				onInit(false);
			}
		}

		/// <summary>Asks the store for the products: none is found.</summary>
		public void RequestProducts(string[] productIds)
		{
			skus = new List<SkuInfo>();
			if (onRequestProducts != null)
			{
				onRequestProducts();
			}
		}

		/// <summary>The products found by the last request; null before any request.</summary>
		public List<SkuInfo> GetSkus()
		{
			return skus;
		}

		/// <summary>The product with the id, or null.</summary>
		public SkuInfo GetSku(string productId)
		{
			return skus != null ? skus.Find(s => s.sku == productId) : null;
		}

		/// <summary>Asks for purchases not yet consumed: there are none.</summary>
		public void PendingPurchases()
		{
			if (onPendingPurchases != null)
			{
				onPendingPurchases(new List<Purchase>());
			}
		}

		/// <summary>Starts a purchase: it never completes, so the callback gets null.</summary>
		public void PurchaseProduct(string productId, string developerPayload)
		{
			if (onPurchaseProduct != null)
			{
				onPurchaseProduct(null);
			}
		}

		/// <summary>Consumes a purchase so it can be bought again.</summary>
		public void ConsumeProduct(Purchase purchase)
		{
			if (onConsumeProduct != null)
			{
				onConsumeProduct(purchase);
			}
		}
	}
}
