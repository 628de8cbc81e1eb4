/*
 * Declares two native functions from md5Herny.dll, both called with the stdcall convention and
 * ANSI strings; each takes an input string and returns its result through a by-reference string.
 */
using System.Runtime.InteropServices;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 参数加解密(md5Herny.dll)
    /// </summary>
    public class Henry
    {
        [DllImport("md5Herny.dll", EntryPoint = "HenryStrDec", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void HenryStrDec(string value, ref string outValue);
        [DllImport("md5Herny.dll", EntryPoint = "HenryDecOut", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void HenryDecOut(string value, ref string outValue);
    }
}
