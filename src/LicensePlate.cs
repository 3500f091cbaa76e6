using UnityEngine;

public class LicensePlate : MonoBehaviour 
{
	public GameObject[] licensePlates;

	void OnChangePlate(LicensePlateEntity obj)
	{
		foreach ( GameObject goLicensePlate in licensePlates ) 
		{ 
			goLicensePlate.SetActive( obj.showPlate );
			obj.ChangeTexture( goLicensePlate );
		}
	}
	
	public static void ChangePlate(LicensePlateEntity obj)
	{
		if (LicensePlatesManager.OnChangePlateEvent != null)
		{
			LicensePlatesManager.OnChangePlateEvent(obj);
		}
	}

	void OnEnable()
	{
		LicensePlatesManager.OnChangePlateEvent += OnChangePlate;
		OnChangePlate( LicensePlatesManager.currentPlate );
	}
	
	void OnDisable()
	{
		LicensePlatesManager.OnChangePlateEvent -= OnChangePlate;
	}

	void Start()
	{
		foreach ( GameObject goLicensePlate in licensePlates ) 
		{ 
			goLicensePlate.SetActive( LicensePlatesManager.currentPlate.showPlate );
		}
	}
}
