/*
 * An EnemyShip subclass that adds nothing and inherits all its behaviour.
 */
using UnityEngine;

public class EnemyShip1 : EnemyShip {
}
