/*
 * Splits a store price string into its number and its currency text, and swaps non-breaking spaces
 * for plain ones.
 */
using System.Globalization;
using System.Linq;

public static class StringTools {

	static bool IsNumberPart( char c ) {
		return char.IsDigit(c) || c == '.' || c == ',';
	}

	/// <summary>
	/// Keeps digits and only the last separator, so "1.234,56 €" becomes "1.234,56", then
	/// "1234,56", and parses as 1234.56.
	/// </summary>
	public static float ParsePricePart( string price ) {
		string number = new string(price.Where(IsNumberPart).ToArray()).TrimEnd('.', ',');
		int dot = number.LastIndexOfAny(new[] { '.', ',' });
		return float.Parse(new string(number.Where((c, i) => char.IsDigit(c) || i == dot).ToArray()).Replace(',', '.'), CultureInfo.InvariantCulture);
	}

	public static string ParseCurrencyPart( string price ) {
		return new string(price.Where(c => !IsNumberPart(c)).ToArray()).Trim();
	}

	// the store's non-breaking space is not in the TextMesh font
	public static string AdjustStringPrice( string price ) {
		return price.Replace('\u00a0', ' ').Trim();
	}
}
