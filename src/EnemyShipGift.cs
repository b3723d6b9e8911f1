/*
 * When destroyed, this enemy lowers the wave's ship count and spawns its gift where it stood.
 */
using UnityEngine;

public class EnemyShipGift : EnemyShip {

	public override void destroyMe(bool isCount = true)
	{
		SceneSetup theScene = GameManager.getInstance ().getScene ();
		theScene.getEnemyWave().decreaseShip();
		theScene.initGift (transform.position, giftIndex);
		Destroy(gameObject);
	}
}
