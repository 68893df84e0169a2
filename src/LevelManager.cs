using UnityEngine;

public class LevelManager : MonoBehaviour
{
	public static LevelManager instance;
	public float canAttack = 5;
	public Transform player;
	public int score;
	public int levelItems;

	// Start is called before the first frame update
	void Awake()
	{
		// The last instance to wake becomes the shared one; no duplicate check.
		instance = this;
	}
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{


	}
}
