/*
 * Cycles a UISprite through spriteNames, showing the first name at Start and advancing one name
 * every interval seconds, wrapping back to the first after the last.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UISprite))]
public class AnimSlideshow : MonoBehaviour
{
	public List<string> spriteNames = new List<string>();

	public float interval;
	private float timer;
	private int curIdx;
	private UISprite sprite;

	void Awake()
	{
		sprite = GetComponent<UISprite>();
	}
	
	void Start()
	{
		if(sprite != null)
		{
			sprite.spriteName = spriteNames[curIdx];
		}
	}
	
	void Update()
	{
		// The timer is checked before deltaTime is added, so the swap happens on the frame after
		// the timer reaches interval.
		if(timer >= interval)
		{
			timer = 0f;
			SwapSprites();
		}
		
		timer += Time.deltaTime;
	}

	private void SwapSprites()
	{
		if(sprite != null)
		{
			curIdx++;
			
			if(curIdx == spriteNames.Count)
			{
				curIdx = 0;
			}
			
			sprite.spriteName = spriteNames[curIdx];
		}
	}
}
