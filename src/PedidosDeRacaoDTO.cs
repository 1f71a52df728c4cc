/*
 * Holds a list of feed orders, each with a farm, issue and cancellation dates, and quantities at
 * successive stages: requested, adjusted, scheduled, produced, shipped and received.
 * QuantidadePedida is an int, while the later quantities are decimal.
 */
namespace DataTransfer.DTO
{
	using System;
	using System.Collections.Generic;
	using System.Collections.Concurrent;
	using System.Runtime.Serialization;

	public class PedidosDeRacaoDTO
	{
		public List<Pedido> Pedidos { get; set; }

		/// <summary>
		/// EmitDefaultValue false omits zero quantities and unset dates. IsSummary is never
		/// serialized, so it reads back as false after deserialization.
		/// </summary>
		[DataContract(Name = "DC288", Namespace = "")]
		public class Pedido
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdPedidoDeRacao { get; set; }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdGranja { get; set; }
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string NomeDaGranja { get; set; }
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public DateTime DataDeEmissao { get; set; }
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public DateTime? DataDeCancelamento { get; set; }
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int QuantidadePedida { get; set; }
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public decimal QuantidadeAjustada { get; set; }
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public decimal QuantidadeProgramada { get; set; }
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal QuantidadeProduzida { get; set; }
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public decimal QuantidadeExpedida { get; set; }
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public decimal QuantidadeRecebida { get; set; }
			[IgnoreDataMember]
			public bool IsSummary { get; set; }
		}
	}
}
