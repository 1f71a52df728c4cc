/*
 * Describes an installment plan with a total, a count, a first due date and its installments. It
 * can spread the total over the installments and produce deep copies of itself. Date setters pass
 * values through ToUtc before storing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using PropertyChanged;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ParcelamentoDTO : INotifyPropertyChanged
    {
        private DateTime vencimentoInicial;

        public event PropertyChangedEventHandler PropertyChanged;

        public decimal ValorTotal { set; get; }
        public int NumeroDeParcelas { get; set; }
        public DateTime VencimentoInicial
        {
            get => vencimentoInicial;
            set => vencimentoInicial = value.ToUtc();
        }
        public List<ParcelaDTO> Parcelas { set; get; }

        /// <summary>
        /// Gives every installment ValorTotal / NumeroDeParcelas rounded to two decimals, then adds
        /// any rounding difference to the first installment so the sum equals ValorTotal. For
        /// example, 100 over 3 gives 33.33 three times, a sum of 99.99 and a difference of 0.01, so
        /// the first installment becomes 33.34. A NumeroDeParcelas of 0 throws
        /// DivideByZeroException, and an empty Parcelas list with a nonzero total makes First()
        /// throw.
        /// </summary>
        public void CalculaValorDasParcelas()
        {
            foreach(var p in Parcelas)
                p.Valor = Decimal.Round(ValorTotal / (decimal)NumeroDeParcelas, 2);
            var somaDasParcelas = Parcelas.Select(p => p.Valor).Sum();
            var diferenca = (ValorTotal - somaDasParcelas);
            if (diferenca == 0)
                return;
            Parcelas.First().Valor += diferenca;
        }

        /// <summary>
        /// Gives destino a new list of cloned installments, so later edits to either plan do not
        /// affect the other. origem.Parcelas must be non-null.
        /// </summary>
        public static void Copia(ParcelamentoDTO origem, ParcelamentoDTO destino)
        {
            destino.NumeroDeParcelas = origem.NumeroDeParcelas;
            destino.ValorTotal = origem.ValorTotal;
            destino.VencimentoInicial = origem.VencimentoInicial;
            destino.Parcelas = new List<ParcelaDTO>();
            foreach (var p in origem.Parcelas)
            {
                destino.Parcelas.Add(p.Clona());
            }
        }

        public ParcelamentoDTO Clona()
        {
            var parcelamento = new ParcelamentoDTO();
            Copia(this, parcelamento);
            return parcelamento;
        }

        public class ParcelaDTO : INotifyPropertyChanged
        {
            private DateTime vencimento;

            public event PropertyChangedEventHandler PropertyChanged;

            public int Numero { get; set; }
            public DateTime Vencimento
            {
                get => vencimento;
                set => vencimento = value.ToUtc();
            }
            public decimal Valor { get; set; }

            public static void Copia(ParcelaDTO origem, ParcelaDTO destino)
            {
                destino.Numero = origem.Numero;
                destino.Valor = origem.Valor;
                destino.Vencimento = origem.Vencimento;
            }

            public ParcelaDTO Clona()
            {
                var parcela = new ParcelaDTO();
                Copia(this, parcela);
                return parcela;
            }
        }
    }
}
