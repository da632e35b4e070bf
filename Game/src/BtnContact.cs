/*
 * Shows a contact's username on a UIButton and replaces earlier click delegates with the given
 * callback, so repeated assignment never stacks handlers.
 */
using UnityEngine;

using AppProtos;

[RequireComponent (typeof(UIButton))]
public class BtnContact : MonoBehaviour
{
	[SerializeField]
	UILabel nameLabel;

	UIButton button;
	
	UserPublicData contact;

	void Awake()
	{
		button = GetComponent<UIButton>();
	}

	public void AssignContact(UserPublicData user, EventDelegate callback)
	{
		contact = user;

		nameLabel.text = user.username;
	
		if (button.onClick.Count > 0) button.onClick.Clear();

		EventDelegate.Add(button.onClick, callback);
	}
	
}
