/*
 * Draws a fuel bar from two pieces whose widths split the bar by the gas fraction, reading
 * GameSettings.gas every frame.
 */
using UnityEngine;

public class GasBar : MonoBehaviour {
	
	public float gas = 0.2f;
	public GameObject empty;
	public GameObject full;
	
	public Color fullColor;
	public Color emptyColor;
	
	public Vector3 fullScale;
	public Vector3 minScale;
	
	void SetBar() {
	
		// With gas at 0.25, the full piece scales a quarter of the way from minScale to fullScale
		// and tiles a quarter of its texture width. The empty piece takes the other 0.75.
		full.renderer.material.SetColor( "_TintColor", Color.Lerp(emptyColor, fullColor, gas));
		full.transform.localScale = Vector3.Lerp( minScale, fullScale, gas );
		full.renderer.material.SetTextureScale( "_MainTex", (Vector2.up + Vector2.right * gas));
		
		
		empty.transform.localScale = Vector3.Lerp( minScale, fullScale, 1f-gas );
		empty.renderer.material.SetTextureScale( "_MainTex", (Vector2.up + Vector2.right * (1f-gas)));
		// Shifting the empty piece's texture by gas along x makes its pattern continue where the
		// full piece's part ends.
		empty.renderer.material.SetTextureOffset( "_MainTex", (Vector2.up + Vector2.right * gas));
	
	}
	
	// Use this for initialization
	void Start () {
	
		fullScale = full.transform.localScale;
		// Keeps the full piece's y and z scale but cuts x to 1 percent, so gas at 0 shrinks a
		// piece to a sliver instead of zero width.
		minScale = fullScale.y*Vector3.up + fullScale.z*Vector3.forward + fullScale.x * 0.01f*Vector3.right;
		
		SetBar();
	}
	
	// Update is called once per frame
	void Update () {
	
		gas = GameSettings.gas;
		
		SetBar();
	}
}
