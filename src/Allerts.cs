/*
 * Shows short alert texts on this object's TextMesh for about two seconds each, with a priority
 * deciding which alert may replace the current one. Every alert method sets the text and restarts
 * the countdown, and Update counts it down. Once the countdown is below zero, or after ClearAll,
 * Update shows the clear text and drops priority back to 0. OnEnable registers this object with
 * the player manager.
 */
using UnityEngine;

public class Allerts : MonoBehaviour {

	
	public string _allert = "dmg";
	public string _clear = string.Empty;
	
	public float  currentTime = 0f;
	public float time = 2f;
	
	public int lastVelocity = 0;
	public int priority = 0;
	
	public Vector3 start_position;
	
	public void damageAllert() {
		if ( priority == 0 ) 
		{
			_allert = "DMG";
			currentTime = 2f;
		}
	}
	
	void attach() {
	}
	
	public void nitroAllert() {
		if ( priority == 666 ) {
			attach();
			_allert = "NITRO";
			currentTime = 2f;
		}
	}
	
	public void goldAllert() {
		if ( priority == 666 ) {
			attach();
			_allert = "GOLD";
			currentTime = 2f;
		}
	}
	
	public void bonusAllert() {
		if ( priority == 0 )  {
			attach();
			_allert = "BONUS";
			currentTime = 2f;
		}
	}
	
	public void customizeAllert( string customText, int _priority = 0 ) {
		// Equal or higher priority wins. While a priority-1 speed alert shows, a priority-0 call
		// is ignored until the countdown ends and Update resets priority.
		if ( _priority >= priority ) {
			attach();
			priority = _priority;
			_allert = customText;
			currentTime = 2f;
		}
	}
	
	public void ChestMultiplier() {
		customizeAllert( "Chests value x" + PlayerManager.Score.ChestMultiplier, 1 );
	}
	
	public void speedAllert( float velocity, string extra = "" ) {
		
		int unit = (int)GameSettings.returnSpeedInUnits(velocity);
		
		// Only a change in the whole-unit speed raises an alert, so repeating the same reading
		// every frame does not keep restarting the countdown.
		if ( lastVelocity != unit ) {
			lastVelocity = unit;
			
			customizeAllert( unit.ToString()+extra , 1 );
			
			switch ( unit ) {
			case 115:
			case 185:
				Achievements.checkAndSet( 0 );
				break;
			case 140:
			case 225:
				Achievements.checkAndSet( 1 );
				break;
			case 155:
			case 250:
				Achievements.checkAndSet( 2 );
				break;
			
			case 205:
			case 330:
				Achievements.checkAndSet( 3 );
				break;
				
			}
			
			
		}
	}
	
	void OnEnable () {
		this.start_position = transform.localPosition;	
		SingletonBehaviour<PlayerManager>.instance.allerter = gameObject;
	}
	
	
	bool locked;
	
	// Update is called once per frame
	void Update () {
		
		
		
		if ( locked || currentTime < 0 ) 
		{
			GetComponent<TextMesh>().text = _clear;
			priority = 0;
		}
		else {
			GetComponent<TextMesh>().text = _allert;
			currentTime -= Time.deltaTime;
		}
	
	}
	
	public void ClearAll() {
		locked = true;
	}
	
	
}
