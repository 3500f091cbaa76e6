/*
 * Checks the probability table in Start. It draws RandomChest 100000 times and logs how often each
 * index came up, to two decimals.
 */
using UnityEngine;
using System;
public class testRandomChest : MonoBehaviour {
    public float[] probality;

    private System.Random _rand = WorldManager.rand;
    
    
    /// <summary>
    /// Walks the cumulative sums. With probability values {0.2, 0.5, 0.3} and a roll of 0.6, index
    /// 0 fails (0.6 &lt; 0.2 is false) and index 1 matches (0.6 &lt; 0.7).
    /// </summary>
    int RandomChest()
    {
        int i = 0;
        int count = probality.Length;

        float _chance = (float)_rand.NextDouble();
        float _last = 0.0f;
        
        for (; i < count; i++)
        {
            if (_chance < probality[i] + _last)
            {
                return i;
            }
            else
            {
                _last += probality[i];
            }

        }
        // This is reached when the roll is at least the sum of all entries, and index 0 then
        // receives the draw.
        return 0;
    }


	void Start () {
        int iterations = 100000;
        int[] counts = new int[probality.Length];
        for (int k = 0; k < probality.Length; k++)
        {
            counts[k] = 0;
        }

        for (int k = 0; k < iterations; k++)
        {
            counts[RandomChest()]++;
        }


        for (int k = 0; k < probality.Length; k++)
        {
            Debug.Log("i = " + k + " p = " + ((float)counts[k] / iterations).ToString("F2"));
        }
        
	}
	
}
