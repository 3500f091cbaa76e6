/// <summary>
/// Lists nitro, shield and health as the kinds of status change.
/// </summary>
public enum EarnListenerChangeStatus_type {
	NITRO,
	SHIELD,
	HEALTH
}
