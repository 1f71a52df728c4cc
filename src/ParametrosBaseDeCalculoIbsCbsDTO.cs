/*
 * Groups one int and a set of decimal amounts as a plain parameter object, with no methods,
 * validation or serialization attributes.
 */
namespace DataTransfer.DTO
{
    public class ParametrosBaseDeCalculoIbsCbsDTO
    {
        public int anoFatoGerador { get; set; }
        /// <summary>
        /// Each amount defaults to 0, so an unset value cannot be told apart from a real zero.
        /// Negative amounts are accepted as given.
        /// </summary>
        public decimal valorBem { get; set; }
        public decimal ajusteAcrescimos { get; set; }
        public decimal juros { get; set; }
        public decimal multas { get; set; }
        public decimal encargos { get; set; }
        public decimal frete { get; set; }
        public decimal impostoSeletivo { get; set; }
        public decimal outrosTributos { get; set; }
        public decimal demaisImportancias { get; set; }
        public decimal icms { get; set; }
        public decimal iss { get; set; }
        public decimal pis { get; set; }
        public decimal pisImportacao { get; set; }
        public decimal cofins { get; set; }
        public decimal cofinsImportacao { get; set; }
        public decimal cosip { get; set; }
        public decimal ipi { get; set; }
        public decimal descontoIncondicional { get; set; }

    }
}
