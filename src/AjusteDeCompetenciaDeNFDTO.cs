/*
 * Carries one adjustment that moves an entry from an original reference month to an adjusted one,
 * for a company and a document number, with the replacement ledger entry in LancamentoAjustado.
 * Every setter skips unchanged values; otherwise it stores the value and passes an event-args
 * object to Notifica, which forwards it to the base class's OnPropertyChanged. Both reference
 * dates are cut to the first day of their month at midnight and labelled UTC. Valida checks the
 * whole object at once and throws a single exception listing every problem found.
 */
using System;
using System.Linq;
using System.Text;
using Constants;

namespace DataTransfer.DTO {
    public class AjusteDeCompetenciaDeNFDTO : DTOBase {
        private int _IdEmpresa;
        public int IdEmpresa {
            get {
                return _IdEmpresa;
            }
            set {
                if (_IdEmpresa == value) return;
                _IdEmpresa = value;
                Notifica(ks.IdEmpresa);
            }
        }
        private string _NomeDaEmpresa;
        public string NomeDaEmpresa {
            get {
                return _NomeDaEmpresa;
            }
            set {
                // Ordinal comparison is case-sensitive and treats null and empty as different, so
                // changing "abc" to "ABC", or null to "", notifies.
                if (string.Equals(_NomeDaEmpresa, value, StringComparison.Ordinal)) return;
                _NomeDaEmpresa = value;
                Notifica(ks.NomeDaEmpresa);
            }
        }
        private DateTime _DataDeReferenciaOriginal;
        public DateTime DataDeReferenciaOriginal {
            get {
                return _DataDeReferenciaOriginal;
            }
            set {
                if (DateTime.Equals(_DataDeReferenciaOriginal, value)) return;
                // The incoming value is reduced to the first of its month: day 17 at 14:30 becomes
                // day 1 at midnight, relabelled Utc without shifting. The early-return check
                // compares the raw value with the stored, normalized one. Assigning another day of
                // the same month therefore passes the check, stores the same date again and still
                // notifies.
                var dt = new DateTime(value.Year, value.Month, 1);
                _DataDeReferenciaOriginal = DateTime.SpecifyKind(dt.Date, DateTimeKind.Utc);
                Notifica(ks.DataDeReferenciaOriginal);
            }
        }
        private DateTime _DataDeReferenciaAjustada;
        public DateTime DataDeReferenciaAjustada {
            get {
                return _DataDeReferenciaAjustada;
            }
            set {
                if (DateTime.Equals(_DataDeReferenciaAjustada, value)) return;
                var dt = new DateTime(value.Year, value.Month, 1);
                _DataDeReferenciaAjustada = DateTime.SpecifyKind(dt.Date, DateTimeKind.Utc);
                Notifica(ks.DataDeReferenciaAjustada);
            }
        }
        private string _NumeroDocumento;
        public string NumeroDocumento {
            get {
                return _NumeroDocumento;
            }
            set {
                if (string.Equals(_NumeroDocumento, value, StringComparison.Ordinal)) return;
                _NumeroDocumento = value;
                Notifica(ks.NumeroDocumento);
            }
        }
        private int? _IdLancamento;
        public int? IdLancamento {
            get {
                return _IdLancamento;
            }
            set {
                if (Equals(_IdLancamento, value)) return;
                _IdLancamento = value;
                Notifica(ks.IdLancamento);
            }
        }
        private string _Observacoes;
        public string Observacoes {
            get {
                return _Observacoes;
            }
            set {
                if (string.Equals(_Observacoes, value, StringComparison.Ordinal)) return;
                _Observacoes = value;
                Notifica(ks.Observacoes);
            }
        }
        private LancamentoContabilDTO _LancamentoAjustado;
        public LancamentoContabilDTO LancamentoAjustado {
            get {
                return _LancamentoAjustado;
            }
            set {
                if (Equals(_LancamentoAjustado, value)) return;
                _LancamentoAjustado = value;
                Notifica(ks.LancamentoAjustado);
            }
        }

        public void Valida() {
            StringBuilder erros = new StringBuilder();
            // Both dates are already month-normalized, so this month-and-year test is true exactly
            // when the two competences fall in the same month.
            if (DataDeReferenciaAjustada.Month == DataDeReferenciaOriginal.Month &&
                DataDeReferenciaAjustada.Year == DataDeReferenciaOriginal.Year)
                erros.AppendLine("A competência ajustada é igual à original!");
            if (IdEmpresa == 0) erros.AppendLine("Empresa não informada!");
            // LancamentoAjustado and its Partidas must be set. An empty list adds this message,
            // and the loop below then adds nothing.
            if (!LancamentoAjustado.Partidas.Any()) erros.AppendLine("Nenhum valor a ajustar informado!");
            // Messages are added per partida and can repeat, so two partidas without an account
            // add the same line twice.
            foreach (var partida in LancamentoAjustado.Partidas) {
                if (partida.IdContaContabil == 0) erros.AppendLine("Conta contábil não informada!");
                if (!partida.IdUnidadeDeNegocios.HasValue) erros.AppendLine("Unidade de negócios não informada!");
                // A partida is valid when at least one side is positive. Credit 10 with no debit
                // passes, while credit 0 with a null debit falls through to the error.
                if ((partida.ValorCredito.HasValue && partida.ValorCredito.Value > 0) ||
                    (partida.ValorDebito.HasValue && partida.ValorDebito.Value > 0))
                    continue;
                erros.AppendLine("Valor incorreto!");
            }
            // The messages are newline-separated in the exception text.
            if (erros.Length > 0) throw new Exception(erros.ToString());
        }

        protected void Notifica(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
