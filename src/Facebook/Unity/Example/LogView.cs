namespace Facebook.Unity.Example
{
    using System.Collections.Generic;

    /// <summary>
    /// The example menus' log: every line added, oldest first.
    /// </summary>
    internal static class LogView
    {
        public static readonly List<string> Lines = new List<string>();

        public static void AddLog(string log)
        {
            Lines.Add(log);
        }
    }
}
