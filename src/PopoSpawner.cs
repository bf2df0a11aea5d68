/*
 * Spawns the Police object near the player on a repeating timer whose interval shrinks as the
 * score rises. Update picks one of three spawn offsets each frame and reads the score from a UI
 * Text; SpawnPoPo uses the latest position.
 */
using UnityEngine;

public class PopoSpawner : MonoBehaviour {

	public float interpolationPeriod = 5.0f;
	
	public GameObject Text;
    public GameObject Player;
	public GameObject Police;
    public GameObject GuiManagerText;

    public Vector3 SpawnPos;
	public int SpawnNum;

    private float time;

    public int scoreRightNow;

    public float spawnRate = 3;

    // The rate the repeating SpawnPoPo runs at.
    private float invokedRate;

    // Use this for initialization
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
		InvokeRepeating("SpawnPoPo", 3, spawnRate);
        invokedRate = spawnRate;
    }

    // Update is called once per frame
    void Update()
    {

        // Range with int bounds excludes the max, so SpawnNum is 1, 2 or 3, one per branch below.
        SpawnNum = Random.Range(1, 4);

        if (SpawnNum == 1)
        {
            SpawnPos = Player.transform.position + new Vector3(40, 0, 0);
        }
		
		if (SpawnNum == 2)
        {
            SpawnPos = Player.transform.position - new Vector3(40, 0, 0);
        }

        if (SpawnNum == 3)
        {
            SpawnPos = Player.transform.position - new Vector3(40, 10, 0);
        }

        // If the text is not a whole number, TryParse sets scoreRightNow to 0, giving the slowest
        // rate of 3.
        int.TryParse(Text.GetComponent<UnityEngine.UI.Text>().text, out scoreRightNow);

        // Later checks overwrite earlier ones, so the highest threshold passed wins; e.g. a score
        // of 160 gives 2, then 1, then 0.75.
        if (scoreRightNow > 50)
            spawnRate = 2;
        else
            spawnRate = 3;

        if (scoreRightNow > 100)
        {
            spawnRate = 1;
        }

        if (scoreRightNow > 150)
        {
            spawnRate = 0.75f;
        }

        if (scoreRightNow > 200)
        {
            spawnRate = 0.5f;
        }

        if (scoreRightNow > 250)
        {
            spawnRate = 0.25f;
        }

        if (scoreRightNow > 300)
        {
            spawnRate = 0.01f;
        }

        // A repeating invoke keeps the rate it was started with, so it restarts when the rate changes.
        if (spawnRate != invokedRate)
        {
            CancelInvoke("SpawnPoPo");
            InvokeRepeating("SpawnPoPo", spawnRate, spawnRate);
            invokedRate = spawnRate;
        }

    }

    public void SpawnPoPo() 
	{
        Instantiate(Police, SpawnPos, Quaternion.identity);
    }
}
