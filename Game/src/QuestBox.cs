/*
 * Window whose overrides only defer to the base window.
 */
using UnityEngine;

public class QuestBox : Window
{

	protected override void Awake()
	{
		base.Awake();
	}
	
	protected override void Start()
	{
		base.Start();
	}
	
	protected override void Update()
	{
		base.Update();
	}
}
