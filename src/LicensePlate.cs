/*
 * Shows or hides its plate objects and applies the current plate's texture to each one. While
 * enabled, it listens to a shared static event, so a ChangePlate call updates every enabled
 * instance.
 */
using UnityEngine;

public class LicensePlate : MonoBehaviour 
{
	public GameObject[] licensePlates;

	void OnChangePlate(LicensePlateEntity plate)
	{
		foreach ( GameObject goLicensePlate in licensePlates ) 
		{ 
			goLicensePlate.SetActive( plate.showPlate );
			plate.ChangeTexture( goLicensePlate );
		}
	}
	
	public static void ChangePlate(LicensePlateEntity plate)
	{
		if (LicensePlatesManager.OnChangePlateEvent != null)
		{
			LicensePlatesManager.OnChangePlateEvent(plate);
		}
	}

	void OnEnable()
	{
		LicensePlatesManager.OnChangePlateEvent += OnChangePlate;
		// Applies the current plate right away, so an instance enabled after a change still
		// matches.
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
