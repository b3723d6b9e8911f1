using UnityEngine;

public class EnemyShip : MonoBehaviour {
	public int giftIndex;
	Vector3[] path;
	int nextPoint;
	float speed;

	public void setGiftIndex(int index)
	{
		giftIndex = index;
	}

	// The ship flies its path from the first waypoint and stops at the last.
	public void startShip(int index, Vector3[] path, float speed)
	{
		this.path = path;
		this.speed = speed;
		nextPoint = 1;
		transform.position = path[0];
	}

	void Update ()
	{
		if (path == null || nextPoint >= path.Length)
			return;
		transform.position = Vector3.MoveTowards(transform.position, path[nextPoint], speed * Time.deltaTime);
		if (transform.position.Equals(path[nextPoint]))
			nextPoint++;
	}

	public virtual void destroyMe(bool isCount = true)
	{
		if (isCount)
			GameManager.getInstance().getScene().getEnemyWave().decreaseShip();
		Destroy(gameObject);
	}
}
