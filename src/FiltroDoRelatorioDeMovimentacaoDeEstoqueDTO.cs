using Infra.TypeExtension;
using PropertyChanged;
using System;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Report filter over a date range. Both dates pass through ToUtc when set. Copia copies
    /// through the destination's setters, so the copied dates are converted again there. Clona
    /// builds a new instance and fills it with Copia.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class FiltroDoRelatorioDeMovimentacaoDeEstoqueDTO
    {
        private DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // Compares the incoming value, before conversion, with the stored, already
                // converted field.
                if (DateTime.Equals(dataInicial, value)) return;
                dataInicial = value.ToUtc();
            }
        }

        private DateTime dataFinal;
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value)) return;
                dataFinal = value.ToUtc();
            }
        }

        public static void Copia(FiltroDoRelatorioDeMovimentacaoDeEstoqueDTO origem, FiltroDoRelatorioDeMovimentacaoDeEstoqueDTO destino)
        {
            // Uses the setters rather than the fields, so ToUtc is applied again.
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
        }

        public FiltroDoRelatorioDeMovimentacaoDeEstoqueDTO Clona()
        {
            var clone = new FiltroDoRelatorioDeMovimentacaoDeEstoqueDTO();

            Copia(this, clone);

            return clone;
        }
    }
}
