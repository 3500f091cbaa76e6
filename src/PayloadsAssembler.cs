/*
 * Turns an array of key/value items into a dictionary; when a key repeats, its last value is kept.
 */
using System.Collections.Generic;

public static class PayloadsAssembler {

	public static Dictionary<string, string> From_Array( PayloadsType[] array ) {
		Dictionary<string, string> payload = new Dictionary<string, string>();
		foreach ( PayloadsType item in array )
			payload[item.key] = item.value;
		return payload;
	}
}
