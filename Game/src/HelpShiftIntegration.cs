/*
 * Two plain value types hold setup options and per-user details for the Helpshift integration;
 * they hold only fields and no logic.
 */
using System.Collections.Generic;

public struct HelpshiftInitSettings
{
	public string HS_ApiKey;
	public string HS_AppID;
	public string HS_Domain;
	public string notificationIcon;
	public string notificationSound;
	public bool enableDialogUIForTablets;
	public bool enableInAppNotification;
	public string appleStoreLink;
	public string androidStoreLink;
}

public struct HelpshiftUserInfo
{
	public string userId;
	public string userName;
	public int ltv;
	public string tier;
	/// <summary>
	/// This is a reference-type list, so every copy of the struct shares the same list.
	/// </summary>
	public List<string> pendingTransactions;
	public bool firstDay;
}
