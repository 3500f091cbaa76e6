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
		ExplosionController temp_explosion = explosionContainer.TakeFreeElement();
		
		if ( temp_explosion == null ) {
			return;
		}
		
		temp_explosion.transform.position = missilePosition;
		
		temp_explosion.Explode();
		
	}
	
	public void ReturnElement( ExplosionController parm ) {
		explosionContainer.ReturnElement(parm);
	}
	
	
}
