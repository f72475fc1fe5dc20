namespace SelroTro.Ogolne
{
    /// <summary>
    /// Wspólne teksty etykiet.
    /// </summary>
    public static class ProfiResource
    {
        public const string Uwagi = "Uwagi";
        public const string Nazwa = "Nazwa";
    }
}
