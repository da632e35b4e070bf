/*
 * Fills a BtnItem row with a contract's display name, hard-currency price and id, plus its click
 * callback.
 */
using UnityEngine;
using AppProtos;

public class BtnAddContract : BtnItem
{
	FurnitureItem contract;
	EventDelegate selectedCB;
	
	public void AssignContractItem(FurnitureItem contract, EventDelegate callback)
	{
		this.contract = contract;
		
		SetData(contract.displayName, contract.hardCurrencyValue, callback, false);
		this.ItemId = contract.id;
		
	}

}
