/*
 * Holds the data for a ledger report: opening and closing texts with a flag for including them, a
 * header with company, account and period, and a list of Razao, each pairing a Conta with its
 * Partida entries. Setters on the outer class skip equal values and otherwise call the inherited
 * OnPropertyChanged with the property name. The nested types raise no notifications, and Conta and
 * Partida carry data contract attributes with single-letter member names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
	public class LivroRazaoIRPFDTO : DTOBase
	{
		private bool incluirTermosDeAberturaEEncerramento;
		private string termoDeAbertura;
		private LivroRazaoIRPFDTO.CabecalhoClass cabecalho;
		private List<LivroRazaoIRPFDTO.Razao> razoes;
		private string termoDeEncerramento;

		public bool IncluirTermosDeAberturaEEncerramento
		{
			get
			{
				return this.incluirTermosDeAberturaEEncerramento;
			}
			set
			{
				if (this.incluirTermosDeAberturaEEncerramento == value)
					return;
				this.incluirTermosDeAberturaEEncerramento = value;
				this.OnPropertyChanged("IncluirTermosDeAberturaEEncerramento");
			}
		}

		public string TermoDeAbertura
		{
			get
			{
				return this.termoDeAbertura;
			}
			set
			{
				// Ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies, while
				// setting the same text again does not.
				if (string.Equals(this.termoDeAbertura, value, StringComparison.Ordinal))
					return;
				this.termoDeAbertura = value;
				this.OnPropertyChanged("TermoDeAbertura");
			}
		}

		public LivroRazaoIRPFDTO.CabecalhoClass Cabecalho
		{
			get
			{
				return this.cabecalho;
			}
			set
			{
				// CabecalhoClass does not override Equals, so this is a reference check: editing
				// fields of the current header never notifies, and only assigning a different
				// instance does.
				if (object.Equals((object)this.cabecalho, (object)value))
					return;
				this.cabecalho = value;
				this.OnPropertyChanged("Cabecalho");
			}
		}

		public List<LivroRazaoIRPFDTO.Razao> Razoes
		{
			get
			{
				return this.razoes;
			}
			set
			{
				// List equality is by reference, so adding or removing items in the current list
				// raises no notification; assign a new list to notify.
				if (object.Equals((object)this.razoes, (object)value))
					return;
				this.razoes = value;
				this.OnPropertyChanged("Razoes");
			}
		}

		public string TermoDeEncerramento
		{
			get
			{
				return this.termoDeEncerramento;
			}
			set
			{
				if (string.Equals(this.termoDeEncerramento, value, StringComparison.Ordinal))
					return;
				this.termoDeEncerramento = value;
				this.OnPropertyChanged("TermoDeEncerramento");
			}
		}

		public LivroRazaoIRPFDTO()
		{
		}

		public class CabecalhoClass
		{
			private DateTime dataInicial;
			private DateTime dataFinal;

			public string NomeDaEmpresa { get; set; }

			public string NomeDaConta { get; set; }

			public DateTime DataInicial
			{
				get
				{
					return this.dataInicial;
				}
				set
				{
					// SpecifyKind relabels the value as UTC without shifting it, so 10:00 local is
					// stored as 10:00 UTC.
					this.dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}

			public DateTime DataFinal
			{
				get
				{
					return this.dataFinal;
				}
				set
				{
					this.dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
				}
			}

			public CabecalhoClass()
			{
			}
		}

		[DataContract(Name = "DC173", Namespace = "")]
		public class Conta
		{
			[DataMember(Name = "A")]
			public int Id { get; set; }

			[DataMember(Name = "B")]
			public int CodigoReduzido { get; set; }

			[DataMember(Name = "C")]
			public string Classificacao { get; set; }

			[DataMember(Name = "D")]
			public string Nome { get; set; }

			/// <summary>
			/// Excluded from the data contract, so Natureza comes back null after a
			/// serialize/deserialize round trip.
			/// </summary>
			[IgnoreDataMember]
			public string Natureza { get; set; }

			public Conta()
			{
			}
		}

		public class Razao
		{
			public LivroRazaoIRPFDTO.Conta Conta { get; set; }

			public List<LivroRazaoIRPFDTO.Partida> Partidas { get; set; }

			public LivroRazaoIRPFDTO.Partida SaldoInicial
			{
				get
				{
					// The first entry serves as the opening balance, so Partidas must be non-null
					// and non-empty; First throws otherwise.
					return this.Partidas.First<LivroRazaoIRPFDTO.Partida>();
				}
			}

			public Razao()
			{
			}
		}

		[DataContract(Name = "DC174", Namespace = "")]
		public class Partida
		{
			[DataMember(Name = "A")]
			public int IdConta { get; set; }

			[DataMember(Name = "B", EmitDefaultValue = false)]
			public DateTime? Data { get; set; }

			[DataMember(Name = "C")]
			public int IdLancamento { get; set; }

			/// <summary>
			/// Without EmitDefaultValue = false, a null IdLancamentoBaixa is written out explicitly
			/// rather than omitted.
			/// </summary>
			[DataMember(Name = "D")]
			public int? IdLancamentoBaixa { get; set; }

			[DataMember(Name = "E")]
			public int IdPartida { get; set; }

			[DataMember(Name = "F")]
			public string Historico { get; set; }

			/// <summary>
			/// For nullable decimals the default is null, so only a missing amount is omitted; 0m
			/// is still emitted.
			/// </summary>
			[DataMember(Name = "G", EmitDefaultValue = false)]
			public Decimal? ValorDebito { get; set; }

			[DataMember(Name = "H", EmitDefaultValue = false)]
			public Decimal? ValorCredito { get; set; }

			[DataMember(Name = "I", EmitDefaultValue = false)]
			public Decimal? ValorSaldo { get; set; }

			public Partida()
			{
			}
		}
	}
}
