/*
 * Carries a list of service invoices plus lookup tables of their clients, revenue accounts and
 * business units, keyed by id. Normaliza rebuilds the three dictionaries from the objects attached
 * to each note, and Denormaliza reattaches those objects to the notes from the dictionaries. Nota
 * marks the attached objects IgnoreDataMember, so under a DataContract serializer only a note's
 * ids travel, and Denormaliza needs filled dictionaries to restore the objects.
 */
namespace DataTransfer.DTO
{
	using PropertyChanged;
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Infra.TypeExtension;

	public class NotasFiscaisDeServicosDTO
	{
		public List<Nota> Notas { get; set; }
		public Dictionary<int, Cliente> Clientes { get; set; }
		public Dictionary<int, ContaContabil> ContasContabeis { get; set; }
		public Dictionary<int, UnidadeDeNegocio> UnidadesDeNegocios { get; set; }

		/// <summary>
		/// Replaces any existing dictionaries instead of merging into them. On duplicate ids the
		/// first note wins: if two notes have IdCliente 5, only the first note's Cliente is stored.
		/// A null attached object is stored as is under its id, and a null Notas throws in the
		/// foreach.
		/// </summary>
		public void Normaliza()
		{
			Clientes = new Dictionary<int, Cliente>();
			ContasContabeis = new Dictionary<int, ContaContabil>();
			UnidadesDeNegocios = new Dictionary<int, UnidadeDeNegocio>();

			foreach (var nota in Notas)
			{
				if (!Clientes.ContainsKey(nota.IdCliente))
					Clientes.Add(nota.IdCliente, nota.Cliente);

				// The key is IdContaDeReceita but the stored object is ContaDeCredito; a note
				// without IdContaDeReceita adds nothing even if ContaDeCredito is set.
				if (nota.IdContaDeReceita.HasValue)
					if (!ContasContabeis.ContainsKey(nota.IdContaDeReceita.Value))
						ContasContabeis.Add(nota.IdContaDeReceita.Value, nota.ContaDeCredito);

				if (nota.IdUnidadeDeNegocio.HasValue)
					if (!UnidadesDeNegocios.ContainsKey(nota.IdUnidadeDeNegocio.Value))
						UnidadesDeNegocios.Add(nota.IdUnidadeDeNegocio.Value, nota.UnidadeDeNegocio);
			}
		}

		/// <summary>
		/// Every id a note references must be present in the matching dictionary, otherwise the
		/// indexer throws KeyNotFoundException. Notes that share an id end up pointing to the same
		/// object instance.
		/// </summary>
		public void Denormaliza()
		{
			foreach (var nota in Notas)
			{
				nota.Cliente = Clientes[nota.IdCliente];

				// A null id clears the reference instead of leaving a previous object in place.
				nota.ContaDeCredito = nota.IdContaDeReceita == null
					? null
					: ContasContabeis[nota.IdContaDeReceita.Value];

				nota.UnidadeDeNegocio = nota.IdUnidadeDeNegocio == null
					? null
					: UnidadesDeNegocios[nota.IdUnidadeDeNegocio.Value];
			}
		}

		/// <summary>
		/// EmitDefaultValue false omits zeros, nulls and default dates from the output, and they
		/// read back as the same defaults.
		/// </summary>
		[AddINotifyPropertyChangedInterface]
		[DataContract(Name = "DC282", Namespace = "")]
		public class Nota
		{
			/// <summary>
			/// Backing fields for the dates; each setter passes the value through
			/// DateTimeExtension.ToUtc, and the DataContract serializer also sets values through
			/// these setters.
			/// </summary>
			private DateTime dataDeEmissao;
			private DateTime? dataDoCancelamento;
			private DateTime? dataDeReferencia;

			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdEmpresa { get; set; }
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public DateTime DataDeEmissao
			{
				get { return dataDeEmissao; }
				set { dataDeEmissao = DateTimeExtension.ToUtc(value); }
			}
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public DateTime? DataDeReferencia
			{
				get { return dataDeReferencia; }
				set { dataDeReferencia = DateTimeExtension.ToUtc(value); }
			}
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public int NumeroDaNota { get; set; }
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public string Serie { get; set; }
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int IdCliente { get; set; }
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public decimal ValorTotalBruto { get; set; }
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal ValorTotalLiquido { get; set; }
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public int? IdFatura { get; set; }
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public int? NumeroDoRPS { get; set; }
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public int NumeroDoLoteDeRPS { get; set; }
			[DataMember(Name = "M", EmitDefaultValue = false)]
			public string CodigoDeVerificacao { get; set; }
			[DataMember(Name = "N", EmitDefaultValue = false)]
			public string FormaDeCobranca { get; set; }
			[DataMember(Name = "O", EmitDefaultValue = false)]
			public DateTime? DataDoCancelamento
			{
				get { return dataDoCancelamento; }
				set { dataDoCancelamento = DateTimeExtension.ToUtc(value); }
			}
			[DataMember(Name = "P", EmitDefaultValue = false)]
			public int SituacaoDoLoteDeRPS { get; set; }
			[DataMember(Name = "Q", EmitDefaultValue = false)]
			public List<string> Departamentos { get; set; }
			[DataMember(Name = "R", EmitDefaultValue = false)]
			public List<string> Unidades { get; set; }
			[DataMember(Name = "S", EmitDefaultValue = false)]
			public List<string> CentrosDeCustos { get; set; }
			[DataMember(Name = "T", EmitDefaultValue = false)]
			public int? IdContaDeReceita { get; set; }
			[DataMember(Name = "U", EmitDefaultValue = false)]
			public int? IdUnidadeDeNegocio { get; set; }
			/// <summary>
			/// Excluded from serialization; Normaliza reads these objects and Denormaliza assigns
			/// them.
			/// </summary>
			[IgnoreDataMember]
			public Cliente Cliente { get; set; }
			[IgnoreDataMember]
			public ContaContabil ContaDeCredito { get; set; }
			[IgnoreDataMember]
			public UnidadeDeNegocio UnidadeDeNegocio { get; set; }
		}

		public class Cliente
		{
			public int Id { get; set; }
			public string Nome { get; set; }
			public string NomeMunicipio { get; set; }
			public string SiglaEstado { get; set; }
		}

		public class ContaContabil
		{
			public int Id { get; set; }
			public string Nome { get; set; }
		}

		public class UnidadeDeNegocio
		{
			public int Id { get; set; }
			public string Nome { get; set; }
		}
	}
}
