/*
 * Describes one stock adjustment as an object that raises PropertyChanged itself instead of
 * through a base class: storage location, stock item, lot, quantity, value, average cost, crop
 * year and a linked accounting entry. Every setter returns early when the new value equals the
 * stored one; otherwise it stores the value and raises the event with the matching arguments. The
 * nested location, item and lot types follow the same pattern, and the lot type adds copying and
 * cloning. Setting Id also pushes the new id into the linked accounting entry, so the order in
 * which Id and LancamentoContabil are assigned matters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Infra;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
	public class AjusteDeEstoqueDTO : INotifyPropertyChanged
	{
		private int id;
		private DateTime dataDeReferencia;
		private byte[] timeStamp;
        private LocalDeArmazenagemDTO local;
        private ItemDeEstoqueDTO item;
        private LoteDTO lote;
		private string natureza;
		private string historico;
		private string numeroDoDocumento;
		private decimal quantidade;
		private decimal valor;
		private decimal custoMedio;
		private int idAnoAgricola;
		/// <summary>
		/// Receives this adjustment's id as IdOrigem from the Id setter. It does not receive it
		/// when the entry itself is assigned.
		/// </summary>
		private LancamentoContabilDTO lancamentoContabil;

        /// <summary>
        /// The attribute targets the event's backing field, so subscribers are left out when the
        /// object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means an unsubscribe between the null check
            // and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				if (id == value)
					return;
				id = value;
				RaisePropertyChanged(ks.Id);
                // This runs only when Id actually changes. An entry assigned after Id keeps
                // whatever IdOrigem it had, and reassigning the same Id does not resynchronize it.
                if (LancamentoContabil != null)
                    LancamentoContabil.IdOrigem = id;

			}
		}
		public byte[] TimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				// Reference comparison: a fresh array with identical bytes still counts as a
				// change.
				if (Object.Equals(timeStamp, value))
					return;
				timeStamp = value;
				RaisePropertyChanged(ks.TimeStamp);
			}
		}
        public LocalDeArmazenagemDTO Local
        {
            get
            {
                return local;
            }
            set
            {
                // The nested DTO types do not override Equals, so this is reference equality.
                // Another instance carrying the same data still replaces the current one and
                // notifies.
                if (Object.Equals(local, value))
                    return;
                local = value;
                RaisePropertyChanged(ks.Local);
            }
        }
        public ItemDeEstoqueDTO Item
        {
            get
            {
                return item;
            }
            set
            {
                if (Object.Equals(item, value))
                    return;
                item = value;
                RaisePropertyChanged(ks.Item);
            }
        }
        public LoteDTO Lote
        {
            get
            {
                return lote;
            }
            set
            {
                if (Object.Equals(lote, value))
                    return;
                lote = value;
                RaisePropertyChanged(ks.Lote);
            }
        }
		public DateTime DataReferencia
		{
			get
			{
				return dataDeReferencia;
			}
			set
			{
				// The raw input is compared with the stored ToUtc result, so a value that differs
				// only before conversion gets past this check.
				if (DateTime.Equals(dataDeReferencia, value))
					return;
				// Stored through the ToUtc extension from Infra.TypeExtension rather than as
				// given.
				dataDeReferencia = value.ToUtc();
				RaisePropertyChanged(ks.DataReferencia);
			}
		}
		public string Natureza
		{
			get
			{
				return natureza;
			}
			set
			{
				if (string.Equals(natureza, value, StringComparison.Ordinal))
					return;
				natureza = value;
				RaisePropertyChanged(ks.Natureza);
			}
		}
		public string Historico
		{
			get
			{
				return historico;
			}
			set
			{
				if (string.Equals(historico, value, StringComparison.Ordinal))
					return;
				historico = value;
				RaisePropertyChanged(ks.Historico);
			}
		}
		public string NumeroDoDocumento
		{
			get
			{
				return numeroDoDocumento;
			}
			set
			{
				if (string.Equals(numeroDoDocumento, value, StringComparison.Ordinal))
					return;
				numeroDoDocumento = value;
				RaisePropertyChanged(ks.NumeroDoDocumento);
			}
		}
		public decimal Quantidade
		{
			get
			{
				return quantidade;
			}
			set
			{
				if (decimal.Equals(quantidade, value))
					return;
				quantidade = value;
				RaisePropertyChanged(ks.Quantidade);
			}
		}
		public decimal Valor
		{
			get
			{
				return valor;
			}
			set
			{
				if (decimal.Equals(valor, value))
					return;
				valor = value;
				RaisePropertyChanged(ks.Valor);
			}
		}
		public decimal CustoMedio
		{
			get
			{
				return custoMedio;
			}
			set
			{
				if (decimal.Equals(custoMedio, value))
					return;
				custoMedio = value;
				RaisePropertyChanged(ks.CustoMedio);
			}
		}
		public int IdAnoAgricola
		{
			get
			{
				return idAnoAgricola;
			}
			set
			{
				if (idAnoAgricola == value)
					return;
				idAnoAgricola = value;
				RaisePropertyChanged(ks.IdAnoAgricola);
			}
		}
        public LancamentoContabilDTO LancamentoContabil
        {
            get
            {
                return lancamentoContabil;
            }
            set
            {
                if (Object.Equals(lancamentoContabil, value))
                    return;
                // Replacing the entry does not copy the current Id into it. Set Id afterwards or
                // set IdOrigem directly.
                lancamentoContabil = value;
                RaisePropertyChanged(ks.LancamentoContabil);
            }
        }

        /// <summary>
        /// Minimal view of a storage location (id and name) with its own PropertyChanged event,
        /// separate from the outer object's event.
        /// </summary>
        public class LocalDeArmazenagemDTO : INotifyPropertyChanged
        {
            private int id;
            private string nome;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    RaisePropertyChanged(ks.Id);
                }
            }
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (string.Equals(nome, value, StringComparison.Ordinal))
                        return;
                    nome = value;
                    RaisePropertyChanged(ks.Nome);
                }
            }
        }

        /// <summary>
        /// Minimal view of a stock item. ControlarEstoquePorLote is only stored here; the outer
        /// adjustment does not check Lote against it.
        /// </summary>
        public class ItemDeEstoqueDTO : INotifyPropertyChanged
        {
            private int id;
            private string nome;
            private int idUnidade;
            private bool controlarEstoquePorLote;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    RaisePropertyChanged(ks.Id);
                }
            }
            public string Nome
            {
                get
                {
                    return nome;
                }
                set
                {
                    if (string.Equals(nome, value, StringComparison.Ordinal))
                        return;
                    nome = value;
                    RaisePropertyChanged(ks.Nome);
                }
            }
            public int IdUnidade
            {
                get
                {
                    return idUnidade;
                }
                set
                {
                    if (idUnidade == value)
                        return;
                    idUnidade = value;
                    RaisePropertyChanged(ks.IdUnidade);
                }
            }
            public bool ControlarEstoquePorLote
            {
                get
                {
                    return controlarEstoquePorLote;
                }
                set
                {
                    if (controlarEstoquePorLote == value)
                        return;
                    controlarEstoquePorLote = value;
                    RaisePropertyChanged(ks.ControlarEstoquePorLote);
                }
            }
        }

        /// <summary>
        /// Lot reference with its own PropertyChanged event. It is the only nested type that can
        /// copy itself.
        /// </summary>
        public class LoteDTO : INotifyPropertyChanged
        {
            private DateTime? dataDeValidade;
            private int id;
            private byte[] timeStamp;
            private string numero;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                var handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

            public int Id
            {
                get
                {
                    return id;
                }
                set
                {
                    if (id == value)
                        return;
                    id = value;
                    RaisePropertyChanged(ks.Id);
                }
            }
            public byte[] TimeStamp
            {
                get
                {
                    return timeStamp;
                }
                set
                {
                    if (Object.Equals(timeStamp, value))
                        return;
                    timeStamp = value;
                    RaisePropertyChanged(ks.TimeStamp);
                }
            }
            public string Numero
            {
                get
                {
                    return numero;
                }
                set
                {
                    if (string.Equals(numero, value, StringComparison.Ordinal))
                        return;
                    numero = value;
                    RaisePropertyChanged(ks.Numero);
                }
            }
            public DateTime? DataDeValidade
            {
                get
                {
                    return dataDeValidade;
                }
                set
                {
                    // Two nulls are equal, so clearing an already empty date raises nothing.
                    if (Nullable.Equals(dataDeValidade, value))
                        return;
                    // A null value stays null; otherwise it is stored through ToUtc, like the
                    // outer reference date.
                    dataDeValidade = value.ToUtc();
                    RaisePropertyChanged(ks.DataDeValidade);
                }
            }

            /// <summary>
            /// Copies origem into destino through destino's setters, so destino raises
            /// notifications only for the fields whose values change. Neither argument may be null,
            /// because each is dereferenced.
            /// </summary>
            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // ToArray gives destino its own array, so changing bytes in one lot does not touch
                // the other; the ?. keeps a null stamp null. Because the copy is always a new
                // reference, a non-null stamp always raises TimeStamp on destino.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }
            /// <summary>
            /// Builds a new lot and fills it through Copia. The clone shares no timestamp array
            /// with this instance.
            /// </summary>
            public LoteDTO Clona()
            {
                var ret = new LoteDTO();
                Copia(this, ret);
                return ret;
            }
        }
    }
}
