using UnityEngine;

public class CoinSpawner : MonoBehaviour {

	public GameObject CoinPool;
	public int CoinAmount = 10;

	// Takes CoinAmount coins from the pool and drops them where the dropper stands.
	public void dropcoins(){
		for (int i = 0; i < CoinAmount; i++)
		{
			GameObject coin = CoinPool.GetComponent<ObjectPoolScript>().GetPooledObject();
			// A pool that may not grow hands back null once every coin is out.
			if (coin == null)
			{
				return;
			}
			coin.transform.position = transform.position;
			coin.SetActive(true);
		}
	}
}
