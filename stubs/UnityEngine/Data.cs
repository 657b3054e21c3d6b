// Stand-in for the Unity engine (UnityEngine): data and the player. PlayerPrefs (kept in
// prefs.json under Application.persistentDataPath, written on every change), Application,
// Resources.Load (JSON files in Resources/ beside the built game, loaded once and cached) and Debug.
//
// Resources.Load<T>(path) reads <AppContext.BaseDirectory>/Resources/<path>.json into a new T with
// Newtonsoft.Json, field by field as Unity serializes (public fields and [SerializeField] private
// ones; enums by name or number); an asset held by a field (a ScriptableObject, a Sprite) is given
// inline as a JSON object.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
    public sealed class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        static string loadedFrom;

        static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

        internal static void Drop() { prefs = null; loadedFrom = null; }

        static Dictionary<string, object> Prefs
        {
            get
            {
                string file = FilePath;
                if (prefs != null && loadedFrom == file) return prefs;
                prefs = new Dictionary<string, object>();
                loadedFrom = file;
                if (File.Exists(file))
                {
                    try
                    {
                        foreach (KeyValuePair<string, JToken> p in JObject.Parse(File.ReadAllText(file)))
                            if (p.Value.Type == JTokenType.String) prefs[p.Key] = p.Value.Value<string>();
                    }
                    catch (JsonException e) { Debug.LogError("PlayerPrefs: cannot read " + file + ": " + e.Message); }
                }
                return prefs;
            }
        }

        /// <summary>
        /// Every set writes prefs.json at once in this stub, whereas Unity keeps changes in memory
        /// until Save is called or the application quits.
        /// </summary>
        static void Set(string key, object value) { Prefs[key] = value; Save(); }

        static T Get<T>(string key, T defaultValue) => Prefs.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public static string GetString(string key) => Get(key, "");

        public static void SetString(string key, string value) => Set(key, value ?? "");

        public static void DeleteAll() { Prefs.Clear(); Save(); }

        public static void Save()
        {
            var json = new JObject();
            foreach (KeyValuePair<string, object> p in Prefs) json[p.Key] = JToken.FromObject(p.Value);
            File.WriteAllText(FilePath, json.ToString());
        }
    }

    public sealed class Application
    {
        internal static bool isQuitting;

        // GAME_DATA_DIR if set (read each time), else ~/.local/share/game; created if missing.
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir))
                    dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "game");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        /// <summary>
        /// The value is only stored, because frames here run only when the host steps them; in
        /// Unity it sets the frame rate the player aims for.
        /// </summary>
        public static int targetFrameRate { get; set; } = -1;

        /// <summary>
        /// The URL is only recorded in Engine.openedURLs, whereas Unity opens it with the system's
        /// default handler, such as a browser.
        /// </summary>
        public static void OpenURL(string url) => Engine.openedURLs.Add(url);

        // Records the request; OnApplicationQuit goes to every script (at the end of the frame).
        // The process goes on.
        public static void Quit()
        {
            Engine.quitCalled = true;
            Engine.RequestQuit();
        }

        internal static void SendQuit()
        {
            if (isQuitting) return;
            isQuitting = true;
            foreach (GameObject go in Engine.LiveObjects())
                foreach (Component c in go.components.ToArray()) Lifecycle.Call(c, "OnApplicationQuit");
        }
    }

    public sealed class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        internal static void Clear() => cache.Clear();

        static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (cache.TryGetValue(path, out Object cached))
                return cached != null && systemTypeInstance.IsInstanceOfType(cached) ? cached : null;
            Object asset = LoadJson(path, systemTypeInstance);
            if (asset == null) return null;
            Cloner.FillDefaults(asset);
            if (string.IsNullOrEmpty(asset.name)) asset.name = Path.GetFileName(path);
            cache[path] = asset;
            return asset;
        }

        static Object LoadJson(string path, Type type)
        {
            string file = Path.Combine(Folder, path + ".json");
            if (!File.Exists(file)) return null;
            try
            {
                JToken json = JToken.Parse(File.ReadAllText(file));
                // Asking for Object itself or for an abstract type gives null in this stub,
                // whereas Unity returns the asset at that path as whatever type it has.
                if (type.IsAbstract || type == typeof(Object)) return null;
                return (Object)json.ToObject(type, JsonSerializer.Create(Settings));
            }
            catch (Exception e) when (e is JsonException || e is ArgumentException || e is InvalidCastException)
            {
                Debug.LogError("Resources.Load: cannot read " + file + ": " + e.Message);
                return null;
            }
        }

        internal static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            ContractResolver = new UnityFields(),
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Converters = { new InlineAsset() }
        };

        // Fields as Unity serializes them: public ones and [SerializeField] private ones (plus an Object's name).
        sealed class UnityFields : DefaultContractResolver
        {
            protected override List<MemberInfo> GetSerializableMembers(Type objectType)
            {
                var members = new List<MemberInfo>();
                for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute), false) && (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !members.Exists(m => m.Name == f.Name))
                            members.Add(f);
                if (typeof(Object).IsAssignableFrom(objectType) && !members.Exists(m => m.Name == "name"))
                    members.Add(typeof(Object).GetProperty("name"));
                return members;
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty p = base.CreateProperty(member, memberSerialization);
                p.Readable = true;
                p.Writable = true;
                return p;
            }
        }

        // An asset given inline: created and filled in as Unity fills a new object's fields.
        sealed class InlineAsset : JsonConverter
        {
            public override bool CanConvert(Type t) => typeof(Object).IsAssignableFrom(t);
            public override bool CanWrite => false;

            public override object ReadJson(JsonReader reader, Type t, object existing, JsonSerializer serializer)
            {
                if (reader.TokenType == JsonToken.Null) return null;
                // A field holding a GameObject or a Component has its JSON skipped and always
                // reads as null here, whereas a Unity asset can keep a reference to a prefab.
                if (typeof(Component).IsAssignableFrom(t) || t == typeof(GameObject)) { JToken.Load(reader); return null; }
                object value = Activator.CreateInstance(t, true);
                serializer.Populate(reader, value);
                Cloner.FillDefaults(value);
                return value;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
        }
    }

    public sealed class Debug
    {
        static void Write(string level, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Engine.log.Add(text);
            Console.WriteLine(level + text);
        }

        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);

        public static void LogException(Exception exception)
        {
            Write("Error: ", exception.GetType().Name + ": " + exception.Message);
            Console.WriteLine(exception.StackTrace);
        }
    }
}
