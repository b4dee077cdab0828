// Stands in for Microsoft.VisualBasic.Strings.StrConv (and the VbStrConv enum) from the
// .NET Framework. Mono's Microsoft.VisualBasic throws PlatformNotSupportedException for the
// TraditionalChinese / SimplifiedChinese conversions, so this version hands them to the
// system ICU (libicui18n.so.72, Debian's libicu72) through its transliterator C API.
// Only what the application calls is provided; everything else returns the input unchanged.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.VisualBasic
{
    [Flags]
    public enum VbStrConv
    {
        None = 0,
        TraditionalChinese = 0x1000000,
        SimplifiedChinese = 0x2000000,
    }

    public static class Strings
    {
        private const string Icu = "libicui18n.so.72";
        private const int UTRANS_FORWARD = 0;

        [DllImport(Icu, EntryPoint = "utrans_openU_72", CharSet = CharSet.Unicode)]
        private static extern IntPtr utrans_openU(string id, int idLength, int dir,
            IntPtr rules, int rulesLength, IntPtr parseError, ref int status);

        [DllImport(Icu, EntryPoint = "utrans_transUChars_72", CharSet = CharSet.Unicode)]
        private static extern void utrans_transUChars(IntPtr trans, [In, Out] char[] text,
            ref int textLength, int textCapacity, int start, ref int limit, ref int status);

        [DllImport(Icu, EntryPoint = "utrans_close_72")]
        private static extern void utrans_close(IntPtr trans);

        public static string StrConv(string str, VbStrConv Conversion, int LocaleID = 0)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            if ((Conversion & VbStrConv.SimplifiedChinese) != 0)
                return Transliterate(str, "Hant-Hans");
            if ((Conversion & VbStrConv.TraditionalChinese) != 0)
                return Transliterate(str, "Hans-Hant");
            return str;
        }

        // Runs one ICU transliterator over the string; any ICU failure gives the input back.
        private static string Transliterate(string str, string id)
        {
            IntPtr trans = IntPtr.Zero;
            try
            {
                int status = 0;
                trans = utrans_openU(id, id.Length, UTRANS_FORWARD, IntPtr.Zero, 0, IntPtr.Zero, ref status);
                if (status > 0 || trans == IntPtr.Zero)
                    return str;

                int capacity = 2 * str.Length + 16;
                char[] buffer = new char[capacity];
                str.CopyTo(0, buffer, 0, str.Length);
                int length = str.Length;
                int limit = str.Length;
                // ICU rewrites the buffer in place and stores the new length in 'length'.
                utrans_transUChars(trans, buffer, ref length, capacity, 0, ref limit, ref status);
                if (status > 0 || length < 0 || length > capacity)
                    return str;
                return new string(buffer, 0, length);
            }
            catch (DllNotFoundException) { return str; }
            catch (EntryPointNotFoundException) { return str; }
            finally
            {
                if (trans != IntPtr.Zero)
                    utrans_close(trans);
            }
        }
    }
}
