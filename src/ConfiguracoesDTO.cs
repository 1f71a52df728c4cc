#region Usings


#endregion

// ReSharper disable once CheckNamespace
namespace DataTransfer.DTO
{
    /// <summary>
    /// Holds the text shown on purchase orders.
    /// </summary>
    public class ConfiguracoesDTO
    {
        public string MensagemDaOrdemDeCompra { get; set; }
    }
}
