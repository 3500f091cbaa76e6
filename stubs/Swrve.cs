// Stand-in for the Swrve analytics service: logs each event and user update to the console and keeps it in `sent`; sends nothing.
using System;
using System.Collections.Generic;
using System.Linq;

public static class Swrve {

	public static List<(string name, Dictionary<string, string> payload)> sent = new List<(string name, Dictionary<string, string> payload)>();

	public static void NamedEvent(string name, Dictionary<string, string> payload = null) {
		Keep(name, payload);
	}

	public static void UserUpdate(Dictionary<string, string> attributes) {
		Keep("user_update", attributes);
	}

	public static void CurrencyUpdate(string currency, int balance) {
		Keep("currency_update", new Dictionary<string, string> { { currency, balance.ToString() } });
	}

	static void Keep(string name, Dictionary<string, string> payload) {
		Console.WriteLine("Swrve: " + name + (payload == null ? "" : " " + string.Join(", ", payload.Select(p => p.Key + "=" + p.Value))));
		sent.Add((name, payload));
	}
}
