using UnityEngine;

public class SoundManager : MonoBehaviour {
	public static SoundManager instance = null;
	public AudioSource audioSource;
	public AudioClip[] enemyFire;

	void Awake ()
	{
		instance = this;
	}

	public static SoundManager getInstance()
	{
		return instance;
	}

	public void playEnemyFire(int index)
	{
		audioSource.PlayOneShot(enemyFire[index]);
	}
}
