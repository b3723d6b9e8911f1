using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager instance = null;
	public SceneSetup sceneSetup;

	void Awake () 
	{
		if (instance == null)
			instance = this;
		else if (instance != this)
			Destroy(gameObject);
	}

	void Start ()
	{
		Config.playing = true;
	}

	public static GameManager getInstance()
	{
		return instance;
	}

	public SceneSetup getScene()
	{
		return sceneSetup;
	}
}
