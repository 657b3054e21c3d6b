// Stand-in for SmartLocalization: not the real library. A LanguageManager that reads a plain
// JSON language file {"key": "value", ...} from Resources/Localization/Language.<code>.json
// beside the built program; the default language is "en". A key the file lacks reads as the key.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace SmartLocalization
{
    public delegate void ChangeLanguageEventHandler(LanguageManager thisLanguageManager);

    public class LanguageManager
    {
        static LanguageManager instance;
        Dictionary<string, string> texts = new Dictionary<string, string>();

        // Created, with the default language loaded, on first use.
        public static LanguageManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new LanguageManager();
                    instance.Load("en");
                }
                return instance;
            }
        }

        public static bool HasInstance => instance != null;

        public event ChangeLanguageEventHandler OnChangeLanguage;

        public string GetTextValue(string key)
            => key != null && texts.TryGetValue(key, out string value) ? value : key;

        public void ChangeLanguage(string languageCode)
        {
            Load(languageCode);
            OnChangeLanguage?.Invoke(this);
        }

        void Load(string languageCode)
        {
            string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization", "Language." + languageCode + ".json");
            if (File.Exists(path))
                texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new Dictionary<string, string>();
            else
            {
                texts = new Dictionary<string, string>();
                UnityEngine.Debug.LogWarning("LanguageManager: no language file at " + path);
            }
        }
    }
}
