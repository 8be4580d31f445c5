using System.Text;
using AlraRio;

/// <summary>
/// Protocol bodies through the native library: requests are encoded from their JSON text, and the
/// appInfo body sent with "ENCRYPT: true" is decoded back to JSON bytes. Null on failure.
/// </summary>
public class NetCrypt {
	public NetCrypt () {}

	public static unsafe byte[] ProcessData(int type, string msg)
	{
		return FennoRel.CallWithBuffer(Encoding.UTF8.GetBytes(msg ?? string.Empty), (p, n, output) => FennoRel.HeProtocol_ProcessData(type, p, n, output));
	}

	public static unsafe byte[] ProcessSimpleData(int type, byte[] data)
	{
		return FennoRel.CallWithBuffer(data, (p, n, output) => FennoRel.HeProtocol_SimpleData(type, p, n, output));
	}
}
