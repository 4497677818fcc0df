/*
 * Lazily created, process-wide single instance holding the current level number, starting at 1.
 */
using UnityEngine;

public class GameManager {

	private static GameManager instance;
	public int level=1;
	
	private GameManager() {}

	public static GameManager Instance
	{
		get 
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
