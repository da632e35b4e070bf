/*
 * Fills a BtnItem row with a prop's display name, hard-currency price and id, plus its click
 * callback.
 */
using UnityEngine;
using AppProtos;

public class BtnAddProp : BtnItem
{
	FurnitureItem prop;
	EventDelegate selectedCB;
	
	public void AssignPropItem(FurnitureItem prop, EventDelegate callback)
	{
		this.prop = prop;
		
		SetData(prop.displayName, prop.hardCurrencyValue, callback, false);
		this.ItemId = prop.id;
		
	}
	
}
