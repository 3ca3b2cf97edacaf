using System.Globalization;
using System.Threading;

namespace TelbeRen.DormeDor.Base
{
    /// <summary>
    /// Sets the culture that numbers and dates are written in on a thread.
    /// </summary>
    public static class VFCulture
    {
        public static void SetCultureEnglish(Thread thread)
        {
            thread.CurrentCulture = new CultureInfo("en-US", false);
        }

        public static void SetCultureEnglishOnCurrentThread()
        {
            SetCultureEnglish(Thread.CurrentThread);
        }

        public static void SetCultureInvariant(Thread thread)
        {
            thread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        public static void SetCultureInvariantOnCurrentThread()
        {
            SetCultureInvariant(Thread.CurrentThread);
        }
    }
}
