/*
 * Carries a list of deliveries, each with serialized invoice date and number, storage location,
 * quantity, value and discount, plus two unit-of-measure ids that are not serialized. Net value
 * and a rounded unit price are computed from the serialized figures on each read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace DataTransfer.DTO
{
    public class DetalhamentoDeEntregasDTO
    {
        /// <summary>
        /// No initializer, so the list is null until assigned.
        /// </summary>
        public List<Entrega> Entregas { get; set; }
        [DataContract(Name = "DC123")]
        public class Entrega
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdItemDeOrdemDeCompra { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public DateTime? DataDaNotaFiscal { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int NumeroDaNotaFiscal { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int? IdLocalDeArmazenagem { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal Valor { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal ValorDesconto { get; set; }
            /// <summary>
            /// Ignored by the serializer, so after deserialization this is null and the next id is
            /// 0.
            /// </summary>
            [IgnoreDataMember]
            public int? IdUnidadeDeMedidaDaNota { get; set; }
            [IgnoreDataMember]
            public int IdUnidadeDeMedidaDaOrdem { get; set; }
            /// <summary>
            /// Gross minus discount: 100 - 10 = 90.
            /// </summary>
            public decimal ValorLiquido { get { return Valor - ValorDesconto; } }
            public decimal ValorUnitario
            {
                get
                {
                    // Zero quantity returns 0 instead of throwing; otherwise 90 / 4 = 22.50,
                    // rounded to two places with banker's rounding.
                    if (Quantidade != 0)
                        return decimal.Round(ValorLiquido / Quantidade, 2);
                    return 0;
                }
            }
        }
    }
}
