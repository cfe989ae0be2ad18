// Stand-in for the AdBuddiz ad plug-in: it keeps the publisher key it is given and never shows an ad.
public static class AdBuddizBinding
{
    /// <summary>The key last handed in.</summary>
    public static string publisherKey;

    public static void SetAndroidPublisherKey(string key) { publisherKey = key; }
}
