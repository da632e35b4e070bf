/*
 * Tracks the player's inspiration for each type and a running total against a maximum of 100, and
 * refreshes the inspiration HUD after each change. The per-type entries come from static data, and
 * setters and increments address them by position, so the list must hold each type at index
 * (int)type - 1. The running total is kept in step with the per-type values.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using UnityEngine;

public class PlayerInspiration
{
    public List<Inspiration> InspirationValues;
    private int maxTotalInspiration = 1;
    private int numTotalInspiration = 0;
    public PlayerInspiration()
	    {
	        this.numTotalInspiration = 0;
	        this.maxTotalInspiration = 100;
	        this.InspirationValues = StaticDataManager.Instance.InspirationType;
	        this.InspirationValues = ListExtension.SortByField(this.InspirationValues, i => (int)i.Type, false);
	    }
	
	    public int MaxTotalInspiration
	    {
	        get
	        {
	            return maxTotalInspiration;
	        }
	    }
	
	    public float GetPercentFilled()
	    {
	        // Fraction of the maximum reached, capped at 1: a total of 40 gives 0.4, and a total
	        // of 150 gives 1.
	        return Mathf.Min(this.numTotalInspiration / (float)this.maxTotalInspiration, 1);
	    }
	
	    public void SetInspiration(InspirationTypeEnum type, int value)
	    {
	        this.InspirationValues[(int) type - 1].InspirationValue = value;
	        // The total is rebuilt by summing every entry, so it is correct whatever its previous
	        // value was.
	        this.numTotalInspiration = 0;
	
	        for (int i = 0; i < this.InspirationValues.Count; i++)
	        {
	            this.numTotalInspiration = this.numTotalInspiration + InspirationValues[i].InspirationValue;
	        }
	
	        // The HUD refresh is skipped when no HudManager instance exists.
	        if (pellaNo.Objects.gtSingleton<HudManager>.Instance != null)
	        {
	            pellaNo.Objects.gtSingleton<HudManager>.Instance.InspirationHud.UpdateInspiration();
	        }
	    }
	
	    public void DrainAllInspiration()
	    {
	        this.numTotalInspiration = 0;
	        for (int i = 0; i < this.InspirationValues.Count; i++)
	        {
	            this.InspirationValues[i].InspirationValue = 0;
	        }

	        pellaNo.Objects.gtSingleton<HudManager>.Instance.InspirationHud.UpdateInspiration();
	    }
	
	    public void IncrementInspiration(InspirationTypeEnum type, int delta = 1)
	    {
	        this.InspirationValues[(int) type - 1].InspirationValue = this.InspirationValues[(int) type - 1].InspirationValue + delta;
	        // The total moves by the same delta, so a negative delta lowers both the entry and the
	        // total.
	        this.numTotalInspiration = this.numTotalInspiration + delta;
	
	        pellaNo.Objects.gtSingleton<HudManager>.Instance.InspirationHud.UpdateInspiration();
	    }
	
	
	    public Inspiration GetInspirationWithType(InspirationTypeEnum type)
	    {
	        for (int i = 0; i < InspirationValues.Count; i++)
	        {
	            Inspiration inspiration = InspirationValues[i];
	            if (inspiration.Type == type)
	            {

	                return inspiration;
	            }
	        }
	
	        gtLogger.LogError("Cant find inspiration with type: " + type.ToString());
	        return null;
	    }
}
