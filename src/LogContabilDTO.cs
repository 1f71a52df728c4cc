/*
 * Carries a list of accounting log entries together with lists of GenericoVO items for
 * classifications, account names, companies, cost centers, business units and origins. The outer
 * setters skip equal values and otherwise call the inherited OnPropertyChanged; since List
 * compares by reference, only assigning a different list notifies, never editing one in place.
 * Item is the serialized entry: ids, dates, amount and texts travel under single-letter names,
 * while the display names are left out of the contract.
 */
using System;
using System.Collections.Generic;
using Constants.VO;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class LogContabilDTO : DTOBase
	{
		private List<LogContabilDTO.Item> itens;
		private List<GenericoVO> classificacoes;
		private List<GenericoVO> nomesDeContas;
		private List<GenericoVO> empresas;
		private List<GenericoVO> centrosDeCustos;
		private List<GenericoVO> unidadesDeNegocios;
		private List<GenericoVO> origens;

		public List<LogContabilDTO.Item> Itens
		{
			get
			{
				return this.itens;
			}
			set
			{
				if (object.Equals((object)this.itens, (object)value))
					return;
				this.itens = value;
				this.OnPropertyChanged("Itens");
			}
		}

		public List<GenericoVO> Classificacoes
		{
			get
			{
				return this.classificacoes;
			}
			set
			{
				if (object.Equals((object)this.classificacoes, (object)value))
					return;
				this.classificacoes = value;
				this.OnPropertyChanged("Classificacoes");
			}
		}

		public List<GenericoVO> NomesDeContas
		{
			get
			{
				return this.nomesDeContas;
			}
			set
			{
				if (object.Equals((object)this.nomesDeContas, (object)value))
					return;
				this.nomesDeContas = value;
				this.OnPropertyChanged("NomesDeContas");
			}
		}

		public List<GenericoVO> Empresas
		{
			get
			{
				return this.empresas;
			}
			set
			{
				if (object.Equals((object)this.empresas, (object)value))
					return;
				this.empresas = value;
				this.OnPropertyChanged("Empresas");
			}
		}

		public List<GenericoVO> CentrosDeCustos
		{
			get
			{
				return this.centrosDeCustos;
			}
			set
			{
				if (object.Equals((object)this.centrosDeCustos, (object)value))
					return;
				this.centrosDeCustos = value;
				this.OnPropertyChanged("CentrosDeCustos");
			}
		}

		public List<GenericoVO> UnidadesDeNegocios
		{
			get
			{
				return this.unidadesDeNegocios;
			}
			set
			{
				if (object.Equals((object)this.unidadesDeNegocios, (object)value))
					return;
				this.unidadesDeNegocios = value;
				this.OnPropertyChanged("UnidadesDeNegocios");
			}
		}

		public List<GenericoVO> Origens
		{
			get
			{
				return this.origens;
			}
			set
			{
				if (object.Equals((object)this.origens, (object)value))
					return;
				this.origens = value;
				this.OnPropertyChanged("Origens");
			}
		}

		public LogContabilDTO()
		{
		}

		[DataContract(Name = "DC157", Namespace = "")]
		public class Item
		{
			private DateTime dataCriacao;
			private DateTime dataReferencia;

			/// <summary>
			/// With EmitDefaultValue false on non-nullable members, default values are dropped from
			/// the output: a DateTime equal to DateTime.MinValue here, or an int or Valor of zero
			/// further down, is not written.
			/// </summary>
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public DateTime DataCriacao
			{
				get
				{
					return this.dataCriacao;
				}
				set
				{
					// SpecifyKind marks the value as UTC without converting it, so the clock time
					// stays the same whatever kind it had.
					this.dataCriacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public DateTime DataReferencia
			{
				get
				{
					return this.dataReferencia;
				}
				set
				{
					this.dataReferencia = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdLancamento { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int IdContaContabil { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public int CodigoReduzido { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int IdEmpresa { get; set; }

			/// <summary>
			/// For nullable ids only null is omitted; a value of 0 is still written.
			/// </summary>
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int? IdCentroDeCusto { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int? IdUnidadeDeNegocio { get; set; }

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public string Natureza { get; set; }

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public string Operacao { get; set; }

			[DataMember(Name = "K", EmitDefaultValue = false)]
			public string Historico { get; set; }

			/// <summary>
			/// A zero Valor is omitted on write and reads back as the default 0, so the round trip
			/// keeps the value.
			/// </summary>
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public Decimal Valor { get; set; }

			[DataMember(Name = "M", EmitDefaultValue = false)]
			public int IdOrigem { get; set; }

			/// <summary>
			/// The ignored text fields below are not serialized and come back null after a round
			/// trip; only the ids above are carried.
			/// </summary>
			[IgnoreDataMember]
			public string Classificacao { get; set; }

			[IgnoreDataMember]
			public string NomeDaConta { get; set; }

			[IgnoreDataMember]
			public string NomeDaEmpresa { get; set; }

			[IgnoreDataMember]
			public string NomeDoCentroDeCusto { get; set; }

			[IgnoreDataMember]
			public string NomeDaUnidadeDeNegocio { get; set; }

			[IgnoreDataMember]
			public string Origem { get; set; }

			/// <summary>
			/// Serialized as lowercase "a", a name separate from the "A" of DataCriacao since data
			/// member names are case-sensitive; Origem itself is ignored, so only this key travels.
			/// </summary>
			[DataMember(Name = "a", EmitDefaultValue = false)]
			public int OrigemKey { get; set; }

			public Item()
			{
			}
		}
	}
}
