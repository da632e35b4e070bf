using AppProtos;
using UnityEngine;
using pellaNo.Objects;

/// <summary>
/// Incoming-call popup above the phone: the caller's name and picture. Tapping the phone closes
/// it and opens the phone menu.
/// </summary>
public class TextMessage : Window
{
	private static readonly string prefabPath = "Prefabs/UI/Windows/TextMessage";

	/// <summary>
	/// The caller's picture; its texture arrives once the image download completes.
	/// </summary>
	public UITexture textureCallerIcon;

	/// <summary>
	/// A popup for the NPC (unknown caller when null); null without a prefab.
	/// </summary>
	public static TextMessage Create(Npc npc)
	{
		TextMessage prefab = (TextMessage)Resources.Load(prefabPath, typeof(TextMessage));
		if (!prefab)
		{
			return null;
		}

		TextMessage window = GameObject.Instantiate(prefab);
		window.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		window.transform.localScale = Vector3.one;
		window.transform.localPosition = Vector3.zero;
		window.Init(npc);
		return window;
	}

	private void Init(Npc npc)
	{
		headerLabel.text = npc != null ? npc.displayName : Localization.Get("LOC_UI_UNKNOWN_CALLER");
		bodyLabel.text = Localization.Get("LOC_UI_INCOMING_CALL");
		if (npc != null && !string.IsNullOrEmpty(npc.imageUrl))
		{
			ImageCacheManager.Instance.GetImage(npc.imageUrl, (int)npc.version, StaticDataManager.Instance.AssetBaseUrl + npc.imageUrl, GetImageCb);
		}

		gameObject.SetActive(false);
		IsInitialized = true;
	}

	private void GetImageCb(ImageCacheManager.ImageCacheData data)
	{
		if (data.texture == null)
		{
			ImageErrorHandler.Instance.HandleError(data, GetImageCb);
		}
		else if (textureCallerIcon != null)
		{
			textureCallerIcon.mainTexture = data.texture;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
	}

	private void OnDestroy()
	{
		if (ImageCacheManager.Instance != null)
		{
			ImageCacheManager.Instance.RemoveRequest(GetImageCb);
		}
	}

	public override bool Open()
	{
		gameObject.SetActive(true);
		return base.Open();
	}
}
