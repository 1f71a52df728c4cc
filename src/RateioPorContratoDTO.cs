/*
 * Splits ValorARatear across a bindable list of contracts. It uses either each contract's
 * Percentagem ("Percentagem") or its share of checked billing ("Faturamento"). Changing the amount
 * or method, a contract's percentage or check mark, or the billing figures reruns calculaRateio,
 * which writes each Contrato.Valor, and then arredondaRateio, which moves any leftover onto one
 * contract. List notifications drive calculaTotais, which sets the totals that rounding and
 * validation read. Valida gathers every failure into one exception.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infra.Type;
using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;
using PropertyChanged;
using Infra;

namespace DataTransfer.DTO
{
    public class RateioPorContratoDTO : INotifyPropertyChanged
    {
        #region Properties

        private ExtendedBindingList<Contrato> contratos;
        private decimal valorARatear;
        private string metodo;
        private DateTime dataDeReferencia;
        private DateTime dataInicialFaturamento;
        private DateTime dataFinalFaturamento;

        public ContaContabilDTO ContaDeOrigem { get; set; }
        /// <summary>
        /// Kind is set to Utc without shifting the clock value. DateTime.Equals compares ticks
        /// only, so assigning the same instant with another Kind is ignored and keeps the old Kind.
        /// </summary>
        public DateTime DataDeReferencia
        {
            get { return dataDeReferencia; }
            set
            {
                if (DateTime.Equals(dataDeReferencia, value)) return;
                dataDeReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged();
            }
        }
        public int IdEmpresa { get; set; }
        public int IdCentroDeCustos { get; set; }
        public int? IdUnidadeDeNegocio { get; set; }
        public int IdAnoAgricola { get; set; }
        public decimal ValorARatear
        {
            get { return valorARatear; }
            set
            {
                if (value == valorARatear)
                    return;
                valorARatear = value;
                OnPropertyChanged();
                calculaRateio();
                arredondaRateio();
            }
        }
        /// <summary>
        /// Only "Percentagem" and "Faturamento" are acted on; any other value leaves each
        /// Contrato.Valor as it was. As with ValorARatear, a real change reapportions and rounds.
        /// </summary>
        public string Metodo
        {
            get { return metodo; }
            set
            {
                if (value == metodo)
                    return;
                metodo = value;
                OnPropertyChanged();
                calculaRateio();
                arredondaRateio();
            }
        }
        public DateTime DataInicialFaturamento
        {
            get { return dataInicialFaturamento; }
            set
            {
                if (DateTime.Equals(dataInicialFaturamento, value)) return;
                dataInicialFaturamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged();
            }
        }
        public DateTime DataFinalFaturamento
        {
            get { return dataFinalFaturamento; }
            set
            {
                if (DateTime.Equals(dataFinalFaturamento, value)) return;
                dataFinalFaturamento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// These totals are written only by calculaTotais; calculaRateio changes each Valor without
        /// updating ValorTotal.
        /// </summary>
        public decimal ValorFaturamentoTotal { get; set; }
        public decimal PercentagemTotal { get; set; }
        public decimal ValorTotal { get; set; }
        /// <summary>
        /// Assigning a list hooks contratos_ListChanged to it. Per-contract handlers are attached
        /// on ItemAdded, so only items added after assignment get them. Re-assigning the same
        /// instance returns before hooking again.
        /// </summary>
        public ExtendedBindingList<Contrato> Contratos
        {
            get { return contratos; }
            set
            {
                if (Object.Equals(contratos, value)) return;
                contratos = value;
                OnPropertyChanged();
                contratos.ListChanged += contratos_ListChanged;
            }
        }

        #endregion

        #region Construtores

        public RateioPorContratoDTO()
        {
            Contratos = new ExtendedBindingList<Contrato>();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Copies each contract's billed value by IdContrato, using zero when there is no entry,
        /// then reapportions. ToDictionary throws on a repeated IdContrato. ValorFaturamentoTotal
        /// isn't recomputed here, so shares use the total from the last calculaTotais.
        /// </summary>
        public void AtualizaFaturamento(List<FaturamentoPorContratoDTO> faturamento)
        {
            var faturamentoDicionario = faturamento.ToDictionary(f => f.IdContrato);

            foreach (var contrato in Contratos)
            {
                contrato.ValorFaturamento = faturamentoDicionario.ContainsKey(contrato.IdContrato) 
                    ? faturamentoDicionario[contrato.IdContrato].ValorFaturado 
                    : decimal.Zero;
            }

            calculaRateio();
            arredondaRateio();
        }

        public void MarcaContratos(bool marcar)
        {
            // With list notifications off, totals aren't recomputed per item. Each IsChecked
            // change still raises IsCheckedChanged and reapportions, and totals are computed once
            // after the loop.
            Contratos.RaiseListChangedEvents = false;
            foreach (var contrato in Contratos)
            {
                contrato.IsChecked = marcar;
            }
            Contratos.RaiseListChangedEvents = true;

            calculaTotais();
            calculaRateio();
            arredondaRateio();

            Contratos.ResetBindings();
        }

        /// <summary>
        /// Every rule is checked and the messages are joined line by line, so one Exception reports
        /// all failures rather than only the first.
        /// </summary>
        public void Valida()
        {
            var sb = new StringBuilder();

            // The date must lie strictly inside the range SqlDateTime can hold; an unset DateTime
            // fails here.
            if (this.DataDeReferencia <= (DateTime)SqlDateTime.MinValue || this.DataDeReferencia >= (DateTime)SqlDateTime.MaxValue)
            {
                sb.AppendLine("Data inválida!");
            }
            if (this.ValorARatear == 0)
            {
                sb.AppendLine("Valor a ratear inválido!");
            }
            if (this.metodo == "Faturamento" && this.ValorFaturamentoTotal == 0)
            {
                sb.AppendLine("Nenhum contrato com faturamento foi selecionado!");
            }
            if (this.metodo == "Percentagem" && PercentagemTotal != 100)
            {
                sb.AppendLine("Percentagem total diferente de 100!");
            }

            for (var i = 0; i < this.Contratos.Count; i++)
            {
                var contrato = this.Contratos[i];
                try
                {
                    contrato.Valida(this.Metodo);
                }
                catch (Exception ex)
                {
                    sb.Append(ex.Message);
                }
            }
            if (sb.Length > 0)
                throw new Exception(sb.ToString());
        }

        private void calculaRateio()
        {
            foreach (var contrato in contratos)
            {
                calculaRateio(contrato);
            }
        }

        /// <summary>
        /// Percentagem: 1000 × 12.5 / 100 = 125.00, and the check mark is ignored. Faturamento: a
        /// contract billed 300 of a 900 checked total gets 1000 × 0.3333… = 333.33. An unchecked
        /// contract or a zero total gives 0, which avoids dividing by zero. Math.Round on decimal
        /// rounds midpoints to even.
        /// </summary>
        private void calculaRateio(Contrato contrato)
        {
            if (this.Metodo == "Percentagem")
            {
                contrato.Valor = Math.Round(this.ValorARatear * contrato.Percentagem / 100, 2);
            }
            else if (this.Metodo == "Faturamento")
            {
                contrato.Valor = this.ValorFaturamentoTotal == 0 || !contrato.IsChecked ? 0 : Math.Round(this.ValorARatear * (contrato.ValorFaturamento / this.ValorFaturamentoTotal), 2);
            }
            // Raises a Reset notification; contratos_ListChanged ignores Reset, so bindings
            // refresh without recomputing totals.
            contratos.ResetBindings();
        }

        /// <summary>
        /// Adds the gap between ValorARatear and ValorTotal to the first contract with a nonzero
        /// Valor. Example: 100 split three ways gives 33.33 each; with ValorTotal at 99.99, residuo
        /// is 0.01 and the first contract becomes 33.34. Nothing happens if the totals match, if
        /// percentages don't sum to 100 in Percentagem mode, or if every Valor is zero.
        /// </summary>
        private void arredondaRateio()
        {
            if (this.ValorTotal == this.ValorARatear) return;
            if (this.metodo == "Percentagem" && this.PercentagemTotal != 100) return;

            var residuo = ValorARatear - ValorTotal;
            var contrato = this.contratos.Where(c => c.Valor != 0).FirstOrDefault();
            if (contrato == null) return;

            contrato.Valor += residuo;
        }

        /// <summary>
        /// ValorFaturamentoTotal counts only checked contracts; PercentagemTotal and ValorTotal sum
        /// every contract.
        /// </summary>
        private void calculaTotais()
        {
            this.ValorFaturamentoTotal = contratos.Where(c => c.IsChecked).Select(c => c.ValorFaturamento).Sum();
            this.PercentagemTotal = contratos.Select(c => c.Percentagem).Sum();
            this.ValorTotal = this.contratos.Select(c => c.Valor).Sum();
        }

        #region Eventos

        /// <summary>
        /// A percentage affects only its own contract's Valor, so only that contract is recomputed
        /// before rounding.
        /// </summary>
        private void contrato_PercentagemChanged(Contrato contrato, EventArgs e)
        {
            calculaRateio(contrato);
            arredondaRateio();
        }

        private void contrato_IsCheckedChanged(Contrato contrato, EventArgs e)
        {
            calculaRateio();
            arredondaRateio();
        }

        /// <summary>
        /// New items get their handlers through NewIndex. Additions, item changes and deletions
        /// refresh the totals; Reset and move notifications don't.
        /// </summary>
        private void contratos_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                Contratos[e.NewIndex].PercentagemChanged += contrato_PercentagemChanged;
                Contratos[e.NewIndex].IsCheckedChanged += contrato_IsCheckedChanged;
            }
            if (e.ListChangedType == ListChangedType.ItemAdded
                || e.ListChangedType == ListChangedType.ItemChanged
                || e.ListChangedType == ListChangedType.ItemDeleted)
            {
                calculaTotais();
            }       
            
        }

        #endregion

        #endregion

        #region Sub-classes

        /// <summary>
        /// A contract row with its billing, percentage and resulting Valor. IsChecked and
        /// Percentagem raise PropertyChanged and then their own event, which the owning DTO uses to
        /// recalculate.
        /// </summary>
        public class Contrato : INotifyPropertyChanged
        {
            #region Properties

            private bool isChecked;
            private decimal percentagem;

            public bool IsChecked
            {
                get { return isChecked; }
                set
                {
                    if (value == isChecked) return;
                    isChecked = value;
                    OnPropertyChanged();
                    if (IsCheckedChanged != null) IsCheckedChanged(this, new EventArgs());
                }
            }

            public int IdContrato { get; set; }
            public int IdUnidadeDeNegocio { get; set; }
            public string NumeroDoContrato { get; set; }
            public string NomeDoCliente { get; set; }
            public string NomeDaUnidadeDeNegocio { get; set; }
            public decimal ValorFaturamento { get; set; }
            public decimal Percentagem
            {
                get { return percentagem; }
                set
                {
                    if (value == percentagem)
                        return;
                    percentagem = value;
                    OnPropertyChanged();
                    if (PercentagemChanged != null) PercentagemChanged(this, new EventArgs());
                }
            }
            public decimal Valor { get; set; }

            #endregion

            #region Métodos

            /// <summary>
            /// Checks only under Percentagem, where the percentage must be between 0 and 100
            /// inclusive; the message names NumeroDoContrato.
            /// </summary>
            public void Valida(string metodo)
            {
                var sb = new StringBuilder();

                if (metodo == "Percentagem")
                {
                    if (this.Percentagem < 0 || this.Percentagem > 100)
                    {
                        sb.AppendLine(string.Format("Contrato {0}: Percentagem inválida!", this.NumeroDoContrato));
                    }
                }

                if (sb.Length > 0)
                    throw new Exception(sb.ToString());
            }

            #endregion

            #region Eventos

            public event RateioPorContratoDTO.PercentagemChanged PercentagemChanged;

            public event RateioPorContratoDTO.IsCheckedChanged IsCheckedChanged;

            #endregion

            #region Implementation of INotifyPropertyChanged

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                // The handler is copied to a local before the null test, so an unsubscribe between
                // the test and the call can't invoke null.
                PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
                if (propertyChanged != null)
                    propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            #endregion

        }

        public delegate void IsCheckedChanged(Contrato source, EventArgs e);

        public delegate void PercentagemChanged(Contrato source, EventArgs e);

        #endregion

        #region implementation INotifyPropertyChanged

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
