/*
 * Holds a list of Lancamento rows that set financial movements against accounting ones. Each row
 * carries entry and exit values with a financial balance, and debit and credit values with an
 * accounting balance. Every setter skips an unchanged value and otherwise raises a change event
 * through DTOBase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO {
	public class ConciliacaoFinanceiroContabilDTO: DTOBase {

		/// <summary>
		/// Equals on a List compares references, so only assigning a different list raises
		/// Lancamentos; adding or removing rows in place raises nothing.
		/// </summary>
		List<ConciliacaoFinanceiroContabilDTO.Lancamento> _lancamentos;
		public List<ConciliacaoFinanceiroContabilDTO.Lancamento> Lancamentos {
			get { return _lancamentos; }
			set {
				if(Equals(_lancamentos, value)) return;
				_lancamentos = value;
				OnChanged("Lancamentos");
			}
		}
		/// <summary>
		/// Members are written under the letters A to K; EmitDefaultValue false drops null or
		/// default values, so a missing member reads back as null or zero.
		/// </summary>
		[DataContract(Namespace = "", Name = "DC201")]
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
				// SpecifyKind relabels the value as UTC without shifting the clock time, so 10:00
				// stays 10:00. DateTime equality ignores Kind, so the same clock time under
				// another Kind returns early.
				set {
					if(Equals(Data, value)) return;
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
			/// Not nullable, so a zero balance is omitted from the serialized form and comes back
			/// as zero.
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
			string _origemDoLancamento;
			[DataMember(Name = "H", EmitDefaultValue = false)]
			public string OrigemDoLancamento {
				get { return _origemDoLancamento; }
				set {
					if(_origemDoLancamento == value) return;
					_origemDoLancamento = value;
					OnChanged("OrigemDoLancamento");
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
			/// IgnoreDataMember keeps this out of the serialized form, so its value does not
			/// survive a round trip.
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
			/// Lancamento derives from DTOBase on its own, so row events reach only listeners on
			/// that row, not listeners on the outer object.
			/// </summary>
			protected void OnChanged(string propertyName) => OnPropertyChanged(propertyName);
		}

		protected void OnChanged(string propertyName) => OnPropertyChanged(propertyName);
	}
}
