using UnityEngine;

public class EnemyWave : MonoBehaviour {
	public EnemyShip ship1, ship2, shipGift;
	public int maxShip = 20;
	protected int maxWave = 1;
	protected int currentWaveType;
	protected int currentShipIndex;
	protected int shipCount;
	protected Vector3[][] posMatrix;
	protected EnemyShip[] enemies;

	void Update ()
	{
		// The first wave starts once the game plays; decreaseShip starts each next one.
		if (enemies == null && Config.isPlayingGame())
			startWave(0);
	}

	void startWave(int waveType)
	{
		enemies = new EnemyShip[maxShip];
		initShipMatrix(waveType);
		for (int i = 0; i < shipCount; i++)
			Invoke("initShip", i * 0.2f);
	}

	public virtual void initShipMatrix(int waveType = 0)
	{
		currentWaveType = waveType;
	}

	public virtual void initShip()
	{
	}

	public void decreaseShip()
	{
		shipCount--;
		if (shipCount == 0)
			startWave((currentWaveType + 1) % maxWave);
	}

	public bool isInArray(int value, int[] array)
	{
		return System.Array.IndexOf(array, value) >= 0;
	}
}
