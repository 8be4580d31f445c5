/*
 * Base for wrappers around native objects: holds the native pointer and deletes the object through
 * the subclass's DeleteSelf only when the wrapper owns it. The finalizer calls Dispose, so
 * deletion happens at most once.
 */
namespace AlraRio {
using System;
using System.Runtime.InteropServices;

	public abstract class FennoRelClass : IDisposable {
	private HandleRef m_Ptr;
	// C++ pointer, but we override it when we dispose

	public HandleRef Ptr { get { return m_Ptr; } }

  internal FennoRelClass(IntPtr cPtr, bool cMemoryOwn) {
    m_MemOwn = cMemoryOwn;
    m_Ptr = new HandleRef(this, cPtr);
  }

  protected bool m_MemOwn;

  ~FennoRelClass() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A cleared handle makes repeat Dispose calls do nothing.
      if (m_Ptr.Handle != IntPtr.Zero) {
        if (m_MemOwn) {
          m_MemOwn = false;
          // Ptr still holds the native handle here; it is cleared only after DeleteSelf returns.
          DeleteSelf();
        }
        m_Ptr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  protected abstract void DeleteSelf();
}

}
