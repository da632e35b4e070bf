/*
 * Caches, for each Spine skeleton data hash, the rotation of each slot's region attachment in the
 * default skin, so rotations can be looked up later by hash. A single shared instance holds the
 * cache. RegisterSpineModelData must run for a skeleton before GetSlotRotationsForModelHash is
 * asked for its hash; otherwise null is returned.
 */
using System.Collections.Generic;
using Spine;

public class SpineSkinData
{
    
    private Dictionary<string, Dictionary<string, float>> SpineSkeletonSlotRotations = new Dictionary<string, Dictionary<string, float>>();
    private static readonly SpineSkinData instance = new SpineSkinData();

    private SpineSkinData()
    {
        
    }

    public static SpineSkinData Instance
    {
        get
        {
            return instance;
        }
    }

    public void RegisterSpineModelData(SkeletonData data)
    {
        if(data == null)
        {
            gtLogger.LogError("No SkeletonData sent");
            return;
        }
        string hashCode = data.Hash;
        // Registering the same hash again does nothing, so each skeleton is scanned only once.
        if(SpineSkeletonSlotRotations.ContainsKey(hashCode) == false)
        {
            List<SlotData> slots = data.Slots;
            Skin skin = data.DefaultSkin;

            Dictionary<string, float> slotRotations = new Dictionary<string, float>();
            for(int i = 0; i < slots.Count; i++)
            {
                SlotData slot = slots[i];
                List<Attachment> attachments = new List<Attachment>();

                // The slot index i is passed because the skin looks up attachments by slot
                // position.
                skin.FindAttachmentsForSlot(i, attachments);

                if (attachments.Count > 0)
                {
                    // Only the first attachment is read, and only when it is a region attachment;
                    // other slots get no entry in the map.
                    if (attachments[0] is RegionAttachment == true)
                    {
                        RegionAttachment attachment = attachments[0] as RegionAttachment;
                        slotRotations.Add(slot.Name, attachment.Rotation);
                    }
                    else
                    gtLogger.LogWarning("Missing attachment for slot: " + slot.Name);
                }
                else
                {
                    UnityEngine.Debug.LogWarning("Did not find matching attachment for slot name [" + slot.name + "] on Skin [" + skin.name + "]\n this will cause errors when slot is being used");
                }
            }

            SpineSkeletonSlotRotations.Add(hashCode, slotRotations);
        }
    }

    public Dictionary<string, float> GetSlotRotationsForModelHash(string hashCode)
    {
        if(SpineSkeletonSlotRotations.ContainsKey(hashCode) == true)
        {
            return SpineSkeletonSlotRotations[hashCode];
        }
        else
        {
            gtLogger.LogError("No slot rotation info for spine model has been registered!");
            return null;
        }
    }
}
