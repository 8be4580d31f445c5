/*
 * Wraps a native message buffer whose size and bytes are read and written through FennoRel calls.
 * Data is copied between managed arrays and native memory, never shared.
 */
namespace AlraRio {
using System;
using System.Runtime.InteropServices;

public class HeMsgData : FennoRelClass {
  /// <summary>
  /// Creates and owns a new native buffer, which Dispose deletes.
  /// </summary>
  public HeMsgData() : base(FennoRel.New_HeMsgData(), true) {
  }

  /// <summary>
  /// Wraps an existing buffer without owning it; a zero pointer throws.
  /// </summary>
  public HeMsgData(IntPtr ptr)
    : base(ptr, false)
  {
    if (ptr == IntPtr.Zero) {
      throw new NullReferenceException();
    }
  }

  protected override void DeleteSelf() {
    FennoRel.Delete_HeMsgData(Ptr);
  }

  public int Size {
    get {
      return FennoRel.HeMsgData_Size(Ptr);
    }
    protected set {
	  // Negative sizes are ignored and leave the buffer unchanged.
	  if (value >= 0) {
	      FennoRel.HeMsgData_ReSize(Ptr, value);
      }
    }
  }

  public byte[] Data {
    get {
      IntPtr _ptr = FennoRel.HeMsgData_Data(Ptr);
      // Returns a fresh copy of Size bytes; changes to the array do not reach the native buffer.
      byte[] buf = new byte[Size];
      Marshal.Copy(_ptr, buf, 0, Size);
      return buf;
    }

    set {
	    if (value == null) {
		    Size = 0;
		    return;
	    }
      // Resizes first so the native buffer can take all value.Length bytes before the copy; null
      // sets the size to 0.
      Size = value.Length;
      IntPtr _ptr = FennoRel.HeMsgData_Data(Ptr);
      Marshal.Copy(value, 0, _ptr, value.Length);
    }
  }
}

}
