/*
 * A static registry of license plates, plus hooks that other code can subscribe to. The static
 * constructor gives every LicensePlateEnum value an empty list before creating the four plates, so
 * a lookup by type always finds its key. The current plate is saved as an index into
 * ListOfLicensePlates, and setting it also calls LicensePlate.ChangePlate.
 */
using UnityEngine;
using System.Collections.Generic;

public static class LicensePlatesManager {

	public static List<LicensePlateEntity> ListOfLicensePlates = new List<LicensePlateEntity>();
	public static Dictionary<LicensePlateEnum, List<LicensePlateEntity>> ListOfLicensePlate_SortedBy_Type = new Dictionary<LicensePlateEnum, List<LicensePlateEntity>>();
	public static List<LicensePlateEntity> NewLicensePlates = new List<LicensePlateEntity>();

	public static System.Action<LicensePlateEntity> OnChangePlateEvent;
	public static System.Action<LicensePlateEntity> OnChangePossesionEvent;
	/// <summary>
	/// Starts as an empty delegate, so it can be invoked with no subscribers; the two events above
	/// start null.
	/// </summary>
	public static System.Action OnNewPlatesEvent = delegate {};

	public static LicensePlateEntity currentPlate {
		get { return ListOfLicensePlates[PlayerPrefs.GetInt("currentPlate", 0)]; }
		set {
			PlayerPrefs.SetInt("currentPlate", value.id);
			LicensePlate.ChangePlate(value);
		}
	}

	static LicensePlatesManager () {
		foreach (LicensePlateEnum type in System.Enum.GetValues(typeof(LicensePlateEnum)))
			ListOfLicensePlate_SortedBy_Type[type] = new List<LicensePlateEntity>();

		// type, column, row, id, toUnlockInfo, defaultItem, starsNeeded, likeAf, likeFo
		new LicensePlateEntity(LicensePlateEnum.Basic, 0, 0, 0, "", true, 0, false, false);
		new LicensePlateEntity(LicensePlateEnum.Stars, 1, 0, 1, "Get 3 stars", false, 3, false, false);
		new LicensePlateEntity(LicensePlateEnum.Stars, 2, 0, 2, "Get 5 stars", false, 5, false, false);
		new LicensePlateEntity(LicensePlateEnum.Social, 3, 0, 3, "Like us on Facebook", false, 0, false, true);
	}
}
