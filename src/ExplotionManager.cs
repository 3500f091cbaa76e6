/*
 * Pools 25 copies of explosion1, created in Start. MissileExplotionInitiation places a free copy
 * at the given point and explodes it, and ReturnElement puts it back.
 */
using UnityEngine;

public class ExplotionManager :  SingletonBehaviour<ExplotionManager> {
	
	public ExplosionController explosion1;

	public Color a;
	public Color b;

	
	Container<ExplosionController> explosionContainer = new Container<ExplosionController>();

	// Use this for initialization
	void Start () {
		
		explosionContainer.AddElement( explosion1,25 );
		
	}
	
	public void MissileExplotionInitiation( Vector3 missilePosition ) {
		ExplosionController explosion = explosionContainer.TakeFreeElement();
		
		// With all 25 copies in use, the request is dropped and no explosion plays.
		if ( explosion == null ) {
			return;
		}
		
		explosion.transform.position = missilePosition;
		
		explosion.Explode();
		
	}
	
	public void ReturnElement( ExplosionController explosion ) {
		explosionContainer.ReturnElement(explosion);
	}
	
	
}
