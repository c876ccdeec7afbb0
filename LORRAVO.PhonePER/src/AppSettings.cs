/*
 * Keeps a username, a password and a remember-me flag in the application's isolated-storage
 * settings. Getters read through GetValueOrDefault, and the username and password getters return
 * an empty string unless the remember-me flag is true. Setters call AddOrUpdateValue and persist
 * with Save only when that call reports a change.
 */
using System.Diagnostics;
using System.IO.IsolatedStorage;

namespace LORRAVO.PhonePER
{
    /// <summary>
    /// Clase utilizada para recuperar la configuración de la aplicación
    /// </summary>
    public class AppSettings
    {
        /// <summary>
        /// These key strings identify values already saved on the device, so renaming one makes
        /// previously stored values unreachable.
        /// </summary>
        private const string UsernameSettingKeyName = "UsernameSetting";
        private const string PasswordSettingKeyName = "PasswordSetting";
        private const string RememberMeSettingKeyName = "RememberMeSetting";
        private const string UsernameSettingDefault = "";
        private const string PasswordSettingDefault = "";
        private const bool RememberMeSettingDefault = false;

        IsolatedStorageSettings settings;

        public AppSettings()
        {
            try
            {
                settings = IsolatedStorageSettings.ApplicationSettings;
            }
            catch (IsolatedStorageException e)
            {
                Debug.WriteLine(e);
            }
        }

        public bool AddOrUpdateValue(string Key, object value)
        {
            bool valueChanged = false;

            // Si la clave ya existe...
            if (settings.Contains(Key))
            {
                // Si el valor ha cambiado... 
                if (settings[Key] != value)
                {
                    // Se guarda el nuevo valor
                    settings[Key] = value;
                    valueChanged = true;
                }
            }
            else
            {
                // en caso contrario, se añade la clave y el valor a la configuración
                settings.Add(Key, value);
                valueChanged = true;
            }

            // A true result is what makes the property setters call Save, so an unchanged value
            // causes no write to storage.
            return valueChanged;
        }

        /// <summary>
        /// The stored object is cast directly to T, so asking for a type other than the one saved
        /// throws InvalidCastException; a missing key returns the given default.
        /// </summary>
        public T GetValueOrDefault<T>(string Key, T defaultValue)
        {
            T value;

            if (settings.Contains(Key))
                value = (T)settings[Key];
            else
                value = defaultValue;

            return value;
        }

        public void Save()
        {
            settings.Save();
        }

        public string UsernameSetting {
            get 
            {
                // When the flag is off, the stored username is hidden rather than erased, and it
                // reappears once the flag is set true again.
                if (RememberMeSetting)
                    return GetValueOrDefault<string>(UsernameSettingKeyName, UsernameSettingDefault);
                else
                    return "";
            }

            set 
            {
                if (AddOrUpdateValue(UsernameSettingKeyName, value))
                    Save();
            }
        }

        public string PasswordSetting
        {
            get
            {
                if (RememberMeSetting)
                    return GetValueOrDefault<string>(PasswordSettingKeyName, PasswordSettingDefault);
                else
                    return "";
            }

            set
            {
                if (AddOrUpdateValue(PasswordSettingKeyName, value))
                    Save();
            }
        }

        public bool RememberMeSetting
        {
            get
            {
                // With no stored key this returns false, so the credential getters yield empty
                // strings until the flag has been saved as true.
                return GetValueOrDefault<bool>(RememberMeSettingKeyName, RememberMeSettingDefault);
            }

            set
            {
                if (AddOrUpdateValue(RememberMeSettingKeyName, value))
                    Save();
            }
        }
    }
}
