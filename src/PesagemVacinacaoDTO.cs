/*
 * Holds one PesagemVacinacao record as a change-tracking object. It has a header with place ids
 * and names, a UTC date and seven int counters. It also has lists of Insumo and Item objects, and
 * each Item can carry SubItem objects. Every setter in the four classes compares the new value
 * with the stored one and returns early if they are equal; otherwise it stores the value and
 * passes the matching ks member to its own class's Modificado, which forwards it to
 * OnPropertyChanged. Two read-only properties derive animal ids and codes from Itens, which is why
 * the Itens setter reports them as well.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// The int ids and counters start at 0 and the reference members start as null. Nothing in the
    /// class creates the lists, so Insumos and Itens stay null until a caller assigns them.
    /// </summary>
    public class PesagemVacinacaoDTO : DTOBase
    {
        /// <summary>
        /// These backing fields are meant to be written only through the setters below, so that
        /// every change passes the equality check and Modificado. Writing a field directly stores
        /// the value without any notification.
        /// </summary>
        private int id;

        private byte[] timeStamp;

        private int idLocalDePecuaria;

        private DateTime dataRealizacao;

        /// <summary>
        /// Nullable, unlike idLocalDePecuaria, so the record can hold no value here at all.
        /// </summary>
        private int? idLocalDeArmazenagem;

        /// <summary>
        /// The name fields sit beside the ids and are not derived from them. Changing
        /// IdLocalDePecuaria or IdLocalDeArmazenagem leaves the matching name as it was.
        /// </summary>
        private string nomeDoLocalDePecuaria;

        private string nomeDoLocalDeArmazenagem;

        private int numeroDeBezerros;

        private int numeroDeBezerras;

        private int numeroDeNovilhos;

        private int numeroDeNovilhas;

        private int numeroDeBois;

        private int numeroDeVacas;

        private int numeroDeTouros;

        private List<Insumo> insumos;

        private List<Item> itens;

        public int Id
        {
            get
            {
                return this.id;
            }

            set
            {
                // Returning early on an equal value means repeating an assignment raises nothing:
                // setting Id to 12 twice reports only the first call.
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.Modificado(ks.Id);
            }
        }

        public byte[] TimeStamp
        {
            get
            {
                return this.timeStamp;
            }

            set
            {
                // Object.Equals on arrays compares references, not bytes. A fresh array with the
                // same bytes still counts as a change and is reported, while the same array
                // instance is ignored.
                if (Object.Equals(this.timeStamp, value))
                {
                    return;
                }

                this.timeStamp = value;
                this.Modificado(ks.TimeStamp);
            }
        }

        public int IdLocalDePecuaria
        {
            get
            {
                return this.idLocalDePecuaria;
            }

            set
            {
                if (this.idLocalDePecuaria == value)
                {
                    return;
                }

                this.idLocalDePecuaria = value;
                this.Modificado(ks.IdLocalDePecuaria);
            }
        }

        public DateTime DataRealizacao
        {
            get
            {
                return dataRealizacao;
            }

            set
            {
                // DateTime.Equals compares ticks and ignores Kind. A value that differs from the
                // stored one only in Kind is treated as unchanged, and the stored Kind stays as it
                // was.
                if(DateTime.Equals(dataRealizacao, value))
                {
                    return;
                }

                // SpecifyKind relabels without converting the time. For example, 14:30 with Kind
                // Local is stored as 14:30 UTC and is not shifted by any offset.
                dataRealizacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.Modificado(ks.DataRealizacao);
            }
        }

        public int? IdLocalDeArmazenagem
        {
            get
            {
                return this.idLocalDeArmazenagem;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and null as different from 0, so
                // switching from no value to 0 is reported.
                if (Nullable.Equals(this.idLocalDeArmazenagem, value))
                {
                    return;
                }

                this.idLocalDeArmazenagem = value;
                this.Modificado(ks.IdLocalDeArmazenagem);
            }
        }

        public string NomeDoLocalDePecuaria
        {
            get
            {
                return this.nomeDoLocalDePecuaria;
            }

            set
            {
                // Ordinal comparison is exact and case-sensitive, so changing "Abc" to "abc" is
                // reported. Null and the empty string also count as different values.
                if (String.Equals(this.nomeDoLocalDePecuaria, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeDoLocalDePecuaria = value;
                this.Modificado(ks.NomeDoLocalDePecuaria);
            }
        }

        public string NomeDoLocalDeArmazenagem
        {
            get
            {
                return this.nomeDoLocalDeArmazenagem;
            }

            set
            {
                if (String.Equals(this.nomeDoLocalDeArmazenagem, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.nomeDoLocalDeArmazenagem = value;
                this.Modificado(ks.NomeDoLocalDeArmazenagem);
            }
        }

        /// <summary>
        /// This counter and the six below follow the same pattern. The setters accept any int, so a
        /// value such as -1 is stored and reported like any other.
        /// </summary>
        public int NumeroDeBezerros
        {
            get
            {
                return this.numeroDeBezerros;
            }

            set
            {
                if (this.numeroDeBezerros == value)
                {
                    return;
                }

                this.numeroDeBezerros = value;
                this.Modificado(ks.NumeroDeBezerros);
            }
        }

        public int NumeroDeBezerras
        {
            get
            {
                return this.numeroDeBezerras;
            }

            set
            {
                if (this.numeroDeBezerras == value)
                {
                    return;
                }

                this.numeroDeBezerras = value;
                this.Modificado(ks.NumeroDeBezerras);
            }
        }

        public int NumeroDeNovilhos
        {
            get
            {
                return this.numeroDeNovilhos;
            }

            set
            {
                if (this.numeroDeNovilhos == value)
                {
                    return;
                }

                this.numeroDeNovilhos = value;
                this.Modificado(ks.NumeroDeNovilhos);
            }
        }

        public int NumeroDeNovilhas
        {
            get
            {
                return this.numeroDeNovilhas;
            }

            set
            {
                if (this.numeroDeNovilhas == value)
                {
                    return;
                }

                this.numeroDeNovilhas = value;
                this.Modificado(ks.NumeroDeNovilhas);
            }
        }

        public int NumeroDeBois
        {
            get
            {
                return this.numeroDeBois;
            }

            set
            {
                if (this.numeroDeBois == value)
                {
                    return;
                }

                this.numeroDeBois = value;
                this.Modificado(ks.NumeroDeBois);
            }
        }

        public int NumeroDeVacas
        {
            get
            {
                return this.numeroDeVacas;
            }

            set
            {
                if (this.numeroDeVacas == value)
                {
                    return;
                }

                this.numeroDeVacas = value;
                this.Modificado(ks.NumeroDeVacas);
            }
        }

        public int NumeroDeTouros
        {
            get
            {
                return this.numeroDeTouros;
            }

            set
            {
                if (this.numeroDeTouros == value)
                {
                    return;
                }

                this.numeroDeTouros = value;
                this.Modificado(ks.NumeroDeTouros);
            }
        }

        public List<Insumo> Insumos
        {
            get
            {
                return this.insumos;
            }

            set
            {
                // Only the list reference is compared. Calling Add or Remove on the current list
                // raises nothing, and reassigning the same edited instance is ignored; a new list
                // must be assigned for a change to be reported.
                if (Object.Equals(this.insumos, value))
                {
                    return;
                }

                this.insumos = value;
                this.Modificado(ks.Insumos);
            }
        }

        public List<Item> Itens
        {
            get
            {
                return this.itens;
            }

            set
            {
                if (Object.Equals(this.itens, value))
                {
                    return;
                }

                this.itens = value;
                // IdsDosAnimaisMovimentados and AnimaisMovimentados are computed from Itens and
                // have no setters of their own. Reporting them here is the only way listeners
                // learn they changed, and this happens only when a different list is assigned.
                this.Modificado(ks.IdsDosAnimaisMovimentados);
                this.Modificado(ks.AnimaisMovimentados);
                this.Modificado(ks.Itens);
            }
        }

        /// <summary>
        /// Identificação dos animais que são parte do escopo desta operação.
        /// </summary>
        public List<int> IdsDosAnimaisMovimentados
        {
            get
            {
                // A null or empty Itens yields a new empty list rather than null, so callers can
                // iterate the result without a null check.
                if (this.Itens == null || this.Itens.Any() == false)
                {
                    return new List<int>();
                }

                // Distinct keeps the first occurrence of each id in item order: items for animals
                // 7, 3 and 7 give [7, 3]. A new list is built on every read, so changing the
                // returned list does not affect the items.
                return this.Itens.Select(m => m.IdAnimal)
                    .Distinct().ToList();
            }
        }

        /// <summary>
        /// Códigos dos animais que são parte do escopo desta operação.
        /// </summary>
        public AnimaisDTO AnimaisMovimentados
        {
            get
            {
                // A null Itens is read as an empty list, as in IdsDosAnimaisMovimentados. Every
                // item passes the Contains filter because the id list comes
                // from the same items, and duplicates are not removed, so animal 7 with two items
                // is listed twice. Ordering is by code string, not by id.
                var animaisMovimentados =
                    (this.Itens ?? new List<Item>()).Where(item => this.IdsDosAnimaisMovimentados.Contains(item.IdAnimal))
                        .OrderBy(item => item.CodigoAnimal)
                        .Select(item => new AnimaisDTO.Animal() { Codigo = item.CodigoAnimal, Id = item.IdAnimal });

                // ToList runs the query at this point, so each read builds a fresh AnimaisDTO from
                // the current Itens. An instance that was already returned does not follow later
                // changes to the items.
                return new AnimaisDTO { Animais = animaisMovimentados.ToList() };
            }
        }

        /// <summary>
        /// The DataContract name and the single-letter member names fix the serialized shape.
        /// Renaming a C# property leaves the wire format unchanged, but changing one of these
        /// strings breaks compatibility with data written earlier.
        /// </summary>
        [DataContract(Name = "DC255a", Namespace = "")]
        public class Insumo : DTOBase
        {
            private int id;

            private int idPesagemVacinacao;

            private int idItemDeEstoque;

            private string nome;

            private string abreviaturaUnidade;

            /// <summary>
            /// EmitDefaultValue = false leaves the member out when it holds its default. An Id of 0
            /// is not written and reads back as 0 anyway; a null string is likewise omitted.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }

                set
                {
                    if (this.id == value)
                    {
                        return;
                    }

                    this.id = value;
                    this.Modificado(ks.Id);
                }
            }

            /// <summary>
            /// Holds a parent id as a plain int, and setting the outer record's Id does not update
            /// it, so the two must be kept in step by the caller.
            /// </summary>
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdPesagemVacinacao
            {
                get
                {
                    return this.idPesagemVacinacao;
                }

                set
                {
                    if (this.idPesagemVacinacao == value)
                    {
                        return;
                    }

                    this.idPesagemVacinacao = value;
                    this.Modificado(ks.IdPesagemVacinacao);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdItemDeEstoque
            {
                get
                {
                    return this.idItemDeEstoque;
                }

                set
                {
                    if (this.idItemDeEstoque == value)
                    {
                        return;
                    }

                    this.idItemDeEstoque = value;
                    this.Modificado(ks.IdItemDeEstoque);
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Nome
            {
                get
                {
                    return this.nome;
                }

                set
                {
                    if (String.Equals(this.nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.nome = value;
                    this.Modificado(ks.Nome);
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string AbreviaturaUnidade
            {
                get
                {
                    return this.abreviaturaUnidade;
                }

                set
                {
                    if (String.Equals(this.abreviaturaUnidade, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.abreviaturaUnidade = value;
                    this.Modificado(ks.AbreviaturaUnidade);
                }
            }

            /// <summary>
            /// Each nested class declares its own Modificado, so its setters report on the nested
            /// object itself. The outer class's method could only be reached through an instance of
            /// the outer type.
            /// </summary>
            protected void Modificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// IdsDosAnimaisMovimentados and AnimaisMovimentados read IdAnimal and CodigoAnimal from
        /// these objects.
        /// </summary>
        [DataContract(Name = "DC255b", Namespace = "")]
        public class Item : DTOBase
        {
            private int id;

            private int idPesagemVacinacao;

            private int idAnimal;

            private string codigoAnimal;

            private string codigoAntigo;

            private int? idLocalDeDestino;

            private decimal peso;

            private string nomeDoTouro;

            private List<SubItem> subItens;

            private string mensagemDeValidacao;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }

                set
                {
                    if (this.id == value)
                    {
                        return;
                    }

                    this.id = value;
                    this.Modificado(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdPesagemVacinacao
            {
                get
                {
                    return this.idPesagemVacinacao;
                }

                set
                {
                    if (this.idPesagemVacinacao == value)
                    {
                        return;
                    }

                    this.idPesagemVacinacao = value;
                    this.Modificado(ks.IdPesagemVacinacao);
                }
            }

            /// <summary>
            /// Changing IdAnimal on an item that is already in Itens is reported on the item only.
            /// It is not reported as a change of the outer computed properties.
            /// </summary>
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdAnimal
            {
                get
                {
                    return this.idAnimal;
                }

                set
                {
                    if (this.idAnimal == value)
                    {
                        return;
                    }

                    this.idAnimal = value;
                    this.Modificado(ks.IdAnimal);
                }
            }

            /// <summary>
            /// This is the sort key of AnimaisMovimentados, where the default string comparer
            /// places a null code before any non-null one.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string CodigoAnimal
            {
                get
                {
                    return this.codigoAnimal;
                }

                set
                {
                    if (String.Equals(this.codigoAnimal, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.codigoAnimal = value;
                    this.Modificado(ks.CodigoAnimal);
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string CodigoAntigo
            {
                get
                {
                    return this.codigoAntigo;
                }

                set
                {
                    if (String.Equals(this.codigoAntigo, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.codigoAntigo = value;
                    this.Modificado(ks.CodigoAntigo);
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int? IdLocalDeDestino
            {
                get
                {
                    return this.idLocalDeDestino;
                }

                set
                {
                    if (Nullable.Equals(this.idLocalDeDestino, value))
                    {
                        return;
                    }

                    this.idLocalDeDestino = value;
                    this.Modificado(ks.IdLocalDeDestino);
                }
            }

            /// <summary>
            /// A weight of 0 is omitted when serialized because of EmitDefaultValue = false.
            /// </summary>
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal Peso
            {
                get
                {
                    return this.peso;
                }

                set
                {
                    // Decimal.Equals compares value, not scale. Replacing 1.0 with 1.00 is ignored
                    // and the stored scale stays 1.0.
                    if (Decimal.Equals(this.peso, value))
                    {
                        return;
                    }

                    this.peso = value;
                    this.Modificado(ks.Peso);
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDoTouro
            {
                get
                {
                    return this.nomeDoTouro;
                }

                set
                {
                    if (String.Equals(this.nomeDoTouro, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.nomeDoTouro = value;
                    this.Modificado(ks.NomeDoTouro);
                }
            }

            /// <summary>
            /// As with the outer lists, only the reference is compared, so editing SubItens in
            /// place reports nothing. A null list is left out of the serialized output.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public List<SubItem> SubItens
            {
                get
                {
                    return this.subItens;
                }

                set
                {
                    if (Object.Equals(this.subItens, value))
                    {
                        return;
                    }

                    this.subItens = value;
                    this.Modificado(ks.SubItens);
                }
            }

            /// <summary>
            /// IgnoreDataMember keeps this text out of the contract. It lives only on the instance
            /// where it was set and is null on an object produced by deserialization.
            /// </summary>
            [IgnoreDataMember]
            public string MensagemDeValidacao
            {
                get
                {
                    return this.mensagemDeValidacao;
                }

                set
                {
                    if (String.Equals(this.mensagemDeValidacao, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    this.mensagemDeValidacao = value;
                    this.Modificado(ks.MensagemDeValidacao);
                }
            }

            protected void Modificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Holds four int ids and a Quantidade. The ids are plain values, and nothing in this file
        /// resolves them or checks them against Itens or Insumos.
        /// </summary>
        [DataContract(Name = "DC255c", Namespace = "")]
        public class SubItem : DTOBase
        {
            private int id;

            private int idPesagemVacinacao;

            private int idItemDePesagemVacinacao;

            private int idInsumoDePesagemVacinacao;

            private decimal quantidade;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get
                {
                    return this.id;
                }

                set
                {
                    if (this.id == value)
                    {
                        return;
                    }

                    this.id = value;
                    this.Modificado(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdPesagemVacinacao
            {
                get
                {
                    return this.idPesagemVacinacao;
                }

                set
                {
                    if (this.idPesagemVacinacao == value)
                    {
                        return;
                    }

                    this.idPesagemVacinacao = value;
                    this.Modificado(ks.IdPesagemVacinacao);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdItemDePesagemVacinacao
            {
                get
                {
                    return this.idItemDePesagemVacinacao;
                }

                set
                {
                    if (this.idItemDePesagemVacinacao == value)
                    {
                        return;
                    }

                    this.idItemDePesagemVacinacao = value;
                    this.Modificado(ks.IdItemDePesagemVacinacao);
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdInsumoDePesagemVacinacao
            {
                get
                {
                    return this.idInsumoDePesagemVacinacao;
                }

                set
                {
                    if (this.idInsumoDePesagemVacinacao == value)
                    {
                        return;
                    }

                    this.idInsumoDePesagemVacinacao = value;
                    this.Modificado(ks.IdInsumoDePesagemVacinacao);
                }
            }

            /// <summary>
            /// As with Peso, a quantity of 0 is omitted when serialized, and a change that affects
            /// only the decimal scale is not reported.
            /// </summary>
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Quantidade
            {
                get
                {
                    return this.quantidade;
                }

                set
                {
                    if (Decimal.Equals(this.quantidade, value))
                    {
                        return;
                    }

                    this.quantidade = value;
                    this.Modificado(ks.Quantidade);
                }
            }

            protected void Modificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Used only by the outer setters. Changes inside Insumo, Item and SubItem objects are
        /// reported through their own Modificado and do not pass through this one.
        /// </summary>
        protected void Modificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
