using System;
using System.Collections.Generic;
using PropertyChanged;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Data Transfer Object para FichaDeAplicacaoDeInsumos
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class FichaDeAplicacaoDeInsumosDTO
    {
        private System.Int32 _Id;
		private System.String _IdLocal;
		private System.Byte[] _TimeStamp;
		private System.Int32 _IdAnoAgricola;
		private System.Int32 _IdFazenda;
		private System.Int32 _IdLocalDeArmazenagem;
		private System.DateTime _DataDaAplicacao;
		private System.String _NomeDoAutor;
		private System.String _NomeDoAnoAgricola;
		private System.String _NomeDaFazenda;
		private System.String _NomeDoLocalDeArmazenagem;
		private System.Nullable<System.DateTime> _DataAtualizacao;
		private System.Nullable<System.DateTime> _DataExclusao;
		private List<Aplicacao> _Aplicacoes;

        /// <summary>
        /// PK. Tipo: System.Int32.
        /// Allow Nulls: False
        /// Default: 0
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.Int32 Id
		{
			// Zero means the record has not been persisted yet; RemoveIds resets it to zero so the
			// record can be saved as a new one.
			get { return this._Id; }
			set { if (this._Id != value) { this._Id = value; } }
		}

        /// <summary>
        /// Tipo: System.String.
        /// Allow Nulls: True
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.String IdLocal
		{
			get { return this._IdLocal; }
			set { if (this._IdLocal != value) { this._IdLocal = value; } }
		}

        /// <summary>
        /// Tipo: System.Byte[].
        /// Allow Nulls: True
        /// </summary>
        public System.Byte[] TimeStamp
		{
			// Compared by reference, so assigning a new array with identical bytes still replaces
			// the stored one.
			get { return this._TimeStamp; }
			set { if (this._TimeStamp != value) { this._TimeStamp = value; } }
		}

        /// <summary>
        /// Tipo: System.Int32.
        /// Allow Nulls: False
        /// Default: 0
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.Int32 IdAnoAgricola
		{
			get { return this._IdAnoAgricola; }
			set { if (this._IdAnoAgricola != value) { this._IdAnoAgricola = value; } }
		}

        /// <summary>
        /// Tipo: System.Int32.
        /// Allow Nulls: False
        /// Default: 0
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.Int32 IdFazenda
		{
			get { return this._IdFazenda; }
			set { if (this._IdFazenda != value) { this._IdFazenda = value; } }
		}

        /// <summary>
        /// Tipo: System.Int32.
        /// Allow Nulls: False
        /// Default: 0
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.Int32 IdLocalDeArmazenagem
		{
			get { return this._IdLocalDeArmazenagem; }
			set { if (this._IdLocalDeArmazenagem != value) { this._IdLocalDeArmazenagem = value; } }
		}

        /// <summary>
        /// Tipo: System.DateTime.
        /// Allow Nulls: False
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.DateTime DataDaAplicacao
		{
			get { return this._DataDaAplicacao; }
			// Every assigned date is stamped as UTC without converting the clock value, so a local
			// time of 08:00 becomes 08:00 UTC; callers must pass a value already in UTC.
			set { if (this._DataDaAplicacao != value) { this._DataDaAplicacao = System.DateTime.SpecifyKind(value, System.DateTimeKind.Utc); } }
		}

        /// <summary>
        /// Tipo: System.String.
        /// Allow Nulls: False
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.String NomeDoAutor
		{
			get { return this._NomeDoAutor; }
			set { if (this._NomeDoAutor != value) { this._NomeDoAutor = value; } }
		}

        /// <summary>
        /// Tipo: System.String.
        /// Allow Nulls: True
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.String NomeDoAnoAgricola
		{
			get { return this._NomeDoAnoAgricola; }
			set { if (this._NomeDoAnoAgricola != value) { this._NomeDoAnoAgricola = value; } }
		}

        /// <summary>
        /// Tipo: System.String.
        /// Allow Nulls: True
        /// </summary>
        public System.String NomeDaFazenda
		{
			get { return this._NomeDaFazenda; }
			set { if (this._NomeDaFazenda != value) { this._NomeDaFazenda = value; } }
		}

        /// <summary>
        /// Tipo: System.String.
        /// Allow Nulls: False
        /// Pode ser usada como critério de pesquisa e ordenação
        /// </summary>
        public System.String NomeDoLocalDeArmazenagem
		{
			get { return this._NomeDoLocalDeArmazenagem; }
			set { if (this._NomeDoLocalDeArmazenagem != value) { this._NomeDoLocalDeArmazenagem = value; } }
		}

        /// <summary>
        /// Tipo: System.Nullable&lt;System.DateTime&gt;.
        /// Allow Nulls: True
        /// </summary>
        public System.Nullable<System.DateTime> DataAtualizacao
		{
			get { return this._DataAtualizacao; }
			set { if (this._DataAtualizacao != value) { this._DataAtualizacao = value; } }
		}

        /// <summary>
        /// Tipo: System.Nullable&lt;System.DateTime&gt;.
        /// Allow Nulls: True
        /// </summary>
        public System.Nullable<System.DateTime> DataExclusao
		{
			get { return this._DataExclusao; }
			set { if (this._DataExclusao != value) { this._DataExclusao = value; } }
		}

		/// <summary>
		/// Unlike the other properties this one has no change guard, and no list is created by
		/// default, so it stays null until assigned.
		/// </summary>
		public List<Aplicacao> Aplicacoes
		{
			get => this._Aplicacoes;
			set => this._Aplicacoes = value;
		}

		/// <summary>
		/// Remove os IDs (Id, TimeStamp, DataAtualizacao e DataExclusao).
		/// </summary>
		/// 
		/// <remarks>
		/// · Os IDs são informados como zero <br />
		/// · O Timestamp como nulo
		/// </remarks>
		public void RemoveIds()
		{
			// Clears the identity and concurrency data so the record, with its lines, can be
			// stored again as a new record.
			this.Id = 0;
			this.TimeStamp = null;
			this.DataAtualizacao = null;
			this.DataExclusao = null;
			// Skips the lines when Aplicacoes was never assigned; an empty list is
			// fine and just leaves no lines to reset.
			foreach (var aplicacao in this.Aplicacoes ?? new List<Aplicacao>())
			{
				// Each line also drops its link to this record, because the new record's Id is
				// only known after it is saved.
				aplicacao.RemoveIds();
			}
		}



		#region Nested type: Aplicacao

		/// <summary>
		/// One application line: a stock item applied to a field (IdLavoura), with dose, area,
		/// total quantity and value, plus the accounts and cost centre it is charged to.
		/// </summary>
		[AddINotifyPropertyChangedInterface]
		public class Aplicacao
		{
			private System.Int32 _Id;
			private System.Byte[] _TimeStamp;
			private System.Int32 _IdFicha;
			private System.Int32 _IdItemDeEstoque;
			private System.Int32 _IdContaContabilEstoque;
			/// <summary>
			/// The only nullable account on the line: a line can have no cost account, while the
			/// stock account is always an int.
			/// </summary>
			private System.Nullable<System.Int32> _IdContaContabilCusto;
			private System.Int32 _IdLavoura;
			private System.Decimal _Dose;
			private System.Decimal _Area;
			/// <summary>
			/// Stored independently of Dose and Area; nothing here keeps it equal to Dose × Area,
			/// so a line with Dose 2 and Area 10 may hold a total other than 20.
			/// </summary>
			private System.Decimal _QuantidadeTotal;
			private System.Decimal _Valor;
			private System.String _NomeDoItemDeEstoque;
			private System.Int32 _IdUnidadeDeMedida;
			private System.String _AbreviaturaDaUnidadeDeMedida;
			private System.String _CodigoDoTalhao;
			private System.String _DescricaoDaLavoura;
			private System.Int32 _IdCentroDeCusto;
			private System.Int32 _IdUnidadeDeNegocio;
			private System.Int32 _IdEmpresa;
			private System.Int32 _IdFazenda;
			private System.Int32 _IdAnoAgricola;

			/// <summary>
			/// PK. Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 Id
			{
				get { return this._Id; }
				set { if (this._Id != value) { this._Id = value; } }
			}

			/// <summary>
			/// Tipo: System.Byte[].
			/// Allow Nulls: True
			/// </summary>
			public System.Byte[] TimeStamp
			{
				get { return this._TimeStamp; }
				set { if (this._TimeStamp != value) { this._TimeStamp = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdFicha
			{
				get { return this._IdFicha; }
				set { if (this._IdFicha != value) { this._IdFicha = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdItemDeEstoque
			{
				get { return this._IdItemDeEstoque; }
				set { if (this._IdItemDeEstoque != value) { this._IdItemDeEstoque = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdContaContabilEstoque
			{
				get { return this._IdContaContabilEstoque; }
				set { if (this._IdContaContabilEstoque != value) { this._IdContaContabilEstoque = value; } }
			}

			/// <summary>
			/// Tipo: System.Nullable&lt;System.Int32&gt;.
			/// Allow Nulls: True
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Nullable<System.Int32> IdContaContabilCusto
			{
				get { return this._IdContaContabilCusto; }
				set { if (this._IdContaContabilCusto != value) { this._IdContaContabilCusto = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdLavoura
			{
				get { return this._IdLavoura; }
				set { if (this._IdLavoura != value) { this._IdLavoura = value; } }
			}

			/// <summary>
			/// Tipo: System.Decimal.
			/// Allow Nulls: False
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Decimal Dose
			{
				get { return this._Dose; }
				set { if (this._Dose != value) { this._Dose = value; } }
			}

			/// <summary>
			/// Tipo: System.Decimal.
			/// Allow Nulls: False
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Decimal Area
			{
				get { return this._Area; }
				set { if (this._Area != value) { this._Area = value; } }
			}

			/// <summary>
			/// Tipo: System.Decimal.
			/// Allow Nulls: False
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Decimal QuantidadeTotal
			{
				get { return this._QuantidadeTotal; }
				set { if (this._QuantidadeTotal != value) { this._QuantidadeTotal = value; } }
			}

			/// <summary>
			/// Tipo: System.Decimal.
			/// Allow Nulls: False
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Decimal Valor
			{
				get { return this._Valor; }
				set { if (this._Valor != value) { this._Valor = value; } }
			}

			/// <summary>
			/// Tipo: System.String.
			/// Allow Nulls: True
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.String NomeDoItemDeEstoque
			{
				get { return this._NomeDoItemDeEstoque; }
				set { if (this._NomeDoItemDeEstoque != value) { this._NomeDoItemDeEstoque = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdUnidadeDeMedida
			{
				get { return this._IdUnidadeDeMedida; }
				set { if (this._IdUnidadeDeMedida != value) { this._IdUnidadeDeMedida = value; } }
			}

			/// <summary>
			/// Tipo: System.String.
			/// Allow Nulls: False
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.String AbreviaturaDaUnidadeDeMedida
			{
				get { return this._AbreviaturaDaUnidadeDeMedida; }
				set { if (this._AbreviaturaDaUnidadeDeMedida != value) { this._AbreviaturaDaUnidadeDeMedida = value; } }
			}

			/// <summary>
			/// Tipo: System.String.
			/// Allow Nulls: True
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.String CodigoDoTalhao
			{
				get { return this._CodigoDoTalhao; }
				set { if (this._CodigoDoTalhao != value) { this._CodigoDoTalhao = value; } }
			}

			/// <summary>
			/// Tipo: System.String.
			/// Allow Nulls: True
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.String DescricaoDaLavoura
			{
				get { return this._DescricaoDaLavoura; }
				set { if (this._DescricaoDaLavoura != value) { this._DescricaoDaLavoura = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdCentroDeCusto
			{
				get { return this._IdCentroDeCusto; }
				set { if (this._IdCentroDeCusto != value) { this._IdCentroDeCusto = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdUnidadeDeNegocio
			{
				get { return this._IdUnidadeDeNegocio; }
				set { if (this._IdUnidadeDeNegocio != value) { this._IdUnidadeDeNegocio = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdEmpresa
			{
				get { return this._IdEmpresa; }
				set { if (this._IdEmpresa != value) { this._IdEmpresa = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdFazenda
			{
				get { return this._IdFazenda; }
				set { if (this._IdFazenda != value) { this._IdFazenda = value; } }
			}

			/// <summary>
			/// Tipo: System.Int32.
			/// Allow Nulls: False
			/// Default: 0
			/// Pode ser usada como critério de pesquisa e ordenação
			/// </summary>
			public System.Int32 IdAnoAgricola
			{
				get { return this._IdAnoAgricola; }
				set { if (this._IdAnoAgricola != value) { this._IdAnoAgricola = value; } }
			}

			/// <summary>
			/// Remove os IDs (Id, TimeStamp, IdFicha).
			/// </summary>
			/// 
			/// <remarks>
			/// · Os IDs são informados como zero <br />
			/// · O Timestamp como nulo
			/// </remarks>
			public void RemoveIds()
			{
				// Only the identity fields are reset; item, field, account and cost-centre
				// references are kept so the copied line points at the same entities.
				this.Id = 0;
				this.TimeStamp = null;
				// Zero detaches the line from its record until it is attached to the newly saved
				// one.
				this.IdFicha = 0;
			}
		} // class : Aplicacao

		#endregion
	}
}
