/*
 * Fills a button with a song type for one inspiration: SetInfo looks up that inspiration's topics,
 * shows one topic name with the inspiration's icon, and replaces the click handler.
 */
using UnityEngine;
using System.Collections.Generic;

public class BtnSongType : MonoBehaviour 
{
	#region member variables
	[SerializeField]
	private UISprite inspirationIconImg;

	[SerializeField]
	private UILabel typeNameLbl;

	[SerializeField]
	private UIButton btnConfirm;
	#endregion
	
	#region Private interface
	private void Awake()
	{
	}
	#endregion
	
	#region Public interface
	public void SetInfo(Inspiration inspiration, EventDelegate callback)
	{
		List<AppProtos.InspirationTopic> types = StaticDataManager.Instance.InspirationTopicsByInspirationType[inspiration.Type];
		
		// With int arguments Random.Range excludes the maximum, so the index stays in 0..Count-1;
		// each call may show a different name, and an empty list throws on the index.
		string curTypeName = types[Random.Range(0, types.Count)].displayName;
		typeNameLbl.text = Localization.Get(curTypeName);
		inspirationIconImg.spriteName = inspiration.ImageName;
		inspirationIconImg.MakePixelPerfect();
		
		if(btnConfirm.onClick.Count > 0)
		{
			btnConfirm.onClick.Clear();
		}
		EventDelegate.Add(btnConfirm.onClick, callback);
	}
	#endregion
}
