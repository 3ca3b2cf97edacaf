/*
 * Reports whether Excel can be used from this program and which major version is installed.
 * IsExcelAvailable first checks that the Excel COM class is registered, then requires a major
 * version of at least 16. The version is read from the registered install path of excel.exe, or,
 * if that fails, by starting Excel and reading its Version property. The result is cached in
 * m_Version, where 0 means not yet known.
 */
using System;
using System.Globalization;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;

namespace TelbeRen.DormeDor
{
    // class ExcelAppInfo
    //
    public static class ExcelAppInfo
    {
        // fields:
        //
        private static Int32 m_Version = 0;

        // public static methods:
        //
        public static Boolean IsExcelAvailable()
        {
            Type excelType;
            try
            {
                // Returns null when no class is registered under this ProgID, which the check
                // below turns into false.
                excelType = Type.GetTypeFromProgID("Excel.Application");
            }
            catch (NotImplementedException)
            {
                // no COM activation (Mono): no Excel can be started
                excelType = null;
            }

            if (excelType == null)
            {
                return false;
            }

            // Prevent late binding errors, since we use interop without the PIA.
            // Require Excel 2016+

            if (GetInstalledExcelVersionMajor() < 16) return false;


            return true;
        }

        public static Int32 GetInstalledExcelVersionMajor()
        {
            // A cached nonzero value skips both lookups; a 0 result is not cached, so the next
            // call tries again.
            if (m_Version == 0)
            {
                m_Version = GetInstalledExcelVersionFromRegistry();
            }

            // Starting Excel costs far more than a registry read, so it runs only when the
            // registry gives no known version.
            if (m_Version == 0)
            {
                m_Version = GetInstalledExcelVersionFromApp();
            }

            return m_Version;
        }

        // private static methods:
        //
        private static Int32 GetInstalledExcelVersionFromRegistry()
        {
            RegistryKey excelKey = Registry.LocalMachine
                .OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\excel.exe");

            String excelPathString = excelKey == null ? null : excelKey.GetValue("Path") as String;

            if (excelPathString == null) return 0;

            // Returns on the first path segment that starts with "Office"; a path ending in
            // "\Office16\" yields the segment "Office16", which maps to 16.
            foreach (String s in excelPathString.Split('\\'))
            {
                if (!s.StartsWith("Office")) continue;

                s.Replace("Office", "");

                return GetVersionNumberFromInstallDirectoryName(s);
            }

            return 0;
        }

        private static Int32 GetVersionNumberFromInstallDirectoryName(String installDirectory)
        {
            switch(installDirectory)
            {
                case "Office9":
                case "Office09":
                case "Office2000":
                    return 9;
                case "Office10":
                case "Office2002":
                    return 10;
                case "Office11":
                case "Office2003":
                    return 11;
                case "Office12":
                case "Office2007":
                    return 12;
                case "Office14":
                case "Office2010":
                    return 14;
                case "Office15":
                case "Office2013":
                    return 15;
                case "Office16":
                case "Office2016":
                    return 16;
            }

            // Unlisted directory names, such as an unknown later version, give 0, which callers
            // treat as unknown.
            return 0;
        }

        private static Int32 GetInstalledExcelVersionFromApp()
        {
            Double version;

            try
            {
                Excel.Application xlApp = new Excel.Application();

                String s = xlApp.Version;
                xlApp.Quit();

                // InvariantCulture makes a version string such as "16.0" parse as 16.0 whatever
                // the current culture's decimal separator.
                version = Double.Parse(s, CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                // Any failure, including a missing Excel or an unparsable string, gives 0.
                version = 0;
            }

            // The fraction is dropped, so 16.0 becomes 16.
            return (Int32)Math.Floor(version);
        }
    }
}
