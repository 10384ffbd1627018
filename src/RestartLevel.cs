/*
 * Reloads the level now loaded, through Application.LoadLevel with its own index.
 */
using UnityEngine;

public class RestartLevel : MonoBehaviour {

	void Start () {
	
	}

	public void restartLevel()
	{
		Application.LoadLevel(Application.loadedLevel);
	}
}
