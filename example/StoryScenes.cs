// The host's story scenes: maps, episodes, win endings and credits.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void RegisterStory()
        {
        }
    }
}
