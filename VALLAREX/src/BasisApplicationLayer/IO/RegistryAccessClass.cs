/*
 * Wraps Microsoft.Win32.Registry access for one application key under either HKCU or HKLM.
 * RegistryKeyBase.User selects HKCU and any other value selects HKLM. The first constructor call
 * loads CApplicationInformation into static fields, so every instance shares one key path and one
 * validity flag. Getters confirm the key with SubKeyExist, open it read-only and cast the stored
 * value. Setters either create the key outright or, when Create is false, first call the matching
 * getter and write only if it succeeds. Delete methods open the key through CreateSubKey and
 * remove a value or a subtree.
 */
using System;
using Microsoft.Win32;

using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;

namespace VALLAREX.BasisApplicationLayer.IO
{
    /// <summary>
    /// Reads, writes and deletes integer and string values under Software\&lt;company&gt;\BRAROLIA in
    /// HKCU or HKLM. Every failure is reported as Constants.i32Error, Constants.strError or false,
    /// and no exception reaches the caller.
    /// </summary>
    public class RegistryAccessClass : IRegistryAccess
    {
        #region members

        /// <summary>
        /// Static, so it is set once by the first constructor and shared by all instances. While it
        /// is false, the getters and setters return their error values without touching the
        /// registry; the delete methods do not consult it.
        /// </summary>
        private static bool ApplicationInfoIsAvailable = false;
        /// <summary>
        /// Null until the first instance is built; the constructor's null test uses it as its
        /// run-once marker.
        /// </summary>
        private static CApplicationInformation AppInfo = null;
        /// <summary>
        /// Relative to the hive root, so a company name of &lt;company&gt; gives the key
        /// Software\&lt;company&gt;\BRAROLIA.
        /// </summary>
        private static string BasePath = @"Software\";
        /// <summary>
        /// The subkey overloads append a backslash and their SubKey argument, so SubKey "Cal"
        /// addresses Software\&lt;company&gt;\BRAROLIA\Cal.
        /// </summary>
        private static string ApplicationStandardKeyPath;

        #endregion

        #region con

        /// <summary>
        /// Only the first construction in the process loads application information and builds the
        /// path; later instances reuse the static values unchanged.
        /// </summary>
        public RegistryAccessClass()
        {
            if (AppInfo == null)
            {
                AppInfo = new CApplicationInformation();
                // The key path ends in the fixed name BRAROLIA, while DeleteAllEntries removes
                // AppInfo.ApplicationName, so the two match only when that name is BRAROLIA.
                ApplicationStandardKeyPath = BasePath + AppInfo.ApplicationCompanyName + @"\BRAROLIA";
                // If the application data is reported invalid, this flag stays false for the rest
                // of the process, because this block never runs again once AppInfo is set.
                ApplicationInfoIsAvailable = AppInfo._ApplicationDataIsValid;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Reads an integer value directly under the application key. It returns Constants.i32Error
        /// when application info is unavailable, when the key is absent, or when the read throws;
        /// any exception is logged.
        /// </summary>
        public int GetRegistryIValue(string ValueName, RegistryKeyBase Base)
        {
            try
            {
                RegistryKey hkey;
                int Value;

                if (!ApplicationInfoIsAvailable)
                    return Constants.i32Error;

                // SubKeyExist opens the key once only to test that it is present; the branch below
                // opens it again to read from it.
                if (SubKeyExist(ApplicationStandardKeyPath, Base) == true)
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        hkey = Registry.CurrentUser.OpenSubKey(ApplicationStandardKeyPath);

                        if (hkey != null)
                        {
                            // The unboxing cast succeeds only for a value stored as a 32-bit
                            // integer. A missing value comes back as null and a value of another
                            // type does not match, so both throw and the catch returns i32Error.
                            Value = (int)hkey.GetValue(ValueName);
                            hkey.Close();
                            // A stored value equal to Constants.i32Error cannot be told apart from
                            // a failure by the caller.
                            return Value;
                        }
                        else
                        {
                            return Constants.i32Error;
                        }

                    }
                    else
                    {
                        RegistryKey hkeyres;

                        hkeyres = Registry.LocalMachine.OpenSubKey(ApplicationStandardKeyPath);
                        // The HKLM branch relies on the SubKeyExist check above; a null key here
                        // would throw and end in the catch.
                        Value = (int)hkeyres.GetValue(ValueName);
                        hkeyres.Close();
                        return Value;
                    }
                }
                else
                {
                    return Constants.i32Error;
                }

            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return Constants.i32Error;
            }
        }

        /// <summary>
        /// Same lookup as the one-argument overload, but in the child key named by SubKey. Here the
        /// catch swallows exceptions without logging them.
        /// </summary>
        public int GetRegistryIValue(string ValueName, string SubKey, RegistryKeyBase Base)
        {
            try
            {
                int Value;

                if (!ApplicationInfoIsAvailable)
                    return Constants.i32Error;

                // SubKey is joined with a single backslash, so a nested argument such as "A\B"
                // reaches Software\<company>\BRAROLIA\A\B.
                if (SubKeyExist(ApplicationStandardKeyPath + "\\" + SubKey, Base) == true)
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        RegistryKey hkey;

                        hkey = Registry.CurrentUser.OpenSubKey(ApplicationStandardKeyPath + "\\" + SubKey);

                        if (hkey != null)
                        {
                            Value = (int)hkey.GetValue(ValueName);
                            hkey.Close();
                            return Value;
                        }
                        else
                        {
                            return Constants.i32Error;
                        }

                    }
                    else
                    {
                        RegistryKey hkeyres;

                        hkeyres = Registry.LocalMachine.OpenSubKey(ApplicationStandardKeyPath + "\\" + SubKey);
                        Value = (int)hkeyres.GetValue(ValueName);
                        hkeyres.Close();
                        return Value;
                    }
                }
                else
                {
                    return Constants.i32Error;
                }
            }
            catch
            {
                return Constants.i32Error;
            }

        }

        /// <summary>
        /// Writes an integer under the application key. With Create true, the key is created if
        /// absent and the value is written unconditionally. With Create false, the write happens
        /// only when GetRegistryIValue can already read the value.
        /// </summary>
        public bool SetRegistryIValue(int Value, string ValueName, bool Create, RegistryKeyBase Base)
        {
            try
            {
                if (!ApplicationInfoIsAvailable)
                    return false;

                // Example: with Create false and the value missing, GetRegistryIValue returns
                // i32Error, the condition is false and the method returns false without creating
                // anything.
                if ((Create == true) || (GetRegistryIValue(ValueName, Base) != Constants.i32Error))
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        RegistryKey key;

                        // CreateSubKey is used instead of OpenSubKey because it creates any
                        // missing keys and returns the key writable, which SetValue needs.
                        key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath);
                        // Passing an int makes SetValue store a 32-bit integer value, which is
                        // what the (int) cast in the getters expects.
                        key.SetValue(ValueName, Value);
                        key.Close();
                        return true;
                    }
                    else
                    {
                        RegistryKey keyres;

                        // Writing under HKLM usually needs administrative rights; a refused access
                        // throws, and the catch returns false.
                        keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath);                        
                        keyres.SetValue(ValueName, Value);
                        keyres.Close();
                        return true;
                    }
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Subkey variant of the integer setter. With Create false, GetRegistryIValue(ValueName,
        /// SubKey, Base) must already succeed before anything is written.
        /// </summary>
        public bool SetRegistryIValue(int Value, string ValueName, string SubKey, bool Create, RegistryKeyBase Base)
        {
            try
            {
                if (!ApplicationInfoIsAvailable)
                    return false;

                if ((Create == true) || (GetRegistryIValue(ValueName, SubKey, Base) != Constants.i32Error))
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        RegistryKey key;

                        key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);
                        key.SetValue(ValueName, Value);
                        key.Close();
                        return true;
                    }
                    else
                    {
                        RegistryKey keyres;

                        keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);                        
                        keyres.SetValue(ValueName, Value);
                        keyres.Close();
                        return true;
                    }
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }


        }

        /// <summary>
        /// Reads a string value under the application key and returns it trimmed. A missing value,
        /// a value that is not a string, or one that is empty after trimming all come back as
        /// Constants.strError.
        /// </summary>
        public string GetRegistrySValue(string ValueName, RegistryKeyBase Base)
        {
            try
            {
                RegistryKey hkey;
                string Value;

                if (!ApplicationInfoIsAvailable)
                    return Constants.strError;

                if (SubKeyExist(ApplicationStandardKeyPath, Base) == true)
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        hkey = Registry.CurrentUser.OpenSubKey(ApplicationStandardKeyPath);

                        if (hkey != null)
                        {
                            // A stored non-string value, such as an integer, makes this cast
                            // throw, and the catch returns strError.
                            Value = (string)hkey.GetValue(ValueName);
                            hkey.Close();
                            if (Value != null)
                            {
                                Value = Value.Trim(); // enferne telle Zeichen von Anfang und Ende einer Zeichenfolge                            

                                // Example: a stored "  COM3 " returns "COM3", while "   " trims to
                                // empty and is reported as strError.
                                if (Value != "")
                                    return Value;
                                else
                                {
                                    return Constants.strError;
                                }
                            }
                            else
                            {
                                return Constants.strError;
                            }

                        }
                        else
                        {
                            return Constants.strError;
                        }
                    }
                    else
                    {
                        RegistryKey hkeyres;

                        // Unlike the integer getter, this HKLM branch also tests the opened key
                        // for null.
                        hkeyres = Registry.LocalMachine.OpenSubKey(ApplicationStandardKeyPath);
                        if (hkeyres != null)
                        {
                            Value = (string)hkeyres.GetValue(ValueName);
                            hkeyres.Close();
                            if (Value != null)
                            {
                                // enferne telle Zeichen von Anfang und Ende einer Zeichenfolge
                                Value = Value.Trim();

                                if (Value != "")
                                    return Value;
                                else
                                {
                                    return Constants.strError;
                                }
                            }
                            else
                            {
                                return Constants.strError;
                            }
                        }
                        else
                        {
                            return Constants.strError;
                        }
                    }

                }
                else
                {
                    return Constants.strError;
                }
            }
            catch
            {
                return Constants.strError;
            }
        }

        /// <summary>
        /// Subkey variant of the string getter. Unlike the two-argument overload, it logs
        /// exceptions before returning strError.
        /// </summary>
        public string GetRegistrySValue(string ValueName, string SubKey, RegistryKeyBase Base)
        {
            try
            {
                if (!ApplicationInfoIsAvailable)
                    return Constants.strError;

                if (SubKeyExist(ApplicationStandardKeyPath + "\\" + SubKey, Base) == true)
                {
                    if (Base == RegistryKeyBase.User)
                    {

                        RegistryKey hkey;
                        string Value;

                        hkey = Registry.CurrentUser.OpenSubKey(ApplicationStandardKeyPath + "\\" + SubKey);

                        if (hkey != null)
                        {
                            Value = (string)hkey.GetValue(ValueName);
                            hkey.Close();
                            if (Value != null)
                            {
                                // enferne telle Zeichen von Anfang und Ende einer Zeichenfolge
                                Value = Value.Trim();

                                if (Value != "")
                                    return Value;
                                else
                                {
                                    return Constants.strError;
                                }
                            }
                            else
                            {
                                return Constants.strError;
                            }
                        }
                        else
                        {
                            return Constants.strError;
                        }
                    }
                    else
                    {
                        RegistryKey hkeyres;
                        string Value;

                        hkeyres = Registry.LocalMachine.OpenSubKey(ApplicationStandardKeyPath + "\\" + SubKey);

                        if (hkeyres != null)
                        {
                            Value = (string)hkeyres.GetValue(ValueName);
                            hkeyres.Close();
                            if (Value != null)
                            {
                                // enferne telle Zeichen von Anfang und Ende einer Zeichenfolge
                                Value = Value.Trim();

                                if (Value != "")
                                    return Value;
                                else
                                {
                                    return Constants.strError;
                                }
                            }
                            else
                            {
                                return Constants.strError;
                            }
                        }
                        else
                        {
                            return Constants.strError;
                        }
                    }
                }
                else
                {
                    return Constants.strError;
                }
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return Constants.strError;
            }

        }

        /// <summary>
        /// Writes a string under the application key. With Create false, the existing value must
        /// read back as non-empty after trimming. An existing empty or whitespace-only value is
        /// therefore rejected unless Create is true.
        /// </summary>
        public bool SetRegistrySValue(string Value, string ValueName, bool Create, RegistryKeyBase Base)
        {
            try
            {
                if (!ApplicationInfoIsAvailable)
                    return false;

                if ((Create == true) || (GetRegistrySValue(ValueName, Base) != Constants.strError))
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        RegistryKey key;


                        key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath);                       
                        // Passing a string makes SetValue store a string value; a null Value
                        // throws, and the catch returns false.
                        key.SetValue(ValueName, Value);
                        key.Close();
                        return true;
                    }
                    else
                    {
                        RegistryKey keyres;

                        keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath);                        
                        keyres.SetValue(ValueName, Value);
                        keyres.Close();
                        return true;
                    }
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Subkey variant of the string setter, with the same Create rule applied through the
        /// subkey getter.
        /// </summary>
        public bool SetRegistrySValue(string Value, string ValueName, string SubKey, bool Create, RegistryKeyBase Base)
        {
            try
            {
                if (!ApplicationInfoIsAvailable)
                    return false;

                if ((Create == true) || (GetRegistrySValue(ValueName, SubKey, Base) != Constants.strError))
                {
                    if (Base == RegistryKeyBase.User)
                    {
                        RegistryKey key;

                        key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);
                        key.SetValue(ValueName, Value);
                        key.Close();
                        return true;
                    }
                    else
                    {
                        RegistryKey keyres;

                        keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);
                        keyres.SetValue(ValueName, Value);
                        keyres.Close();
                        return true;
                    }
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Removes one value directly under the application key. CreateSubKey opens the key
        /// writable and creates it if it is absent. RegistryKey.DeleteValue throws when the value
        /// does not exist, so a missing value returns false.
        /// </summary>
        public bool DeleteValue(string ValueName, RegistryKeyBase Base)
        {
            try
            {

                if (Base == RegistryKeyBase.User)
                {

                    RegistryKey key;

                    key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath);
                    key.DeleteValue(ValueName);
                    key.Close();
                    return true;
                }
                else
                {

                    RegistryKey keyres;

                    keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath);                    
                    keyres.DeleteValue(ValueName);
                    keyres.Close();
                    return true;
                }

            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Same as the one-value delete, but inside the child key SubKey. CreateSubKey creates
        /// SubKey first if it is absent.
        /// </summary>
        public bool DeleteValue(string ValueName, string SubKey, RegistryKeyBase Base)
        {
            try
            {
                if (Base == RegistryKeyBase.User)
                {

                    RegistryKey key;

                    key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);
                    key.DeleteValue(ValueName);
                    key.Close();
                    return true;
                }
                else
                {
                    RegistryKey keyres;

                    keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath + "\\" + SubKey);                    
                    keyres.DeleteValue(ValueName);
                    keyres.Close();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes the child key SubKey and everything below it from the application key.
        /// DeleteSubKeyTree throws when SubKey is absent, and the catch turns that into false.
        /// </summary>
        public bool DeleteSubKeyTree(string SubKey, RegistryKeyBase Base)
        {
            try
            {
                if (Base == RegistryKeyBase.User)
                {
                    RegistryKey key;

                    key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath);
                    key.DeleteSubKeyTree(SubKey);
                    key.Close();
                    return true;
                }
                else
                {
                    RegistryKey keyres;

                    keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath);                    
                    keyres.DeleteSubKeyTree(SubKey);
                    keyres.Close();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes SubKey with all its descendants from inside the child key InSubKey. For example,
        /// SubKey "B" with InSubKey "A" removes Software\&lt;company&gt;\BRAROLIA\A\B.
        /// </summary>
        public bool DeleteSubKeyTree(string SubKey, string InSubKey, RegistryKeyBase Base)
        {
            try
            {
                if (Base == RegistryKeyBase.User)
                {

                    RegistryKey key;

                    key = Registry.CurrentUser.CreateSubKey(ApplicationStandardKeyPath + "\\" + InSubKey);
                    key.DeleteSubKeyTree(SubKey);
                    key.Close();
                    return true;
                }
                else
                {
                    RegistryKey keyres;

                    keyres = Registry.LocalMachine.CreateSubKey(ApplicationStandardKeyPath + "\\" + InSubKey);
                    keyres.DeleteSubKeyTree(SubKey);
                    keyres.Close();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Opens Software\&lt;company&gt; and deletes the subtree named by AppInfo.ApplicationName,
        /// with all its values and subkeys. Exceptions are logged before false is returned.
        /// </summary>
        public bool DeleteAllEntries(RegistryKeyBase Base)
        {
            try
            {
                if (Base == RegistryKeyBase.User)
                {

                    RegistryKey key;

                    key = Registry.CurrentUser.CreateSubKey(BasePath + AppInfo.ApplicationCompanyName);
                    key.DeleteSubKeyTree(AppInfo.ApplicationName);
                    key.Close();
                    return true;
                }
                else
                {

                    RegistryKey keyres;

                    keyres = Registry.LocalMachine.CreateSubKey(BasePath + AppInfo.ApplicationCompanyName);
                    keyres.DeleteSubKeyTree(AppInfo.ApplicationName);
                    keyres.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                StaticLog.Write(ex);
                return false;
            }
        }

        #endregion


        #region private Methods

        /// <summary>
        /// Reports whether the relative path exists under HKCU (User) or HKLM (any other value) by
        /// trying a read-only open. A path that exists but cannot be opened for lack of permission
        /// throws instead, and the callers' try blocks turn that into their error value.
        /// </summary>
        private bool SubKeyExist(string Subkey, RegistryKeyBase Base)
        {
            if (Base == RegistryKeyBase.User)
            {
                RegistryKey key;


                // The opened key is only tested for null and is not kept.
                key = Registry.CurrentUser.OpenSubKey(Subkey);
                if (key == null)
                {
                    return false;
                }
                else
                    return true;
            }
            else
            {
                RegistryKey keyres;

                keyres = Registry.LocalMachine.OpenSubKey(Subkey);
                if (keyres == null)
                {
                    return false;
                }
                else
                    return true;
            }
        }

        #endregion
    }
}
