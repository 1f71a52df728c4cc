/*
 * Carries one requisition, with its header fields, a status text, a header cost centre and a list
 * of Item rows, as an object that tells bound views about each change. Every setter compares the
 * incoming value with the stored one, returns early when they match, stores it and then raises
 * PropertyChanged through OnPropertyChanged. Setters that feed computed properties also raise the
 * names of those derived flags and strings. The nested Item, ContaContabilDTO and CentroDeCustoDTO
 * classes follow the same pattern with their own separate events, and offer Copia and Clona to
 * build copies in which an item's account and cost centre are cloned rather than shared. The
 * aggregates over Itens are worked out on every read, so Itens must be assigned before they are
 * read.
 */
using Infra.TypeExtension;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Marks the class for the PropertyChanged weaving library imported above. Each setter in this
    /// class also calls OnPropertyChanged itself.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class RequisicaoDeCompraDTO : INotifyPropertyChanged
    {
        #region Campos do banco de dados
        #region ReqCpo
        #region CHAVE
        /// <summary>
        /// Record key. It holds zero, the int default, until it is assigned.
        /// </summary>
        int id;

        public int Id
        {
            get { return id; }

            set
            {
                // The early return keeps listeners from hearing about assignments that change
                // nothing. For example, setting Id to 5 twice in a row raises one event, not two.
                if (id == value)
                {
                    return;
                }

                id = value;

                OnPropertyChanged(nameof(Id));
            }
        }
        #endregion

        #region RODAPÉ
        #region TimeStamp
        /// <summary>
        /// Row-version bytes, held as the array reference that was assigned.
        /// </summary>
        byte[] timeStamp;

        public byte[] TimeStamp
        {
            get { return timeStamp; }

            set
            {
                // Equals on two arrays compares references, not contents. A new array holding the
                // same bytes counts as a change and raises the event, while editing bytes inside
                // the stored array raises nothing.
                if (Equals(timeStamp, value))
                {
                    return;
                }

                timeStamp = value;

                OnPropertyChanged(nameof(TimeStamp));
            }
        }
        #endregion
        #endregion

        #region CORPO
        #region Data
        /// <summary>
        /// Starts at DateTime.MinValue until the first assignment.
        /// </summary>
        DateTime data;

        public DateTime Data
        {
            get { return data; }

            set
            {
                // DateTime equality compares ticks only and ignores Kind. A value with the same
                // ticks but a different Kind is treated as unchanged, so it is neither converted
                // nor stored.
                if (DateTime.Equals(data, value))
                {
                    return;
                }

                // The value is passed through the ToUtc extension from Infra.TypeExtension before
                // it is stored. The comparison above uses the value as it was passed in, not the
                // converted one.
                data = value.ToUtc();

                OnPropertyChanged(nameof(Data));
            }
        }
        #endregion

        #region Titulo
        string titulo;

        public string Titulo
        {
            get { return titulo; }

            set
            {
                // Ordinal comparison is exact and case-sensitive, so "abc" and "ABC" count as
                // different and raise the event. Two nulls count as equal and return early.
                if (string.Equals(titulo, value, StringComparison.Ordinal))
                {
                    return;
                }

                titulo = value;

                OnPropertyChanged(nameof(Titulo));
            }
        }
        #endregion

        #region SituacaoDaRequisicao
        /// <summary>
        /// Status text that drives the four Is* flags further down. Those flags match whole strings
        /// exactly, so a status typed in another case or without accents leaves all four false.
        /// </summary>
        string situacaoDaRequisicao;

        public string SituacaoDaRequisicao
        {
            get { return situacaoDaRequisicao; }

            set
            {
                if (string.Equals(situacaoDaRequisicao, value, StringComparison.Ordinal))
                {
                    return;
                }

                situacaoDaRequisicao = value;

                // The derived flags are raised after the field has been assigned, so a listener
                // that re-reads them gets the new answer. For example, changing "Aguardando
                // aprovação" to "Aprovada" flips IsAguardandoAprovacao to false and IsAprovada to
                // true in one assignment.
                OnPropertyChanged(nameof(IsAguardandoAprovacao));
                OnPropertyChanged(nameof(IsAprovada));
                OnPropertyChanged(nameof(IsReprovada));
                OnPropertyChanged(nameof(IsCancelada));

                // The property's own name is raised last, after its dependants.
                OnPropertyChanged(nameof(SituacaoDaRequisicao));
            }
        }
        #endregion

        #region IdUsuario
        int idUsuario;

        public int IdUsuario
        {
            get { return idUsuario; }

            set
            {
                if (idUsuario == value)
                {
                    return;
                }

                idUsuario = value;

                OnPropertyChanged(nameof(IdUsuario));
            }
        }
        #endregion

        #region IdEmpresa
        int idEmpresa;

        public int IdEmpresa
        {
            get { return idEmpresa; }

            set
            {
                if (idEmpresa == value)
                {
                    return;
                }

                idEmpresa = value;

                OnPropertyChanged(nameof(IdEmpresa));
            }
        }
        #endregion

        #region NomeDoUsuario
        string nomeDoUsuario;

        public string NomeDoUsuario
        {
            get { return nomeDoUsuario; }

            set
            {
                if (string.Equals(nomeDoUsuario, value, StringComparison.Ordinal))
                {
                    return;
                }

                nomeDoUsuario = value;

                OnPropertyChanged(nameof(NomeDoUsuario));
            }
        }
        #endregion

        #region NomeDaEmpresa
        string nomeDaEmpresa;

        public string NomeDaEmpresa
        {
            get { return nomeDaEmpresa; }

            set
            {
                if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
                {
                    return;
                }

                nomeDaEmpresa = value;

                OnPropertyChanged(nameof(NomeDaEmpresa));
            }
        }
        #endregion

        #region NomeDoSolicitante
        string nomeDoSolicitante;

        public string NomeDoSolicitante
        {
            get { return nomeDoSolicitante; }

            set
            {
                if (string.Equals(nomeDoSolicitante, value, StringComparison.Ordinal))
                {
                    return;
                }

                nomeDoSolicitante = value;

                OnPropertyChanged(nameof(NomeDoSolicitante));
            }
        }
        #endregion

        #region IsCompraEncerradaManualmente
        /// <summary>
        /// Plain stored flag. No code in this class reads it or changes it as a side effect.
        /// </summary>
        bool isCompraEncerradaManualmente;

        public bool IsCompraEncerradaManualmente
        {
            get { return isCompraEncerradaManualmente; }

            set
            {
                if (isCompraEncerradaManualmente == value)
                {
                    return;
                }

                isCompraEncerradaManualmente = value;

                OnPropertyChanged(nameof(IsCompraEncerradaManualmente));
            }
        }
        #endregion

        #region NumeroDaVersao
        int numeroDaVersao;

        /// <summary>
        /// Stored as given. Nothing in this class compares it with NumeroDaUltimaVersao or keeps
        /// the two in step.
        /// </summary>
        public int NumeroDaVersao
        {
            get { return numeroDaVersao; }

            set
            {
                if (numeroDaVersao == value)
                {
                    return;
                }

                numeroDaVersao = value;

                OnPropertyChanged(nameof(NumeroDaVersao));
            }
        }
        #endregion

        #region NumeroDaUltimaVersao
        int numeroDaUltimaVersao;

        /// <summary>
        /// Plain stored int. It is not derived from NumeroDaVersao.
        /// </summary>
        public int NumeroDaUltimaVersao
        {
            get { return numeroDaUltimaVersao; }

            set
            {
                if (numeroDaUltimaVersao == value)
                {
                    return;
                }

                numeroDaUltimaVersao = value;

                OnPropertyChanged(nameof(NumeroDaUltimaVersao));
            }
        }
        #endregion

        #region IsAlteracaoPermitidaAposAprovacao
        bool isAlteracaoPermitidaAposAprovacao;

        public bool IsAlteracaoPermitidaAposAprovacao
        {
            get { return isAlteracaoPermitidaAposAprovacao; }

            set
            {
                if (isAlteracaoPermitidaAposAprovacao == value)
                {
                    return;
                }

                isAlteracaoPermitidaAposAprovacao = value;

                OnPropertyChanged(nameof(IsAlteracaoPermitidaAposAprovacao));
            }
        }
        #endregion

        #region DataAprovacao
        /// <summary>
        /// Nullable approval date. Null means none has been set.
        /// </summary>
        DateTime? dataAprovacao;

        public DateTime? DataAprovacao
        {
            get { return dataAprovacao; }

            set
            {
                // With nullable arguments this resolves to the object-based Equals, which boxes
                // both sides. Null against null is equal and returns early, null against a date
                // counts as a change, and two dates compare by ticks, as Data does.
                if (DateTime.Equals(dataAprovacao, value))
                {
                    return;
                }

                // Applies the same ToUtc extension as Data, here to the nullable value.
                dataAprovacao = value.ToUtc();

                OnPropertyChanged(nameof(DataAprovacao));
            }
        }
        #endregion

        #region NomeDoUsuarioAprovador
        string nomeDoUsuarioAprovador;

        public string NomeDoUsuarioAprovador
        {
            get { return nomeDoUsuarioAprovador; }

            set
            {
                if (string.Equals(nomeDoUsuarioAprovador, value, StringComparison.Ordinal))
                {
                    return;
                }

                nomeDoUsuarioAprovador = value;

                OnPropertyChanged(nameof(NomeDoUsuarioAprovador));
            }
        }
        #endregion

        #region ComentariosDoAvaliador
        string comentariosDoAvaliador;

        public string ComentariosDoAvaliador
        {
            get { return comentariosDoAvaliador; }

            set
            {
                if (string.Equals(comentariosDoAvaliador, value, StringComparison.Ordinal))
                {
                    return;
                }

                comentariosDoAvaliador = value;

                OnPropertyChanged(nameof(ComentariosDoAvaliador));
            }
        }
        #endregion

        #region Tag1
        string tag1;

        public string Tag1
        {
            get { return tag1; }

            set
            {
                if (string.Equals(tag1, value, StringComparison.Ordinal))
                {
                    return;
                }

                tag1 = value;

                OnPropertyChanged(nameof(Tag1));
            }
        }
        #endregion

        #region CentroDeCusto
        /// <summary>
        /// Header-level cost centre. It is a separate reference from any item's own CentroDeCusto,
        /// and nothing here keeps the two in step.
        /// </summary>
        CentroDeCustoDTO centroDeCusto;

        public CentroDeCustoDTO CentroDeCusto
        {
            get { return centroDeCusto; }

            set
            {
                // CentroDeCustoDTO does not override Equals, so this is a reference check.
                // Assigning another instance with the same Id and Nome still counts as a change
                // and raises the event.
                if (Equals(centroDeCusto, value))
                {
                    return;
                }

                centroDeCusto = value;

                OnPropertyChanged(nameof(CentroDeCusto));
            }
        }
        #endregion
        #endregion
        #endregion
        #endregion

        /// <summary>
        /// Each flag is an exact ordinal match against fixed status text. When SituacaoDaRequisicao
        /// is null, all four are false.
        /// </summary>
        public bool IsAguardandoAprovacao => SituacaoDaRequisicao == "Aguardando aprovação";

        public bool IsAprovada => SituacaoDaRequisicao == "Aprovada";

        public bool IsReprovada => SituacaoDaRequisicao == "Reprovada";

        public bool IsCancelada => SituacaoDaRequisicao == "Cancelada";

        /// <summary>
        /// Recomputed on every read by scanning Itens, and true as soon as one item has a non-empty
        /// Referencia. Itens must not be null, because Enumerable.Any throws ArgumentNullException
        /// on a null source. Editing an item, or adding to or removing from the list, raises
        /// nothing for this property; only replacing Itens does.
        /// </summary>
        public bool IsContemReferencias { get { return Itens.Any(i => !string.IsNullOrEmpty(i.Referencia)); } }

        /// <summary>
        /// The same scan as above, over ReferenciaAlternativa. An empty list gives false.
        /// </summary>
        public bool IsContemReferenciasAlternativas { get { return Itens.Any(i => !string.IsNullOrEmpty(i.ReferenciaAlternativa)); } }

        public string DescricaoDosItensDoImobilizado
        {
            get
            {
                // Gathers each item's combined code-and-description, drops null or empty ones, and
                // removes exact duplicates with Distinct before handing the list to
                // MyString.FromList with ", " as the separator. For example, items giving "F1
                // Trator", "F1 Trator" and null pass a single entry, "F1 Trator". This also throws
                // when Itens is null.
                return MyString.FromList(Itens
                    .Where(i => !string.IsNullOrEmpty(i.CodigoEDescricaoDeItemDeImobilizado))
                    .Select(i => i.CodigoEDescricaoDeItemDeImobilizado)
                    .Distinct()
                    .ToList(), ", ");
            }
        }

        #region REQ_ITEM_2
        /// <summary>
        /// One row of the requisition, with its own PropertyChanged event. A change on an Item does
        /// not notify the owning RequisicaoDeCompraDTO, so the parent's aggregates refresh in
        /// bindings only when Itens is reassigned.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            #region Campos do banco de dados
            #region ReqItem_000
            #region CHAVE
            #region Id
            int id;

            public int Id
            {
                get { return id; }

                set
                {
                    if (id == value)
                    {
                        return;
                    }

                    id = value;

                    OnPropertyChanged(nameof(Id));
                }
            }
            #endregion

            #region IdItemDeEstoque
            /// <summary>
            /// Nullable stock item id. It stays null until set.
            /// </summary>
            int? idItemDeEstoque;

            public int? IdItemDeEstoque
            {
                get { return idItemDeEstoque; }

                set
                {
                    // Lifted int? comparison: null against null is equal, while null against 3
                    // counts as a change.
                    if (this.idItemDeEstoque == value)
                    {
                        return;
                    }

                    this.idItemDeEstoque = value;

                    OnPropertyChanged(nameof(IdItemDeEstoque));
                }
            }
            #endregion

            #region RODAPÉ
            #region TimeStamp
            private byte[] timeStamp;

            public byte[] TimeStamp
            {
                get { return timeStamp; }

                set
                {
                    // Reference comparison of arrays, as in the header's TimeStamp setter.
                    if (Equals(timeStamp, value))
                    {
                        return;
                    }

                    timeStamp = value;

                    OnPropertyChanged(nameof(TimeStamp));
                }
            }
            #endregion
            #endregion
            #endregion

            #region CORPO
            #region IdRequisicaoDeCompra
            /// <summary>
            /// Id of the owning requisition. It is stored independently and is not filled in from
            /// the parent object.
            /// </summary>
            int idRequisicaoDeCompra;

            public int IdRequisicaoDeCompra
            {
                get { return idRequisicaoDeCompra; }

                set
                {
                    if (idRequisicaoDeCompra == value)
                    {
                        return;
                    }

                    idRequisicaoDeCompra = value;

                    OnPropertyChanged(nameof(IdRequisicaoDeCompra));
                }
            }
            #endregion

            #region Prioridade
            /// <summary>
            /// Free text. Nothing in this class checks it against a fixed set of values.
            /// </summary>
            string prioridade;

            public string Prioridade
            {
                get { return prioridade; }

                set
                {
                    if (string.Equals(prioridade, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    prioridade = value;

                    OnPropertyChanged(nameof(Prioridade));
                }
            }
            #endregion

            #region Quantidade
            decimal quantidade;

            public decimal Quantidade
            {
                get { return quantidade; }

                set
                {
                    // decimal.Equals compares numeric value, so 2.0m and 2.00m count as equal.
                    // Assigning a value that differs only in scale keeps the old scale and raises
                    // nothing.
                    if (decimal.Equals(quantidade, value))
                    {
                        return;
                    }

                    quantidade = value;

                    OnPropertyChanged(nameof(Quantidade));
                }
            }
            #endregion

            #region Referencia
            string referencia;

            public string Referencia
            {
                get { return referencia; }

                set
                {
                    if (string.Equals(referencia, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    referencia = value;

                    OnPropertyChanged(nameof(Referencia));
                }
            }
            #endregion

            #region Observacoes
            string observacoes;

            public string Observacoes
            {
                get { return observacoes; }

                set
                {
                    if (string.Equals(observacoes, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    observacoes = value;

                    OnPropertyChanged(nameof(Observacoes));
                }
            }
            #endregion

            #region NomeDoItem
            string nomeDoItem;

            public string NomeDoItem
            {
                get { return nomeDoItem; }

                set
                {
                    if (string.Equals(nomeDoItem, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    nomeDoItem = value;

                    OnPropertyChanged(nameof(NomeDoItem));
                }
            }
            #endregion

            #region IdUnidadeDeMedida
            /// <summary>
            /// Unit id. It is stored separately from AbreviaturaDaUnidade, and no code here keeps
            /// the two consistent.
            /// </summary>
            int idUnidadeDeMedida;

            public int IdUnidadeDeMedida
            {
                get { return idUnidadeDeMedida; }

                set
                {
                    if (idUnidadeDeMedida == value)
                    {
                        return;
                    }

                    idUnidadeDeMedida = value;

                    OnPropertyChanged(nameof(IdUnidadeDeMedida));
                }
            }
            #endregion

            #region Aplicacao
            string aplicacao;

            public string Aplicacao
            {
                get { return aplicacao; }

                set
                {
                    if (string.Equals(aplicacao, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    aplicacao = value;

                    OnPropertyChanged(nameof(Aplicacao));
                }
            }
            #endregion

            #region IdItemDeImobilizado
            /// <summary>
            /// Nullable fixed-asset item id. It is compared with lifted equality like
            /// IdItemDeEstoque.
            /// </summary>
            int? idItemDeImobilizado;

            public int? IdItemDeImobilizado
            {
                get { return idItemDeImobilizado; }

                set
                {
                    if (this.idItemDeImobilizado == value)
                    {
                        return;
                    }

                    this.idItemDeImobilizado = value;

                    OnPropertyChanged(nameof(IdItemDeImobilizado));
                }
            }
            #endregion

            #region ReferenciaAlternativa
            string referenciaAlternativa;

            public string ReferenciaAlternativa
            {
                get { return referenciaAlternativa; }

                set
                {
                    if (string.Equals(referenciaAlternativa, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    referenciaAlternativa = value;

                    OnPropertyChanged(nameof(ReferenciaAlternativa));
                }
            }
            #endregion

            #region Destino
            /// <summary>
            /// Destination text that drives the four IsDestino* flags below.
            /// </summary>
            string destino;

            public string Destino
            {
                get { return destino; }

                set
                {
                    if (string.Equals(destino, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    destino = value;

                    // Each flag is raised after the new value is stored, so re-reading gives the
                    // updated result. For example, "Estoque" changed to "Imobilizado" flips
                    // IsDestinoEstoque to false and IsDestinoImobilizado to true.
                    OnPropertyChanged(nameof(IsDestinoEstoque));
                    OnPropertyChanged(nameof(IsDestinoConsumo));
                    OnPropertyChanged(nameof(IsDestinoManutencao));
                    OnPropertyChanged(nameof(IsDestinoImobilizado));

                    OnPropertyChanged(nameof(Destino));
                }
            }
            #endregion

            #region CodigoDeFrota
            string codigoDeFrota;

            public string CodigoDeFrota
            {
                get { return codigoDeFrota; }

                set
                {
                    if (string.Equals(codigoDeFrota, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    codigoDeFrota = value;

                    // The code feeds CodigoEDescricaoDeItemDeImobilizado, so bindings on that
                    // combined text are told first.
                    OnPropertyChanged(nameof(CodigoEDescricaoDeItemDeImobilizado));
                    OnPropertyChanged(nameof(CodigoDeFrota));
                }
            }
            #endregion

            #region DescricaoDeItemDeImobilizado
            string descricaoDeItemDeImobilizado;

            public string DescricaoDeItemDeImobilizado
            {
                get { return descricaoDeItemDeImobilizado; }

                set
                {
                    if (string.Equals(descricaoDeItemDeImobilizado, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    descricaoDeItemDeImobilizado = value;

                    // The description is the second input to the combined text, so that property
                    // is raised here as well.
                    OnPropertyChanged(nameof(CodigoEDescricaoDeItemDeImobilizado));
                    OnPropertyChanged(nameof(DescricaoDeItemDeImobilizado));
                }
            }
            #endregion

            /// <summary>
            /// Read-only combination of CodigoDeFrota and DescricaoDeItemDeImobilizado, built on
            /// each read. For example, "F12" with "Trator" gives "F12 Trator".
            /// </summary>
            public string CodigoEDescricaoDeItemDeImobilizado
            {
                get
                {
                    // Returning null rather than an empty string lets the header's imobilizado
                    // list filter drop this item.
                    if (string.IsNullOrEmpty(CodigoDeFrota) && string.IsNullOrEmpty(DescricaoDeItemDeImobilizado))
                    {
                        return null;
                    }

                    var codigoEDescricao = string.Empty;

                    if (!string.IsNullOrEmpty(CodigoDeFrota))
                    {
                        // The separating space is appended whether or not a description follows,
                        // so "F12" alone gives "F12 " with a trailing space.
                        codigoEDescricao += CodigoDeFrota + " ";
                    }

                    if (!string.IsNullOrEmpty(DescricaoDeItemDeImobilizado))
                    {
                        // A description with no code gives just the description, for example
                        // "Trator".
                        codigoEDescricao += DescricaoDeItemDeImobilizado;
                    }

                    return codigoEDescricao;
                }
            }
            #endregion
            #endregion

            #region UDT
            #region REQ_ITEM_1
            #region CORPO
            #region AbreviaturaDaUnidade
            string abreviaturaDaUnidade;

            public string AbreviaturaDaUnidade
            {
                get { return abreviaturaDaUnidade; }

                set
                {
                    if (string.Equals(abreviaturaDaUnidade, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    abreviaturaDaUnidade = value;

                    OnPropertyChanged(nameof(AbreviaturaDaUnidade));
                }
            }
            #endregion

            #region QuantidadePedida
            /// <summary>
            /// Stored independently of Quantidade and QuantidadeAprovada. No code here checks one
            /// against another.
            /// </summary>
            decimal quantidadePedida;

            public decimal QuantidadePedida
            {
                get { return quantidadePedida; }

                set
                {
                    if (decimal.Equals(quantidadePedida, value))
                    {
                        return;
                    }

                    quantidadePedida = value;

                    OnPropertyChanged(nameof(QuantidadePedida));
                }
            }
            #endregion

            #region QuantidadeAprovada
            /// <summary>
            /// Same numeric equality as Quantidade, so a change only in scale is not stored.
            /// </summary>
            decimal quantidadeAprovada;

            public decimal QuantidadeAprovada
            {
                get { return quantidadeAprovada; }

                set
                {
                    if (decimal.Equals(quantidadeAprovada, value))
                    {
                        return;
                    }

                    quantidadeAprovada = value;

                    OnPropertyChanged(nameof(QuantidadeAprovada));
                }
            }
            #endregion

            #region ContaDebito
            /// <summary>
            /// ContaContabilDTO does not override Equals, so the setter raises on any new instance,
            /// even one holding identical data.
            /// </summary>
            ContaContabilDTO contaDebito;

            public ContaContabilDTO ContaDebito
            {
                get { return contaDebito; }

                set
                {
                    if (Equals(contaDebito, value))
                    {
                        return;
                    }

                    contaDebito = value;

                    OnPropertyChanged(nameof(ContaDebito));
                }
            }
            #endregion

            #region CentroDeCusto
            /// <summary>
            /// Item-level cost centre. It is a separate reference from the header's CentroDeCusto.
            /// </summary>
            CentroDeCustoDTO centroDeCusto;

            public CentroDeCustoDTO CentroDeCusto
            {
                get { return centroDeCusto; }

                set
                {
                    if (Equals(centroDeCusto, value))
                    {
                        return;
                    }

                    centroDeCusto = value;

                    OnPropertyChanged(nameof(CentroDeCusto));
                }
            }
            #endregion
            #endregion
            #endregion
            #endregion
            #endregion

            #region Destinos
            /// <summary>
            /// Exact ordinal match against fixed text. A null Destino makes every IsDestino* flag
            /// false.
            /// </summary>
            public bool IsDestinoEstoque => Destino == "Estoque";

            public bool IsDestinoConsumo => Destino == "Consumo";

            /// <summary>
            /// True for either of the two maintenance texts. Any other spelling gives false.
            /// </summary>
            public bool IsDestinoManutencao => Destino == "Manutenção preventiva de ativo fixo" || Destino == "Manutenção corretiva de ativo fixo";

            public bool IsDestinoImobilizado => Destino == "Imobilizado";
            #endregion

            /// <summary>
            /// Copies every stored field of origem into destino through the public setters. As a
            /// result, destino raises PropertyChanged for each value that differs, and copying into
            /// an identical item raises nothing. Both arguments must be non-null. Any field added
            /// to Item needs its own line here, or copies will silently keep the old value.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.AbreviaturaDaUnidade = origem.AbreviaturaDaUnidade;
                destino.Aplicacao = origem.Aplicacao;
                // Because CodigoDeFrota and DescricaoDeItemDeImobilizado each raise the combined
                // property, copying both can notify it twice.
                destino.CodigoDeFrota = origem.CodigoDeFrota;
                destino.Destino = origem.Destino;
                destino.DescricaoDeItemDeImobilizado = origem.DescricaoDeItemDeImobilizado;
                // Id is copied as well, so the copy carries the same key as its source.
                destino.Id = origem.Id;
                destino.IdItemDeEstoque = origem.IdItemDeEstoque;
                destino.IdItemDeImobilizado = origem.IdItemDeImobilizado;
                destino.IdRequisicaoDeCompra = origem.IdRequisicaoDeCompra;
                destino.IdUnidadeDeMedida = origem.IdUnidadeDeMedida;
                destino.NomeDoItem = origem.NomeDoItem;
                destino.Observacoes = origem.Observacoes;
                destino.Prioridade = origem.Prioridade;
                destino.Quantidade = origem.Quantidade;
                destino.QuantidadePedida = origem.QuantidadePedida;
                destino.QuantidadeAprovada = origem.QuantidadeAprovada;
                destino.Referencia = origem.Referencia;
                destino.ReferenciaAlternativa = origem.ReferenciaAlternativa;
                // Only the array reference is copied, so source and copy share the same byte
                // array.
                destino.TimeStamp = origem.TimeStamp;

                // The account is cloned, not shared, so later edits to the copy's account do not
                // reach the source. A null account stays null through the ?. operator.
                destino.ContaDebito = origem.ContaDebito?.Clona();

                destino.CentroDeCusto = origem.CentroDeCusto?.Clona();
            }

            /// <summary>
            /// Builds a fresh Item and fills it with Copia. The new object has no subscribers yet,
            /// so the events raised during the copy reach no one.
            /// </summary>
            public Item Clona()
            {
                var itemNovo = new Item();

                Copia(origem: this, destino: itemNovo);

                return itemNovo;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// The ?. operator reads the delegate once before invoking it. With no subscribers
            /// nothing happens, and a handler removed between the check and the call cannot cause a
            /// null dereference.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region CCTB_000
        /// <summary>
        /// Ledger account attached to an Item through ContaDebito. It has its own change event and
        /// copy helpers.
        /// </summary>
        public class ContaContabilDTO : INotifyPropertyChanged
        {
            #region Campos do banco de dados
            #region CctbCpo
            #region CHAVE
            #region Id
            int id;

            public int Id
            {
                get { return id; }

                set
                {
                    if (id == value)
                    {
                        return;
                    }

                    id = value;

                    OnPropertyChanged(nameof(Id));
                }
            }
            #endregion

            #region CodigoReduzido
            /// <summary>
            /// Integer code stored separately from the Id key above.
            /// </summary>
            int codigoReduzido;

            public int CodigoReduzido
            {
                get { return codigoReduzido; }

                set
                {
                    if (codigoReduzido == value)
                    {
                        return;
                    }

                    codigoReduzido = value;

                    OnPropertyChanged(nameof(CodigoReduzido));
                }
            }
            #endregion

            #region Classificacao
            string classificacao;

            public string Classificacao
            {
                get { return classificacao; }

                set
                {
                    if (string.Equals(classificacao, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    classificacao = value;

                    OnPropertyChanged(nameof(Classificacao));
                }
            }
            #endregion

            #region Nome
            string nome;

            public string Nome
            {
                get { return nome; }

                set
                {
                    if (string.Equals(nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    nome = value;

                    OnPropertyChanged(nameof(Nome));
                }
            }
            #endregion

            #region IsExigeCentroDeCusto

            /// <summary>
            /// Stored flag only. No code in this class reads it or checks an item's CentroDeCusto
            /// against it.
            /// </summary>
            bool isExigeCentroDeCusto;

            public bool IsExigeCentroDeCusto
            {
                get { return isExigeCentroDeCusto; }

                set
                {
                    if (isExigeCentroDeCusto == value)
                    {
                        return;
                    }

                    isExigeCentroDeCusto = value;

                    OnPropertyChanged(nameof(IsExigeCentroDeCusto));
                }
            }
            #endregion
            #endregion
            #endregion
            #endregion

            /// <summary>
            /// Copies all five fields through the setters, so destino raises an event for each one
            /// that changes. Both arguments must be non-null.
            /// </summary>
            public static void Copia(ContaContabilDTO origem, ContaContabilDTO destino)
            {
                destino.Id = origem.Id;
                destino.CodigoReduzido = origem.CodigoReduzido;
                destino.Classificacao = origem.Classificacao;
                destino.Nome = origem.Nome;
                destino.IsExigeCentroDeCusto = origem.IsExigeCentroDeCusto;
            }

            /// <summary>
            /// Returns a new, independent instance. Because every field is an int, string or bool,
            /// nothing stays shared with the source.
            /// </summary>
            public ContaContabilDTO Clona()
            {
                var contaClonada = new ContaContabilDTO();

                Copia(origem: this, destino: contaClonada);

                return contaClonada;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region CCST_200
        /// <summary>
        /// Cost centre used both by the header and by each Item. The two uses are independent
        /// instances.
        /// </summary>
        public class CentroDeCustoDTO : INotifyPropertyChanged
        {
            #region Campos do banco de dados
            #region CcstCpo
            #region CHAVE
            #region Id
            int id;

            public int Id
            {
                get { return id; }

                set
                {
                    if (id == value)
                    {
                        return;
                    }

                    id = value;

                    OnPropertyChanged(nameof(Id));
                }
            }
            #endregion

            #region CORPO
            #region Nome
            string nome;

            public string Nome
            {
                get { return nome; }

                set
                {
                    if (string.Equals(nome, value, StringComparison.Ordinal))
                    {
                        return;
                    }

                    nome = value;

                    OnPropertyChanged(nameof(Nome));
                }
            }
            #endregion
            #endregion
            #endregion
            #endregion
            #endregion

            /// <summary>
            /// Copies both fields through the setters. Both arguments must be non-null.
            /// </summary>
            public static void Copia(CentroDeCustoDTO origem, CentroDeCustoDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            /// <summary>
            /// Returns a new instance holding the same Id and Nome. The copy has no subscribers of
            /// its own.
            /// </summary>
            public CentroDeCustoDTO Clona()
            {
                var centroDeCustoClonado = new CentroDeCustoDTO();

                Copia(origem: this, destino: centroDeCustoClonado);

                return centroDeCustoClonado;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Same single-read invocation as the other OnPropertyChanged methods.
            /// </summary>
            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// No initialiser is given, so the list starts null. The Itens-based properties above throw
        /// until a list is assigned.
        /// </summary>
        List<Item> itens;

        public List<Item> Itens
        {
            get { return itens; }

            set
            {
                // List<T> does not override Equals, so this is a reference check. Assigning the
                // same list again, even after adding items to it, returns early and refreshes
                // nothing; only a different list instance raises the events.
                if (Equals(itens, value))
                {
                    return;
                }

                itens = value;

                // The three aggregates depend on the list, so they are raised before Itens itself
                // once the new list is in place.
                OnPropertyChanged(nameof(IsContemReferencias));
                OnPropertyChanged(nameof(IsContemReferenciasAlternativas));
                OnPropertyChanged(nameof(DescricaoDosItensDoImobilizado));

                OnPropertyChanged(nameof(Itens));
            }
        }

        /// <summary>
        /// A counter that is set from outside. Nothing here derives it from Itens, so it can
        /// disagree with Itens.Count.
        /// </summary>
        int numeroDeItens;

        /// <summary>
        /// IgnoreDataMember keeps this counter out of data-contract serialization, so a
        /// deserialized object starts with zero here.
        /// </summary>
        [IgnoreDataMember]
        public int NumeroDeItens
        {
            get { return numeroDeItens; }

            set
            {
                if (numeroDeItens == value)
                {
                    return;
                }

                numeroDeItens = value;

                OnPropertyChanged(nameof(NumeroDeItens));
            }
        }

        /// <summary>
        /// Count supplied from outside. It is not computed from the items' quantities here.
        /// </summary>
        int numeroDeItensNaoPedidos;

        [IgnoreDataMember]
        public int NumeroDeItensNaoPedidos
        {
            get { return numeroDeItensNaoPedidos; }

            set
            {
                if (numeroDeItensNaoPedidos == value)
                {
                    return;
                }

                numeroDeItensNaoPedidos = value;

                OnPropertyChanged(nameof(NumeroDeItensNaoPedidos));
            }
        }

        /// <summary>
        /// Count set by the caller. It is excluded from serialization like the other counters.
        /// </summary>
        int numeroDeItensParcialmentePedidos;

        [IgnoreDataMember]
        public int NumeroDeItensParcialmentePedidos
        {
            get { return numeroDeItensParcialmentePedidos; }

            set
            {
                if (numeroDeItensParcialmentePedidos == value)
                {
                    return;
                }

                numeroDeItensParcialmentePedidos = value;

                OnPropertyChanged(nameof(NumeroDeItensParcialmentePedidos));
            }
        }

        /// <summary>
        /// Count set by the caller. No code here checks that the not-ordered, partially ordered and
        /// fully ordered counts add up to NumeroDeItens.
        /// </summary>
        int numeroDeItensTotalmentePedidos;

        [IgnoreDataMember]
        public int NumeroDeItensTotalmentePedidos
        {
            get { return numeroDeItensTotalmentePedidos; }

            set
            {
                if (numeroDeItensTotalmentePedidos == value)
                {
                    return;
                }

                numeroDeItensTotalmentePedidos = value;

                OnPropertyChanged(nameof(NumeroDeItensTotalmentePedidos));
            }
        }

        /// <summary>
        /// Count supplied from outside. It is not derived from each Item's Prioridade text here.
        /// </summary>
        int numeroDeItensComPrioridadeAlta;

        [IgnoreDataMember]
        public int NumeroDeItensComPrioridadeAlta
        {
            get { return numeroDeItensComPrioridadeAlta; }

            set
            {
                if (numeroDeItensComPrioridadeAlta == value)
                {
                    return;
                }

                numeroDeItensComPrioridadeAlta = value;

                OnPropertyChanged(nameof(NumeroDeItensComPrioridadeAlta));
            }
        }

        /// <summary>
        /// Event for the header's own properties only. Nested objects raise their own events, which
        /// are not forwarded to this one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The delegate is read once before invoking, so an empty subscriber list simply does
            // nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
