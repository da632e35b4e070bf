/*
 * A scene NPC that copies its inspector name and fame into the shared CharacterFactoryComponent
 * fields and keeps an attached dialogue window moving with its dialogue offset. Awake records the
 * offset. Each FixedUpdate then moves currDBox by only the change since that record and records
 * the new offset. An edit to the offset at runtime therefore shifts the window relatively instead
 * of placing it.
 */
using UnityEngine;

using pellaNo.GameSystems;

using AppProtos;
using pellaNo.Manager;
using pellaNo.Objects;

/// <summary>
/// GameObject holding a unique NPC whose dialogue box follows its dialogue offset
/// </summary>
public class KPPNPCComponent : CharacterFactoryComponent
{
    public string NPC_Name;
    public int NPC_FameCount;
    public int X_Dialogue_Offset;
    public int Y_Dialogue_Offset;
    /// <summary>
    /// Offsets as of the last applied move. They are compared with the public offsets to detect an
    /// edit.
    /// </summary>
    private int prevXDialogueOffset;
    private int prevYDialogueOffset;
    public Window currDBox;
    
    public void Awake()
    {
        prevXDialogueOffset = X_Dialogue_Offset;
        prevYDialogueOffset = Y_Dialogue_Offset;
        // Facing right is shown by turning the model half a turn around y.
        if (onRight)
        {
            Vector3 rot = transform.localRotation.eulerAngles;
            rot.y = 180;
            transform.localRotation = Quaternion.Euler(rot);
        }

        NPC_Name_Source = NPC_Name;
        NPC_FameCount_Source = NPC_FameCount;       
    }

    public bool DiffDialogueOffset()
    {
        Vector2 prevOffset = new Vector2(prevXDialogueOffset, prevYDialogueOffset);
        Vector2 currentOffset = new Vector2(X_Dialogue_Offset, Y_Dialogue_Offset);
        if(prevOffset != currentOffset)
        {
            return true;
        } else return false;
    }
    
    private void FixedUpdate()
    {
        if (DiffDialogueOffset() && currDBox != null)
        {
            // Only the change is applied. For example, an offset edited from (0,0) to (30,10)
            // moves the window 30 along x and 10 along y.
            Vector3 newPos = new Vector3(X_Dialogue_Offset, Y_Dialogue_Offset, 0) - new Vector3(prevXDialogueOffset, prevYDialogueOffset, 0);
            Vector3 newDBPos = currDBox.GetComponent<Transform>().position + newPos;
            currDBox.GetComponent<Transform>().position = newDBPos;
            // The record only updates while a window exists. An edit made with no window open is
            // therefore applied all at once in the first FixedUpdate after a window is assigned.
            prevXDialogueOffset = X_Dialogue_Offset;
            prevYDialogueOffset = Y_Dialogue_Offset;           
        }
    }
}
