namespace com.tornetec.tornetec
{
    /// <summary>
    /// Where the back end is and the token sent to it; sign-in, which would set the token, is
    /// not part of this app yet.
    /// </summary>
    public static class GlobalSettings
    {
        public static string BaseEndpoint { get; set; } = "http://localhost:5080/";

        public static string AuthToken { get; set; } = string.Empty;
    }
}
