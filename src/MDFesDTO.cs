/*
 * Carries a list of MDFe records together with a lookup of their companies keyed by company id.
 * Normaliza builds Empresas from each record's InfoEmpresa, and Denormaliza points each record's
 * InfoEmpresa back at the Empresas entry found by IdEmpresa. InfoEmpresa is excluded from the MDFe
 * data contract, so after data is transferred a record's company comes only through Empresas.
 * Denormaliza relies on Empresas already being filled, either by Normaliza or from outside, since
 * the field is public.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class MDFesDTO : INotifyPropertyChanged
	{
		private List<MDFe> _mdfes;
		public Dictionary<int, Empresa> Empresas;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public List<MDFe> MDFes
		{
			get { return _mdfes; }
			set
			{
				if (Equals(_mdfes, value)) return;
				_mdfes = value;
				OnPropertyChanged(ks.MDFes);
			}
		}

		/// <summary>
		/// Normaliza only rebuilds Empresas; it leaves each record's InfoEmpresa as it is.
		/// </summary>
		public void Normaliza()
		{
			normalizaEmpresas();
		}

		public void Denormaliza()
		{
			// Each record with the same IdEmpresa gets the same Empresa instance. An IdEmpresa
			// that is not a key in Empresas makes the dictionary indexer throw
			// KeyNotFoundException, and a null MDFes or Empresas also throws.
			foreach (var mdfe in MDFes)
			{
				mdfe.InfoEmpresa = Empresas[mdfe.IdEmpresa];
			}
		}

		private void normalizaEmpresas()
		{
			// Groups on the pair Id and Nome, so records with InfoEmpresa (5, "A") and (5, "B")
			// give two Empresa objects with Id 5, and ToDictionary then throws on the duplicate
			// key. Every record needs a non-null InfoEmpresa. The keys come from InfoEmpresa.Id,
			// while Denormaliza looks them up by IdEmpresa, so the two must agree for a record to
			// find its company.
			var empresas =
				from mdfe in MDFes
				group mdfe by new { mdfe.InfoEmpresa.Id, mdfe.InfoEmpresa.Nome }
				into grupos
				select
				new Empresa
				{
					Id = grupos.Key.Id,
					Nome = grupos.Key.Nome
				};

			Empresas = empresas.ToDictionary(e => e.Id);
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}


		[DataContract(Name = "DC278", Namespace = "")]
		public class MDFe
		{
			private DateTime dataDeEmissao;

			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdMDFe { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdEmpresa { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public DateTime DataDeEmissao
			{
				get { return dataDeEmissao; }
				// SpecifyKind only relabels the Kind as Utc without shifting the clock, so a local
				// 10:00 is stored as 10:00 UTC.
				set { dataDeEmissao = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
			}

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public string SituacaoMDFe { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public string SerieDoManifesto { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public string NumeroDoManifesto { get; set; }

			[DataMember(Name = "G", EmitDefaultValue = false)]
			public string SiglaDaUFInicio { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public string SiglaDaUFFim { get; set; }

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public string NomeDoPrimeiroCondutor { get; set; }

			[DataMember(Name = "J", EmitDefaultValue = false)]
			public string PlacaDoVeiculoDeTracao { get; set; }

			[DataMember(Name = "K", EmitDefaultValue = false)]
			public List<NotaFiscal> NotasFiscais { get; set; }

			/// <summary>
			/// Excluded from serialization, so this is null on a deserialized record until
			/// Denormaliza sets it.
			/// </summary>
			[IgnoreDataMember]
			public Empresa InfoEmpresa { get; set; }
		}


		[DataContract(Name = "DC278a", Namespace = "")]
		public class Empresa
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Nome { get; set; }
		}


		[DataContract(Name = "DC278b", Namespace = "")]
		public class NotaFiscal
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int IdMDFe { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public string Numero { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string Serie { get; set; }

			[DataMember(Name = "D", EmitDefaultValue = false)]
			public string DescricaoDoProdutoPredominante { get; set; }

			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal Quantidade { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public string NomeDoMunicipioDeDescarga { get; set; }
		}


		[DataContract(Name = "DC278c", Namespace = "")]
		public class Destinatario
		{
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id { get; set; }

			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string NomeDoMunicipio { get; set; }
		}
	}
}
