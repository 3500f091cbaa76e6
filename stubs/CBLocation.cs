// Stand-in for Chartboost's CBLocation, the named places ads are asked for.
public class CBLocation {

	public static readonly CBLocation CBLocationDefault = new CBLocation("Default");

	string name;

	CBLocation( string name ) {
		this.name = name;
	}

	public override string ToString() {
		return name;
	}
}
