/*
 * Holds one record made of identifiers, a reference date, two names, seven integer counts and a
 * list of nested Item rows, and raises PropertyChanged whenever one of its properties really
 * changes. Every setter compares the incoming value with the stored field, returns early when they
 * match, and otherwise stores the value and then raises the event. Copia moves values from one
 * instance into another through those setters, so the destination raises its own notifications,
 * and Clona builds a new instance and fills it with Copia. The nested Item class uses the same
 * pattern for decimal per-head rates and integer totals, with its own Copia and Clona.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Mutable holder whose setters are the only place that changes state and raises events.
    /// Assigning a value equal to the stored one raises nothing, so handlers fire once per real
    /// change and not once per assignment.
    /// </summary>
    public class ConsumoDeRacoesDaPecuariaDTO : INotifyPropertyChanged
    {
        int id;
        /// <summary>
        /// Kept by reference: the setter stores the caller's array as it is. Writing into that
        /// array later changes this value without raising PropertyChanged.
        /// </summary>
        byte[] timeStamp;
        int idLocalDePecuaria;
        /// <summary>
        /// Nullable, unlike IdLocalDePecuaria, so a record can exist with no lote id at all.
        /// </summary>
        int? idLote;
        string nomeDoLocalDePecuaria;
        string numeroDoLote;
        int numeroDeBezerros;
        int numeroDeBezerras;
        int numeroDeNovilhos;
        int numeroDeNovilhas;
        int numeroDeBois;
        int numeroDeVacas;
        int numeroDeTouros;
        /// <summary>
        /// Stays null until a list is assigned, because nothing in this class creates one. Adding
        /// or removing elements changes the list in place and raises no event here, since only
        /// replacing the whole list goes through the setter.
        /// </summary>
        List<Item> itens;

        /// <summary>
        /// The attribute targets the compiler-generated backing field of the event, so binary
        /// serialization skips the subscriber list and never tries to serialize the objects that
        /// listen.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived class can raise notifications with the same event-args objects
        /// the setters use.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first means a subscriber that unsubscribes on
            // another thread between the null check and the call cannot cause a call on null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        public int Id
        {
            get
            {
                return id;
            }

            set
            {
                var instancia = this;
                if (id == value)
                {
                    return;
                }
                id = value;
                // Raised only after the field is written, so a handler that reads Id gets the new
                // value.
                instancia.OnPropertyChanged(ks.Id);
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
                var instancia = this;
                // With two byte arrays, Equals(object, object) compares references. A new array
                // holding the same bytes as the stored one counts as different, so it is stored
                // and the event is raised. Passing the same array instance returns early.
                if (Equals(timeStamp, value))
                {
                    return;
                }
                timeStamp = value;
                instancia.OnPropertyChanged(ks.TimeStamp);
            }
        }

        public int IdLocalDePecuaria
        {
            get
            {
                return idLocalDePecuaria;
            }

            set
            {
                var instancia = this;
                if (idLocalDePecuaria == value)
                {
                    return;
                }
                idLocalDePecuaria = value;
                instancia.OnPropertyChanged(ks.IdLocalDePecuaria);
            }
        }
        public int? IdLote
        {
            get
            {
                return idLote;
            }

            set
            {
                var instancia = this;
                // Nullable.Equals treats two nulls as equal and null against 0 as different.
                // Clearing IdLote from 0 to null therefore raises the event.
                if (Nullable.Equals(idLote, value))
                {
                    return;
                }
                idLote = value;
                instancia.OnPropertyChanged(ks.IdLote);
            }
        }

        /// <summary>
        /// Holds the result of value.ToUtc(), not the raw value the caller assigned.
        /// </summary>
        private DateTime dataDeReferencia;
        public DateTime DataDeReferencia
        {
            get
            {
                return dataDeReferencia;
            }

            set
            {
                var instancia = this;
                // DateTime.Equals compares ticks only and ignores Kind. If the stored value is
                // 10:00 with Kind Utc and the caller assigns 10:00 with Kind Local, the check
                // matches, the setter returns, and no conversion happens. The check also runs
                // before ToUtc, so it compares the stored, converted value with the unconverted
                // input.
                if (DateTime.Equals(dataDeReferencia, value))
                {
                    return;
                }
                // The getter returns what ToUtc produced. A caller that reads the property right
                // after setting it may get a value that differs from the one it assigned.
                dataDeReferencia = value.ToUtc();
                instancia.OnPropertyChanged(ks.DataDeReferencia);
            }
        }
        public string NomeDoLocalDePecuaria
        {
            get
            {
                return nomeDoLocalDePecuaria;
            }

            set
            {
                var instancia = this;
                // Ordinal comparison is case-sensitive and culture-independent, so changing only
                // the letter case raises the event. Null against null matches, and null against an
                // empty string does not.
                if (string.Equals(nomeDoLocalDePecuaria, value, StringComparison.Ordinal))
                {
                    return;
                }
                nomeDoLocalDePecuaria = value;
                instancia.OnPropertyChanged(ks.NomeDoLocalDePecuaria);
            }
        }
        public string NumeroDoLote
        {
            get
            {
                return numeroDoLote;
            }

            set
            {
                var instancia = this;
                // Same ordinal rule as NomeDoLocalDePecuaria. The lote number is kept as text, so
                // leading zeros and spacing count as differences.
                if (string.Equals(numeroDoLote, value, StringComparison.Ordinal))
                {
                    return;
                }
                numeroDoLote = value;
                instancia.OnPropertyChanged(ks.NumeroDoLote);
            }
        }
        /// <summary>
        /// This and the six counts below accept any int, negatives included. No setter checks the
        /// range, and nothing in this class keeps the counts consistent with the totals in Itens.
        /// </summary>
        public int NumeroDeBezerros
        {
            get
            {
                return numeroDeBezerros;
            }

            set
            {
                var instancia = this;
                if (numeroDeBezerros == value)
                {
                    return;
                }
                numeroDeBezerros = value;
                instancia.OnPropertyChanged(ks.NumeroDeBezerros);
            }
        }
        public int NumeroDeBezerras
        {
            get
            {
                return numeroDeBezerras;
            }

            set
            {
                var instancia = this;
                if (numeroDeBezerras == value)
                {
                    return;
                }
                numeroDeBezerras = value;
                instancia.OnPropertyChanged(ks.NumeroDeBezerras);
            }
        }
        public int NumeroDeNovilhos
        {
            get
            {
                return numeroDeNovilhos;
            }

            set
            {
                var instancia = this;
                if (numeroDeNovilhos == value)
                {
                    return;
                }
                numeroDeNovilhos = value;
                instancia.OnPropertyChanged(ks.NumeroDeNovilhos);
            }
        }
        public int NumeroDeNovilhas
        {
            get
            {
                return numeroDeNovilhas;
            }

            set
            {
                var instancia = this;
                if (numeroDeNovilhas == value)
                {
                    return;
                }
                numeroDeNovilhas = value;
                instancia.OnPropertyChanged(ks.NumeroDeNovilhas);
            }
        }
        public int NumeroDeBois
        {
            get
            {
                return numeroDeBois;
            }

            set
            {
                var instancia = this;
                if (numeroDeBois == value)
                {
                    return;
                }
                numeroDeBois = value;
                instancia.OnPropertyChanged(ks.NumeroDeBois);
            }
        }
        public int NumeroDeVacas
        {
            get
            {
                return numeroDeVacas;
            }

            set
            {
                var instancia = this;
                if (numeroDeVacas == value)
                {
                    return;
                }
                numeroDeVacas = value;
                instancia.OnPropertyChanged(ks.NumeroDeVacas);
            }
        }
        public int NumeroDeTouros
        {
            get
            {
                return numeroDeTouros;
            }

            set
            {
                var instancia = this;
                if (numeroDeTouros == value)
                {
                    return;
                }
                numeroDeTouros = value;
                instancia.OnPropertyChanged(ks.NumeroDeTouros);
            }
        }
        public List<Item> Itens
        {
            get
            {
                return itens;
            }

            set
            {
                var instancia = this;
                // Equals on two lists compares references. Assigning a different list with
                // identical contents raises the event, and reassigning the same list does not.
                if (Equals(itens, value))
                {
                    return;
                }
                itens = value;
                instancia.OnPropertyChanged(ks.Itens);
            }
        }

        /// <summary>
        /// Copies every property except Itens by calling the destination's setters. Only properties
        /// whose value differs raise destino's PropertyChanged. Handlers attached to destino run
        /// during the copy and may see some fields already updated and others not yet. A null
        /// origem or destino throws NullReferenceException at the first assignment.
        /// </summary>
        public static void Copia(ConsumoDeRacoesDaPecuariaDTO origem, ConsumoDeRacoesDaPecuariaDTO destino)
        {
            // Going through the setter runs ToUtc again on a value that is already the stored
            // result of ToUtc on the origin.
            destino.DataDeReferencia = origem.DataDeReferencia;
            destino.Id = origem.Id;
            destino.IdLocalDePecuaria = origem.IdLocalDePecuaria;
            destino.IdLote = origem.IdLote;
            destino.NomeDoLocalDePecuaria = origem.NomeDoLocalDePecuaria;
            destino.NumeroDoLote = origem.NumeroDoLote;
            destino.NumeroDeBezerros = origem.NumeroDeBezerros;
            destino.NumeroDeBezerras = origem.NumeroDeBezerras;
            destino.NumeroDeNovilhos = origem.NumeroDeNovilhos;
            destino.NumeroDeNovilhas = origem.NumeroDeNovilhas;
            destino.NumeroDeBois = origem.NumeroDeBois;
            destino.NumeroDeVacas = origem.NumeroDeVacas;
            destino.NumeroDeTouros = origem.NumeroDeTouros;
            // Only the array reference is copied, so origem and destino share one byte array after
            // this call.
            destino.TimeStamp = origem.TimeStamp;
        }


        /// <summary>
        /// Returns a new instance built through Copia. The clone has no subscribers and a null
        /// Itens, and it shares the TimeStamp array with this instance.
        /// </summary>
        public ConsumoDeRacoesDaPecuariaDTO Clona()
        {
            var ar = new ConsumoDeRacoesDaPecuariaDTO();
            Copia(this, ar);
            return ar;
        }

        /// <summary>
        /// Row type for the Itens list. It repeats the outer class's pattern of equality check,
        /// store, then notify, and keeps its own PropertyChanged event, separate from the
        /// containing record's.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            int idLocalDeArmazenagem;
            string nomeDoLocalDeArmazenagem;
            int idItemDeEstoque;
            string nomeDoItemDeEstoque;
            /// <summary>
            /// Per-head rates are decimal, while the matching totals further down are int.
            /// </summary>
            decimal consumoPorBezerro;
            decimal consumoPorBezerra;
            decimal consumoPorNovilho;
            decimal consumoPorNovilha;
            decimal consumoPorBoi;
            decimal consumoPorVaca;
            decimal consumoPorTouro;
            int consumoTotalBezerros;
            int consumoTotalBezerras;
            int consumoTotalNovilhos;
            int consumoTotalNovilhas;
            int consumoTotalBois;
            int consumoTotalVacas;
            int consumoTotalTouros;
            int consumoTotal;

            /// <summary>
            /// Same backing-field rule as the outer event: subscribers are left out of binary
            /// serialization.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // Local copy of the delegate for the same reason as in the outer
                // OnPropertyChanged.
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }

            public int IdLocalDeArmazenagem
            {
                get
                {
                    return idLocalDeArmazenagem;
                }

                set
                {
                    var instancia = this;
                    if (idLocalDeArmazenagem == value)
                    {
                        return;
                    }
                    idLocalDeArmazenagem = value;
                    instancia.OnPropertyChanged(ks.IdLocalDeArmazenagem);
                }
            }
            public string NomeDoLocalDeArmazenagem
            {
                get
                {
                    return nomeDoLocalDeArmazenagem;
                }

                set
                {
                    var instancia = this;
                    // Ordinal, case-sensitive comparison, as in the outer string setters.
                    if (string.Equals(nomeDoLocalDeArmazenagem, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    nomeDoLocalDeArmazenagem = value;
                    instancia.OnPropertyChanged(ks.NomeDoLocalDeArmazenagem);
                }
            }
            public int IdItemDeEstoque
            {
                get
                {
                    return idItemDeEstoque;
                }

                set
                {
                    var instancia = this;
                    if (idItemDeEstoque == value)
                    {
                        return;
                    }
                    idItemDeEstoque = value;
                    instancia.OnPropertyChanged(ks.IdItemDeEstoque);
                }
            }
            public string NomeDoItemDeEstoque
            {
                get
                {
                    return nomeDoItemDeEstoque;
                }

                set
                {
                    var instancia = this;
                    if (string.Equals(nomeDoItemDeEstoque, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    nomeDoItemDeEstoque = value;
                    instancia.OnPropertyChanged(ks.NomeDoItemDeEstoque);
                }
            }
            public decimal ConsumoPorBezerro
            {
                get
                {
                    return consumoPorBezerro;
                }

                set
                {
                    var instancia = this;
                    // Equals(object, object) on two boxed decimals uses decimal numeric equality.
                    // Assigning 1.00m when 1.0m is stored matches, so the setter returns and keeps
                    // 1.0m with its original scale.
                    if (Equals(consumoPorBezerro, value))
                    {
                        return;
                    }
                    consumoPorBezerro = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorBezerro);
                }
            }
            public decimal ConsumoPorBezerra
            {
                get
                {
                    return consumoPorBezerra;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorBezerra, value))
                    {
                        return;
                    }
                    consumoPorBezerra = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorBezerra);
                }
            }
            public decimal ConsumoPorNovilho
            {
                get
                {
                    return consumoPorNovilho;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorNovilho, value))
                    {
                        return;
                    }
                    consumoPorNovilho = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorNovilho);
                }
            }
            public decimal ConsumoPorNovilha
            {
                get
                {
                    return consumoPorNovilha;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorNovilha, value))
                    {
                        return;
                    }
                    consumoPorNovilha = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorNovilha);
                }
            }
            public decimal ConsumoPorBoi
            {
                get
                {
                    return consumoPorBoi;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorBoi, value))
                    {
                        return;
                    }
                    consumoPorBoi = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorBoi);
                }
            }
            public decimal ConsumoPorVaca
            {
                get
                {
                    return consumoPorVaca;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorVaca, value))
                    {
                        return;
                    }
                    consumoPorVaca = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorVaca);
                }
            }
            public decimal ConsumoPorTouro
            {
                get
                {
                    return consumoPorTouro;
                }

                set
                {
                    var instancia = this;
                    if (Equals(consumoPorTouro, value))
                    {
                        return;
                    }
                    consumoPorTouro = value;
                    instancia.OnPropertyChanged(ks.ConsumoPorTouro);
                }
            }
            /// <summary>
            /// Stored as given. Nothing in this class multiplies a rate by a head count to produce
            /// this value, so the caller must keep the totals in step with the rates.
            /// </summary>
            public int ConsumoTotalBezerros
            {
                get
                {
                    return consumoTotalBezerros;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalBezerros == value)
                    {
                        return;
                    }
                    consumoTotalBezerros = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalBezerros);
                }
            }

            public int ConsumoTotalBezerras
            {
                get
                {
                    return consumoTotalBezerras;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalBezerras == value)
                    {
                        return;
                    }
                    consumoTotalBezerras = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalBezerras);
                }
            }

            public int ConsumoTotalNovilhos
            {
                get
                {
                    return consumoTotalNovilhos;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalNovilhos == value)
                    {
                        return;
                    }
                    consumoTotalNovilhos = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalNovilhos);
                }
            }

            public int ConsumoTotalNovilhas
            {
                get
                {
                    return consumoTotalNovilhas;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalNovilhas == value)
                    {
                        return;
                    }
                    consumoTotalNovilhas = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalNovilhas);
                }
            }
            public int ConsumoTotalBois
            {
                get
                {
                    return consumoTotalBois;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalBois == value)
                    {
                        return;
                    }
                    consumoTotalBois = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalBois);
                }
            }
            public int ConsumoTotalVacas
            {
                get
                {
                    return consumoTotalVacas;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalVacas == value)
                    {
                        return;
                    }
                    consumoTotalVacas = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalVacas);
                }
            }
            public int ConsumoTotalTouros
            {
                get
                {
                    return consumoTotalTouros;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotalTouros == value)
                    {
                        return;
                    }
                    consumoTotalTouros = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotalTouros);
                }
            }
            /// <summary>
            /// Set on its own, not summed from the seven per-category totals. If a category total
            /// changes, this value does not change unless the caller sets it as well.
            /// </summary>
            public int ConsumoTotal
            {
                get
                {
                    return consumoTotal;
                }

                set
                {
                    var instancia = this;
                    if (consumoTotal == value)
                    {
                        return;
                    }
                    consumoTotal = value;
                    instancia.OnPropertyChanged(ks.ConsumoTotal);
                }
            }
            /// <summary>
            /// Copies all nineteen properties through the destination's setters, so destino raises
            /// PropertyChanged only for the values that differ. A null argument throws
            /// NullReferenceException.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.ConsumoPorBezerro = origem.ConsumoPorBezerro;
                destino.ConsumoPorBezerra = origem.ConsumoPorBezerra;
                destino.ConsumoPorNovilho = origem.ConsumoPorNovilho;
                destino.ConsumoPorNovilha = origem.ConsumoPorNovilha;
                destino.ConsumoPorBoi = origem.ConsumoPorBoi;
                destino.ConsumoPorVaca = origem.ConsumoPorVaca;
                destino.ConsumoPorTouro = origem.ConsumoPorTouro;
                destino.ConsumoTotalBezerros = origem.ConsumoTotalBezerros;
                destino.ConsumoTotalBezerras = origem.ConsumoTotalBezerras;
                destino.ConsumoTotalNovilhos = origem.ConsumoTotalNovilhos;
                destino.ConsumoTotalNovilhas = origem.ConsumoTotalNovilhas;
                destino.ConsumoTotalBois = origem.ConsumoTotalBois;
                destino.ConsumoTotalVacas = origem.ConsumoTotalVacas;
                destino.ConsumoTotalTouros = origem.ConsumoTotalTouros;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.IdLocalDeArmazenagem = origem.IdLocalDeArmazenagem;
                destino.NomeDoItemDeEstoque = origem.NomeDoItemDeEstoque;
                destino.NomeDoLocalDeArmazenagem = origem.NomeDoLocalDeArmazenagem;
                destino.ConsumoTotal = origem.ConsumoTotal;
            }

            /// <summary>
            /// The copy is fully independent, because every Item property is a value type or an
            /// immutable string.
            /// </summary>
            public Item Clona()
            {
                var ar = new Item();
                Copia(this, ar);
                return ar;
            }
        }
    }
}
