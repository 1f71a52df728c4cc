/*
 * Holds a list of item rows and converts between two forms. In the flat form, each row carries the
 * names of its Empresa, Operadora and Cliente. In the normalized form, those names live in three
 * dictionaries keyed by id. Normaliza builds the dictionaries by grouping Itens on id and name,
 * and Denormaliza writes the names back onto each row. The names are marked IgnoreDataMember on
 * Item, so a serialized row carries only ids, and its names can be restored only through
 * Denormaliza with filled dictionaries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using PropertyChanged;

namespace DataTransfer.DTO {
	public class RecebiveisCartaoDTO : DTOBase {
		/// <summary>
		/// _itens holds the flat rows. The three dictionaries are derived from it by Normaliza and
		/// map an id to its name record.
		/// </summary>
		private List<Item> _itens;
		private Dictionary<int,Empresa> _empresas;
		private Dictionary<int,Operadora> _operadoras;
		private Dictionary<int,Cliente> _clientes;

		public List<Item> Itens {
			get { return this._itens; }
			set {
				if (Equals(this._itens, value)) {
					return;
				}

				this._itens = value;
				OnPropertyChanged(ks.Itens);
	}
		}
		public Dictionary<int, Empresa> Empresas {
			get { return this._empresas; }
			set {
				if (Equals(this._empresas, value)) {
					return;
				}

				this._empresas = value;
				OnPropertyChanged(ks.Empresas);
	}
		}
		public Dictionary<int, Operadora> Operadoras {
			get { return this._operadoras; }
			set {
				if (Equals(this._operadoras, value)) {
					return;
				}

				this._operadoras = value;
				OnPropertyChanged(ks.Operadoras);
	}
		}
		public Dictionary<int, Cliente> Clientes {
			get { return this._clientes; }
			set {
				if (Equals(this._clientes, value)) {
					return;
				}

				this._clientes = value;
				OnPropertyChanged(ks.Clientes);
	}
		}

		/// <summary>
		/// Each step replaces its dictionary through the property setter, which raises a change
		/// event. Itens must be non-null, or GroupBy throws ArgumentNullException.
		/// </summary>
		public void Normaliza() {
			this.normalizaEmpresas();
			normalizaOperadoras();
			normalizaClientes();
		}
		/// <summary>
		/// Every IdEmpresa, IdOperadora and IdCliente of every row must be a key of its dictionary.
		/// A missing id throws KeyNotFoundException, and rows handled before it keep their new
		/// names.
		/// </summary>
		public void Denormaliza() {
			foreach (Item item in this.Itens) {
				item.NomeDaEmpresa = this.Empresas[item.IdEmpresa].Nome;
				item.NomeDaOperadora = this.Operadoras[item.IdOperadora].Nome;
				item.NomeDoCliente = this.Clientes[item.IdCliente].Nome;
			}
		}

		private void normalizaEmpresas() {
			// Grouping on the id and name pair yields one Empresa per distinct pair. For rows
			// (1,"A"), (1,"A") and (2,"B") this gives keys 1 and 2. The same id with two different
			// names gives two records with one key, and ToDictionary then throws
			// ArgumentException.
			IEnumerable<Empresa> empresas = Itens.GroupBy(item => new { item.IdEmpresa, item.NomeDaEmpresa }).Select(grupo => new Empresa() { Id=grupo.Key.IdEmpresa, Nome=grupo.Key.NomeDaEmpresa});
			this.Empresas = empresas.ToDictionary(e=>e.Id);
		}
		private void normalizaOperadoras() {
			// Same grouping and duplicate-key rule as normalizaEmpresas, applied to the operadora
			// id and name.
			IEnumerable<Operadora> operadoras = Itens.GroupBy(item => new { item.IdOperadora, item.NomeDaOperadora }).Select(grupo => new Operadora() { Id=grupo.Key.IdOperadora, Nome=grupo.Key.NomeDaOperadora});
			this.Operadoras = operadoras.ToDictionary(e=>e.Id);
		}
		private void normalizaClientes() {
			// Same grouping and duplicate-key rule as normalizaEmpresas, applied to the cliente id
			// and name.
			IEnumerable<Cliente> cliente = Itens.GroupBy(item => new { item.IdCliente, item.NomeDoCliente }).Select(grupo => new Cliente() { Id=grupo.Key.IdCliente, Nome=grupo.Key.NomeDoCliente});
			this.Clientes = cliente.ToDictionary(e=>e.Id);
		}

		/// <summary>
		/// A single row with its own change event, serialized under the short member names A to N.
		/// Each setter returns early when the value is unchanged.
		/// </summary>
		[DataContract(Name="DC192", Namespace="")]
		public class Item : INotifyPropertyChanged{
			private int _id;
			private string _origem;
			private int _idOrigem;
			private DateTime _dataDeCriacao;
			private DateTime _dataDeVencimento;
			private int _idEmpresa;
			private int _idCliente;
			private int _idOperadora;
			private string _numeroDaTransacao;
			private decimal _valorBrutoPrevisto;
			private decimal _valorDaComissaoPrevista;
			private decimal _valorBrutoEfetivo;
			private decimal _valorDaComissaoEfetiva;
			private int? _idMovimentacaoFinanceira;
			private string _nomeDaEmpresa;
			private string _nomeDoCliente;
			private string _nomeDaOperadora;

			/// <summary>
			/// The attribute targets the event's backing delegate field, so handlers are left out
			/// of field-based serialization.
			/// </summary>
			[field: NonSerialized]
			public event PropertyChangedEventHandler PropertyChanged;

			[DataMember(Name="A")]
			public int Id {
				get { return this._id; }
				set {
					if (this._id == value) {
						return;
					}

					this._id = value;
					OnPropertyChanged(ks.Id);
		}
			}
		[DataMember(Name="B")]
			public string Origem {
				get { return this._origem; }
				set {
					if (string.Equals(this._origem, value, StringComparison.Ordinal)) {
						return;
					}

					this._origem = value;
					OnPropertyChanged(ks.Origem);
		}
			}
		[DataMember(Name="C")]
			public int IdOrigem {
				get { return this._idOrigem; }
				set {
					if (this._idOrigem == value) {
						return;
					}

					this._idOrigem = value;
					OnPropertyChanged(ks.IdOrigem);
		}
			}
		[DataMember(Name="D")]
			public DateTime DataDeCriacao {
				get { return this._dataDeCriacao; }
				set {
					if (DateTime.Equals(this._dataDeCriacao, value)) {
						return;
					}

					// The value is relabelled as UTC without conversion, so a local 10:00 is
					// stored as 10:00 UTC. DateTime.Equals compares ticks only, so setting the
					// same ticks with a different Kind changes nothing.
					this._dataDeCriacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
					OnPropertyChanged(ks.DataDeCriacao);
		}
			}
		[DataMember(Name="E")]
			public DateTime DataDeVencimento {
				get { return this._dataDeVencimento; }
				set {
					if (DateTime.Equals(this._dataDeVencimento, value)) {
						return;
					}

					this._dataDeVencimento = DateTime.SpecifyKind(value, DateTimeKind.Utc);
					OnPropertyChanged(ks.DataDeVencimento);
		}
			}
		[DataMember(Name="F")]
			public int IdEmpresa {
				get { return this._idEmpresa; }
				set {
					if (this._idEmpresa == value) {
						return;
					}

					this._idEmpresa = value;
					OnPropertyChanged(ks.IdEmpresa);
		}
			}
		[DataMember(Name="G")]
			public int IdCliente {
				get { return this._idCliente; }
				set {
					if (this._idCliente == value) {
						return;
					}

					this._idCliente = value;
					OnPropertyChanged(ks.IdCliente);
		}
			}
		[DataMember(Name="H")]
			public int IdOperadora {
				get { return this._idOperadora; }
				set {
					if (this._idOperadora == value) {
						return;
					}

					this._idOperadora = value;
					OnPropertyChanged(ks.IdOperadora);
		}
			}
		[DataMember(Name="I")]
			public string NumeroDaTransacao {
				get { return this._numeroDaTransacao; }
				set {
					if (string.Equals(this._numeroDaTransacao, value, StringComparison.Ordinal)) {
						return;
					}

					this._numeroDaTransacao = value;
					OnPropertyChanged(ks.NumeroDaTransacao);
		}
			}
		[DataMember(Name="J")]
			public decimal ValorBrutoPrevisto {
				get { return this._valorBrutoPrevisto; }
				set {
					if (decimal.Equals(this._valorBrutoPrevisto, value)) {
						return;
					}

					this._valorBrutoPrevisto = value;
					// The derived ValorLiquidoPrevisto changes too, so its event is raised before
					// the one for this property.
					OnPropertyChanged(ks.ValorLiquidoPrevisto);
					OnPropertyChanged(ks.ValorBrutoPrevisto);
		}
			}
		/// <summary>
		/// Gross minus commission, for example 100.00 - 2.50 = 97.50. It has no field and no
		/// DataMember, so it is not serialized, and bound views see its changes only through the
		/// events raised by the two setters it depends on.
		/// </summary>
		public decimal ValorLiquidoPrevisto {
			get { return ValorBrutoPrevisto - ValorDaComissaoPrevista; }
			
		}
		[DataMember(Name="K")]
			public decimal ValorDaComissaoPrevista {
				get { return this._valorDaComissaoPrevista; }
				set {
					if (decimal.Equals(this._valorDaComissaoPrevista, value)) {
						return;
					}

					this._valorDaComissaoPrevista = value;
					// A commission change also changes the predicted net, so both events are
					// raised.
					OnPropertyChanged(ks.ValorLiquidoPrevisto);
					OnPropertyChanged(ks.ValorDaComissaoPrevista);
		}
			}
		[DataMember(Name="L")]
			public decimal ValorBrutoEfetivo {
				get { return this._valorBrutoEfetivo; }
				set {
					if (decimal.Equals(this._valorBrutoEfetivo, value)) {
						return;
					}

					this._valorBrutoEfetivo = value;
					// Same pairing as the predicted values, applied to the effective ones.
					OnPropertyChanged(ks.ValorLiquidoEfetivo);
					OnPropertyChanged(ks.ValorBrutoEfetivo);
		}
			}
		/// <summary>
		/// Effective gross minus effective commission. The result goes negative when the commission
		/// exceeds the gross.
		/// </summary>
		public decimal ValorLiquidoEfetivo {
			get { return ValorBrutoEfetivo - ValorDaComissaoEfetiva; }
			
		}
		[DataMember(Name="M")]
			public decimal ValorDaComissaoEfetiva {
				get { return this._valorDaComissaoEfetiva; }
				set {
					if (decimal.Equals(this._valorDaComissaoEfetiva, value)) {
						return;
					}

					this._valorDaComissaoEfetiva = value;
					OnPropertyChanged(ks.ValorLiquidoEfetivo);
					OnPropertyChanged(ks.ValorDaComissaoEfetiva);
		}
			}
		/// <summary>
		/// EmitDefaultValue=false omits N from the output when the value is null.
		/// </summary>
		[DataMember(Name="N",EmitDefaultValue=false)]
			public int? IdMovimentacaoFinanceira {
				get { return this._idMovimentacaoFinanceira; }
				set {
					// object.Equals on the boxed nullable treats two nulls as equal and otherwise
					// compares the values.
					if (Equals(this._idMovimentacaoFinanceira, value)) {
						return;
					}

					this._idMovimentacaoFinanceira = value;
					OnPropertyChanged(ks.IdMovimentacaoFinanceira);
		}
			}
		/// <summary>
		/// Kept out of the contract. Denormaliza fills it and Normaliza reads it.
		/// </summary>
		[IgnoreDataMember]
			public string NomeDaEmpresa {
				get { return this._nomeDaEmpresa; }
				set {
					if (string.Equals(this._nomeDaEmpresa, value, StringComparison.Ordinal)) {
						return;
					}

					this._nomeDaEmpresa = value;
					OnPropertyChanged(ks.NomeDaEmpresa);
		}
			}
		[IgnoreDataMember]
			public string NomeDoCliente {
				get { return this._nomeDoCliente; }
				set {
					if (string.Equals(this._nomeDoCliente, value, StringComparison.Ordinal)) {
						return;
					}

					this._nomeDoCliente = value;
					OnPropertyChanged(ks.NomeDoCliente);
		}
			}
		[IgnoreDataMember]
			public string NomeDaOperadora {
				get { return this._nomeDaOperadora; }
				set {
					if (string.Equals(this._nomeDaOperadora, value, StringComparison.Ordinal)) {
						return;
					}

					this._nomeDaOperadora = value;
					OnPropertyChanged(ks.NomeDaOperadora);
		}
			}

			/// <summary>
			/// Item does not derive from DTOBase, so it raises its own event. Copying the delegate
			/// to a local means the null check and the call use the same instance.
			/// </summary>
			protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
				PropertyChangedEventHandler handler = this.PropertyChanged;
				if (handler == null) {
					return;
				}

				handler(this, eventArgs);
			}
		}

		/// <summary>
		/// Name records built by Normaliza and stored by Id in the parent's dictionaries. The three
		/// classes have the same shape but separate contract names.
		/// </summary>
		[DataContract(Name="DC192a", Namespace="")]
		public class Empresa {
			[DataMember(Name="A")]
			public int Id { get; set; }
			[DataMember(Name="B")]
			public string Nome { get; set; }
		}

		[DataContract(Name="DC192b", Namespace="")]
		public class Operadora {
			[DataMember(Name="A")]
			public int Id { get; set; }
			[DataMember(Name="B")]
			public string Nome { get; set; }
		}

		[DataContract(Name="DC192c", Namespace="")]
		public class Cliente {
			[DataMember(Name="A")]
			public int Id { get; set; }
			[DataMember(Name="B")]
			public string Nome { get; set; }
		}
	}
}
