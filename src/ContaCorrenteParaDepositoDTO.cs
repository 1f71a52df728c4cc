/*
 * Holds the company and current-account ids for a deposit account; Valida checks both ids for
 * zero.
 */
namespace DataTransfer.DTO {
    public class ContaCorrenteParaDepositoDTO {
        public int Id { get; set; }

        public byte[] TimeStamp { get; set; }

        public int IdEmpresa { get; set; }

        public int IdContaCorrente { get; set; }

        public void Valida() {
            var erros = new System.Text.StringBuilder();
            if (this.IdEmpresa == 0) {
                erros.AppendLine("Empresa não informada!");
            }
            if (this.IdContaCorrente == 0) {
                erros.AppendLine("Conta corrente não informada!");
            }
            // Messages are collected first, so one exception reports both missing ids when neither
            // is set.
            if (erros.Length > 0) {
                throw new System.Exception(erros.ToString());
            }
        }
    }
}
