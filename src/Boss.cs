using UnityEngine;

public class Boss : MonoBehaviour {
	public Vector3 target;
	public GameObject bullet;
	public Transform spaw, spaw1, spaw2;

	void Start ()
	{
		// Nothing else calls autoFire; a Boss1 burst takes 4/3 s, so bursts come 2 s apart.
		InvokeRepeating("autoFire", 2, 2);
	}

	public virtual void autoFire()
	{
		if (Config.isPlayingGame())
			fire();
	}

	public virtual void fire()
	{
		SoundManager.getInstance().playEnemyFire(0);
		Instantiate(bullet, spaw.position, spaw.rotation);
	}
}
