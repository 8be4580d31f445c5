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
		byte[] input = Encoding.UTF8.GetBytes(msg ?? string.Empty);
		using (HeMsgData output = new HeMsgData())
		{
			fixed (byte* p = input)
			{
				return FennoRel.HeProtocol_ProcessData(type, p, input.Length, output.Ptr) ? output.Data : null;
			}
		}
	}

	public static unsafe byte[] ProcessSimpleData(int type, byte[] data)
	{
		using (HeMsgData output = new HeMsgData())
		{
			fixed (byte* p = data)
			{
				return FennoRel.HeProtocol_SimpleData(type, p, data == null ? 0 : data.Length, output.Ptr) ? output.Data : null;
			}
		}
	}
}
