/*
 * A window holding an avatar sprite and a text label in serialized fields; every override here
 * forwards to the Window base class and returns its result unchanged.
 */
using Fabric;
using UnityEngine;

public class PhoneCall : Window
{
    [SerializeField]
    UISprite avatarImg;
    [SerializeField]
    UILabel textLabel;

	protected override void Awake ()
	{
		base.Awake ();
	}

	protected override void Start ()
	{
		base.Start ();
	}

	protected override void Update ()
	{
		base.Update ();
	}

	#region implemented abstract members of Window

	public override bool Open ()
	{
		if (base.Open ()) {
			return true;
		}

		return false;
	}

	public override bool Close ()
	{
		if (base.Close ()) {
			return true;
		}

		return false;
	}

	#endregion
}
