/// <summary>
/// Declares two parameterless calls, WakeUp and Sleep, for implementers to define.
/// </summary>
public interface IWakeUp {
	void WakeUp();
	void Sleep();
}
