using System.Collections.Generic;
using System.Linq;

using AppProtos;
using pellaNo.Rendering;

#pragma warning disable 618



/// <summary>
/// Dresses an NPC from static data by NPCID, or from an Npc object built from a friend's public
/// profile.
/// </summary>
public class NpcSkinApplier : CharacterSkinApplier
{
    public int NPCID = 0;
    private bool NpcDataLoaded = false;

    private AppProtos.Npc loadedNpc = null;

    /// <summary>
    /// Init the component, if npcId is set it'll skin the NPC automatically. If npcId is not set set it and call Init() and then you'll need to call InitializeNPC() to carry out the intiialization.
    /// </summary>
    public void InitializeNPC()
    {
        Init();
    }

    protected override void Init()
    {
        // Zero means unset; without an id there is nothing to look up, so the object is left as it
        // is.
        if (NPCID == 0)
        {
            gtLogger.LogError("NPC ID wasn't defined. Call the Init function first cause we can't get NPC info without it!");
            return;
        }

        // Data already set by one of the Init overloads is kept and not looked up again.
        if (!NpcDataLoaded)
        {
            loadedNpc = getNPCInfo(NPCID);
        }

        // An id with no matching static data hides the whole GameObject rather than showing an
        // undressed character.
        if (loadedNpc == null)
        {
            base.gameObject.SetActive(false);
            return;
        }

        base.Init();
        loadNPCInfo();
    }


    /// <summary>
    /// Setup the Npc outfit with the given npcId.
    /// </summary>
    /// <param name="npcId">Npc id used to grab the correct npc data to switch the outfit to.</param>
    public void Init(int npcId)
    {
        // Base setup runs before NPCID is assigned, so anything it does cannot see the new id.
        base.Init();

        this.NPCID = npcId;
        loadedNpc = getNPCInfo(npcId);

        if (loadedNpc == null) return;

        NpcDataLoaded = true;

        // A failed outfit load hides only the Spine scene; the GameObject stays active.
        if (!loadNPCInfo())
        {
            base.gameObject.GetComponent<SpineScene>().IsVisible = false;
            gtLogger.LogError("NPC with ID " + npcId + " hidden due to customization load failure");
        }
    }

    /// <summary>
    /// Setup the Npc outfit with the given Npc object.
    /// </summary>
    /// <param name="friendNPC">Npc object.</param>
    public void Init(AppProtos.Npc friendNPC)
    {
        // Call the original init function first
        base.Init();

        // friendNPC is read here before the null check below, so a null argument throws at this
        // line.
        this.NPCID = (int) friendNPC.npcId;
        loadedNpc = friendNPC;

        if (loadedNpc == null) return;

        NpcDataLoaded = true;

        loadNPCInfo();
    }

    // This will load from the staticdata the npc info with the given Id. If NPC is not found will return null
    private AppProtos.Npc getNPCInfo(int npcId)
    {
        // Linear scan over the list; GetNPCFromStaticData does the same lookup through the NpcById
        // dictionary.
        List<AppProtos.Npc> npcArr = StaticDataManager.Instance.Npc;
        Npc npcToReturn = null;

        // Linear search through the npc list
        for (int i = 0; i < npcArr.Count; i++)
        {
            Npc npcChecking = npcArr[i];

            if (npcChecking.npcId == npcId)
            {
                npcToReturn = npcChecking;
                break;
            }
        }

        // If npc not found return null
        if (npcToReturn == null)
        {
            gtLogger.LogError("Unable to find NPC with given ID #" + npcId);
            return null;
        }

        return npcToReturn;
    }



    /// <summary>
    /// Returns false when no Npc is loaded or SetupNPCCharacter reports failure.
    /// </summary>
    private bool loadNPCInfo()
    {
        // Load into the NPC itself
        bool npcLoaded = false;
        if (loadedNpc != null)
        {
            npcLoaded = SetupNPCCharacter(loadedNpc);
        }

        return npcLoaded;
    }

    // Returns the npc object with the given Id from the static data
    public static AppProtos.Npc GetNPCFromStaticData(int npcId)
    {
        AppProtos.Npc npcObj = null;

        // On a miss the out value is the default, so callers get null after the error is logged.
        if (!StaticDataManager.Instance.NpcById.TryGetValue(npcId, out npcObj))
        {
            gtLogger.LogError("The NPC id was not found. Id: " + npcId);
        }

        return npcObj;
    }

    /// <summary>
    /// Builds a transient Npc from a friend's public data so it can be dressed like static NPCs.
    /// </summary>
    public static AppProtos.Npc GetUserNPC(string contactId)
    {
        Npc npc = new Npc();

        AppProtos.UserPublicData data = WELBEREXGameManager.Instance.Player.GetFriendByContactId(contactId);

        // Unless this is a friend the data will be null, so null is returned after the error is logged
        if (data == null)
        {
            gtLogger.LogError("No friend found with contact id: " + contactId);
            return null;
        }

        GetBodyItemsFromEquippedBodyItems(data.equippedBodyItems, npc.bodyItems);
        npc.displayName = data.username;
        npc.eyeColor = data.eyeColor;
        npc.eyeShadowColor = data.eyeShadowColor;
        npc.fame = data.fame;
        npc.genderId = data.genderId;
        npc.hairColor = data.hairColor;
        // The id comes from the string hash of userId, so it will not match any static NPC id and
        // two users can collide.
        npc.npcId = (uint) data.userId.GetHashCode();
        GetSkills(data.skills, npc.skills);
        npc.skinColor = data.skinColor;

        return npc;
    }

    /// <summary>
    /// Appends without clearing, so calling this twice on one list duplicates skills.
    /// </summary>
    private static void GetSkills(List<AppProtos.UserSkill> friendSkills, List<AppProtos.UserSkill> npcSkills)
    {
        for (int i = 0; i < friendSkills.Count; i++)
        {
            npcSkills.Add(friendSkills[i]);
        }
    }

    private static void GetBodyItemsFromEquippedBodyItems(List<AppProtos.EquippedBodyItem> equippedBodyItems, List<AppProtos.BodyItem> bodyItems)
    {
        for (int i = 0; i < equippedBodyItems.Count; i++)
        {
            AppProtos.BodyItem bi = null;

            if (equippedBodyItems[i] != null && StaticDataManager.Instance.BodyItem.TryGetValue(equippedBodyItems[i].refId, out bi))
            {
                bodyItems.Add(bi);
            }
        }
    }

    // This will add/removed the instrument to the NPC given that it uses the correct skill
    private static void AddRemoveInstrumentNPC(AppProtos.Skill skill, ref AppProtos.Npc npc, bool equip)
    {
        // If we used the correct skill
        CIEDebug.Assert(skill.id >= 2 && skill.id < 4, "Wrong skill passed to AddRemoveInstrumentNPC. skillId: " + skill.id);

        int furnitureCatIndex = WELBEREXUtilities.GetFurnitureTextureId((int)skill.furnitureCategoryId);
        int instrument2W = WELBEREXUtilities.GetInstrument2Wear((int)skill.bodyCategoryId, furnitureCatIndex);

        // Grab the actual instrument body item
        AppProtos.BodyItem instrumentBI = null;
        // The lookup runs even when removing, so that instrumentBI is filled for the else branch.
        if (StaticDataManager.Instance.BodyItem.TryGetValue(instrument2W, out instrumentBI) && equip)
        {
            // Apply the instrument to the character
            npc.bodyItems.Add(instrumentBI);
        }
        else if (!equip && instrumentBI != null && npc != null)
        {
            // Remove the instrument
            npc.bodyItems.Remove(instrumentBI);
        }
    }

    public static void AddInstrument2NPC(AppProtos.Skill skill, ref AppProtos.Npc npc)
    {
        AddRemoveInstrumentNPC(skill, ref npc, true);
    }

    public static void RemoveInstrumentFromNPC(AppProtos.Skill skill, ref AppProtos.Npc npc)
    {
        AddRemoveInstrumentNPC(skill, ref npc, false);
    }

    public static void RemoveAllInstruments(ref AppProtos.Npc npc)
    {
        // Remove keyboard first in case they playing a keyboard song
        RemoveInstrumentFromNPC(StaticDataManager.Instance.Skills[3], ref npc);
        RemoveInstrumentFromNPC(StaticDataManager.Instance.Skills[2], ref npc);
    }
}
