using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Drives the ice-area label and progress bar from the static LevelObject events. It only handles
/// objects whose component is a RemoveIceObjective.
/// </summary>
public class SubObjectiveTrigger : MonoBehaviour {

	public Text areaText;
	public Image areaBar;

	// Use this for initialization
	void Start () {
	
	}

	void OnEnable()
	{
		// Subscribed here and removed in OnDisable, so the static events never call back into a
		// disabled or destroyed instance.
		LevelObject.Objective_triggered += ObjectiveTriggered;
		LevelObject.Objective_Complete+=showObjecitvieComplete;
	}

	// Update is called once per frame
	void Update () {
	
	}

	private void ObjectiveTriggered(GameObject subObjective)
	{
		LevelObject levelObject=subObjective.GetComponent<LevelObject>();

		if(levelObject.GetType().Name=="RemoveIceObjective")
		{
			RemoveIceObjective temp=subObjective.GetComponent<RemoveIceObjective>();
			Debug.Log("showing subObjective areabar for RemoveIceObjective"+temp.NumberOFBlockToRemove+temp.TotalBlocks);
			
			if(areaBar!=null)
			{
				Vector3 scale=areaBar.rectTransform.localScale;
				// The float casts avoid integer division. For example, 3 blocks of 12 gives a bar
				// scale.x of 0.25.
				float temp1=(float)temp.NumberOFBlockToRemove/(float)temp.TotalBlocks;
				Debug.Log("float val:"+temp1);
				scale.x=temp1;
				areaBar.rectTransform.localScale=scale;	 
			}
		}
	}

	private void showObjecitvieComplete(GameObject subObjective)
	{
		LevelObject levelObject=subObjective.GetComponent<LevelObject>();
		
		if(levelObject.GetType().Name=="RemoveIceObjective")
		{
			RemoveIceObjective temp=subObjective.GetComponent<RemoveIceObjective>();
			// The label changes even when there is no next area, but the bar is only resized when
			// next exists.
			areaText.text = temp.nextAreaName;
			if(temp.next!=null)
			{
				RemoveIceObjective temp1=temp.next.GetComponent<RemoveIceObjective>();
				Debug.Log("setting next:"+temp1.TotalBlocks+temp1.NumberOFBlockToRemove);
				if(areaBar!=null)
				{
					Vector3 scale=areaBar.rectTransform.localScale;
					float temp2=(float)temp1.NumberOFBlockToRemove/(float)temp1.TotalBlocks;
					scale.x=temp2;
					areaBar.rectTransform.localScale=scale;	 
				}
			}
		}
	}

	void OnDisable()
	{
		LevelObject.Objective_triggered-=ObjectiveTriggered;
		LevelObject.Objective_Complete-=showObjecitvieComplete;
	}

}
