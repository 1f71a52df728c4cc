/*
 * Carries payable items for integration, each with dates and an amount of which part may already
 * be integrated. Only the outer list notifies changes, through the base class and a reference
 * comparison; Item raises no notifications. Item's date setters relabel values as UTC without
 * shifting the time, and SaldoAIntegrar derives the remaining amount on each read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ContasAPagarParaIntegracaoDTO : DTOBase
    {
        private List<ContasAPagarParaIntegracaoDTO.Item> _Itens;
        public List<ContasAPagarParaIntegracaoDTO.Item> Itens
        {
            get => _Itens;
            set
            {
                // Reference comparison: a new list with the same items still notifies, and
                // in-place changes to the list do not.
                if (object.Equals(_Itens, value))
                    return;
                _Itens = value;
                RaisePropertyChanged(EntityProperties.Itens);
            }
        }

        [DataContract(Name = "DC140", Namespace = "")]
        public class Item
        {
            private DateTime? dataEmissao;
            private DateTime dataVencimento;
            private DateTime? dataDoUltimoPagamento;

            [DataMember(Name = "A")]
            public int Id { get; set; }

            [DataMember(Name = "B")]
            public DateTime? DataEmissao
            {
                get => dataEmissao;
                set
                {
                    dataEmissao = value.HasValue ? new DateTime?(DateTime.SpecifyKind(value.Value, DateTimeKind.Utc)) : new DateTime?();
                }
            }

            [DataMember(Name = "C")]
            public DateTime DataVencimento
            {
                get => dataVencimento;
                // Non-nullable and without EmitDefaultValue false, so even an unset default date
                // is serialized.
                set => dataVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime? DataDoUltimoPagamento
            {
                get => dataDoUltimoPagamento;
                set
                {
                    dataDoUltimoPagamento = value.HasValue ? new DateTime?(DateTime.SpecifyKind(value.Value, DateTimeKind.Utc)) : new DateTime?();
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroDocumento { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NumeroParcela { get; set; }

            [DataMember(Name = "G")]
            public string Tipo { get; set; }

            /// <summary>
            /// Id, Tipo, Valor and ValorIntegrado always serialize, even at zero or null.
            /// </summary>
            [DataMember(Name = "H")]
            public Decimal Valor { get; set; }

            [DataMember(Name = "I")]
            public Decimal ValorIntegrado { get; set; }

            /// <summary>
            /// Not a data member, so it is never sent; Valor 100 with ValorIntegrado 40 gives 60,
            /// and it goes negative if more than Valor was integrated.
            /// </summary>
            public Decimal SaldoAIntegrar => Valor - ValorIntegrado;
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
