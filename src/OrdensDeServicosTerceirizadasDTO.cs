/*
 * Carries a list of service order items together with id-to-name lookup tables for companies,
 * farms, operations, crops and suppliers. Normaliza builds each table from the id and name pairs
 * held on the items, and Denormaliza writes names back onto the items by looking up their ids. The
 * name properties on items and measurements are excluded from the data contracts, so Denormaliza
 * is how an item gets them back from the tables. Item setters raise change notifications through a
 * shared OnPropertyChanged helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Infra.TypeExtension;
using System.ComponentModel;
using PropertyChanged;

namespace DataTransfer.DTO
{
	public class OrdensDeServicosTerceirizadasDTO
	{
		public List<ItemDTO> Itens { get; set; }
		/// <summary>
		/// Keyed by the same id stored on each item; the value's Id repeats its key.
		/// </summary>
		public Dictionary<int, EmpresaDTO> Empresas { get; set; }
		public Dictionary<int, FazendaDTO> Fazendas { get; set; }
		public Dictionary<int, OperacaoDTO> Operacoes { get; set; }
		public Dictionary<int, CulturaDTO> Culturas { get; set; }
		public Dictionary<int, FornecedorDTO> Fornecedores { get; set; }
		
		/// <summary>
		/// Replaces all five dictionaries with tables built from Itens. Itens must be non-null, and
		/// every item needs a Medicao because the supplier step reads item.Medicao. An empty list
		/// gives five empty dictionaries.
		/// </summary>
		public void Normaliza()
		{
			normalizaEmpresas();
			normalizaFazendas();
			normalizaOperacoes();
			normalizaCulturas();
			normalizaFornecedores();
		}

		/// <summary>
		/// Needs all five dictionaries set and a Medicao on every item. An id with no entry in its
		/// table gives an empty name rather than an exception; for example, IdFazenda 7 with no key
		/// 7 in Fazendas sets NomeDaFazenda to an empty string.
		/// </summary>
		public void Denormaliza()
		{			
			Itens.ForEach(item => 
			{
				item.NomeEmpresa = Empresas.ContainsKey(item.IdEmpresa) ? Empresas[item.IdEmpresa].Nome : string.Empty;
				item.NomeDaFazenda = Fazendas.ContainsKey(item.IdFazenda) ? Fazendas[item.IdFazenda].Nome : string.Empty;
				item.NomeOperacao = Operacoes.ContainsKey(item.IdOperacao) ? Operacoes[item.IdOperacao].Nome : string.Empty;
				item.NomeCultura = Culturas.ContainsKey(item.IdCultura) ? Culturas[item.IdCultura].Nome : string.Empty;
				item.Medicao.NomeFornecedor = Fornecedores.ContainsKey(item.Medicao.IdFornecedor) ? Fornecedores[item.Medicao.IdFornecedor].Nome : string.Empty;
			});
		}

		private void normalizaEmpresas()
		{
			// The group key is the id and name pair, so repeated pairs collapse into one entry.
			// Items (1,"A"), (1,"A") and (2,"B") give two groups and the table {1:"A", 2:"B"}.
			var lista = Itens.GroupBy(item => new { item.IdEmpresa, item.NomeEmpresa }).
			Select(grupo =>
				new EmpresaDTO
				{
					Id = grupo.Key.IdEmpresa,
					Nome = grupo.Key.NomeEmpresa
				});
			// ToDictionary throws ArgumentException on a repeated key. Items (1,"A") and (1,"a")
			// form two groups that share Id 1, so building the table fails.
			Empresas = lista.ToDictionary(e => e.Id);
		}

		private void normalizaFazendas()
		{
			var lista = Itens.GroupBy(item => new { item.IdFazenda, item.NomeDaFazenda })
			.Select(grupo =>
				new FazendaDTO
				{
					Id = grupo.Key.IdFazenda,
					Nome = grupo.Key.NomeDaFazenda
				});
			Fazendas = lista.ToDictionary(e => e.Id);
		}

		private void normalizaOperacoes()
		{
			var lista = Itens.GroupBy(item => new { item.IdOperacao, item.NomeOperacao })
			.Select(grupo =>
				new OperacaoDTO
				{
					Id = grupo.Key.IdOperacao,
					Nome = grupo.Key.NomeOperacao
				});
			Operacoes = lista.ToDictionary(e => e.Id);
		}

		private void normalizaCulturas()
		{
			var lista = Itens.GroupBy(item => new { item.IdCultura, item.NomeCultura })
			.Select(grupo =>
				new CulturaDTO
				{
					Id = grupo.Key.IdCultura,
					Nome = grupo.Key.NomeCultura
				});
			Culturas = lista.ToDictionary(e => e.Id);
		}

		private void normalizaFornecedores()
		{
			// Supplier pairs come from each item's nested Medicao rather than from the item
			// itself.
			var lista = Itens.GroupBy(item => new { item.Medicao.IdFornecedor, item.Medicao.NomeFornecedor })
			.Select(grupo =>
				new FornecedorDTO
				{
					Id = grupo.Key.IdFornecedor,
					Nome = grupo.Key.NomeFornecedor
				});
			Fornecedores = lista.ToDictionary(e => e.Id);
		}
		
		/// <summary>
		/// Serialized members use the short DataMember names. With EmitDefaultValue false, zero
		/// ids, zero decimals and null strings or dates are left out and read back as their
		/// defaults.
		/// </summary>
		[DataContract(Name = "DC214", Namespace = "")]
		public class ItemDTO : INotifyPropertyChanged
		{
			private DateTime? dataRealizacao;
			private int idOrdemDeServico;
			private string numeroOrdemDeServico;
			private string situacaoOrdemDeServico;
			private int idEmpresa;
			private int idCultura;
			private int idOperacao;
			private decimal area;
			private int idFazenda;
			private string nomesDosTalhoes;
			private MedicaoDTO medicao;
			private string nomeEmpresa;
			private string nomeDaFazenda;
			private string nomeOperacao;
			private string nomeCultura;
			private bool isSummary;
			private decimal summaryTotal;

			public event PropertyChangedEventHandler PropertyChanged;

			/// <summary>
			/// Also signals IdOuNumeroDaOrdem, whose text depends on this id. The equality guard
			/// skips both events when the value is unchanged.
			/// </summary>
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdOrdemDeServico {
				get { return idOrdemDeServico; }
				set {
					if (idOrdemDeServico == value) return;
					idOrdemDeServico = value;
					OnPropertyChanged(nameof(IdOuNumeroDaOrdem));
					OnPropertyChanged(nameof(IdOrdemDeServico));
				} 
			}

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string NumeroOrdemDeServico {
				get { return numeroOrdemDeServico; }
				set {
					// The comparison is ordinal, so a change in letter case alone counts as a
					// change and raises both events.
					if (String.Equals(numeroOrdemDeServico, value, StringComparison.Ordinal)) return;
					numeroOrdemDeServico = value;
					OnPropertyChanged(nameof(IdOuNumeroDaOrdem));
					OnPropertyChanged(nameof(NumeroOrdemDeServico));
				} 
			}

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string SituacaoOrdemDeServico {
				get { return situacaoOrdemDeServico; }
				set
				{ 
					if (String.Equals(situacaoOrdemDeServico, value, StringComparison.Ordinal)) return;
					situacaoOrdemDeServico = value;
					OnPropertyChanged(nameof(SituacaoOrdemDeServico));
				} 
			}

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public DateTime? DataRealizacao {
				get { return dataRealizacao; }
				set
				{ 
					if (Nullable.Equals(dataRealizacao,value)) return;
					// The value is run through the ToUtc extension before it is stored, so the
					// getter returns the converted value rather than the one assigned.
					dataRealizacao = value.ToUtc();
					OnPropertyChanged(nameof(DataRealizacao));
				} 
			}

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public int IdEmpresa
			{
				get { return idEmpresa; }
				set
				{ 
					if (idEmpresa == value) return;
					idEmpresa = value;
					OnPropertyChanged(nameof(IdEmpresa));
				} 
			}

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public int IdCultura
			{
				get { return idCultura; }
				set
				{ 
					if (idCultura == value) return;
					idCultura = value;
					OnPropertyChanged(nameof(IdCultura));
				} 
			}

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int IdOperacao
			{
				get { return idOperacao; }
				set
				{ 
					if (idOperacao == value) return;
					idOperacao = value;
					OnPropertyChanged(nameof(IdOperacao));
				} 
			}

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal Area
			{
				get { return area; }
				set
				{ 
					if (Decimal.Equals(area, value)) return;
					area = value;
					OnPropertyChanged(nameof(Area));
				} 
			}

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public int IdFazenda
			{
				get { return idFazenda; }
				set
				{ 
					if (idFazenda == value) return;
					idFazenda = value;
					OnPropertyChanged(nameof(IdFazenda));
				} 
			}

			[DataMember(Name = "K", EmitDefaultValue = false)]
			public string NomesDosTalhoes
			{
				get { return nomesDosTalhoes; }
				set
				{ 
					if (String.Equals(nomesDosTalhoes, value, StringComparison.Ordinal)) return;
					nomesDosTalhoes = value;
					OnPropertyChanged(nameof(NomesDosTalhoes));
				} 
			}

			[DataMember(Name = "L", EmitDefaultValue = false)]
			public MedicaoDTO Medicao
			{
				get { return medicao; }
				set
				{ 
					// MedicaoDTO defines no Equals, so this compares references. Assigning a
					// different instance with identical values still raises the event.
					if (Object.Equals(medicao,value)) return;
					medicao = value;
					OnPropertyChanged(nameof(Medicao));
				} 
			}

			/// <summary>
			/// Not part of the data contract. Denormaliza fills it from Empresas using IdEmpresa,
			/// and normalizaEmpresas reads it when building that table.
			/// </summary>
			[IgnoreDataMember]
			public string NomeEmpresa {
				get { return nomeEmpresa; }
				set {
					if (String.Equals(nomeEmpresa, value, StringComparison.Ordinal)) return;
					nomeEmpresa = value;
					OnPropertyChanged(nameof(NomeEmpresa));
				} 
			}

			[IgnoreDataMember]
			public string NomeDaFazenda {
				get { return nomeDaFazenda; }
				set {
					if (String.Equals(nomeDaFazenda, value, StringComparison.Ordinal)) return;
					nomeDaFazenda = value;
					OnPropertyChanged(nameof(NomeDaFazenda));
				} 
			}

			[IgnoreDataMember]
			public string NomeOperacao
			{
				get { return nomeOperacao; }
				set
				{ 
					if (String.Equals(nomeOperacao, value, StringComparison.Ordinal)) return;
					nomeOperacao = value;
					OnPropertyChanged(nameof(NomeOperacao));
				} 
			}

			[IgnoreDataMember]
			public string NomeCultura
			{
				get { return nomeCultura; }
				set
				{ 
					if (String.Equals(nomeCultura, value, StringComparison.Ordinal)) return;
					nomeCultura = value;
					OnPropertyChanged(nameof(NomeCultura));
				} 
			}

			/// <summary>
			/// Neither IsSummary nor SummaryTotal is serialized or touched by Normaliza or
			/// Denormaliza, so each lives only on the local object.
			/// </summary>
			[IgnoreDataMember]
			public bool IsSummary {
				get { return isSummary; }
				set
				{ 
					if (isSummary == value) return;
					isSummary = value;
					OnPropertyChanged(nameof(IsSummary));
				} 
			}

			[IgnoreDataMember]
			public decimal SummaryTotal {
				get { return summaryTotal; }
				set
				{ 
					if (Decimal.Equals(summaryTotal, value)) return;
					summaryTotal = value;
					OnPropertyChanged(nameof(SummaryTotal));
				} 
			}

			/// <summary>
			/// A value is returned only while NumeroOrdemDeServico is non-empty or IdOrdemDeServico
			/// is set. Numero "123" gives "Nr 123"; a null or empty number with Id 45 gives "OS
			/// 45".
			/// </summary>
			[DoNotNotify]
			public string IdOuNumeroDaOrdem
			{ 
				get
				{ 
					if (!string.IsNullOrEmpty(NumeroOrdemDeServico)) return String.Format("Nr {0}", NumeroOrdemDeServico);
					return String.Format("OS {0}", IdOrdemDeServico);
				} 
			}

			protected void OnPropertyChanged(string propertyName)
			{
				// The handler is copied to a local first, so an unsubscribe between the null check
				// and the call cannot leave a null delegate being invoked.
				var handler = PropertyChanged;
				if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Each lookup entry class pairs an Id with a Nome under member names A and B. Normaliza
		/// produces these entries, and Denormaliza reads their Nome.
		/// </summary>
		[DataContract(Name = "DC214a", Namespace = "")]
		public class EmpresaDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get;  set;  }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC214b", Namespace = "")]
		public class FazendaDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get;  set;  }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC214c", Namespace = "")]
		public class OperacaoDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get;  set;  }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC214d", Namespace = "")]
		public class CulturaDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get;  set;  }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		[DataContract(Name = "DC214e", Namespace = "")]
		public class FornecedorDTO
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get;  set;  }
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}

		/// <summary>
		/// Unlike ItemDTO, this class raises no change notifications; its setters store values
		/// directly with no equality guard.
		/// </summary>
		[DataContract(Name = "DC214f", Namespace = "")]
		public class MedicaoDTO
		{			
			private DateTime? dataLiquidacao;

			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdOrdemDeCompra {get;set;}
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string NumeroContrato {get;set;}
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdFornecedor {get;set;}
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public string AbreviaturaDaUnidadeDeMedida {get;set;}
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal Medicao {get;set;}
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public decimal PrecoUnitario {get;set;}
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public decimal ValorTotal {get;set;}
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public DateTime? DataLiquidacao {
				get { return dataLiquidacao; }
				// Every assignment passes through ToUtc before being stored, in the same way as
				// ItemDTO.DataRealizacao.
				set { dataLiquidacao = value.ToUtc();}
			}
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public int? IdAutorizacaoDePagamento {get;set;}
			/// <summary>
			/// Excluded from the contract. Denormaliza fills it from Fornecedores by IdFornecedor,
			/// and normalizaFornecedores reads it when building that table.
			/// </summary>
			[IgnoreDataMember]
			public string NomeFornecedor {get;set;}
		}
	}
}
