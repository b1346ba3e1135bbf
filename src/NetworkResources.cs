namespace Room.Server
{
    /// <summary>
    /// In Unity a scene assigns these; no values are set in code.
    /// </summary>
    public static class NetworkResources
    {
        public static World_.Character Character;
        public static int[] SkinHealths;
    }
}
