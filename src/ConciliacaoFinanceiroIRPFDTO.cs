/*
 * Has the shape of ConciliacaoFinanceiroContabilDTO under contract DC204, with a numeric IdOrigem
 * in place of a text origin and two extra update timestamps. Every setter skips an unchanged value
 * and otherwise raises a change event through DTOBase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
	public class ConciliacaoFinanceiroIRPFDTO: DTOBase {

		/// <summary>
		/// Replacing the list with a different instance raises Lancamentos, because the comparison
		/// is by reference; changing rows inside the same list raises nothing here.
		/// </summary>
		List<ConciliacaoFinanceiroIRPFDTO.Lancamento> _lancamentos;
		public List<ConciliacaoFinanceiroIRPFDTO.Lancamento> Lancamentos {
			get { return _lancamentos; }
			set {
				if(Equals(_lancamentos, value)) return;
				_lancamentos = value;
				OnChanged("Lancamentos");
			}
		}
		/// <summary>
		/// Members use letters A to M with EmitDefaultValue false, so null or default values are
		/// left out and read back as null or zero. The letters, not the property names, fix the
		/// wire form.
		/// </summary>
		[DataContract(Namespace = "", Name = "DC204")]
		public class Lancamento: DTOBase {
			int? _idMovimentacao;
			[DataMember(Name = "A", EmitDefaultValue = false)]
			public int? IdMovimentacao {
				get { return _idMovimentacao; }
				set {
					if(Equals(_idMovimentacao, value)) return;
					_idMovimentacao = value;
					OnChanged("IdMovimentacao");
				}
			}
			DateTime? _data;
			[DataMember(Name = "B", EmitDefaultValue = false)]
			public DateTime? Data {
				get { return _data; }
				// Compares through the property before converting; since DateTime equality ignores
				// Kind, a value with the stored clock time but another Kind leaves the field
				// untouched.
				set {
					if(Equals(Data, value)) return;
					// SpecifyKind marks the time as UTC without converting it, so a local 08:30 is
					// stored as 08:30 UTC.
					_data = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
					OnChanged("Data");
				}
			}
			string _historico;
			[DataMember(Name = "C", EmitDefaultValue = false)]
			public string Historico {
				get { return _historico; }
				set {
					if(_historico == value) return;
					_historico = value;
					OnChanged("Historico");
				}
			}
			decimal? _valorEntrada;
			[DataMember(Name = "D", EmitDefaultValue = false)]
			public decimal? ValorEntrada {
				get { return _valorEntrada; }
				set {
					if(Equals(_valorEntrada, value)) return;
					_valorEntrada = value;
					OnChanged("ValorEntrada");
				}
			}
			decimal? _valorSaida;
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal? ValorSaida {
				get { return _valorSaida; }
				set {
					if(Equals(_valorSaida, value)) return;
					_valorSaida = value;
					OnChanged("ValorSaida");
				}
			}
			/// <summary>
			/// A zero balance is a default value, so it is omitted on write and restored as zero on
			/// read.
			/// </summary>
			decimal _valorSaldoFinanceiro;
			[DataMember(Name = "F", EmitDefaultValue = false)]
			public decimal ValorSaldoFinanceiro {
				get { return _valorSaldoFinanceiro; }
				set {
					if(Equals(_valorSaldoFinanceiro, value)) return;
					_valorSaldoFinanceiro = value;
					OnChanged("ValorSaldoFinanceiro");
				}
			}
			int? _idLancamento;
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public int? IdLancamento {
				get { return _idLancamento; }
				set {
					if(Equals(_idLancamento, value)) return;
					_idLancamento = value;
					OnChanged("IdLancamento");
				}
			}
			/// <summary>
			/// Nullable int, so a row with no origin id omits member H entirely.
			/// </summary>
			int? _idOrigem;
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public int? IdOrigem {
				get { return _idOrigem; }
				set {
					if(Equals(_idOrigem, value)) return;
					_idOrigem = value;
					OnChanged("IdOrigem");
				}
			}
			decimal? _valorDebito;
			[DataMember(Name = "I", EmitDefaultValue = false)]
			public decimal? ValorDebito {
				get { return _valorDebito; }
				set {
					if(Equals(_valorDebito, value)) return;
					_valorDebito = value;
					OnChanged("ValorDebito");
				}
			}
			decimal? _valorCredito;
			[DataMember(Name = "J", EmitDefaultValue = false)]
			public decimal? ValorCredito {
				get { return _valorCredito; }
				set {
					if(Equals(_valorCredito, value)) return;
					_valorCredito = value;
					OnChanged("ValorCredito");
				}
			}
			decimal _valorSaldoContabil;
			[DataMember(Name = "K", EmitDefaultValue = false)]
			public decimal ValorSaldoContabil {
				get { return _valorSaldoContabil; }
				set {
					if(Equals(_valorSaldoContabil, value)) return;
					_valorSaldoContabil = value;
					OnChanged("ValorSaldoContabil");
				}
			}
			/// <summary>
			/// Both update timestamps are relabelled as UTC like Data, but they compare against
			/// their backing fields rather than through the property.
			/// </summary>
			DateTime? _dataEHoraAtualizacao;
			[DataMember(Name = "L", EmitDefaultValue = false)]
			public DateTime? DataEHoraAtualizacao {
				get { return _dataEHoraAtualizacao; }
				set {
					if(Equals(_dataEHoraAtualizacao, value)) return;
					_dataEHoraAtualizacao = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
					OnChanged("DataEHoraAtualizacao");
				}
			}
			DateTime? _dataEHoraAtualizacaoOrigem;
			[DataMember(Name = "M", EmitDefaultValue = false)]
			public DateTime? DataEHoraAtualizacaoOrigem {
				get { return _dataEHoraAtualizacaoOrigem; }
				set {
					if(Equals(_dataEHoraAtualizacaoOrigem, value)) return;
					_dataEHoraAtualizacaoOrigem = value.HasValue ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc) : (DateTime?)null;
					OnChanged("DataEHoraAtualizacaoOrigem");
				}
			}
			/// <summary>
			/// Ignored by the serializer, so this id is kept only in memory and is null on a
			/// deserialized row.
			/// </summary>
			int? _IdAdiantamento;
			[IgnoreDataMember]
			public int? IdAdiantamento {
				get { return _IdAdiantamento; }
				set {
					if(Equals(_IdAdiantamento, value)) return;
					_IdAdiantamento = value;
					OnChanged("IdAdiantamento");
				}
			}

			/// <summary>
			/// Each row raises its own events on itself as a DTOBase, separate from the events of
			/// the outer object.
			/// </summary>
			protected void OnChanged(string propertyName) => OnPropertyChanged(propertyName);
		}

		protected void OnChanged(string propertyName) => OnPropertyChanged(propertyName);
	}
}
