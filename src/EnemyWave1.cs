/*
 * An EnemyWave subclass that adds nothing to its base class.
 */
using UnityEngine;

public class EnemyWave1 : EnemyWave {
}
