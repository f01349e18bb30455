using UnityEngine;

// This script is used for end of mission clipboard objectives shown on the
// main menu. The levelSaveString values will save through to main menu.
[System.Serializable]
public class ClipboardsID_Script : MonoBehaviour
{

    /// <summary>
    /// Key is ItemNumber followed by the clipboard ID; for example, ID 3 gives ItemNumber3.
    /// </summary>
    private string levelSaveString;
    public int clipBoardIDnumber;
	public ClipboardsID_Script()
	{
		this.levelSaveString = "ItemNumber";
	}

	// On Start check to see if clipboard is already ticked
	public virtual void Start()
	{
		// A value of 2 marks the objective as ticked, so the clipboard is removed.
		levelSaveString = Boo.Lang.Runtime.RuntimeServices.op_Addition("ItemNumber", clipBoardIDnumber);
		if (PlayerPrefs.GetInt(levelSaveString) == 2)
		{
			Destroy(gameObject);
		}
	}

	// Update is called once per frame
	public virtual void Update()
	{
		levelSaveString = Boo.Lang.Runtime.RuntimeServices.op_Addition("ItemNumber", clipBoardIDnumber);
		// An unset key reads as 0 and is raised to 1 to mark the objective open; 1 or 2 is left
		// unchanged.
		if ((PlayerPrefs.GetInt(levelSaveString) == 0) || (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(PlayerPrefs.GetInt(levelSaveString), null)))
		{
			Debug.Log("Now setting levelsavestring");
			PlayerPrefs.SetInt(levelSaveString, 1);
		}
	}

	/// <summary>
	/// Returns the save to a new-game state: missions locked, totals zeroed, machine gun selected.
	/// </summary>
	public virtual void Reset()
	{
		PlayerPrefs.SetInt("NewLevel2Save", 0);
		PlayerPrefs.SetInt("NewLevel3Save", 0);
		PlayerPrefs.SetInt("NewLevel4Save", 0);
		PlayerPrefs.SetInt("NewLevel5Save", 0);
		PlayerPrefs.SetInt("FirstTime", 0);
		PlayerPrefs.SetInt("TotalKills", 0);
		PlayerPrefs.SetInt("TotalPoints", 0);
		PlayerPrefs.SetInt("MachineGunSelected", 1);
		PlayerPrefs.SetInt("RocketLauncherSelected", 0);
		PlayerPrefs.SetInt("LaserGunSelected", 0);
		// Sets ItemNumber0 through ItemNumber4 to 1.
		for (int i = 0; i < 5; i++)
		{
			string saveString = Boo.Lang.Runtime.RuntimeServices.op_Addition("ItemNumber", i);
			PlayerPrefs.SetInt(saveString, 1);
		}
	}

	public virtual void Main()
	{
	}
}
