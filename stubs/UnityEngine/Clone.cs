// Stand-in for the Unity engine (UnityEngine): what Object.Instantiate copies. A GameObject is
// copied with its children, tag, layer, active state, transform values and components. A script's
// serialized fields (public ones and [SerializeField] private ones of types Unity serializes) are
// copied: lists and arrays into new collections, [Serializable] plain classes deeply, and
// references to objects of the copied tree re-pointed at their copies. Built-in components copy
// all their state.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Assembly Builtin = typeof(Object).Assembly;
        static readonly HashSet<Type> Bookkeeping = new HashSet<Type>
            { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform), typeof(ScriptableObject) };

        internal static Object Instantiate(Object original)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = original as GameObject ?? (original as Component)?.gameObject;
            if (root == null)
            {
                Object copy = (Object)Activator.CreateInstance(original.GetType(), true);
                map[original] = copy;
                CopyFields(original, copy, map, 0);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject top = CopyTree(root, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c)
                {
                    CopyFields(c, pair.Value, map, 0);
                    if (c is Behaviour b) ((Behaviour)pair.Value).enabledFlag = b.enabledFlag;
                }
            top.name = root.name + "(Clone)";
            Register(top);
            if (top.activeInHierarchy) Lifecycle.ActiveChanged(top, true);
            return map[original];
        }

        static void Register(GameObject go)
        {
            Engine.Register(go);
            foreach (Transform child in go.transform.children) Register(child.gameObject);
        }

        static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false, register: false);
            map[source] = copy;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.activeSelfFlag = source.activeSelf;
            if (source.transform is RectTransform) copy.ReplaceTransform(new RectTransform());
            copy.transform.CopyLocal(source.transform);
            map[source.transform] = copy.transform;
            if (parent != null) parent.children.Add(copy.transform);
            SetParentRaw(copy.transform, parent);
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.Attach(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        static readonly FieldInfo ParentField = typeof(Transform).GetField("parentT", Declared);
        static void SetParentRaw(Transform t, Transform parent) => ParentField.SetValue(t, parent);

        static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                if (Bookkeeping.Contains(t)) continue;
                bool builtin = t.Assembly == Builtin;
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (!builtin && !Serialized(f)) continue;
                    f.SetValue(target, CopyValue(f.GetValue(source), map, depth));
                }
            }
        }

        // As Unity's serializer leaves them: a script's serialized fields are never null (strings
        // are "", lists and arrays empty, [Serializable] plain classes made); object references stay null.
        internal static void FillDefaults(object target, int depth = 0)
        {
            for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
            {
                if (Bookkeeping.Contains(t) || t.Assembly == Builtin) continue;
                foreach (FieldInfo f in t.GetFields(Declared))
                {
                    if (!Serialized(f)) continue;
                    Type ft = f.FieldType;
                    object value = f.GetValue(target);
                    if (value == null)
                    {
                        if (ft == typeof(string)) value = "";
                        else if (ft.IsArray) value = Array.CreateInstance(ft.GetElementType(), 0);
                        else if (typeof(Object).IsAssignableFrom(ft) || depth >= 10) continue;
                        else value = New(ft);
                        f.SetValue(target, value);
                    }
                    if (depth >= 10 || ft.IsValueType || value is Object || value is string) continue;
                    if (value is IList list)
                    {
                        foreach (object item in list)
                            if (item != null && !(item is Object) && !(item is string) && !item.GetType().IsValueType) FillDefaults(item, depth + 1);
                    }
                    else FillDefaults(value, depth + 1);
                }
            }
        }

        static object New(Type t) => t.GetConstructor(Declared, null, Type.EmptyTypes, null) != null
            ? Activator.CreateInstance(t, true)
            : RuntimeHelpers.GetUninitializedObject(t);

        // Unity serializes public fields and [SerializeField] private ones of serializable types.
        static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
            return SerializableType(f.FieldType, true);
        }

        static bool SerializableType(Type t, bool allowCollection)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (t.IsArray) return allowCollection && t.GetArrayRank() == 1 && SerializableType(t.GetElementType(), false);
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return allowCollection && SerializableType(t.GetGenericArguments()[0], false);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) return false;
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            return t.Assembly == Builtin && t.IsValueType || t.IsDefined(typeof(SerializableAttribute), false);
        }

        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            switch (value)
            {
                // A null value stays null in the copy here. Unity's serializer would give the
                // clone an empty string, an empty list or a new plain-class object for a
                // serialized field left null.
                case null: return null;
                case Object o: return map.TryGetValue(o, out Object copy) ? copy : o;
                case string _: return value;
                case Delegate _: return value;
                case Array a:
                    Array newArray = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) newArray.SetValue(CopyValue(a.GetValue(i), map, depth), i);
                    return newArray;
            }
            Type t = value.GetType();
            // A struct is returned as a plain value copy without looking inside it. So a
            // [Serializable] struct that holds a list or a plain class shares that object with the
            // original. Unity's serializer copies it deeply.
            if (t.IsValueType) return value;
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                var list = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value) list.Add(CopyValue(item, map, depth));
                return list;
            }
            if (!t.IsDefined(typeof(SerializableAttribute), false) || (t.Namespace != null && t.Namespace.StartsWith("System"))) return value;
            if (depth >= 10) return null;   // Unity stops serializing nested plain classes at depth 10
            // The copy takes the value's runtime type, so a derived class held in a field declared
            // as its base stays derived. Unity's serializer, without [SerializeReference],
            // rebuilds it as the declared type and drops the derived fields.
            object plain = New(t);
            CopyFields(value, plain, map, depth + 1);
            return plain;
        }
    }
}
