/*
 * Reads and writes per-user settings in the Windows registry, one subkey per section below a root
 * path built from the two constructor arguments. Reads open the subkey read-only and give the
 * caller's default when the subkey or the value is missing. Typed reads go through GetString and
 * fall back to the default when the text does not parse. Writes create the subkey when it is not
 * there yet.
 */
using Microsoft.Win32;

namespace Utility
{
    /// <summary>
    /// Keeps the application's settings under HKEY_CURRENT_USER\Software\company\application\section,
    /// with the same (section, key, default) calls as WinINI.
    /// </summary>
    public class EzRegistry
    {
        string _rootPath;

        public EzRegistry(string company, string application)
        {
            // The trailing backslash lets section names be appended directly; e.g. ("A", "B") with
            // section "CONFIG" opens Software\A\B\CONFIG.
            _rootPath = "Software\\" + company + "\\" + application + "\\";
        }

        private object GetValue(string section, string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(_rootPath + section))
            {
                // OpenSubKey gives null for an absent key, so a section never written reads as
                // missing rather than throwing.
                return (rk == null) ? null : rk.GetValue(key);
            }
        }

        private void SetValue(string section, string key, object value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(_rootPath + section))
            {
                rk.SetValue(key, value);
            }
        }

        public string GetString(string section, string key, string defaultValue)
        {
            object v = GetValue(section, key);
            return (v == null) ? defaultValue : v.ToString();
        }

        public int GetInt(string section, string key, int defaultValue)
        {
            int v;
            // WriteInt stores an int object, so GetString's ToString turns the stored number back
            // into digits before this parse; an empty or non-numeric value gives the default.
            return int.TryParse(GetString(section, key, ""), out v) ? v : defaultValue;
        }

        public bool GetBool(string section, string key, bool defaultValue)
        {
            bool v;
            return bool.TryParse(GetString(section, key, ""), out v) ? v : defaultValue;
        }

        // The value is stored as a hex string, as WriteKey got it from exTools.fGetHexString.
        public byte[] GetHex(string section, string key, string defaultHex)
        {
            return exTools.fConvertHexStringToBinary(GetString(section, key, defaultHex));
        }

        public void WriteString(string section, string key, string value)
        {
            SetValue(section, key, value);
        }

        public void WriteKey(string section, string key, string value)
        {
            SetValue(section, key, value);
        }

        public void WriteInt(string section, string key, int value)
        {
            SetValue(section, key, value);
        }
    }
}
