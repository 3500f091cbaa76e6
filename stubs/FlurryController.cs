// Stand-in for the Flurry analytics service: logs each in-app purchase screen report to the console and keeps it in `reports`; sends nothing.
using System;
using System.Collections.Generic;

public static class FlurryController {

	public static List<(string name, int count, string item, float price, string currency)> reports = new List<(string name, int count, string item, float price, string currency)>();

	public static void IAPScreenShown(int count, string item, float price, string currency) {
		Keep("IAPScreenShown", count, item, price, currency);
	}

	public static void IAPScreenInitiated(int count, string item, float price, string currency) {
		Keep("IAPScreenInitiated", count, item, price, currency);
	}

	static void Keep(string name, int count, string item, float price, string currency) {
		Console.WriteLine("Flurry: " + name + " " + item + " x" + count + " " + price + " " + currency);
		reports.Add((name, count, item, price, currency));
	}
}
