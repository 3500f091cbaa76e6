/*
 * Models one upgradable stat whose level is saved in PlayerPrefs under name plus "_level" and
 * indexes parallel value and price tables.
 */
using UnityEngine;

public class Ability {

	string name;
	int[] values;
	int[] prices;

	public Ability( string name, int[] values, int[] prices ) {
		this.name = name;
		this.values = values;
		this.prices = prices;
	}

	public int level {
		get{ return PlayerPrefs.GetInt(name + "_level", 0); }
		set{ PlayerPrefs.SetInt(name + "_level", value); }
	}

	public int currentVal() {
		return values[level];
	}

	public int priceNext() {
		return prices[level + 1];
	}

	public bool isNext() {
		return level + 1 < values.Length;
	}
}
