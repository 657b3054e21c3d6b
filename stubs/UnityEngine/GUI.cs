// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI (GUI, GUILayout). Nothing
// is drawn; a button answers true in OnGUI when the host pressed its label (Engine.guiPress), and
// a text field returns the host's Engine.guiText once.
namespace UnityEngine
{
    public sealed class GUILayoutOption
    {
        internal GUILayoutOption() { }
    }

    public class GUI
    {
        internal static bool inOnGUI;

        internal static bool Pressed(string text) => inOnGUI && Engine.guiPress != null && Engine.guiPress == text;
    }

    public sealed class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) => GUI.Pressed(text);
        public static void Label(string text, params GUILayoutOption[] options) { }

        public static string TextField(string text, params GUILayoutOption[] options)
        {
            if (Engine.guiText == null) return text;
            string typed = Engine.guiText;
            Engine.guiText = null;
            return typed;
        }

        public static void Space(float pixels) { }
    }
}
