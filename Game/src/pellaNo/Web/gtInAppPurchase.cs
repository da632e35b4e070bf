/*
 * Static read accessors over an SInAppPurchase product table. Each one guards against a null table
 * and an index at or past NumProducts, returning a fallback of 0, -1, an empty string or
 * "unavailable" depending on the method. As a result, only the first NumProducts slots of Products
 * are ever read.
 */
using UnityEngine;
using System.Security.Cryptography;
using pellaNo.Web;

namespace pellaNo.Web {
	public class gtInAppPurchase
	{
		/// <summary>
		/// This is the capacity of SInAppPurchase.Products. The accessors index Products up to
		/// NumProducts, so NumProducts must not exceed this value.
		/// </summary>
		public static readonly int MaxProducts = 64;
		public static readonly double InAppPurchaseMinRefreshTime = 3600;

		public static int GetNumProducts(SInAppPurchase iap)
		{
			if (iap == null)
				return 0;
			return iap.NumProducts;
		}

		public static int GetNumAvailableProducts(SInAppPurchase iap)
		{
			if (iap == null)
				return 0;

			int avail = 0;
			// Example: three products flagged available, not available and available give a count
			// of 2. Every slot below NumProducts must be non-null.
			for (int i = 0 ; i < iap.NumProducts ; i++) {
				if (iap.Products[i].Available)
					avail ++;
			}

			return avail;
		}

		public static int LookupProductIndexById(SInAppPurchase iap, int idHash)
		{
			if (iap == null)
				return -1;

			// This lookup assumes a culture-unique receipt suffix.  As such, we will only see active products for this locale for instance.
			// However, if no suffix is in use (it's an empty string), then this is an identity lookup and we can compare against any products.
			for (int i = 0; i < iap.NumProducts; ++i) {
				// Returns the first matching index in table order, checking the stored IdHash
				// before the hash that gtHelpers.Hash computes from Id. With no match, or with a
				// null table, the result is -1.
				if (iap.Products[i].IdHash == idHash)
					return i;
				if (!string.IsNullOrEmpty(iap.Suffix) && iap.Suffix[0] != '\0' && gtHelpers.Hash(iap.Products[i].Id) == idHash)
					return i;
			}

			return -1;
		}

		public static int GetProductIdHash(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return 0;
			// An out-of-range index yields -1 here, while a null table yields 0.
			if (index >= iap.NumProducts)
				return -1;

			return iap.Products [index].IdHash;
		}

		public static string GetProductId(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return string.Empty;
			if (index >= iap.NumProducts)
				return string.Empty;

			return iap.Products [index].Id;
		}

		public static string GetProductPrice(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return "unavailable";
			if (index >= iap.NumProducts)
				return "unavailable";

			return iap.Products [index].Price;
		}

		public static string GetProductPriceLocale(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return "unavailable";
			if (index >= iap.NumProducts)
				return "unavailable";

			return iap.Products [index].PriceLocale;
		}

		public static int GetProductRewardType(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return 0;
			if (index >= iap.NumProducts)
				return 0;

			return iap.Products [index].RewardType;
		}

		public static int GetProductRewardAmount(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return 0;
			if (index >= iap.NumProducts)
				return 0;

			return iap.Products [index].RewardAmount;
		}

		public static float GetProductPriceFloat(SInAppPurchase iap, int index)
		{
			// A null table or an out-of-range index gives a price of 0, which looks the same as a
			// free product.
			if (iap == null)
				return 0;
			if (index >= iap.NumProducts)
				return 0;

			return iap.Products [index].ProductPrice;
		}

		public static string GetProductName(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return "unavailable";
			if (index >= iap.NumProducts)
				return "unavailable";

			return iap.Products [index].Name;
		}

		public static string GetProductDesc(SInAppPurchase iap, int index)
		{
			if (iap == null)
				return "unavailable";
			if (index >= iap.NumProducts)
				return "unavailable";

			return iap.Products [index].Desc;
		}
	}
}
