/*
 * A FileStream whose Flush(bool) flushes buffered data and, on the first call with flushToDisk
 * true, keeps the stream's SafeFileHandle. Close marks that kept handle invalid before running the
 * base close.
 */
using AlraRio;
using Microsoft.Win32.SafeHandles;
using System.IO;
using UnityEngine;

namespace AlraRio
{
    public class HeFileStream : FileStream
    {
        private SafeFileHandle m_InnerHandle = null;

        public HeFileStream(string name, FileMode mode)
            : base(name, mode)
        {
        }

        public HeFileStream(string name, FileMode mode, FileAccess access, FileShare share)
            : base(name, mode, access, share)
        {
        }

        public new void Flush(bool flushToDisk)
        {
            base.Flush();
            if (flushToDisk && m_InnerHandle == null)
            {
                m_InnerHandle = this.SafeFileHandle;
            }
        }

        public override void Close()
        {
            if (m_InnerHandle != null)
            {
                m_InnerHandle.SetHandleAsInvalid();
            }
            base.Close();
        }
    }
}
