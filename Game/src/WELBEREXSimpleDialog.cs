using UnityEngine;

/// <summary>
/// prefab for display simple dialog, you should be able to follow instruction in this class to 
/// display new dialog instance
/// </summary>
public class WELBEREXSimpleDialog : MonoBehaviour {
    public UILabel m_lblContent;


    /// <summary>
    /// Needs an object named UI3D in the scene; the offset is applied in this dialog's local space
    /// after moving to the speaker.
    /// </summary>
    public void InitDialog(GameObject spearker, Vector3 offset, string content)
    {
        GameObject parent = GameObject.Find("UI3D");
        transform.parent = parent.transform;
        transform.position = spearker.transform.position;
        transform.Translate(offset, Space.Self);
        m_lblContent.text = content;
       


    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
