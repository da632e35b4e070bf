/*
 * Builds the project-completion dialog. Init picks a localized title by project type and trims the
 * fill icons to the project controller's note potential. It then fills those icons from the
 * performance rating and lays out one reward entry per project reward. The confirm button is bound
 * to the collect callback only after the open animation finishes, and the window runs Destroy once
 * closing completes.
 */
using AppProtos;
using pellaNo.GameSystems;
using pellaNo.Manager;
using pellaNo.Objects;
using UnityEngine;

public class ProjectCompleteBox : Window
{
	[SerializeField]
	private UIButton		confirmBtn;
	[SerializeField]
	private UISprite[]		fillImgs;
	[SerializeField]
	private GameObject[]	fillImgObjects;
	[SerializeField]
	private UIGrid			fillImgGrid;
	[SerializeField]
	private UILabel			softCurrencyReward;

	[SerializeField]
	private GameObject		rewardPrefab;
	[SerializeField]
	private UIGrid			rewardGrid;

	private EventDelegate	collectCb;

	/// <summary>
	/// Chooses between the note and heart sprite sets in the three name properties below.
	/// </summary>
	private bool			isNote = true;

	private static readonly string	backgroundNoteName = "icn_ProjectNoteBG";
	private static readonly string	completedNoteName = "icn_ProjectNoteFilled";
	private static readonly string	fillNoteName = "icn_ProjectNoteProgress";

	private static readonly string	backgroundHeartName = "icn_ProjectHeartBG";
	private static readonly string	completedHeartName = "icn_ProjectHeartFilled";
	private static readonly string	fillHeartName = "icn_ProjectHeartProgress";

	private static readonly string prefabPath = "Prefabs/UI/Windows/ProjectCompleteBox";

	private string BackgroundName
	{
		get
		{
			return isNote ? backgroundNoteName : backgroundHeartName;
		}
	}
	private string CompletedName
	{
		get
		{
			return isNote ? completedNoteName : completedHeartName;
		}
	}
	private string FillName
	{
		get
		{
			return isNote ? fillNoteName : fillHeartName;
		}
	}

	/// <summary>
	/// Returns null when the prefab can't be loaded; otherwise the window is parented under the UI
	/// manager's window root and initialised inactive.
	/// </summary>
	public static ProjectCompleteBox Create(ProjectInstance completedProject, EventDelegate collectCB)
	{
		ProjectCompleteBox prefab = Resources.Load(prefabPath, typeof(ProjectCompleteBox)) as ProjectCompleteBox;
		if(prefab == false)
		{
			return null;
		}
		
		ProjectCompleteBox result = Instantiate(prefab) as ProjectCompleteBox;
		result.transform.parent = gtSingleton<UiManager>.Instance.WindowRoot;
		result.transform.localScale = Vector3.one;
		result.Init(completedProject, collectCB);
		return result;
	}

	public void Init(ProjectInstance completedProject, EventDelegate collectCB)
	{
		// Only the first call has an effect; later calls leave the window unchanged.
		if(!IsInitialized)
		{
			string		titleText = string.Empty;

			IsInitialized = true;
			
			switch (completedProject.projectDef.projectType)
			{
				case EProjectType.Concert:
				{
					// A concert gets the concert title only when its working stage has more than
					// one scene, otherwise the generic one.
					if(completedProject.projectDef.workingStage.numScenes > 1)
					{
						titleText = "LOC_UI_PROJECT_CONCERT_COMPLETE";
					}
					else
					{
						titleText = "LOC_UI_PROJECT_GENERIC_COMPLETE";
					}
				}
					break;
				
				case EProjectType.MusicVideo:
				{
					titleText = "LOC_UI_PROJECT_MUSICVIDEO_COMPLETE";
				}
					break;
				
				case EProjectType.SongRecord:
				{
					titleText = "LOC_UI_PROJECT_RECORD_COMPLETE";
				}
					break;
				
				default:
				{
					titleText = "LOC_UI_PROJECT_GENERIC_COMPLETE";
				}
					break;
			}

			headerLabel.text = Localization.Get(titleText);
			bodyLabel.text = string.Empty;

			collectCb = collectCB;

			// Registered as one-shot, so the confirm binding happens on the first open only.
			EventDelegate.Add(onOpenComplete, OnOpenCompleted, true);
			
			// Stars
			int notePotential = gtStaticComponent<ProjectManager>.Instance.ProjectController.NotePotential;
			UISprite[] motivatedSprites = new UISprite[notePotential];
			
			// Find which motivated stars we should use, and deactivate the unused ones
			for (int i = 0; i < fillImgs.Length; i++)
			{
				// Example: 5 icons and a note potential of 3 hide icons 3 and 4 and shrink
				// fillImgs to 3 entries, so later code sees only the kept icons.
				if(i < notePotential)
				{
					motivatedSprites[i] = fillImgs[i];
				}
				else
				{
					fillImgs[i].gameObject.SetActive(false);
					fillImgObjects[i].gameObject.SetActive(false);
				}
			}
			
			fillImgs = motivatedSprites;
			fillImgGrid.Reposition();
			
			UpdateProgress(completedProject);

			SetupRewardsDisplay(completedProject);
			
			gameObject.SetActive(false);
		}
	}

	protected override void Awake()
	{
		base.Awake();

		// Not one-shot, so Destroy runs whenever closing completes.
		EventDelegate.Add(onCloseComplete, new EventDelegate(Destroy), false);
	}

	protected void OnOpenCompleted()
	{
		// Also one-shot, so the collect callback leaves the confirm button's list after it first
		// runs.
		EventDelegate.Add(confirmBtn.onClick, collectCb, true);
	}

	public override bool Open()
	{
		// Init left the object inactive, so it must be activated before the base open.
		gameObject.SetActive(true);
		if(base.Open())
		{
			return true;
		}
		return false;
	}
	
	public override bool Close()
	{
		if(base.Close())
		{
			return true;
		}
		return false;
	}

	public void UpdateProgress (ProjectInstance completedProject)
	{
		float totalPerf = completedProject.basicData.performanceRating;

		int numImages = fillImgs.Length;
		int i = 0;

		// Scaled by number of imgs
		float scaledPerf = totalPerf * numImages;

		// Number of full imgs
		float filledImgs = Mathf.Clamp((int)scaledPerf, 0, numImages);

		// Left over
		float filling = scaledPerf - filledImgs;
		
		for(; i < filledImgs ; i++)
		{
			fillImgs[i].fillAmount = 1.0f;
			fillImgs[i].spriteName = CompletedName;
		}
		
		if(i < fillImgs.Length)
		{
			fillImgs[i].fillAmount = filling;
			fillImgs[i].spriteName = FillName;
			i += 1;
			
			for(; i < fillImgs.Length; i++)
			{
				// Icons after the partial one are emptied but keep their current sprite name.
				fillImgs[i].fillAmount = 0.0f;
			}
		}
	}

	private void SetupRewardsDisplay(ProjectInstance completedProject)
	{
		if(completedProject != null && completedProject.role != null)
		{
			ItemAwarded[] rewards = new ItemAwarded[completedProject.role.projectRewards.Count];
			completedProject.role.projectRewards.CopyTo(rewards, 0);

			if(rewards.Length > 0)
			{
				for(int i = 0; i < rewards.Length; i++)
				{
					// Each reward gets a prefab copy whose sprite comes from the reward type and
					// whose label shows the quantity; it is reset to unit scale and zero position
					// inside the grid.
					GameObject rewardObj = GameObject.Instantiate<GameObject>(rewardPrefab);
					UISprite rewardSprite = rewardObj.GetComponentInChildren<UISprite>();
					string name = string.Empty;

					WELBEREXUtilities.GetRewardSprite(rewards[i].item.type, out name);
					rewardSprite.spriteName = name;

					UILabel rewardLbl = rewardObj.GetComponentInChildren<UILabel>();
					rewardLbl.text = rewards[i].item.quantity.ToString();

					rewardGrid.AddChild(rewardObj.transform);
					rewardObj.transform.localScale = Vector3.one;
					rewardObj.transform.localPosition = Vector3.zero;
				}

			}
			else
			{
				UIWidget confirmClaimBtn		= confirmBtn.GetComponent<UIWidget>();
				if(confirmClaimBtn != null)
				{
					// With no rewards, the confirm button's anchors are retargeted to the body
					// label while keeping their absolute offsets.
					int absoluteTopAnchor 			= confirmClaimBtn.topAnchor.absolute;
					int absoluteBottomAnchor 		= confirmClaimBtn.bottomAnchor.absolute;

					confirmClaimBtn.topAnchor.target 	= bodyLabel.cachedTransform;
					confirmClaimBtn.topAnchor.absolute 	= absoluteTopAnchor;
					
					confirmClaimBtn.bottomAnchor.target 	= bodyLabel.cachedTransform;
					confirmClaimBtn.bottomAnchor.absolute 	= absoluteBottomAnchor;


				}
			}
			rewardGrid.repositionNow = true;
		}
		else
		{
			gtLogger.LogError("Project complete box was given a null or role-less project data object");
		}
	}

	public override bool Back()
	{
		// Back acts as confirm once the collect callback is bound; before the open finishes it
		// returns false.
		if(confirmBtn.onClick != null && confirmBtn.onClick.Count > 0)
		{
			EventDelegate.Execute(confirmBtn.onClick);
			return true;
		}
		return false;
	}
}
