// Stand-in for the phone-vibration plugin (Viberation): not the real plugin. There is no phone
// here: each request is recorded in Viberation.requests (milliseconds).
using System.Collections.Generic;

public static class Viberation
{
    public static readonly List<long> requests = new List<long>();

    public static void Vibrate(long milliseconds) => requests.Add(milliseconds);
}
