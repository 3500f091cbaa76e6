/*
 * A selectable license plate with its texture atlas cell, unlock rules and owned state, which is
 * kept in PlayerPrefs. The constructor loads the saved state and adds the plate to the
 * LicensePlatesManager lists. SetPossesion saves ownership, queues newly gained plates, raises
 * events and selects a newly gained plate.
 */
using UnityEngine;

public class LicensePlateEntity 
{
	public float column;
	public float row;
	public int id;
	public bool acces;
	public bool showPlate;
	public string info;
	public int starsNeeded;
	public bool likeFo;
	public bool likeAf;
	public LicensePlateEnum type;

	public LicensePlateEntity(LicensePlateEnum type, int column, int row, int id, string toUnlockInfo, bool defaultItem, int starsNeeded, bool likeAf, bool likeFo)
	{ 
		// The atlas cells are 0.25 wide and 0.125 tall, and rows run downward; column 2, row 3
		// gives (0.5, -0.375).
		this.column = 0.25f * column; 
		this.row = -0.125f * row; 
		this.id = id;
		this.info = toUnlockInfo; 
		this.type = type;
		this.starsNeeded = starsNeeded;
		this.likeFo = likeFo;
		this.likeAf = likeAf;

		acces = defaultItem;
		Load();
		showPlate = id != 0;

		LicensePlatesManager.ListOfLicensePlates.Add(this);
		LicensePlatesManager.ListOfLicensePlate_SortedBy_Type[type].Add(this);
	}

	public void ChangeTexture(GameObject obj)
	{
		obj.renderer.material.SetTextureOffset("_MainTex", new Vector2(column, row));
	}

	public void ChangeTextureToMystery(GameObject obj)
	{
		// The same grid at column 3, row 7.
		obj.renderer.material.SetTextureOffset("_MainTex", new Vector2(0.75f, -0.875f));
	}
	
	public void Load()
	{
		// OR keeps default plates owned even when nothing is stored.
		acces |= PlayerPrefs.GetInt("licenpp" + id) == 1; 
	}

	public void SetPossesion( bool acces = true )
	{
		bool newOneAppended = false;
		// A plate is new only when it goes from not owned to owned.
		if (this.acces != acces && acces)
			newOneAppended = true;

		if (newOneAppended && acces) 
		{
			LicensePlatesManager.NewLicensePlates.Add (this);
			LicensePlatesManager.OnNewPlatesEvent();
		}

		this.acces = acces;
		// Id 0 is always stored as owned.
		PlayerPrefs.SetInt ("licenpp"+id, (acces || id == 0)? 1 : 0);
		if (LicensePlatesManager.OnChangePossesionEvent != null)
			LicensePlatesManager.OnChangePossesionEvent (this);

		if (newOneAppended)
		{
			LicensePlatesManager.currentPlate = this;
		}
	}
}
