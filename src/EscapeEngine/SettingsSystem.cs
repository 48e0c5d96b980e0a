namespace EscapeEngine
{
    using System;
    using System.Collections.Generic;

    public class SettingsSystem
    {
        private static readonly SettingsSystem applicationSettings = new SettingsSystem();
        private readonly Dictionary<Type, object> settings = new Dictionary<Type, object>();

        public static SettingsSystem ApplicationSettings
        {
            get
            {
                return applicationSettings;
            }
        }

        /// <summary>
        /// The one settings object of type T, made on first use.
        /// </summary>
        public T Get<T>() where T : new()
        {
            object value;
            if (!this.settings.TryGetValue(typeof(T), out value))
            {
                value = new T();
                this.settings[typeof(T)] = value;
            }
            return (T)value;
        }
    }
}
