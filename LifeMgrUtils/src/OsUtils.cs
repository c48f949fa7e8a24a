/*
 * Gathers Windows diagnostics and window helpers as independent static methods with no shared
 * state. Service queries go through ServiceController or the WMI Win32_Service class. They return
 * either a flat text summary or a match flag, matching names by case-insensitive substring. The OS
 * is classified from the platform and version numbers in Environment.OSVersion. Processes are
 * found by a substring of their main window title, and a form is pinned above other windows
 * through the user32 SetWindowPos call.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Security.Principal;
using System.Windows.Forms;

namespace LifeMgrUtils
{
    public static class OsUtils
    {
        /// <summary>
        /// In Win32, an insert-after handle of -1 places the window above all non-topmost windows
        /// and keeps it there.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOMOVE = 0x0002;
        /// <summary>
        /// Together, NOMOVE and NOSIZE make SetWindowPos ignore the x, y, width and height
        /// arguments, so only the z-order changes.
        /// </summary>
        private const uint TOPMOST_FLAGS = SWP_NOMOVE | SWP_NOSIZE;

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

        public static string GetServicesList()
        {
            string strServicesList = "";
            try
            {
                ServiceController[] scServices;
                scServices = ServiceController.GetServices();

                foreach (ServiceController scTemp in scServices)
                {
                    // Each service appends "Name: X, State: Y, ", so a non-empty result ends with
                    // a trailing comma and space. On an exception, the text built so far is
                    // returned.
                    strServicesList += "Name: " + scTemp.ServiceName + ", ";
                    strServicesList += "State: " + scTemp.Status + ", ";
                }
                return strServicesList;
            }
            catch (Exception)
            {
                return strServicesList;
            }
        }

        public static bool ServicesListContains(string serviceNameToFind)
        {
            try
            {
                // This is a substring test, so "SQLEXPRESS" matches the service
                // "MSSQL$SQLEXPRESS". A null argument throws here and yields false through the
                // catch.
                serviceNameToFind = serviceNameToFind.ToLower();
                ServiceController[] scServices;
                scServices = ServiceController.GetServices();

                foreach (ServiceController scTemp in scServices)
                {
                    if (scTemp.ServiceName.ToLower().Contains(serviceNameToFind))
                        return true;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return false;
        }

        public static string GetServicesListFull(List<string> namesToGet)
        {
            string strServicesList = "";
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_Service");

                foreach (ManagementObject managementObject in managementClass.GetInstances())
                {
                    string serviceName = managementObject.GetPropertyValue("Name").ToString();
                    bool saveIt = false;
                    // A service is kept when any requested fragment occurs in its name, ignoring
                    // case. An empty list keeps no service.
                    foreach (string nameToGet in namesToGet)
                    {
                        if (serviceName.ToLower().Contains(nameToGet.ToLower()))
                        {
                            saveIt = true;
                            break;
                        }
                    }

                    if (saveIt)
                    {
                        // Each kept service becomes one newline-terminated line of five
                        // comma-separated fields: name, state, start mode, executable path and
                        // description.
                        strServicesList += serviceName + ", ";
                        strServicesList += managementObject.GetPropertyValue("State") + ", ";
                        strServicesList += managementObject.GetPropertyValue("StartMode") + ", ";
                        strServicesList += managementObject.GetPropertyValue("PathName") + ", ";
                        strServicesList += managementObject.GetPropertyValue("Description") + "\n";
                    }
                }
                return strServicesList;
            }
            catch (Exception ex)
            {
                // The partial list is returned together with the exception text, so the caller
                // always receives a string.
                return strServicesList + ". Exception getting services list = " + ex.Message;
            }
        }

        public static string GetMachineNameUserId()
        {
            string msg = "MachineName = " + Environment.MachineName;
            msg += ", UserName = " + Environment.UserName;
            return msg;
        }

        #region Windows version
        /// <summary>
        /// VistaX64 and VistaX86 share Vista's underlying value, so all three compare equal and
        /// cannot be told apart.
        /// </summary>
        public enum WindowsVersion
        {
            none,
            Win95,
            XP,
            Vista,
            VistaX64 = Vista,
            VistaX86 = Vista,
            Win7,
            Win98,
            Win98SE,
            Me,
            Win2000,
            Nt4_0,
            Nt3_5_1
        }

        public static WindowsVersion GetWindowsVersion()
        {
            WindowsVersion WinVer = WindowsVersion.none;
            try
            {
                OperatingSystem osInfo = Environment.OSVersion;

                switch (osInfo.Platform)
                {
                    case PlatformID.Win32Windows:
                        // On the Win32Windows platform, the minor version selects the release: 0
                        // gives Win95, 10 the Win98 family and 90 Me. Any other minor leaves none.
                        switch (osInfo.Version.Minor)
                        {
                            case 0:
                                WinVer = WindowsVersion.Win95;
                                break;
                            case 10:
                                switch (osInfo.Version.Revision.ToString())
                                {
                                    case "2222A":
                                        WinVer = WindowsVersion.Win98SE;
                                        break;
                                    default:
                                        WinVer = WindowsVersion.Win98;
                                        break;

                                }
                                break;
                            case 90:
                                WinVer = WindowsVersion.Me;
                                break;
                        }
                        break;
                    case PlatformID.Win32NT:
                        // On NT the major version decides. For 5, minor 0 is Win2000 and any other
                        // minor is XP. For 6, minor 0 is Vista and any higher minor is reported as
                        // Win7, so 6.2 also yields Win7. Majors above 6 stay none.
                        switch (osInfo.Version.Major)
                        {
                            case 3:
                                WinVer = WindowsVersion.Nt3_5_1;
                                break;
                            case 4:
                                WinVer = WindowsVersion.Nt4_0;
                                break;
                            case 5:
                                if (osInfo.Version.Minor == 0)
                                    WinVer = WindowsVersion.Win2000;
                                else
                                    WinVer = WindowsVersion.XP;
                                break;
                            case 6:
                                if (osInfo.Version.Minor == 0)
                                    WinVer = WindowsVersion.Vista;
                                else
                                    WinVer = WindowsVersion.Win7;
                                break;
                        }
                        break;
                }
                return WinVer;
            }
            catch (Exception)
            {
                return WindowsVersion.none;
            }
        }
        #endregion
        public static Process GetProcessByWindowTitle(string titleToGet)
        {
            // Lower-casing both sides gives a case-insensitive substring match. The first process
            // in enumeration order whose title contains the text is returned, and null is returned
            // when none matches.
            titleToGet = titleToGet.ToLower();

            foreach( Process proc in Process.GetProcesses())
            {
                if( proc.MainWindowTitle.ToLower().Contains(titleToGet))
                    return proc;
            }
            return null; 
        }

        public static void SetAlwaysOnTop(Form form)
        {
            // Reading form.Handle creates the window handle if it does not exist yet. The zero
            // position and size are ignored because of TOPMOST_FLAGS.
            SetWindowPos(form.Handle, HWND_TOPMOST, 0, 0, 0, 0, TOPMOST_FLAGS); 
        }
    }
}
