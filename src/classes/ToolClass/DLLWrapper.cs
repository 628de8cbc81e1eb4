/*
 * Wraps the Win32 LoadLibrary, GetProcAddress and FreeLibrary calls and turns a raw function
 * address into a managed delegate of a given type. Handles and addresses are carried as int, and a
 * zero address yields null instead of a delegate.
 */
using System;

using System.Runtime.InteropServices;

namespace ZMM100UPTOOL.classes
{
    public class DLLWrapper
    {
        //load
        [DllImport("Kernel32",EntryPoint = "LoadLibrary")]
        public static extern int LoadLibrary(string libFileName);

        //get address funtion of Name
        [DllImport("Kernel32", EntryPoint = "GetProcAddress")]
        public static extern int GetProcAddress(int handle,string funcname);

        //Free the dll
        [DllImport("Kernel32", EntryPoint = "FreeLibrary")]
        public static extern int FreeLibrary(int handle);

        //convert api
        public static Delegate GetFunctionAddress(int dllModule,string functionName,Type t)
        {
            // GetProcAddress returns 0 when the export is missing, so callers get null and must
            // check for it before invoking.
            int address = GetProcAddress(dllModule, functionName);
            if (address == 0)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(new IntPtr(address), t);
        }

        /// <summary>
        /// Overload for addresses already held as IntPtr; t must be a delegate type matching the
        /// native signature.
        /// </summary>
        public static Delegate GetDelegateFromIntPtr(IntPtr address, Type t)
        {
            if (address == IntPtr.Zero)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(address, t);
        }

        public static Delegate GetDelegateFromIntPtr(int address, Type t)
        {
            if (address == 0)
            {
                return null;
            }
            return Marshal.GetDelegateForFunctionPointer(new IntPtr(address), t);
        }
    }
}
