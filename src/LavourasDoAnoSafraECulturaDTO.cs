/*
 * Holds the LavourasDoAnoSafraECulturaDTO entries for one IdAnoAgricola, Safra and IdCultura,
 * together with the FazendaDTO and VariedadeDTO lists that those entries reference by id. Copia
 * deep-copies a whole set by cloning each list item. Denormaliza resolves each LavouraDTO's farm
 * and variety ids into names stored on the entry itself. LavouraDTO raises change notifications
 * for its properties and for the computed labels CodigoENomeDoTalhao and Descricao, so bound views
 * refresh. The name fields are excluded from serialization, so after deserialization they stay
 * null until Denormaliza runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class LavourasDoAnoSafraECulturaDTO
	{
		public int IdAnoAgricola { get; set; }

		public string Safra { get; set; }

		public int IdCultura { get; set; }

		public int? IdBalanca { get; set; }

		public List<LavouraDTO> Lavouras { get; set; }

		public List<FazendaDTO> Fazendas { get; set; }

		public List<VariedadeDTO> Variedades { get; set; }

		/// <summary>
		/// Gives destino three new lists of clones, so later edits to either object's items do not
		/// reach the other. Each of origem's three lists must be non-null, or the foreach throws
		/// NullReferenceException.
		/// </summary>
		public static void Copia(LavourasDoAnoSafraECulturaDTO origem, LavourasDoAnoSafraECulturaDTO destino)
		{
			destino.IdAnoAgricola = origem.IdAnoAgricola;

			destino.IdCultura = origem.IdCultura;

			destino.Safra = origem.Safra;

			destino.IdBalanca = origem.IdBalanca;

			destino.Lavouras = new List<LavourasDoAnoSafraECulturaDTO.LavouraDTO>();
			foreach (var lv in origem.Lavouras)
			{
				destino.Lavouras.Add(lv.Clona());
			}

			destino.Fazendas = new List<LavourasDoAnoSafraECulturaDTO.FazendaDTO>();
			foreach (var f in origem.Fazendas)
			{
				destino.Fazendas.Add(f.Clona());
			}

			destino.Variedades = new List<LavourasDoAnoSafraECulturaDTO.VariedadeDTO>();
			foreach (var v in origem.Variedades)
			{
				destino.Variedades.Add(v.Clona());
			}
		}

		/// <summary>
		/// Builds id-keyed lookups and then writes names onto each plot. ToDictionary throws
		/// ArgumentException on a duplicate Id. The indexer throws KeyNotFoundException when a
		/// plot's IdFazenda, or a non-null IdVariedade, has no match. Example: IdFazenda 7 with
		/// Fazendas holding {Id 7, Nome "Sede"} sets NomeDaFazenda to "Sede".
		/// </summary>
		public void Denormaliza()
		{
			var fazendas = Fazendas.ToDictionary(f => f.Id);

			var variedades = Variedades.ToDictionary(v => v.Id);

			foreach (var l in Lavouras)
			{
				l.NomeDaFazenda = fazendas[l.IdFazenda].Nome;

				// A null IdVariedade clears the name instead of looking it up, which also removes
				// the variety part from Descricao.
				l.NomeDaVariedade = l.IdVariedade.HasValue == false ? null : variedades[l.IdVariedade.Value].Nome;
			}
		}

		/// <summary>
		/// The members are renamed with short letters. With EmitDefaultValue = false, zeros and
		/// nulls are left out of the serialized form and come back as their defaults.
		/// </summary>
		[DataContract(Name = "DC145", Namespace = "")]
		public class LavouraDTO : INotifyPropertyChanged
		{
			/// <summary>
			/// Keeps the event's delegate field, and so its subscribers, out of field-based
			/// serialization.
			/// </summary>
			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
			{
				this.PropertyChanged?.Invoke(this, eventArgs);
			}

			private int id;
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int Id
			{
				get => id;
				// Each setter returns early on an equal value, so a no-op assignment fires no
				// event. It stores the field before raising, so handlers read the new value.
				set
				{
					if (this.id == value)
					{
						return;
					}
					this.id = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
				}
			}

			private int idFazenda;
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public int IdFazenda
			{
				get => idFazenda;
				set
				{
					if (this.idFazenda == value)
					{
						return;
					}
					this.idFazenda = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFazenda)));
				}
			}

			private int idTalhao;
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public int IdTalhao
			{
				get => idTalhao;
				set
				{
					if (this.idTalhao == value)
					{
						return;
					}
					this.idTalhao = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdTalhao)));
				}
			}

			private int? idVariedade;
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public int? IdVariedade
			{
				get => idVariedade;
				set
				{
					// Nullable.Equals treats two nulls as equal, and null versus a number as
					// different.
					if (Nullable.Equals(this.idVariedade, value))
					{
						return;
					}
					this.idVariedade = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdVariedade)));
				}
			}

			private string codigoDoTalhao;
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public string CodigoDoTalhao
			{
				get => codigoDoTalhao;
				// A code change also notifies the two computed labels built from it.
				set
				{
					if (string.Equals(this.codigoDoTalhao, value, System.StringComparison.Ordinal))
					{
						return;
					}
					this.codigoDoTalhao = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoENomeDoTalhao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Descricao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDoTalhao)));
				}
			}

			private string nomeDoTalhao;
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public string NomeDoTalhao
			{
				get => nomeDoTalhao;
				set
				{
					if (string.Equals(this.nomeDoTalhao, value, System.StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDoTalhao = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoENomeDoTalhao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Descricao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoTalhao)));
				}
			}

			private int idCentroDeCusto;
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int IdCentroDeCusto
			{
				get => idCentroDeCusto;
				set
				{
					if (this.idCentroDeCusto == value)
					{
						return;
					}
					this.idCentroDeCusto = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdCentroDeCusto)));
				}
			}

			private int idEmpresa;
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int IdEmpresa
			{
				get => idEmpresa;
				set
				{
					if (this.idEmpresa == value)
					{
						return;
					}
					this.idEmpresa = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
				}
			}

			private decimal area;
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal Area
			{
				get => area;
				set
				{
					if (decimal.Equals(this.area, value))
					{
						return;
					}
					this.area = value;
					// Area feeds Descricao, so its change is announced as well.
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Descricao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Area)));
				}
			}

			private string nomeDaFazenda;
			/// <summary>
			/// Not serialized; it is filled by Denormaliza or copied by Clona.
			/// </summary>
			[IgnoreDataMember]
			public string NomeDaFazenda
			{
				get => nomeDaFazenda;
				set
				{
					if (string.Equals(this.nomeDaFazenda, value, System.StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDaFazenda = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaFazenda)));
				}
			}

			private string nomeDaVariedade;
			[IgnoreDataMember]
			public string NomeDaVariedade
			{
				get => nomeDaVariedade;
				set
				{
					if (string.Equals(this.nomeDaVariedade, value, System.StringComparison.Ordinal))
					{
						return;
					}
					this.nomeDaVariedade = value;
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Descricao)));
					this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaVariedade)));
				}
			}

			/// <summary>
			/// Builds a label that does not repeat the code when the name already contains it,
			/// comparing trimmed, upper-cased text. Example: code "12" and name "Talhão 12" give
			/// "Talhão 12"; code "12" and name "Norte" give "12 Norte"; an empty code gives ""
			/// whatever the name.
			/// </summary>
			public string CodigoENomeDoTalhao
			{
				get
				{
					if (string.IsNullOrEmpty(this.CodigoDoTalhao))
					{
						return string.Empty;
					}

					if (string.IsNullOrEmpty(this.NomeDoTalhao))
					{
						return this.CodigoDoTalhao;
					}

					if (this.NomeDoTalhao.Trim().ToUpper().Contains(this.CodigoDoTalhao.Trim().ToUpper()))
					{
						return this.NomeDoTalhao;
					}

					return this.CodigoDoTalhao + " " + this.NomeDoTalhao;
				}
			}

			public string Descricao
			{
				get
				{
					// Example: label "12 Norte", variety "V1" and Area 3.5 give "12 Norte - V1 -
					// 3.50 ha". Without a variety name the middle part is omitted. The decimal
					// separator follows the current culture.
					return CodigoENomeDoTalhao + (NomeDaVariedade == null ? string.Empty : " - " + NomeDaVariedade) + " - " + Area.ToString("##0.00") + " ha";
				}
			}

			/// <summary>
			/// Copies every stored field, including both display names, so the clone needs no
			/// Denormaliza. The new object has no PropertyChanged subscribers yet, so the setters
			/// run by the initializer notify no one.
			/// </summary>
			public LavouraDTO Clona()
			{
				return new LavouraDTO
				{
					Area = this.Area,
					CodigoDoTalhao = this.CodigoDoTalhao,
					Id = this.Id,
					IdCentroDeCusto = this.IdCentroDeCusto,
					IdEmpresa = this.IdEmpresa,
					IdFazenda = this.IdFazenda,
					IdTalhao = this.IdTalhao,
					IdVariedade = this.IdVariedade,
					NomeDaFazenda = this.NomeDaFazenda,
					NomeDaVariedade = this.NomeDaVariedade,
					NomeDoTalhao = this.NomeDoTalhao
				};
			}
		}

		/// <summary>
		/// Lookup entry that Denormaliza matches against LavouraDTO.IdFazenda.
		/// </summary>
		public class FazendaDTO
		{
			public int Id { get; set; }

			public string Nome { get; set; }

			public static void Copia(LavourasDoAnoSafraECulturaDTO.FazendaDTO origem, LavourasDoAnoSafraECulturaDTO.FazendaDTO destino)
			{
				destino.Id = origem.Id;

				destino.Nome = origem.Nome;
			}

			/// <summary>
			/// Creates an empty instance and fills it through Copia, so any field added to Copia is
			/// cloned too.
			/// </summary>
			public FazendaDTO Clona()
			{
				var clone = new FazendaDTO();

				FazendaDTO.Copia(this, clone);

				return clone;
			}
		}

		/// <summary>
		/// Lookup entry matched against LavouraDTO.IdVariedade; it is cloned the same way as
		/// FazendaDTO.
		/// </summary>
		public class VariedadeDTO
		{
			public int Id { get; set; }

			public string Nome { get; set; }

			public static void Copia(LavourasDoAnoSafraECulturaDTO.VariedadeDTO origem, LavourasDoAnoSafraECulturaDTO.VariedadeDTO destino)
			{
				destino.Id = origem.Id;

				destino.Nome = origem.Nome;
			}

			public VariedadeDTO Clona()
			{
				var clone = new VariedadeDTO();

				VariedadeDTO.Copia(this, clone);

				return clone;
			}
		}
	}
}
