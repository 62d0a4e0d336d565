/*
 * Updates a progress bar and an area label from objective events raised by LevelObject. The
 * handlers are added on enable and removed on disable, so only an enabled instance reacts. Both
 * handlers act only when the sender's LevelObject is exactly a RemoveIceObjective. A trigger sets
 * the bar width to the blocks left to remove divided by the total blocks. A completion shows the
 * next area name and, if a next objective is chained, resets the bar from that objective's counts.
 */
using UnityEngine;
using UnityEngine.UI;


public class SubObjectiveTrigger : MonoBehaviour {

	public Text areaText;
	public Image areaBar;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		LevelObject.Objective_triggered += ObjectiveTriggered;
		LevelObject.Objective_Complete+=showObjecitvieComplete;
	}

	// Update is called once per frame
	void Update () {
	
	}

	private void ObjectiveTriggered(GameObject subObjective)
	{
		LevelObject levelObject=subObjective.GetComponent<LevelObject>();

		// Comparing the runtime type name matches only that exact class and not its subclasses.
		if(levelObject.GetType().Name=="RemoveIceObjective")
		{
			RemoveIceObjective iceObjective=subObjective.GetComponent<RemoveIceObjective>();
			Debug.Log("showing subObjective areabar for RemoveIceObjective"+iceObjective.NumberOFBlockToRemove+iceObjective.TotalBlocks);
			
			if(areaBar!=null)
			{
				Vector3 scale=areaBar.rectTransform.localScale;
				// The float cast avoids integer division. For example, 3 blocks of 12 gives a bar
				// scale.x of 0.25.
				float blocksLeftFraction=(float)iceObjective.NumberOFBlockToRemove/iceObjective.TotalBlocks;
				Debug.Log("float val:"+blocksLeftFraction);
				scale.x=blocksLeftFraction;
				areaBar.rectTransform.localScale=scale;	 
			}
		}
	}

	private void showObjecitvieComplete(GameObject subObjective)
	{
		LevelObject levelObject=subObjective.GetComponent<LevelObject>();
		
		if(levelObject.GetType().Name=="RemoveIceObjective")
		{
			RemoveIceObjective iceObjective=subObjective.GetComponent<RemoveIceObjective>();
			areaText.text = iceObjective.nextAreaName;
			if(iceObjective.next!=null)
			{
				RemoveIceObjective nextObjective=iceObjective.next.GetComponent<RemoveIceObjective>();
				Debug.Log("setting next:"+nextObjective.TotalBlocks+nextObjective.NumberOFBlockToRemove);
				if(areaBar!=null)
				{
					Vector3 scale=areaBar.rectTransform.localScale;
					scale.x=(float)nextObjective.NumberOFBlockToRemove/nextObjective.TotalBlocks;
					areaBar.rectTransform.localScale=scale;	 
				}
			}
		}
	}

	void OnDisable()
	{
		LevelObject.Objective_triggered-=ObjectiveTriggered;
		// Unsubscribing here stops the static events from calling this instance once it is
		// disabled.
		LevelObject.Objective_Complete-=showObjecitvieComplete;
	}

}
