/*
 * Holds one purchase-order item as a WCF data contract and raises PropertyChanged whenever a
 * setter actually changes a stored value. Each setter compares the new value with the backing
 * field, returns early if they are equal, otherwise stores it and raises the event for itself.
 * ValorAFaturar and PercentagemDeDesconto are computed on read from ValorBruto, ValorFaturado and
 * ValorDosDescontos, so the setters of those inputs also announce the computed properties that
 * depend on them. On the wire, every serialized member uses a one-letter name, and Situacao is not
 * serialized.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name, the empty namespace and the single-letter member names fix the serialized
    /// form. Renaming a C# property leaves the wire format unchanged, but editing any Name value
    /// changes what the other side must expect.
    /// </summary>
    [DataContract(Name = "DC026", Namespace = "")]
    public class OrdemDeCompraFrotasDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing fields are read and written only through the properties. Assigning a field
        /// directly would change the value without raising PropertyChanged.
        /// </summary>
        private int idItemDeOrdem;
        private int idOrdem;
        private int idFornecedor;
        private int? idItemDeEstoque;
        private int numeroDaOS;
        private int? medicao;
        private int? numeroDoOrcamento;
        private string placaOuIdentificacao;
        private DateTime dataDeElaboracao;
        private decimal valorBruto;
        private decimal valorDosDescontos;
        private decimal valorLiquido;
        private decimal valorFaturado;
        private int? idCliente;
        private decimal valorNaoReembolsavel;
        private decimal valorDoRebateAFaturar;
        private int situacao;

        /// <summary>
        /// The field target puts NonSerialized on the event's generated backing field, so
        /// serializers that honor that attribute skip the subscriber list.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With EmitDefaultValue = false, a value of 0 is left out of the output. On read the field
        /// then stays at its default of 0, so the value still round-trips.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int IdItemDeOrdem
        {
            get
            {
                return idItemDeOrdem;
            }
            set
            {
                // Skipping equal assignments keeps listeners from getting notifications for values
                // that did not change. It also stops two-way bindings from echoing the same value
                // back and forth.
                if (idItemDeOrdem == value)
                {
                    return;
                }
                idItemDeOrdem = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdItemDeOrdem)));
            }
        }
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public int IdOrdem
        {
            get
            {
                return idOrdem;
            }
            set
            {
                if (idOrdem == value)
                {
                    return;
                }
                idOrdem = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdOrdem)));
            }
        }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int IdFornecedor
        {
            get
            {
                return idFornecedor;
            }
            set
            {
                if (idFornecedor == value)
                {
                    return;
                }
                idFornecedor = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdFornecedor)));
            }
        }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int? IdItemDeEstoque
        {
            get
            {
                return idItemDeEstoque;
            }
            set
            {
                // Nullable.Equals treats two nulls as equal but null and 0 as different. Changing
                // null to 0 therefore counts as a change and raises the event.
                if (Nullable.Equals(idItemDeEstoque, value))
                {
                    return;
                }
                idItemDeEstoque = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdItemDeEstoque)));
            }
        }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int NumeroDaOS
        {
            get
            {
                return numeroDaOS;
            }
            set
            {
                if (numeroDaOS == value)
                {
                    return;
                }
                numeroDaOS = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDaOS)));
            }
        }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int? Medicao
        {
            get
            {
                return medicao;
            }
            set
            {
                if (Nullable.Equals(medicao, value))
                {
                    return;
                }
                medicao = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Medicao)));
            }
        }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int? NumeroDoOrcamento
        {
            get
            {
                return numeroDoOrcamento;
            }
            set
            {
                if (Nullable.Equals(numeroDoOrcamento, value))
                {
                    return;
                }
                numeroDoOrcamento = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoOrcamento)));
            }
        }
        /// <summary>
        /// Only a null string is omitted from the output, because that is its default; an empty
        /// string is still written.
        /// </summary>
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string PlacaOuIdentificacao
        {
            get
            {
                return placaOuIdentificacao;
            }
            set
            {
                // The ordinal comparison is case-sensitive, so changing only the letter case is a
                // change. Null and an empty string also count as different values.
                if (string.Equals(placaOuIdentificacao, value, StringComparison.Ordinal))
                {
                    return;
                }
                placaOuIdentificacao = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PlacaOuIdentificacao)));
            }
        }
        /// <summary>
        /// DateTime.MinValue is the default here, so it is omitted when serializing.
        /// </summary>
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public DateTime DataDeElaboracao
        {
            get
            {
                return dataDeElaboracao;
            }
            set
            {
                // DateTime.Equals compares only ticks. A value that differs only in its Kind
                // counts as equal and is neither stored nor announced.
                if (DateTime.Equals(dataDeElaboracao, value))
                {
                    return;
                }
                dataDeElaboracao = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeElaboracao)));
            }
        }
        [DataMember(Name = "J", EmitDefaultValue = false)]
        public decimal ValorBruto
        {
            get
            {
                return valorBruto;
            }
            set
            {
                if (decimal.Equals(valorBruto, value))
                {
                    return;
                }
                valorBruto = value;
                // The field is assigned before any notification, so a handler that reads
                // ValorAFaturar or PercentagemDeDesconto already sees them computed from the new
                // gross value.
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorAFaturar)));
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PercentagemDeDesconto)));
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorBruto)));
            }
        }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public decimal ValorDosDescontos
        {
            get
            {
                return valorDosDescontos;
            }
            set
            {
                if (decimal.Equals(valorDosDescontos, value))
                {
                    return;
                }
                valorDosDescontos = value;
                // Only PercentagemDeDesconto is computed from the discount total, so it is the
                // only dependent property raised here.
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PercentagemDeDesconto)));
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDosDescontos)));
            }
        }
        /// <summary>
        /// ValorLiquido is stored as given and is not checked against or computed from the gross
        /// and discount values.
        /// </summary>
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public decimal ValorLiquido
        {
            get
            {
                return valorLiquido;
            }
            set
            {
                if (decimal.Equals(valorLiquido, value))
                {
                    return;
                }
                valorLiquido = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorLiquido)));
            }
        }
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public decimal ValorFaturado
        {
            get
            {
                return valorFaturado;
            }
            set
            {
                if (decimal.Equals(valorFaturado, value))
                {
                    return;
                }
                valorFaturado = value;
                // ValorAFaturar subtracts this value, so it is raised along with ValorFaturado.
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorAFaturar)));
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorFaturado)));
            }
        }
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public int? IdCliente
        {
            get
            {
                return idCliente;
            }
            set
            {
                if (Nullable.Equals(idCliente, value))
                {
                    return;
                }
                idCliente = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(IdCliente)));
            }
        }
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public decimal ValorNaoReembolsavel
        {
            get
            {
                return valorNaoReembolsavel;
            }
            set
            {
                if (decimal.Equals(valorNaoReembolsavel, value))
                {
                    return;
                }
                valorNaoReembolsavel = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorNaoReembolsavel)));
            }
        }
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public decimal ValorDoRebateAFaturar
        {
            get
            {
                return valorDoRebateAFaturar;
            }
            set
            {
                if (decimal.Equals(valorDoRebateAFaturar, value))
                {
                    return;
                }
                valorDoRebateAFaturar = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ValorDoRebateAFaturar)));
            }
        }
        /// <summary>
        /// Situacao is excluded from serialization. A deserialized instance therefore has 0 here
        /// until the value is set locally.
        /// </summary>
        [IgnoreDataMember]
        public int Situacao
        {
            get
            {
                return situacao;
            }
            set
            {
                if (situacao == value)
                {
                    return;
                }
                situacao = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Situacao)));
            }
        }
        /// <summary>
        /// Computed on each read, with no backing field and no DataMember, so it is never
        /// serialized. For example, gross 150 and invoiced 40 give 110. The result is not clamped
        /// and goes negative when ValorFaturado exceeds ValorBruto.
        /// </summary>
        public decimal ValorAFaturar
        {
            get { return ValorBruto - ValorFaturado; }
        }
        public decimal PercentagemDeDesconto
        {
            // The zero check avoids a DivideByZeroException and returns 0 instead. For example,
            // discounts 15 on gross 200 give 15 / 200 * 100 = 7.5, and discounts 10 on gross 30
            // give 33.333333 after rounding to six places. decimal.Round with no mode argument
            // rounds midpoints to even.
            get { return ValorBruto == decimal.Zero ? decimal.Zero : decimal.Round(ValorDosDescontos / ValorBruto * 100, 6); }
        }

        /// <summary>
        /// The handler is copied to a local first, so an unsubscribe between the null check and the
        /// call cannot leave a null delegate to invoke. The method is protected so derived classes
        /// can raise notifications through the same path.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
