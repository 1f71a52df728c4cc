#region código


// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    /// <summary>
    /// Plain auto-properties with no change notification or checks, so each amount is stored
    /// exactly as assigned.
    /// </summary>
    public class IpiDTO
    {
        public string CEnqIpi { get; set; }
        public string CstIpi { get; set; }
        public decimal AliquotaIpi { get; set; }
        public decimal BaseCalculoIpi { get; set; }
        public decimal ValorIpi { get; set; }
    }
}
#endregion
