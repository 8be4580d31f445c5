/// <summary>
/// Only a constructor is defined here; the ProcessData calls made from NetClient have no matching
/// member in this class.
/// </summary>
public class NetCrypt {
	public NetCrypt () {}
}
