using UnityEngine;

public class SceneSetup : MonoBehaviour {
	public EnemyWave enemyWave;
	public GameObject[] gifts;

	public EnemyWave getEnemyWave()
	{
		return enemyWave;
	}

	public void initGift(Vector3 position, int giftIndex)
	{
		Instantiate(gifts[giftIndex], position, Quaternion.identity);
	}
}
