using UnityEngine;

/// <summary>
/// An objective of the level. Its subclasses raise the static events with their own object.
/// </summary>
public class LevelObject : MonoBehaviour {

	public delegate void ObjectiveEvent(GameObject objective);
	public static event ObjectiveEvent Objective_triggered;
	public static event ObjectiveEvent Objective_Complete;

	protected void TriggerObjective()
	{
		if(Objective_triggered!=null)
		{
			Objective_triggered(gameObject);
		}
	}

	protected void CompleteObjective()
	{
		if(Objective_Complete!=null)
		{
			Objective_Complete(gameObject);
		}
	}
}
