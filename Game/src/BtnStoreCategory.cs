/*
 * One store category tab. AssignCategory records the content type, sets the icon through a fixed
 * type-to-sprite mapping, and replaces the click handler on the button cached in Awake.
 * SetSelected swaps which of the active and inactive sprite objects is shown.
 */
using UnityEngine;

public class BtnStoreCategory : MonoBehaviour 
{
    [SerializeField]
	private UISprite iconImg;

	[SerializeField]
	private UISprite activeSprite;
	
	[SerializeField]
	private UISprite inactiveSprite;

	private UIButton button;

	public AppProtos.OrderPackageContent.Type CategoryType
    {
        get;
        private set;
    }
    
    private void Awake()
    {
        button = GetComponent<UIButton>();
    }

    public void AssignCategory(AppProtos.OrderPackageContent.Type type, EventDelegate callback)
    {
        CategoryType = type;
        // Called after the sprite name changes so the widget takes the new sprite's native size.
        iconImg.spriteName = GetSpriteName(type);
        iconImg.MakePixelPerfect();

        if(button.onClick.Count > 0)
        {
            button.onClick.Clear();
        }
        EventDelegate.Add(button.onClick, callback);
    }
	
	public void SetSelected(bool argIsSelected)
	{
		if (argIsSelected)
		{
			activeSprite.gameObject.SetActive(true);
			inactiveSprite.gameObject.SetActive(false);
		}
		else
		{
			activeSprite.gameObject.SetActive(false);
			inactiveSprite.gameObject.SetActive(true);
		}
	}

    /// <summary>
    /// Only four content types have icons; any other type yields an empty sprite name.
    /// </summary>
    private string GetSpriteName(AppProtos.OrderPackageContent.Type type)
    {
        switch(type)
        {
        case AppProtos.OrderPackageContent.Type.HardCurrency:
            return "icn_HardCurrency";
        
        case AppProtos.OrderPackageContent.Type.SoftCurrency:
            return "icn_SoftCurrency";

        case AppProtos.OrderPackageContent.Type.Energy:
            return "icn_Energy";

        case AppProtos.OrderPackageContent.Type.Freebies:
            return "icn_StoreFreebies";
        
        default:
            return string.Empty;
        }
    }
}
