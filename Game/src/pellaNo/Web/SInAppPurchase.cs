using UnityEngine;
using System.Security.Cryptography;

namespace pellaNo.Web {
	public class SInAppPurchaseProduct
	{
		public bool Available;
		public int IdHash;
		public string Id, Name, Price, Desc;
		public int RewardType, RewardAmount;		// Product 'payout'
		public float ProductPrice;
		public string PriceLocale;
	}

	public class SInAppPurchase
	{
		public string Suffix;
		public int NumProducts;
		/// <summary>
		/// A fixed MaxProducts slots. Only the first NumProducts entries are read by
		/// gtInAppPurchase.
		/// </summary>
		public SInAppPurchaseProduct[] Products = new SInAppPurchaseProduct[gtInAppPurchase.MaxProducts];

		// These values are runtime flags and can be futher extended if needed
		public double LastRefreshTime;
		public bool Refreshing;
		public bool AddedObserver;

		public string ReceiptVerificationUrl;
		public bool DoInternalReceiptVerification;
	}
}
