/*
 * During play, autoFire shifts target 2 units toward y = 0. It then schedules five fire calls a
 * third of a second apart, and each call shoots from three spawn points.
 */
using UnityEngine;

public class Boss1 : Boss
{

    public override void autoFire()
    {
        if (!Config.isPlayingGame())
            return;
        Vector3 dis = new Vector3(0, 2 ,0);
        if (target.y >= 0)
        {
            target = target - dis;
        }
        else
        {
            target = target + dis;
        }
        for (int i = 0; i < 5; i++)
            Invoke("fire", i / 3.0f);
    }

    public override void fire()
    {
        SoundManager.getInstance().playEnemyFire(1);
        Instantiate(bullet, spaw.position, spaw.rotation);
        Instantiate(bullet, spaw1.position, spaw.rotation);
        Instantiate(bullet, spaw2.position, spaw.rotation);

    }

}
