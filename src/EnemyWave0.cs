/*
 * Lays out and spawns an enemy formation of five rows by up to four columns. initShipMatrix stores
 * the wave type and builds every ship's waypoint path. initShip then reads both to pick the next
 * ship's kind and gift and start it, one ship per call in index order.
 */
using UnityEngine;

public class EnemyWave0 : EnemyWave {
	void Start()
	{
		maxWave = 4;
	}

	public override void initShipMatrix(int waveType = 0)
	{
		currentWaveType = waveType;
		switch(waveType)
		{
		case 2:
		case 3:
		default:
			posMatrix = new Vector3[maxShip][];
			float offset = 2.0f;
			float[] posY = {2.8f, 1.4f, 0.0f, -1.4f, -2.8f};
			float[] posX = {offset,offset + 2, offset + 4, offset + 6};
			float nextX;
			
			for (int i = 0; i < maxShip; i++)
			{
				// Ship i ends in column i / 5 and row i % 5, so maxShip must be at most 20 to stay
				// within posX. For example, i = 7 enters at x = 6, y = -posY[1] = -1.4, and ends
				// at (4, 0).
				nextX = posX[i / 5];
				posMatrix[i] = new Vector3[]{
					new Vector3(6.0f,posY[i % 2] * -1, 0.0f),
					new Vector3(-1.0f,posY[i % 2] * -1, 0.0f),
					new Vector3(nextX,posY[i % 5],0.0f), 
				};
			}
			
			break;
		case 0:
		case 1:
			// Types 0 and 1 use a two-point path that enters at x = 0 on the mirrored row, with
			// columns starting at x = 0 instead of 2.
			posMatrix = new Vector3[maxShip][];
			
			offset = 0.0f;
			posY = new float[]{2.8f, 1.4f, 0.0f, -1.4f, -2.8f};
			posX = new float[]{offset,offset + 2, offset + 4, offset + 6};
			
			for (int i = 0; i < maxShip; i++)
			{
				nextX = posX[i / 5];
				posMatrix[i] = new Vector3[]{
					new Vector3(0.0f,posY[i % 5] * -1, 0.0f),
					new Vector3(nextX,posY[i % 5],0.0f), 
				};
			}
			
			break;
		}

		shipCount = maxShip;
	}
	
	public override void initShip()
	{
		switch (currentWaveType) 
		{
		case 0:
		case 2:
			int[] giftShip = {2,3,5,6,7};
			int[] ship2Ships = {1,8,9,10,13};
			if(isInArray(currentShipIndex, giftShip))
			{
				enemies[currentShipIndex] = Instantiate(shipGift);
				// Type 0 always gives gift 2, while type 2 gives 2 at odd indices and 1 at even
				// ones.
				if(currentWaveType == 0)
					enemies[currentShipIndex].setGiftIndex(2);
				else if(currentShipIndex % 2 != 0)
					enemies[currentShipIndex].setGiftIndex(2);
				else 
					enemies[currentShipIndex].setGiftIndex(1);
			}
			else if(isInArray(currentShipIndex, ship2Ships))
				enemies[currentShipIndex] = Instantiate(ship2);
			else
				enemies[currentShipIndex] = Instantiate(ship1);
			break;
		case 3:
		default:
			giftShip = new int[]{14,13,12};
			ship2Ships = new int[]{1,3,5,7,9};
			if(isInArray(currentShipIndex, giftShip))
			{
				enemies[currentShipIndex] = Instantiate(shipGift);
				
				// Type 1 has no case of its own and falls into this branch, where the check below
				// gives it gift index 0.
				if(currentWaveType == 1)
					enemies[currentShipIndex].setGiftIndex(0);
				else if(currentShipIndex % 2 == 0)
					enemies[currentShipIndex].setGiftIndex(2);
				else 
					enemies[currentShipIndex].setGiftIndex(1);
			}
			else if(isInArray(currentShipIndex, ship2Ships))
				enemies[currentShipIndex] = Instantiate(ship2);
			else
				enemies[currentShipIndex] = Instantiate(ship1);
			break;
		}
		
		enemies[currentShipIndex].startShip(currentShipIndex, posMatrix[currentShipIndex], 10.0f);
		currentShipIndex ++;
		// Wraps to zero so the next call reuses slot 0 of posMatrix and enemies.
		if(currentShipIndex >= maxShip)
			currentShipIndex = 0;
	}
}
