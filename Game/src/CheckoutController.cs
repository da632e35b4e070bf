using UnityEngine;

/// <summary>
/// Checkout controller. <br/>
///What: Script to check out from any store. Either it's Gem or Coin, or Both Gem and Coins. <br/>
///Where: Checkout Prefab.cs<br/>
///Why: So the Player Checkout Both, Coin/Gem. Etc. <br/>
/// </summary>
public class CheckoutController : MonoBehaviour {
	public UIButton btnKeepLooking;
	public UIButton btnBuyAll;
	
	public UIButton btnRemoveExit;
	
	public Transform parentCoinCost;
	public UILabel lblCoinCost;
	public Transform parentGemCost;
	public UILabel lblGemCost;
	
	public GameObject parentCheckout;
	
	public CheckoutController()
	{

	}
	/// <summary>
	/// A cost of zero or less hides its row, but its label text is still set.
	/// </summary>
	public void Initialize(int argGemCost, int argCoinCost)
	{
		if(argGemCost > 0)
		{
			parentGemCost.gameObject.SetActive(true);
		}
		else
		{
			parentGemCost.gameObject.SetActive(false);
		}
		lblGemCost.text = argGemCost.ToString();
		
		if(argCoinCost > 0)
		{
			parentCoinCost.gameObject.SetActive(true);
		}
		else
		{
			parentCoinCost.gameObject.SetActive(false);
		}
		lblCoinCost.text = argCoinCost.ToString();
	}
	public void HideMenu()
	{
		// Hide menu
		parentCheckout.SetActive(false);
	}
}
