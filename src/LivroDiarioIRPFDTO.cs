/*
 * Has the same shape as LivroDiarioDTO but uses separate types and a different data contract. It
 * holds a header with company and period, daily movements of Partida entries with per-day debit
 * and credit totals, and optional opening and closing terms. The outer class derives from DTOBase
 * and notifies changes through ofp for each property, skipping equal assignments. Partida's
 * serialized members are named B through F, unlike the A through E of LivroDiarioDTO.Partida.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class LivroDiarioIRPFDTO : DTOBase
	{
		/// <summary>
		/// Short local forwarder to the inherited OnPropertyChanged, used by every setter below.
		/// </summary>
		protected void ofp(PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);

		public class CabecalhoClass
		{
			private System.DateTime dataInicial;
			private System.DateTime dataFinal;

			public string NomeDaEmpresa { get; set; }
			/// <summary>
			/// Relabels the value as UTC without moving the clock time, so the header period reads
			/// the same after the kind change.
			/// </summary>
			public System.DateTime DataInicial { get => dataInicial; set => dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
			public System.DateTime DataFinal { get => dataFinal; set => dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc); }
		}

		public class MovimentoDoDia
		{
			/// <summary>
			/// Stored unchanged, not relabelled like the header dates.
			/// </summary>
			public System.DateTime Data { get; set; }

			public List<LivroDiarioIRPFDTO.Partida> Partidas { get; set; }

			public decimal ValorDebito { get; set; }

			public decimal ValorCredito { get; set; }
		}

		[DataContract(Name = "DC175", Namespace = "")]
		public class Partida
		{
			/// <summary>
			/// Excluded from the contract, so after deserialization it holds default(DateTime).
			/// </summary>
			[IgnoreDataMember]
			public System.DateTime Data { get; set; }

			/// <summary>
			/// Also excluded, so it comes back null.
			/// </summary>
			[IgnoreDataMember]
			public int? IdLancamentoBaixa { get; set; }

			[DataMember(Name = "B")]
			public int CodigoReduzido { get; set; }

			[DataMember(Name = "C")]
			public string NomeDaConta { get; set; }

			[DataMember(Name = "D")]
			public string Historico { get; set; }

			/// <summary>
			/// A null value is left out of the serialized form; zero is written.
			/// </summary>
			[DataMember(Name = "E", EmitDefaultValue = false)]
			public decimal? ValorDebito { get; set; }

			[DataMember(Name = "F", EmitDefaultValue = false)]
			public decimal? ValorCredito { get; set; }
		}


		private bool incluirTermosDeAberturaEEncerramento;
		public bool IncluirTermosDeAberturaEEncerramento
		{
			get => incluirTermosDeAberturaEEncerramento;
			set
			{
				if (this.incluirTermosDeAberturaEEncerramento == value)
				{
					return;
				}
				this.incluirTermosDeAberturaEEncerramento = value;
				this.ofp(new PropertyChangedEventArgs(nameof(IncluirTermosDeAberturaEEncerramento)));
			}
		}
		private string termoDeAbertura;
		public string TermoDeAbertura
		{
			get => termoDeAbertura;
			set
			{
				// Ordinal comparison: texts that differ only by case still count as changes and
				// notify.
				if (string.Equals(this.termoDeAbertura, value, System.StringComparison.Ordinal))
				{
					return;
				}
				this.termoDeAbertura = value;
				this.ofp(new PropertyChangedEventArgs(nameof(TermoDeAbertura)));
			}
		}
		private DataTransfer.DTO.LivroDiarioIRPFDTO.CabecalhoClass cabecalho;
		public DataTransfer.DTO.LivroDiarioIRPFDTO.CabecalhoClass Cabecalho
		{
			get => cabecalho;
			set
			{
				// Reference equality here, since neither type overrides Equals, so mutating the
				// existing header does not notify.
				if (object.Equals(this.cabecalho, value))
				{
					return;
				}
				this.cabecalho = value;
				this.ofp(new PropertyChangedEventArgs(nameof(Cabecalho)));
			}
		}
		private System.Collections.Generic.List<DataTransfer.DTO.LivroDiarioIRPFDTO.MovimentoDoDia> movimentos;
		public System.Collections.Generic.List<DataTransfer.DTO.LivroDiarioIRPFDTO.MovimentoDoDia> Movimentos
		{
			get => movimentos;
			set
			{
				// Likewise, in-place edits to the list raise nothing; assign a new list to notify.
				if (object.Equals(this.movimentos, value))
				{
					return;
				}
				this.movimentos = value;
				this.ofp(new PropertyChangedEventArgs(nameof(Movimentos)));
			}
		}
		private string termoDeEncerramento;
		public string TermoDeEncerramento
		{
			get => termoDeEncerramento;
			set
			{
				if (string.Equals(this.termoDeEncerramento, value, System.StringComparison.Ordinal))
				{
					return;
				}
				this.termoDeEncerramento = value;
				this.ofp(new PropertyChangedEventArgs(nameof(TermoDeEncerramento)));
			}
		}
	}
}
