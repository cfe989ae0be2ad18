// The host's fight scenes.
using UnityEngine;

namespace Example
{
    public static partial class Scenes
    {
        static void RegisterFights()
        {
        }
    }
}
