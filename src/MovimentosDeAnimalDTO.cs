/*
 * Holds one animal's identifying data together with a list of its movements, as objects that raise
 * change notifications. Every property setter follows the same path: it compares the new value
 * with the stored one, returns silently if they are equal, and otherwise stores the value and
 * calls OnPropertyChanged with a ks member. The nested Item class carries the data for each
 * movement and is the part given a data contract, with one-letter member names; three of its
 * properties are kept out of serialization. Item also exposes read-only values computed from
 * IdTipoDeMovimento, so that setter raises notifications for them as well.
 */
namespace DataTransfer.DTO
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Constants.VO;

    /// <summary>
    /// Animal-level values are stored once here, and each movement row lives in Itens. Item
    /// declares its own IdAnimal, NumeroDaGTA and NomeDaEmpresaGTA. No code in this class copies
    /// the outer values into the items, so the two sets can differ.
    /// </summary>
    public class MovimentosDeAnimalDTO : DTOBase
    {
        private int idAnimal;

        /// <summary>
        /// Identificador do Animal
        /// </summary>
        public int IdAnimal
        {
            get { return this.idAnimal; }
            set
            {
                // Equal values return early, so assigning the current id again raises no
                // notification. This includes assigning 0 on a fresh object.
                if (this.idAnimal == value)
                {
                    return;
                }

                this.idAnimal = value;
                // The field is written before the notification, so a handler that reads IdAnimal
                // already sees the new value.
                this.OnPropertyChanged(ks.IdAnimal);
            }
        }

        private string codigoDoAnimal;

        /// <summary>
        /// Código do Animal
        /// </summary>
        public string CodigoDoAnimal
        {
            get { return this.codigoDoAnimal; }
            set
            {
                // string.Equals here is ordinal, case-sensitive and treats two nulls as equal.
                // Going from null to "" or from "abc" to "ABC" notifies, while null to null does
                // not.
                if (string.Equals(this.codigoDoAnimal, value))
                {
                    return;
                }

                this.codigoDoAnimal = value;
                this.OnPropertyChanged(ks.CodigoDoAnimal);
            }
        }

        private string categoriaDoAnimal;

        /// <summary>
        /// Categoria do Animal
        /// </summary>
        public string CategoriaDoAnimal
        {
            get { return this.categoriaDoAnimal; }
            set
            {
                if (string.Equals(this.categoriaDoAnimal, value))
                {
                    return;
                }

                this.categoriaDoAnimal = value;
                this.OnPropertyChanged(ks.CategoriaDoAnimal);
            }
        }

        private string racaDoAnimal;

        /// <summary>
        /// Raça do Animal
        /// </summary>
        public string RacaDoAnimal
        {
            get { return this.racaDoAnimal; }
            set
            {
                if (string.Equals(this.racaDoAnimal, value))
                {
                    return;
                }

                this.racaDoAnimal = value;
                this.OnPropertyChanged(ks.RacaDoAnimal);
            }
        }

        private string procedenciaDoAnimal;

        /// <summary>
        /// Procedência do Animal
        /// </summary>
        public string ProcedenciaDoAnimal
        {
            get { return this.procedenciaDoAnimal; }
            set
            {
                if (string.Equals(this.procedenciaDoAnimal, value))
                {
                    return;
                }

                this.procedenciaDoAnimal = value;
                this.OnPropertyChanged(ks.ProcedenciaDoAnimal);
            }
        }

        private string numeroDaGTA;

        /// <summary>
        /// Número da GTA do Animal
        /// </summary>
        public string NumeroDaGTA
        {
            get { return this.numeroDaGTA; }
            set
            {
                if (string.Equals(this.numeroDaGTA, value))
                {
                    return;
                }

                this.numeroDaGTA = value;
                this.OnPropertyChanged(ks.NumeroDaGTA);
            }
        }

        private string nomeDaEmpresaGTA;

        /// <summary>
        /// Nome da Empresa da GTA do Animal
        /// </summary>
        public string NomeDaEmpresaGTA
        {
            get { return this.nomeDaEmpresaGTA; }
            set
            {
                if (string.Equals(this.nomeDaEmpresaGTA, value))
                {
                    return;
                }

                this.nomeDaEmpresaGTA = value;
                this.OnPropertyChanged(ks.NomeDaEmpresaGTA);
            }
        }

        private List<Item> itens;

        /// <summary>
        /// Lista dos itens
        /// </summary>
        public List<Item> Itens
        {
            get { return this.itens; }
            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning a
                // different list with the same items still notifies. Adding or removing items on
                // the current list raises nothing for Itens.
                if (object.Equals(this.itens, value))
                {
                    return;
                }

                // The caller's list instance is stored as is, so later changes the caller makes to
                // that list show up in Itens.
                this.itens = value;
                this.OnPropertyChanged(ks.Itens);
            }
        }

        /// <summary>
        /// The contract uses an empty namespace and a short name, and each member below has a
        /// one-letter Name. Renaming a C# property leaves the serialized form unchanged, but
        /// changing these Name values breaks readers of existing data.
        /// </summary>
        [DataContract(Namespace = "", Name = "DC189")]
        public class Item : DTOBase
        {
            /// <summary>
            /// As with every DataMember in Item, EmitDefaultValue = false leaves a value out of the
            /// output when it equals the type default, and a reader then gets that default back.
            /// For example, an IdMovimento of 0 is not written and reads back as 0.
            /// </summary>
            private int idMovimento;

            /// <summary>
            /// Identificador do Movimento
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdMovimento
            {
                get { return this.idMovimento; }
                set
                {
                    if (this.idMovimento == value)
                    {
                        return;
                    }

                    this.idMovimento = value;
                    this.OnPropertyChanged(ks.IdMovimento);
                }
            }

            private System.DateTime data;

            /// <summary>
            /// Data do Movimento
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public System.DateTime Data
            {
                get { return this.data; }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind. A value with the same
                    // clock reading but Local or Unspecified kind returns here, and the stored Utc
                    // value is kept.
                    if (System.DateTime.Equals(this.data, value))
                    {
                        return;
                    }

                    // SpecifyKind only relabels the value and does not convert it. A local 10:00
                    // is stored as 10:00 marked Utc, with no offset applied. Only a value that
                    // already means UTC keeps its instant.
                    this.data = System.DateTime.SpecifyKind(value, System.DateTimeKind.Utc);
                    this.OnPropertyChanged(ks.Data);
                }
            }

            /// <summary>
            /// TipoDeMovimento, Natureza, IsEntrada, IsSaida and IsPesagem are all recomputed from
            /// this id each time they are read.
            /// </summary>
            private int idTipoDeMovimento;

            /// <summary>
            /// Identificador do Tipo de Movimento
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdTipoDeMovimento
            {
                get { return this.idTipoDeMovimento; }
                set
                {
                    if (this.idTipoDeMovimento == value)
                    {
                        return;
                    }

                    this.idTipoDeMovimento = value;
                    // Those five derived properties have no setters of their own, so this setter
                    // raises their notifications first and its own last. A listener bound to
                    // IsSaida, for example, refreshes when the id moves from an entry type to an
                    // exit type.
                    this.OnPropertyChanged(ks.TipoDeMovimento);
                    this.OnPropertyChanged(ks.Natureza);
                    this.OnPropertyChanged(ks.IsEntrada);
                    this.OnPropertyChanged(ks.IsSaida);
                    this.OnPropertyChanged(ks.IsPesagem);
                    this.OnPropertyChanged(ks.IdTipoDeMovimento);
                }
            }

            private string numeroDocumento;

            /// <summary>
            /// Número do documento de origem/destino do movimento
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroDocumento
            {
                get { return this.numeroDocumento; }
                set
                {
                    if (string.Equals(this.numeroDocumento, value))
                    {
                        return;
                    }

                    this.numeroDocumento = value;
                    this.OnPropertyChanged(ks.NumeroDocumento);
                }
            }

            private string nomeDoLocal;

            /// <summary>
            /// Nome da origem/destino do movimento
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDoLocal
            {
                get { return this.nomeDoLocal; }
                set
                {
                    if (string.Equals(this.nomeDoLocal, value))
                    {
                        return;
                    }

                    this.nomeDoLocal = value;
                    this.OnPropertyChanged(ks.NomeDoLocal);
                }
            }

            private decimal peso;

            /// <summary>
            /// Peso do movimento em KG
            /// </summary>
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal Peso
            {
                get { return this.peso; }
                set
                {
                    // decimal.Equals ignores scale. Setting 1.00 when 1.0 is stored returns here
                    // and keeps 1.0, so the stored value can format differently from the last
                    // value assigned.
                    if (decimal.Equals(this.peso, value))
                    {
                        return;
                    }

                    this.peso = value;
                    this.OnPropertyChanged(ks.Peso);
                }
            }

            private decimal valor;

            /// <summary>
            /// Valor do movimento em Reais
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal Valor
            {
                get { return this.valor; }
                set
                {
                    // The same scale rule applies to Valor: 5m and 5.00m compare equal, so the
                    // second assignment raises no notification.
                    if (decimal.Equals(this.valor, value))
                    {
                        return;
                    }

                    this.valor = value;
                    this.OnPropertyChanged(ks.Valor);
                }
            }

            private string observacoes;

            /// <summary>
            /// Observações sobre o movimento
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string Observacoes
            {
                get { return this.observacoes; }
                set
                {
                    // The same ordinal, case-sensitive comparison as the other strings applies, so
                    // a change only in letter case still notifies.
                    if (string.Equals(this.observacoes, value))
                    {
                        return;
                    }

                    this.observacoes = value;
                    this.OnPropertyChanged(ks.Observacoes);
                }
            }

            /// <summary>
            /// IgnoreDataMember keeps this out of the serialized form. After deserialization an
            /// Item has IdAnimal 0 until code sets it.
            /// </summary>
            private int idAnimal;

            /// <summary>
            /// Identificador do Animal
            /// </summary>
            [IgnoreDataMember]
            public int IdAnimal
            {
                get { return this.idAnimal; }
                set
                {
                    if (this.idAnimal == value)
                    {
                        return;
                    }

                    this.idAnimal = value;
                    // The key has the same name as the outer class's IdAnimal, but it is raised on
                    // the Item instance, so only listeners on that item receive it.
                    this.OnPropertyChanged(ks.IdAnimal);
                }
            }

            /// <summary>
            /// This property is not serialized and is null after deserialization. It is separate
            /// from the outer class's NumeroDaGTA, and no code links the two.
            /// </summary>
            private string numeroDaGTA;

            /// <summary>
            /// Número da GTA da Origem/Destino do Movimento
            /// </summary>
            [IgnoreDataMember]
            public string NumeroDaGTA
            {
                get { return this.numeroDaGTA; }
                set
                {
                    if (string.Equals(this.numeroDaGTA, value))
                    {
                        return;
                    }

                    this.numeroDaGTA = value;
                    this.OnPropertyChanged(ks.NumeroDaGTA);
                }
            }

            /// <summary>
            /// This property is also excluded from serialization, so it is null on a deserialized
            /// Item. Callers that need it must set it afterwards.
            /// </summary>
            private string nomeDaEmpresaGTA;

            /// <summary>
            /// Nome da Empresa da GTA da Origem/Destino do Movimento
            /// </summary>
            [IgnoreDataMember]
            public string NomeDaEmpresaGTA
            {
                get { return this.nomeDaEmpresaGTA; }
                set
                {
                    if (string.Equals(this.nomeDaEmpresaGTA, value))
                    {
                        return;
                    }

                    this.nomeDaEmpresaGTA = value;
                    // The notification fires only on a real change by ordinal comparison. Setting
                    // the same company name again is silent.
                    this.OnPropertyChanged(ks.NomeDaEmpresaGTA);
                }
            }

            /// <summary>
            /// Tipo de Movimento de Rebanho desse item
            /// </summary>
            public TipoDeMovimentoDeRebanhoVO TipoDeMovimento => TipoDeMovimentoDeRebanhoVO.Tipo(this.IdTipoDeMovimento);

            /// <summary>
            /// Retorna a Natureza do Movimento de Rebanho baseado no Tipo de Movimento atual
            /// </summary>
            public string Natureza => this.TipoDeMovimento.Natureza;

            /// <summary>
            /// Retorna se este tipo de movimento é de entrada
            /// </summary>
            public bool IsEntrada => this.Natureza == "Entrada";

            /// <summary>
            /// Retorna se este tipo de movimento é de saída
            /// </summary>
            public bool IsSaida => this.Natureza == "Saída";

            /// <summary>
            /// Retorna se este tipo de movimento é de pesagem
            /// </summary>
            public bool IsPesagem => this.Natureza == "Pesagem";
        }
    }
}
