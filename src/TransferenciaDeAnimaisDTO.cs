/*
 * Describes a move of animals from an origin place and lot to a destination place and lot, with
 * document, price and GTA data plus a list of per-animal items. Each setter skips equal values and
 * otherwise raises PropertyChanged. The distinct animal ids and the AnimaisDTO of animals are
 * rebuilt from Itens on every read, so the Itens setter raises their names as well. Copia fills
 * another instance property by property and clones each item through Item.Clona, which relies on
 * Item.Copia. Item.Valida checks the item's code and weight and throws one exception that carries
 * every message.
 */
using Infra.TypeExtension;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class TransferenciaDeAnimaisDTO : INotifyPropertyChanged
    {
        #region Variáveis
        private System.DateTime data;
        private int id;
        private byte[] timeStamp;
        private int idMovimentoDeOrigem;
        private int idMovimentoDeDestino;
        private int idLocalDeOrigem;
        private string nomeDoLocalDeOrigem;
        private int? idLoteDeOrigem;
        private string numeroDoLoteDeOrigem;
        private int? idPesagemVacinacao;
        private int idLocalDeDestino;
        private string nomeDoLocaDeDestino;
        private int? idLoteDeDestino;
        private string numeroDoLoteDeDestino;
        private string numeroDocumento;
        private decimal precoUnitario;
        private string unidadeDoPreco;
        private string numeroDaGTA;
        private int? idEmpresaGTA;
        private string nomeDaEmpresaGTA;
        /// <summary>
        /// Adding to or removing from this list raises no notification. Only assigning a different
        /// list through Itens does.
        /// </summary>
        private List<Item> itens;
        #endregion

        #region Eventos
        /// <summary>
        /// The field target puts the attribute on the event's backing delegate field, so
        /// serializers that honour NonSerialized skip the subscribers.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Propriedades
        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                this.RaisePropertyChanged(nameof(Id));
            }
        }

        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // object.Equals on arrays compares references. A new array with identical bytes
                // still counts as a change, and the stored field then shares the caller's array.
                if (object.Equals(timeStamp, value)) return;
                timeStamp = value;
                this.RaisePropertyChanged(nameof(TimeStamp));
            }
        }

        public System.DateTime Data
        {
            get => data;
            set
            {
                // The early return compares the stored value with the incoming value before
                // conversion, but the field receives value.ToUtc(), not value as given.
                if (System.DateTime.Equals(data, value)) return;
                this.data = value.ToUtc();
                this.RaisePropertyChanged(nameof(Data));
            }
        }

        public int IdMovimentoDeOrigem
        {
            get => idMovimentoDeOrigem;
            set
            {
                if (idMovimentoDeOrigem == value) return;
                idMovimentoDeOrigem = value;
                this.RaisePropertyChanged(nameof(IdMovimentoDeOrigem));
            }
        }

        public int IdMovimentoDeDestino
        {
            get => idMovimentoDeDestino;
            set
            {
                if (idMovimentoDeDestino == value) return;
                idMovimentoDeDestino = value;
                this.RaisePropertyChanged(nameof(IdMovimentoDeDestino));
            }
        }

        public int IdLocalDeOrigem
        {
            get => idLocalDeOrigem;
            set
            {
                if (idLocalDeOrigem == value) return;
                idLocalDeOrigem = value;
                this.RaisePropertyChanged(nameof(IdLocalDeOrigem));
            }
        }

        public string NomeDoLocalDeOrigem
        {
            get => nomeDoLocalDeOrigem;
            set
            {
                // Ordinal comparison is case-sensitive, and two nulls count as equal. Every string
                // setter below follows the same rule.
                if (string.Equals(nomeDoLocalDeOrigem, value, System.StringComparison.Ordinal)) return;
                nomeDoLocalDeOrigem = value;
                this.RaisePropertyChanged(nameof(NomeDoLocalDeOrigem));
            }
        }

        public int? IdLoteDeOrigem
        {
            get => idLoteDeOrigem;
            set
            {
                // Nullable.Equals treats two nulls as equal and null versus 0 as different, so
                // going from null to 0 raises a change.
                if (System.Nullable.Equals(idLoteDeOrigem, value)) return;
                idLoteDeOrigem = value;
                this.RaisePropertyChanged(nameof(IdLoteDeOrigem));
            }
        }

        public string NumeroDoLoteDeOrigem
        {
            get => numeroDoLoteDeOrigem;
            set
            {
                if (string.Equals(numeroDoLoteDeOrigem, value, System.StringComparison.Ordinal)) return;
                numeroDoLoteDeOrigem = value;
                this.RaisePropertyChanged(nameof(NumeroDoLoteDeOrigem));
            }
        }

        public int? IdPesagemVacinacao
        {
            get => idPesagemVacinacao;
            set
            {
                if (System.Nullable.Equals(idPesagemVacinacao, value)) return;
                idPesagemVacinacao = value;
                this.RaisePropertyChanged(nameof(IdPesagemVacinacao));
            }
        }

        public int IdLocalDeDestino
        {
            get => idLocalDeDestino;
            set
            {
                if (idLocalDeDestino == value) return;
                idLocalDeDestino = value;
                this.RaisePropertyChanged(nameof(IdLocalDeDestino));
            }
        }

        public string NomeDoLocaDeDestino
        {
            get => nomeDoLocaDeDestino;
            set
            {
                if (string.Equals(nomeDoLocaDeDestino, value, System.StringComparison.Ordinal)) return;
                nomeDoLocaDeDestino = value;
                this.RaisePropertyChanged(nameof(NomeDoLocaDeDestino));
            }
        }

        public int? IdLoteDeDestino
        {
            get => idLoteDeDestino;
            set
            {
                if (System.Nullable.Equals(idLoteDeDestino, value)) return;
                idLoteDeDestino = value;
                this.RaisePropertyChanged(nameof(IdLoteDeDestino));
            }
        }

        public string NumeroDoLoteDeDestino
        {
            get => numeroDoLoteDeDestino;
            set
            {
                if (string.Equals(numeroDoLoteDeDestino, value, System.StringComparison.Ordinal)) return;
                numeroDoLoteDeDestino = value;
                this.RaisePropertyChanged(nameof(NumeroDoLoteDeDestino));
            }
        }

        public string NumeroDocumento
        {
            get => numeroDocumento;
            set
            {
                if (string.Equals(numeroDocumento, value, System.StringComparison.Ordinal)) return;
                numeroDocumento = value;
                this.RaisePropertyChanged(nameof(NumeroDocumento));
            }
        }

        public decimal PrecoUnitario
        {
            get => precoUnitario;
            set
            {
                // As with any decimal, 10.0 and 10.00 compare equal here, so changing only the
                // scale raises nothing.
                if (decimal.Equals(precoUnitario, value)) return;
                precoUnitario = value;
                this.RaisePropertyChanged(nameof(PrecoUnitario));
            }
        }

        public string UnidadeDoPreco
        {
            get => unidadeDoPreco;
            set
            {
                if (string.Equals(unidadeDoPreco, value, System.StringComparison.Ordinal)) return;
                unidadeDoPreco = value;
                this.RaisePropertyChanged(nameof(UnidadeDoPreco));
            }
        }

        public string NumeroDaGTA
        {
            get => numeroDaGTA;
            set
            {
                if (string.Equals(numeroDaGTA, value, System.StringComparison.Ordinal)) return;
                numeroDaGTA = value;
                this.RaisePropertyChanged(nameof(NumeroDaGTA));
            }
        }

        public int? IdEmpresaGTA
        {
            get => idEmpresaGTA;
            set
            {
                if (System.Nullable.Equals(idEmpresaGTA, value)) return;
                idEmpresaGTA = value;
                this.RaisePropertyChanged(nameof(IdEmpresaGTA));
            }
        }

        public string NomeDaEmpresaGTA
        {
            get => nomeDaEmpresaGTA;
            set
            {
                if (string.Equals(nomeDaEmpresaGTA, value, System.StringComparison.Ordinal)) return;
                nomeDaEmpresaGTA = value;
                this.RaisePropertyChanged(nameof(NomeDaEmpresaGTA));
            }
        }

        public List<Item> Itens
        {
            get => itens;
            set
            {
                // Reference equality: assigning the same list instance again raises nothing, even
                // if its contents changed in the meantime.
                if (System.Object.Equals(itens, value)) return;

                itens = value;
                // Both derived properties have no setter and are computed from Itens, so their
                // names are raised here. Without this, bindings to them would keep stale values
                // after the list is replaced.
                this.RaisePropertyChanged(nameof(IdsDosAnimaisMovimentados));
                this.RaisePropertyChanged(nameof(AnimaisMovimentados));
                this.RaisePropertyChanged(nameof(Itens));
            }
        }

        public List<int> IdsDosAnimaisMovimentados
        {
            get
            {
                // A null or empty Itens yields a fresh empty list. Otherwise each IdAnimal appears
                // once, so items for animals 5, 7 and 5 give [5, 7]. Every read builds a new list.
                if (Itens != null && Itens.Any())
                    return Itens.Select(m => m.IdAnimal).Distinct().ToList();
                return new List<int>();
            }
        }

        public AnimaisDTO AnimaisMovimentados
        {
            get
            {
                // Keeps each item whose IdAnimal is in IdsDosAnimaisMovimentados. That list comes
                // from these same items, so the filter does not merge duplicates: two items for
                // animal 5 produce two entries. Sorting by Codigo uses the default string
                // comparer, which is culture-sensitive and places null codes first.
                var list = (this.Itens ?? new List<Item>())
                    .Where(item => this.IdsDosAnimaisMovimentados.Contains(item.IdAnimal))
                    .OrderBy(item => item.Codigo)
                    .Select(item => new AnimaisDTO.Animal()
                    {
                        NomeDaCategoria = item.Categoria,
                        Codigo = item.Codigo,
                        Id = item.IdAnimal,
                        NomeDaRaca = item.NomeDaRaca
                    });

                // The deferred query runs only at ToList, and each read returns a new AnimaisDTO.
                // Changes made to the returned object therefore never reach Itens.
                return new AnimaisDTO()
                {
                    Animais = list.ToList()
                };
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// origem, destino and origem.Itens must all be non-null, or a NullReferenceException is
        /// thrown. Each value passes through destino's setters, so destino raises a change for
        /// every property that differs.
        /// </summary>
        public static void Copia(TransferenciaDeAnimaisDTO origem, TransferenciaDeAnimaisDTO destino)
        {
            // Goes through the Data setter, so the copied value is passed through ToUtc again.
            destino.Data = origem.Data;
            destino.Id = origem.Id;
            destino.IdEmpresaGTA = origem.IdEmpresaGTA;
            destino.IdLocalDeDestino = origem.IdLocalDeDestino;
            destino.IdLocalDeOrigem = origem.IdLocalDeOrigem;
            destino.IdMovimentoDeDestino = origem.IdMovimentoDeDestino;
            destino.IdMovimentoDeOrigem = origem.IdMovimentoDeOrigem;
            destino.IdPesagemVacinacao = origem.IdPesagemVacinacao;
            destino.NomeDaEmpresaGTA = origem.NomeDaEmpresaGTA;
            destino.NomeDoLocalDeOrigem = origem.NomeDoLocalDeOrigem;
            destino.NomeDoLocaDeDestino = origem.NomeDoLocaDeDestino;
            destino.NumeroDocumento = origem.NumeroDocumento;
            destino.NumeroDaGTA = origem.NumeroDaGTA;
            destino.PrecoUnitario = origem.PrecoUnitario;
            destino.UnidadeDoPreco = origem.UnidadeDoPreco;
            destino.IdLoteDeOrigem = origem.IdLoteDeOrigem;
            destino.IdLoteDeDestino = origem.IdLoteDeDestino;
            destino.NumeroDoLoteDeOrigem = origem.NumeroDoLoteDeOrigem;
            destino.NumeroDoLoteDeDestino = origem.NumeroDoLoteDeDestino;
            // Copies the reference only, so both instances share one TimeStamp array.
            destino.TimeStamp = origem.TimeStamp;
            // The new list is assigned while still empty. Its change notifications fire before the
            // items are added, and the Adds below raise none.
            destino.Itens = new List<Item>();
            foreach (Item item in origem.Itens)
            {
                // Each item is cloned rather than shared, so editing an item in destino does not
                // touch origem. A null element in origem.Itens throws here.
                destino.Itens.Add(item.Clona());
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional operator reads the delegate once. With no subscribers, nothing
            // happens.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Every setter calls this wrapper with nameof of its own property.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }


        /// <summary>
        /// One animal line within the transfer. It follows the same setter rule as the outer class
        /// and raises its own PropertyChanged.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            #region Variáveis
            private int idMovimento;
            private int idAnimal;
            private string codigo;
            private string codigo2;
            private string codigo3;
            private string categoria;
            private int idRaca;
            private string nomeDaRaca;
            private string procedencia;
            private int idade;
            private decimal peso;
            private decimal valor;
            /// <summary>
            /// Neither Valida nor Copia sets this field. It changes only through its setter.
            /// </summary>
            private string mensagemDeValidacao;
            #endregion

            #region Eventos
            [field: System.NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;
            #endregion

            #region Propriedades
            public int IdMovimento
            {
                get => idMovimento;
                set
                {
                    if (idMovimento == value) return;
                    idMovimento = value;
                    this.RaisePropertyChanged(nameof(IdMovimento));
                }
            }

            public int IdAnimal
            {
                get => idAnimal;
                set
                {
                    if (idAnimal == value) return;
                    idAnimal = value;
                    this.RaisePropertyChanged(nameof(IdAnimal));
                }
            }

            public string Codigo
            {
                get => codigo;
                set
                {
                    if (string.Equals(codigo, value, System.StringComparison.Ordinal)) return;
                    codigo = value;
                    this.RaisePropertyChanged(nameof(Codigo));
                }
            }

            public string Codigo2
            {
                get => codigo2;
                set
                {
                    if (string.Equals(codigo2, value, System.StringComparison.Ordinal)) return;
                    codigo2 = value;
                    this.RaisePropertyChanged(nameof(Codigo2));
                }
            }

            public string Codigo3
            {
                get => codigo3;
                set
                {
                    if (string.Equals(codigo3, value, System.StringComparison.Ordinal)) return;
                    codigo3 = value;
                    this.RaisePropertyChanged(nameof(Codigo3));
                }
            }

            public string Categoria
            {
                get => categoria;
                set
                {
                    if (string.Equals(categoria, value, System.StringComparison.Ordinal)) return;
                    categoria = value;
                    this.RaisePropertyChanged(nameof(Categoria));
                }
            }

            public int IdRaca
            {
                get => idRaca;
                set
                {
                    if (idRaca == value) return;
                    idRaca = value;
                    this.RaisePropertyChanged(nameof(IdRaca));
                }
            }

            public string NomeDaRaca
            {
                get => nomeDaRaca;
                set
                {
                    if (string.Equals(nomeDaRaca, value, System.StringComparison.Ordinal)) return;
                    nomeDaRaca = value;
                    this.RaisePropertyChanged(nameof(NomeDaRaca));
                }
            }

            public string Procedencia
            {
                get => procedencia;
                set
                {
                    if (string.Equals(procedencia, value, System.StringComparison.Ordinal)) return;
                    procedencia = value;
                    this.RaisePropertyChanged(nameof(Procedencia));
                }
            }

            public int Idade
            {
                get => idade;
                set
                {
                    if (idade == value) return;
                    idade = value;
                    this.RaisePropertyChanged(nameof(Idade));
                }
            }

            public decimal Peso
            {
                get => peso;
                set
                {
                    // Zero or negative weights are accepted here. Only Valida rejects them.
                    if (decimal.Equals(peso, value)) return;
                    peso = value;
                    this.RaisePropertyChanged(nameof(Peso));
                }
            }

            public decimal Valor
            {
                get => valor;
                set
                {
                    if (decimal.Equals(valor, value)) return;
                    valor = value;
                    this.RaisePropertyChanged(nameof(Valor));
                }
            }
            public string MensagemDeValidacao
            {
                get => mensagemDeValidacao;
                set
                {
                    if (string.Equals(mensagemDeValidacao, value, System.StringComparison.Ordinal))
                        return;

                    mensagemDeValidacao = value;
                    this.RaisePropertyChanged(nameof(MensagemDeValidacao));
                }
            }
            #endregion

            #region Metodos
            /// <summary>
            /// Copies 12 of the 13 properties. MensagemDeValidacao is left out, so destino keeps
            /// its own message. The assignments go through setters and raise changes on destino.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.Categoria = origem.Categoria;
                destino.Codigo = origem.Codigo;
                destino.Codigo2 = origem.Codigo2;
                destino.Codigo3 = origem.Codigo3;
                destino.Idade = origem.Idade;
                destino.IdAnimal = origem.IdAnimal;
                destino.IdMovimento = origem.IdMovimento;
                destino.IdRaca = origem.IdRaca;
                destino.NomeDaRaca = origem.NomeDaRaca;
                destino.Peso = origem.Peso;
                destino.Valor = origem.Valor;
                destino.Procedencia = origem.Procedencia;
            }

            /// <summary>
            /// Returns a new Item filled by Copia, so the clone's MensagemDeValidacao is null.
            /// </summary>
            public Item Clona()
            {
                var clone = new Item();
                Copia(this, clone);
                return clone;
            }

            /// <summary>
            /// Collects every failing check before throwing, so a caller sees all problems at once
            /// rather than only the first.
            /// </summary>
            public void Valida()
            {
                var builder = new System.Text.StringBuilder();
                // IsNullOrEmpty does not trim, so a code of only spaces passes.
                if (string.IsNullOrEmpty(this.Codigo))
                    builder.AppendLine("Código do animal não informado!");
                // Treats zero and negative weights alike as missing, e.g. a Peso of -1 fails.
                if (this.Peso <= decimal.Zero)
                    builder.AppendLine("Peso não informado!");
                // One System.Exception carries one line per failed check, so an empty Codigo with
                // Peso 0 gives two lines. When both checks pass, the method returns normally and
                // nothing changes.
                if (builder.Length > 0)
                    throw new System.Exception(builder.ToString());
            }

            /// <summary>
            /// Protected, so subclasses can raise changes. It behaves like the outer class's method
            /// of the same name.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }

            private void RaisePropertyChanged(string propertyName)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
            #endregion
        }
        #endregion
    }
}
