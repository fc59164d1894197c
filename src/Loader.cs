/*
 * Creates the gameManager prefab when the scene starts, unless a GameManager instance already
 * exists.
 */
using UnityEngine;

public class Loader : MonoBehaviour {

	public GameObject gameManager;

	private void Start()
	{
		if (GameManager.instance == null)
			Instantiate(gameManager); 
	}
}
