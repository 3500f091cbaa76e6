/*
 * Pushes saved player stats to Swrve: games played, best stars and session count go as string user
 * attributes, and cash goes as the "cash" currency.
 */
using UnityEngine;
using System.Collections.Generic;

public class SWRVE_Attributes_Manager : SingletonBehaviour<SWRVE_Attributes_Manager> {

	public void UpdateUserAttributes() {
		Dictionary<string, string> attributes = new Dictionary<string, string>();
		attributes.Add("games_played", GameSettings.totalGames.ToString());
		attributes.Add("best_stars", GameSettings.Stars_BestScore.ToString());
		attributes.Add("sessions", GameSettings.Number_of_sessions.ToString());
		Swrve.UserUpdate(attributes);
	}

	public void UpdateUserCurrencies() {
		Swrve.CurrencyUpdate("cash", GameSettings.Cash);
	}
}
