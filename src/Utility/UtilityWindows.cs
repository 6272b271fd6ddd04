/*
 * Decides whether the system is Windows 10 or later by reading the major version number from the
 * registry.
 */
using System;
using Microsoft.Win32;

namespace MILELOR.Utility
{
    public static class UtilityWindows
    {
        /// <summary>
        /// 是否 Windows 10 或以上 (OSVersion 在没有清单的程序里不报 10, 所以读注册表)
        /// </summary>
        public static bool IsWindows10()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return false;
            // A missing key gives null and a missing value the default 0. ToIntEx turns both into
            // 0, so the answer is false.
            return Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "CurrentMajorVersionNumber", 0).ToIntEx() >= 10;
        }
    }
}
