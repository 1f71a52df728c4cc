namespace DataTransfer.DTO
{
    /// <summary>
    /// Contract namespaces; the DTOs' data contracts use the empty namespace.
    /// </summary>
    public static class Namespaces
    {
        public const string I = "";
    }
}
