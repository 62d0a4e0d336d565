using UnityEngine;

/// <summary>
/// An ice area: each block pushed out of its trigger takes one from NumberOFBlockToRemove.
/// </summary>
public class RemoveIceObjective : LevelObject {

	public int TotalBlocks;
	public int NumberOFBlockToRemove;
	public string nextAreaName;
	public GameObject next;

	void OnTriggerEnter(Collider other)
	{
		if(other.tag=="Player")
		{
			TriggerObjective();
		}
	}

	void OnTriggerExit(Collider other)
	{
		if(other.tag=="Player" || NumberOFBlockToRemove==0)
		{
			return;
		}
		NumberOFBlockToRemove--;
		TriggerObjective();
		if(NumberOFBlockToRemove==0)
		{
			CompleteObjective();
		}
	}
}
