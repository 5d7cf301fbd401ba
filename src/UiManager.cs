using UnityEngine;

public class UiManager : MonoBehaviour
{
	/// <summary>
	/// The bus reached a stop and the next stage begins: buildings switch to the level-two sets.
	/// </summary>
	public static void activateNextStage()
	{
		BuildingsSpawner.LevelTwo();
	}
}
