/*
 * Reads and writes named values under one application subkey of HKEY_LOCAL_MACHINE, creating the
 * subkey and any missing value on first read. GetShopMgrKey resolves the subkey through GetRk.
 * GetShopMgrValue and SetShopMgrValue wrap it with catch-all handlers, and the two properties map
 * settings onto those calls. As a result, registry failures surface as empty strings or default
 * values rather than exceptions.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace LifeMgrUtils
{
    public static class RegistryUtils
    {
        private const string userEmailAddress = "UserEmailAddress";
        private const string automaticallyReportErrors = "AutomaticallyReportErrors";

        public static bool CanAccessRegistry()
        {
            try
            {
                // take a shot at accessing the registry
                RegistryKey shopMgrKey = GetShopMgrKey();
                // Opening the key for writing and setting a value proves write access. Any
                // exception, including one from GetRk, returns false. The test value stays in the
                // key.
                shopMgrKey.SetValue("TestValueName", "TestValue");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static RegistryKey GetRk(string keyName)
        {
            // return registry key
            // if key does not exist it is created
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyName, true);
            // OpenSubKey returns null when the key is absent. CreateSubKey then creates it, also
            // opened for writing.
            if (rk == null)
            {
                rk = Registry.LocalMachine.CreateSubKey(keyName);
            }
            return rk;
        }

        public static object GetKeyValue(RegistryKey rk, string valueName)
        {
            object KeyValue = rk.GetValue(valueName);
            // A missing value is stored back as an empty string, so later reads return that empty
            // string rather than null.
            if (KeyValue == null)
            {
                //create the key value
                rk.SetValue(valueName, "");
                return "";
            }
            return KeyValue;
        }

        public static void SetShopMgrValue(string valueName, object newValue, RegistryValueKind registryValueKind)
        {
            try
            {
                RegistryKey ShopMgrKey = GetShopMgrKey();
                ShopMgrKey.SetValue(valueName, newValue, registryValueKind);
            }
            catch (Exception)
            {
                // in the past, some users have had problems with getting reg values.  these exceptions I don't want to save to the website
            }
        }

        public static string UserEmailAddress
        {
            get
            {
                return GetShopMgrValue(userEmailAddress).ToString();
            }
            set
            {
                SetShopMgrValue(userEmailAddress, value, RegistryValueKind.String);
            }
        }

        public static bool AutomaticallyReportErrors    
        {
            get
            {
                try
                {
                    bool val = true;
                    string sVal = GetShopMgrValue(automaticallyReportErrors).ToString();

                    // A blank stored value, which is what a first read creates, means true.
                    // Otherwise TryParse accepts "True" or "False" in any case. Unparsable text
                    // such as "yes" returns false, because TryParse sets val to false on failure.
                    if (sVal.Trim().Length == 0)
                        return true;

                    Boolean.TryParse(sVal, out val);
                    return val;
                }
                catch (Exception)
                {
                    return true;
                }
            }
            set
            {
                // The bool is stored as its string form "True" or "False", which the getter parses
                // back.
                SetShopMgrValue(automaticallyReportErrors, value, RegistryValueKind.String);
            }
        }

        public static RegistryKey GetShopMgrKey()
        {
            // return registry key
            // if key does not exist it is created
            RegistryKey registryKey = GetRk("Software\\ClickShoppingOrganizer");
            return (registryKey);
        }

        public static string GetShopMgrValue(string valueName)
        {
            try
            {
                // return value associated with valueName in given registry
                RegistryKey ShopMgrKey = GetShopMgrKey();
                // Any failure, such as lacking write access while opening or creating the key,
                // returns string.Empty instead of throwing.
                return GetKeyValue(ShopMgrKey, valueName).ToString();
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }
    }
}
