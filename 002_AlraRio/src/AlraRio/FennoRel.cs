/*
 * Binds functions of the native "slua" library, all with the Cdecl convention, and wraps those
 * that fill an output buffer. CallWithBuffer pins a managed byte array, hands its pointer, its
 * length and a new HeMsgData handle to a native function, and returns the handle's bytes only when
 * that function reports success, otherwise null. DecryptAssetBundle and NetCrypt's encoders go
 * through it. A static log delegate set through LogCallBack receives the text passed to Log.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using SLua;
using LuaInterface;

namespace AlraRio
{
    public class FennoRel
    {

        private const string DLLName = "slua";
        private const CallingConvention DefaultConvention = CallingConvention.Cdecl;
        private const CharSet DefaultCharSet = CharSet.Ansi;
        // IO
        [DllImport(DLLName,CallingConvention = FennoRel.DefaultConvention)]
        public static extern int HeForceFlush(IntPtr file);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern IntPtr New_HeMsgData();

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern void Delete_HeMsgData(HandleRef Obj);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern IntPtr HeMsgData_Data(HandleRef Obj);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern int HeMsgData_Size(HandleRef Obj);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern void HeMsgData_ReSize(HandleRef Obj, Int32 newSize);
         
        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        unsafe public static extern bool HeProtocol_ProcessData(Int32 type, byte* msg, Int32 msgLen, HandleRef output);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        unsafe public static extern bool HeProtocol_SimpleData(Int32 type, byte* msg, Int32 msgLen, HandleRef output);

        [DllImport(DLLName, CallingConvention = FennoRel.DefaultConvention)]
        public static extern bool Native_ReadStreamAssetFile(String filePath, HandleRef output);

        [DllImport(DLLName,CallingConvention = FennoRel.DefaultConvention)]
        private static extern unsafe bool AssetBundle_Decrypt(byte* data, Int32 len, HandleRef output);

        /// <summary>
        /// The plain bundle bytes, or null when the native library does not recognise the data.
        /// </summary>
        public static unsafe byte[] DecryptAssetBundle(byte[] data)
        {
            return CallWithBuffer(data, AssetBundle_Decrypt);
        }

        internal unsafe delegate bool BufferCall(byte* data, Int32 len, HandleRef output);

        /// <summary>
        /// Calls a native function on the pinned data with a new output buffer: the output's bytes,
        /// or null when the function answers false.
        /// </summary>
        internal static unsafe byte[] CallWithBuffer(byte[] data, BufferCall call)
        {
            // The output handle is disposed when the block ends, whether the native call succeeds,
            // fails or throws.
            using (HeMsgData output = new HeMsgData())
            {
                // A null or empty array pins to a null pointer, so the native side then gets a
                // null pointer with length 0.
                fixed (byte* p = data)
                {
                    return call(p, data == null ? 0 : data.Length, output.Ptr) ? output.Data : null;
                }
            }
        }

        private static LogDelegate s_WrapperLog = null;
        public static LogDelegate LogCallBack
        {
            set
            {
                FennoRel.s_WrapperLog = value;
            }
            get
            {
                return FennoRel.s_WrapperLog;
            }
        }

        /// <summary>
        /// Messages are dropped until LogCallBack is set.
        /// </summary>
        public static void Log(String error)
        {
            if (FennoRel.s_WrapperLog != null)
            {
                FennoRel.s_WrapperLog(error);
            }
        }

        public static bool HeForceFlush_s(IntPtr file)
        {
            // Any positive native result means true; zero or a negative result means false.
            return (FennoRel.HeForceFlush(file)>0) ? true:false;
        }
    }
}
