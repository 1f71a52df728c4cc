using System;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Report filter holding a date range and a storage location id. The dates pass through ToUtc
    /// when set, and each setter skips values equal to the stored one. The attribute adds change
    /// notification. Copia transfers all three values through the destination's setters. Clona is a
    /// new instance filled by Copia, so both take the same path.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class FiltroDoRelatorioDeMovimentacaoDeEstoquePepsDTO
    {
        private DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // The raw incoming value is compared with the converted field.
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

        private int idLocalDeArmazenagem;
        public int IdLocalDeArmazenagem
        {
            get { return idLocalDeArmazenagem; }
            set
            {
                if (idLocalDeArmazenagem == value) return;
                idLocalDeArmazenagem = value;
            }
        }

        /// <summary>
        /// Every property is a value type, so the destination shares no references with the origin.
        /// </summary>
        public static void Copia(FiltroDoRelatorioDeMovimentacaoDeEstoquePepsDTO origem, FiltroDoRelatorioDeMovimentacaoDeEstoquePepsDTO destino)
        {
            destino.DataFinal = origem.DataFinal;
            destino.DataInicial = origem.DataInicial;
            destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
        }

        public FiltroDoRelatorioDeMovimentacaoDeEstoquePepsDTO Clona()
        {
            var clone = new FiltroDoRelatorioDeMovimentacaoDeEstoquePepsDTO();

            Copia(this, clone);

            return clone;
        }
    }
}
