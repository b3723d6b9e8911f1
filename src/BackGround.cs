/*
 * Scrolls two background sprites to the left while the game is playing, jumping each one ahead of
 * the other so the scroll loops, and swaps the sprite both of them show. The static instance keeps
 * the first component, and later copies destroy their GameObject. Awake caches both
 * SpriteRenderers, so it must run before changeBackground or setBackground.
 */
using System;
using UnityEngine;

public class BackGround : MonoBehaviour
{

    public static BackGround instance;
    public GameObject bg, bg1;
    private SpriteRenderer sbg, sbg1;
    public int maxBackground = 1;
    public float localRate = 1;
    float distanceX = 19.2f;
    int currentBg = 1;

	// Use this for initialization
	void Awake () {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
        sbg = bg.GetComponent<SpriteRenderer>();
        sbg1 = bg1.GetComponent<SpriteRenderer>();

	}
	
	// Update is called once per frame
	void Update () {
        if (Config.isPlayingGame())
        {
            // Each frame both move by the same step, heroMovingSpeed times platformRate times
            // localRate, so they keep their spacing.
            bg.transform.position -= new Vector3(Config.heroMovingSpeed * Config.platformRate * localRate, 0, 0);
            bg1.transform.position -= new Vector3(Config.heroMovingSpeed * Config.platformRate * localRate, 0, 0);

            // Once bg passes x = 0, bg1 sits distanceX to its right. For example, bg at -0.5 puts
            // bg1 at 18.7.
            if (bg.transform.position.x < 0)
            {
                bg1.transform.position = new Vector3(bg.transform.position.x + distanceX,bg.transform.position.y,bg.transform.position.z);
            }
            if (bg1.transform.position.x < 0)
            {
                bg.transform.position = new Vector3(bg1.transform.position.x + distanceX, bg.transform.position.y, bg.transform.position.z);
            }
        }
	}

    public void changeBackground()
    {
        currentBg++;
        // The index runs up to maxBackground and then wraps to 0. With maxBackground 1, it goes
        // from 1 to 2, which wraps to 0 and loads "bg0".
        if (currentBg > maxBackground)
            currentBg = 0;
        String name = "bg" + currentBg;
        Sprite s = Resources.Load(name, typeof(Sprite)) as Sprite;
        sbg.sprite = s;
        sbg1.sprite = s;
    }

    public void setBackground(int bgIndex)
    {
        // Index 0 leaves the current sprites in place.
        if (bgIndex == 0)
            return;
        // With maxBackground 3, index 5 becomes 2 and index 6 becomes 0. An index equal to
        // maxBackground is kept.
        if (bgIndex > maxBackground )
            bgIndex = bgIndex % maxBackground;
        String name = "bg/" + bgIndex;
        Sprite s = Resources.Load(name, typeof(Sprite)) as Sprite;
        sbg.sprite = s;
        sbg1.sprite = s;
    }

}
