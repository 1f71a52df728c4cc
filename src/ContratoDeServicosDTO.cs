/*
 * Models a services contract for transfer between layers and for data binding: a contract owns a
 * BindingList of items, and each item owns a BindingList of installments (parcelas). All three
 * types are serialized through DataContract with single-letter member names and raise
 * PropertyChanged on every effective change. Parent links (item to contract, installment to item)
 * are marked IgnoreDataMember, so after a round trip they are null until VinculaItens walks the
 * tree and restores them. Removing a child that already has a positive Id moves it into the
 * parent's Excluidos list so the deletion can still be sent along. Each item keeps
 * ValorTotalDasParcelas equal to the sum of its installments: adding, replacing or removing
 * installments recomputes it, and an installment's Valor setter calls back into its linked item.
 * Copia and Clona copy items and installments field by field, reusing existing installment objects
 * where Ids match.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Contract root. Every property setter returns early when the value is unchanged, so
    /// PropertyChanged fires only on real changes. Computed properties such as Situacao and
    /// CodigoOuNumeroDoContrato are announced from the setters they depend on.
    /// DataContractSerializer does not run constructors or field initializers when it rebuilds an
    /// object, so collection fields can be null after deserialization if their member was absent.
    /// That is why several readers below check Itens for null.
    /// </summary>
    [DataContract(Name = "DC014", Namespace = "")]
    public class ContratoDeServicosDTO : INotifyPropertyChanged
    {
        #region PROPRIEDADES DE SERIALIZAÇÃO

        private int id;
        private byte[] timeStamp;
        private DateTime dataContratacao;
        private int idEmpresa;
        private int idUnidadeDeNegocio;
        private int idCliente;
        private Nullable<int> idRepresentante;
        private string numeroContrato;
        private DateTime dataInicio;
        private DateTime dataTermino;
        private bool ativo;
        private string nomeDoProjeto;
        private string situacaoDoProjeto;
        private string nomeDoIndiceDeReajuste;
        private Nullable<DateTime> dataDoUltimoReajuste;
        private string formaDeCobranca;
        private string observacao;
        private string nomeDoCliente;
        private string nomeDaUnidadeDeNegocio;
        private string nomeDoRepresentante;
        private string nomeDaEmpresa;
        private decimal valorFaturado;
        private decimal valorRecebido;
        /// <summary>
        /// Starts empty, so a freshly constructed contract can take items immediately; the Itens
        /// setter can swap in another list.
        /// </summary>
        private BindingList<ItemDTO> itens = new BindingList<ItemDTO>();
        /// <summary>
        /// Receives only items that had a positive Id when removed through ExcluiItem; items never
        /// saved are dropped without being recorded here.
        /// </summary>
        private List<ItemDTO> itensExcluidos = new List<ItemDTO>();
        /// <summary>
        /// The property below is marked IgnoreDataMember, so this flag lives only in the local
        /// object and is never sent or received through the data contract.
        /// </summary>
        private bool integracao;

        /// <summary>
        /// With EmitDefaultValue false, a member at its default (0, null, false) is left out of the
        /// serialized payload. A new contract with Id 0 is therefore written without "A" and reads
        /// back as 0. The same holds for every member declared this way in the three types.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                    return;

                id = value;
                // CodigoOuNumeroDoContrato falls back to Id when NumeroContrato is empty, so its
                // change is announced together with Id.
                OnPropertyChanged(nameof(CodigoOuNumeroDoContrato));
                OnPropertyChanged(nameof(Id));
            }
        }

        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // Equals on two arrays compares references, so assigning a different array with
                // identical bytes still counts as a change and raises the event.
                if (Equals(timeStamp, value))
                    return;

                timeStamp = value;
                OnPropertyChanged(nameof(TimeStamp));
            }
        }

        [DataMember(Name = "C", EmitDefaultValue = false)]
        public DateTime DataContratacao
        {
            get => dataContratacao;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so the same clock time
                // arriving with a different Kind is treated as unchanged and keeps the stored
                // label.
                if (DateTime.Equals(dataContratacao, value))
                    return;

                // SpecifyKind relabels the value as UTC without shifting the clock: a Local 09:00
                // is stored as 09:00 UTC, not converted.
                dataContratacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(nameof(DataContratacao));
            }
        }

        [DataMember(Name = "D", EmitDefaultValue = false)]
        public int IdEmpresa
        {
            get => idEmpresa;
            set
            {
                if (idEmpresa == value)
                    return;

                idEmpresa = value;
                OnPropertyChanged(nameof(IdEmpresa));
            }
        }

        /// <summary>
        /// Unidade de negócio selecionada no cadastro do contrato - Caso de uso III.
        /// </summary>
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int IdUnidadeDeNegocio
        {
            get => idUnidadeDeNegocio;
            set
            {
                if (idUnidadeDeNegocio == value)
                    return;

                idUnidadeDeNegocio = value;
                OnPropertyChanged(nameof(IdUnidadeDeNegocio));
            }
        }

        [DataMember(Name = "F", EmitDefaultValue = false)]
        public int IdCliente
        {
            get => idCliente;
            set
            {
                if (idCliente == value)
                    return;

                idCliente = value;
                OnPropertyChanged(nameof(IdCliente));
            }
        }

        [DataMember(Name = "G", EmitDefaultValue = false)]
        public Nullable<int> IdRepresentante
        {
            get => idRepresentante;
            set
            {
                // Nullable.Equals treats two nulls as equal and a null against a value as
                // different, so clearing the representative still raises the event.
                if (Nullable.Equals(idRepresentante, value))
                    return;

                idRepresentante = value;
                OnPropertyChanged(nameof(IdRepresentante));
            }
        }

        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string NumeroContrato
        {
            get => numeroContrato;
            set
            {
                if (string.Equals(numeroContrato, value, StringComparison.Ordinal))
                    return;

                numeroContrato = value;
                OnPropertyChanged(nameof(CodigoOuNumeroDoContrato));
                OnPropertyChanged(nameof(NumeroContrato));
            }
        }

        [DataMember(Name = "I", EmitDefaultValue = false)]
        public DateTime DataInicio
        {
            get => dataInicio;
            set
            {
                if (DateTime.Equals(dataInicio, value))
                    return;

                // Unlike DataContratacao and DataTermino, the start date is cut to midnight before
                // it is labelled UTC, so a value at 14:30 is stored as 00:00 of the same day. The
                // check above compares the incoming untruncated value, so sending 14:30 again over
                // a stored midnight reassigns and raises the event.
                dataInicio = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                OnPropertyChanged(nameof(DataInicio));
            }
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public DateTime DataTermino
        {
            get => dataTermino;
            set
            {
                if (DateTime.Equals(dataTermino, value))
                    return;

                dataTermino = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                OnPropertyChanged(nameof(DataTermino));
            }
        }

        [DataMember(Name = "K", EmitDefaultValue = false)]
        public bool Ativo
        {
            get => ativo;
            set
            {
                if (ativo == value)
                    return;

                ativo = value;
                // Situacao is derived from Ativo, so bound views showing the text label refresh
                // together with the flag.
                OnPropertyChanged(nameof(Situacao));
                OnPropertyChanged(nameof(Ativo));
            }
        }

        [DataMember(Name = "L", EmitDefaultValue = false)]
        public string NomeDoProjeto
        {
            get => nomeDoProjeto;
            set
            {
                if (string.Equals(nomeDoProjeto, value, StringComparison.Ordinal))
                    return;

                nomeDoProjeto = value;
                OnPropertyChanged(nameof(NomeDoProjeto));
            }
        }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        public string SituacaoDoProjeto
        {
            get => situacaoDoProjeto;
            set
            {
                if (string.Equals(situacaoDoProjeto, value, StringComparison.Ordinal))
                    return;

                situacaoDoProjeto = value;
                OnPropertyChanged(nameof(SituacaoDoProjeto));
            }
        }

        [DataMember(Name = "N", EmitDefaultValue = false)]
        public string NomeDoIndiceDeReajuste
        {
            get => nomeDoIndiceDeReajuste;
            set
            {
                if (string.Equals(nomeDoIndiceDeReajuste, value, StringComparison.Ordinal))
                    return;

                nomeDoIndiceDeReajuste = value;
                OnPropertyChanged(nameof(NomeDoIndiceDeReajuste));
            }
        }

        [DataMember(Name = "O", EmitDefaultValue = false)]
        public Nullable<DateTime> DataDoUltimoReajuste
        {
            get => dataDoUltimoReajuste;
            set
            {
                if (Nullable.Equals(dataDoUltimoReajuste, value))
                    return;

                // A null stays null; only a present value is relabelled as UTC, again without
                // conversion.
                dataDoUltimoReajuste = value.HasValue
                    ? DateTime.SpecifyKind(value.Value, DateTimeKind.Utc)
                    : (Nullable<DateTime>)null;
                OnPropertyChanged(nameof(DataDoUltimoReajuste));
            }
        }

        [DataMember(Name = "P", EmitDefaultValue = false)]
        public string FormaDeCobranca
        {
            get => formaDeCobranca;
            set
            {
                if (string.Equals(formaDeCobranca, value, StringComparison.Ordinal))
                    return;

                formaDeCobranca = value;
                OnPropertyChanged(nameof(FormaDeCobranca));
            }
        }

        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public string Observacao
        {
            get => observacao;
            set
            {
                if (string.Equals(observacao, value, StringComparison.Ordinal))
                    return;

                observacao = value;
                OnPropertyChanged(nameof(Observacao));
            }
        }

        [DataMember(Name = "R", EmitDefaultValue = false)]
        public string NomeDoCliente
        {
            get => nomeDoCliente;
            set
            {
                if (string.Equals(nomeDoCliente, value, StringComparison.Ordinal))
                    return;

                nomeDoCliente = value;
                OnPropertyChanged(nameof(NomeDoCliente));
            }
        }

        [DataMember(Name = "S", EmitDefaultValue = false)]
        public string NomeDaUnidadeDeNegocio
        {
            get => nomeDaUnidadeDeNegocio;
            set
            {
                if (string.Equals(nomeDaUnidadeDeNegocio, value, StringComparison.Ordinal))
                    return;

                nomeDaUnidadeDeNegocio = value;
                OnPropertyChanged(nameof(NomeDaUnidadeDeNegocio));
            }
        }

        [DataMember(Name = "T", EmitDefaultValue = false)]
        public string NomeDoRepresentante
        {
            get => nomeDoRepresentante;
            set
            {
                if (string.Equals(nomeDoRepresentante, value, StringComparison.Ordinal))
                    return;

                nomeDoRepresentante = value;
                OnPropertyChanged(nameof(NomeDoRepresentante));
            }
        }

        [DataMember(Name = "U", EmitDefaultValue = false)]
        public string NomeDaEmpresa
        {
            get => nomeDaEmpresa;
            set
            {
                if (string.Equals(nomeDaEmpresa, value, StringComparison.Ordinal))
                    return;

                nomeDaEmpresa = value;
                OnPropertyChanged(nameof(NomeDaEmpresa));
            }
        }

        [DataMember(Name = "V", EmitDefaultValue = false)]
        public decimal ValorFaturado
        {
            get => valorFaturado;
            set
            {
                if (decimal.Equals(valorFaturado, value))
                    return;

                valorFaturado = value;
                OnPropertyChanged(nameof(ValorFaturado));
            }
        }

        [DataMember(Name = "W", EmitDefaultValue = false)]
        public decimal ValorRecebido
        {
            get => valorRecebido;
            set
            {
                if (decimal.Equals(valorRecebido, value))
                    return;

                valorRecebido = value;
                OnPropertyChanged(nameof(ValorRecebido));
            }
        }

        [DataMember(Name = "X", EmitDefaultValue = false)]
        public BindingList<ItemDTO> Itens
        {
            get => itens;
            set
            {
                if (Equals(itens, value))
                    return;

                itens = value;
                // Valor and FormaDeRemuneracao are both computed from Itens, so replacing the
                // whole list announces them too. Adding or removing through the list itself goes
                // through BindingList's own ListChanged notification instead of this setter.
                OnPropertyChanged(nameof(Valor));
                OnPropertyChanged(nameof(FormaDeRemuneracao));
                OnPropertyChanged(nameof(Itens));
            }
        }

        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public List<ItemDTO> ItensExcluidos
        {
            get => itensExcluidos;
            set
            {
                if (Equals(itensExcluidos, value))
                    return;

                itensExcluidos = value;
                OnPropertyChanged(nameof(ItensExcluidos));
            }
        }

        [IgnoreDataMember]
        public bool Integracao
        {
            get => integracao;
            set
            {
                if (integracao == value)
                    return;

                integracao = value;
                OnPropertyChanged(nameof(Integracao));
            }
        }

        #endregion

        /// <summary>
        /// The attribute targets the compiler-generated backing field of the event, keeping
        /// subscribers out of any field-based serialization of this instance.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; the null-conditional call makes it a no-op
        /// when nothing has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Text label for the Ativo flag; the Ativo setter announces it.
        /// </summary>
        public string Situacao => Ativo ? "Ativo" : "Inativo";

        /// <summary>
        /// NumeroContrato null or empty with Id 12345 gives "12,345" under an English culture or
        /// "12.345" under pt-BR, because the group separator comes from the current culture. Id 0
        /// gives "0". Any non-empty NumeroContrato is returned unchanged.
        /// </summary>
        public string CodigoOuNumeroDoContrato => string.IsNullOrEmpty(NumeroContrato) ? Id.ToString("#,##0") : NumeroContrato;

        // soma os valores dos itens, se não houver apenas 1 forma de remuneração diferente de orçamento este valor será "null"
        public Nullable<decimal> Valor
        {
            get
            {
                // Examples: two items with different forms give null, because there are two
                // distinct forms. Two items sharing a form other than "Orçamento" give null,
                // because there is more than one item and the first is not "Orçamento". Two
                // "Orçamento" items give their ValorTotal summed. A single item of any form gives
                // its ValorTotal. An empty list gives 0.
                if (Itens == null)
                    return null;

                // When the second test runs, the first has already found at most one distinct
                // form. Itens.First() is only reached when Count > 1, thanks to the short-circuit
                // &&, so an empty list never calls it.
                if (Itens.Select(i => i.FormaDeRemuneracao).Distinct().Count() > 1 ||
                    Itens.Count > 1 && Itens.First().FormaDeRemuneracao != "Orçamento")
                {
                    return null;
                }

                // Sums the ValorTotal entered on each item, not the items' ValorTotalDasParcelas.
                return Itens.Sum(i => i.ValorTotal);
            }
        }

        public string FormaDeRemuneracao
        {
            get
            {
                if (Itens == null)
                    return null;

                // Duplicates are removed before joining, so three items sharing one form yield
                // that form once. The list and the "," separator are then handed to
                // MyString.FromList to build the text.
                var formasDeRemuneracao = Itens.Select(i => i.FormaDeRemuneracao).Distinct().ToList();

                return MyString.FromList(formasDeRemuneracao, ",");
            }
        }

        public void AdicionaItens(IEnumerable<ItemDTO> itens)
        {
            // Items are appended as given; neither this method nor AdicionaItem sets item.Contrato
            // or relinks installments, which VinculaItens does.
            foreach (ItemDTO item in itens)
            {
                Itens.Add(item);
            }
        }

        /// <summary>
        /// Adiciona o item na coleção de itens
        /// </summary>
        /// <param name="item">O item que será adicionado na coleção de itens do contrato</param>
        public void AdicionaItem(ItemDTO item)
        {
            // BindingList raises ListChanged on the add, so grids bound to Itens show the new row.
            Itens.Add(item);
        }

        public void ExcluiItem(ItemDTO item)
        {
            // Only items already persisted (positive Id) are remembered for deletion. Removing an
            // item with Id 42 leaves it in ItensExcluidos, while one created on screen with Id 0
            // is just dropped. ItemDTO does not override Equals, so Remove needs the same instance
            // that is in the list.
            if (item.Id > 0)
            {
                ItensExcluidos.Add(item);
            }

            Itens.Remove(item);
        }

        /// <summary>
        /// Refaz o vinculo de parcela->item e de intem->contrato.
        /// </summary>
        public void VinculaItens()
        {
            // Used after the contract is rebuilt from serialized data, because Item and Contrato
            // are IgnoreDataMember and arrive null. For each item it points every installment back
            // at the item and points the item at this contract. It then recomputes
            // ValorTotalDasParcelas from the installments that actually arrived.
            foreach (var item in Itens)
            {
                foreach (ParcelaDTO parcela in item.Parcelas)
                {
                    parcela.Item = item;
                }

                item.Contrato = this;
                item.CalculaValorTotalDasParcelas();
            }
        }

        public bool ContemParcelasFaturadas()
        {
            // A null item list, possible after deserialization, counts as having no invoiced
            // installments.
            if (Itens == null)
                return false;
            
            foreach (var i in Itens)
            {
                // Returns as soon as one item reports an installment in "Faturado" or
                // "Compensado"; an empty list falls through to false.
                if (i.ContemParcelasFaturadas())
                    return true;
            }

            return false;
        }

        #region CLASSES INTERNAS

        /// <summary>
        /// Contract line item. It holds service and billing data and owns its installments. It
        /// keeps ValorTotalDasParcelas in step with them and pushes the payer id to them when it
        /// changes. Copia and Clona duplicate an item together with its installments.
        /// </summary>
        [DataContract(Name = "DC015", Namespace = "")]
        public class ItemDTO : INotifyPropertyChanged
        {
            #region PROPRIEDADES DE SERIALIZAÇÃO

            private int id;
            private byte[] timeStamp;
            private int idServico;
            private string descricaoParaNF;
            private string formaDeRemuneracao;
            private decimal valorTotal;
            private int diaDeVencimento;
            private Nullable<DateTime> vencimentoPrimeiraFatura;
            private decimal comissao;
            private int idSacado;
            private int idContaDeReceita;
            private string nomeDoSacado;
            private string nomeDoServico;
            private string nomeDaContaDeReceita;
            private string numeroContrato;
            private string abreviaturaDaUnidadeDeMedida;
            private decimal valorTotalDasParcelas;
            private Nullable<int> idUnidadeDeMedida;
            private bool faturamentoPorOrcamento;
            private string nomeDoProjeto;
            /// <summary>
            /// Installments of this item. A BindingList is used, so grids bound to it follow
            /// additions and removals.
            /// </summary>
            private BindingList<ParcelaDTO> parcelas = new BindingList<ParcelaDTO>();
            /// <summary>
            /// Receives only installments with a positive Id removed through ExcluiParcela or
            /// ExcluiParcelasNaoFaturadas.
            /// </summary>
            private List<ParcelaDTO> parcelasExcluidas = new List<ParcelaDTO>();
            private Nullable<int> idServicoNBS;
            private Nullable<int> idServicoISS;
            private bool ativo;
            private int idContrato;
            /// <summary>
            /// Back-reference to the owning contract. It is set by VinculaItens or copied by Copia,
            /// and never serialized.
            /// </summary>
            private ContratoDeServicosDTO contrato;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;

                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    if (Equals(timeStamp, value))
                        return;

                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdServico
            {
                get => idServico;
                set
                {
                    if (idServico == value)
                        return;

                    idServico = value;
                    OnPropertyChanged(nameof(IdServico));
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string DescricaoParaNF
            {
                get => descricaoParaNF;
                set
                {
                    if (string.Equals(descricaoParaNF, value, StringComparison.Ordinal))
                        return;

                    descricaoParaNF = value;
                    OnPropertyChanged(nameof(DescricaoParaNF));
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string FormaDeRemuneracao
            {
                get => formaDeRemuneracao;
                set
                {
                    if (string.Equals(formaDeRemuneracao, value, StringComparison.Ordinal))
                        return;

                    formaDeRemuneracao = value;
                    OnPropertyChanged(nameof(FormaDeRemuneracao));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal ValorTotal
            {
                get => valorTotal;
                set
                {
                    if (decimal.Equals(valorTotal, value))
                        return;

                    valorTotal = value;
                    OnPropertyChanged(nameof(ValorTotal));
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int DiaDeVencimento
            {
                get => diaDeVencimento;
                set
                {
                    if (diaDeVencimento == value)
                        return;

                    diaDeVencimento = value;
                    OnPropertyChanged(nameof(DiaDeVencimento));
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public Nullable<DateTime> VencimentoPrimeiraFatura
            {
                get => vencimentoPrimeiraFatura;
                set
                {
                    if (Nullable.Equals(vencimentoPrimeiraFatura, value))
                        return;

                    vencimentoPrimeiraFatura = value.HasValue
                        ? DateTime.SpecifyKind(value.Value.Date, DateTimeKind.Utc)
                        : (Nullable<DateTime>)null;
                    OnPropertyChanged(nameof(VencimentoPrimeiraFatura));
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public decimal Comissao
            {
                get => comissao;
                set
                {
                    if (decimal.Equals(comissao, value))
                        return;

                    comissao = value;
                    OnPropertyChanged(nameof(Comissao));
                }
            }

            /// <summary>
            /// Esta propriedade foi criada para que no set da mesma haja a atualização do Nome
            /// do sacado nas parcelas.
            /// </summary>
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int IdSacado
            {
                // Returns early on an unchanged id, so installments are only rewritten on a real
                // change.
                get => idSacado;
                set
                {
                    if (value == idSacado)
                        return;

                    idSacado = value;
                    OnPropertyChanged(nameof(IdSacado));
                    // Runs after the new id is stored and copies it, together with the item's
                    // current NomeDoSacado, to the installments. The name pushed is whatever the
                    // item holds at that moment, so a caller wanting the new name on the
                    // installments must set NomeDoSacado before IdSacado.
                    atualizaSacadoDasParcelas();
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public int IdContaDeReceita
            {
                get => idContaDeReceita;
                set
                {
                    if (idContaDeReceita == value)
                        return;

                    idContaDeReceita = value;
                    OnPropertyChanged(nameof(IdContaDeReceita));
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NomeDoSacado
            {
                get => nomeDoSacado;
                set
                {
                    if (string.Equals(nomeDoSacado, value, StringComparison.Ordinal))
                        return;

                    nomeDoSacado = value;
                    OnPropertyChanged(nameof(NomeDoSacado));
                }
            }

            [DataMember(Name = "M", EmitDefaultValue = false)]
            public string NomeDoServico
            {
                get => nomeDoServico;
                set
                {
                    if (string.Equals(nomeDoServico, value, StringComparison.Ordinal))
                        return;

                    nomeDoServico = value;
                    OnPropertyChanged(nameof(NomeDoServico));
                }
            }

            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string NomeDaContaDeReceita
            {
                get => nomeDaContaDeReceita;
                set
                {
                    if (string.Equals(nomeDaContaDeReceita, value, StringComparison.Ordinal))
                        return;

                    nomeDaContaDeReceita = value;
                    OnPropertyChanged(nameof(NomeDaContaDeReceita));
                }
            }

            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string NumeroContrato
            {
                get => numeroContrato;
                set
                {
                    if (string.Equals(numeroContrato, value, StringComparison.Ordinal))
                        return;

                    numeroContrato = value;
                    OnPropertyChanged(nameof(NumeroContrato));
                }
            }

            [DataMember(Name = "P", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida
            {
                get => abreviaturaDaUnidadeDeMedida;
                set
                {
                    if (string.Equals(abreviaturaDaUnidadeDeMedida, value, StringComparison.Ordinal))
                        return;

                    abreviaturaDaUnidadeDeMedida = value;
                    OnPropertyChanged(nameof(AbreviaturaDaUnidadeDeMedida));
                }
            }

            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public decimal ValorTotalDasParcelas
            {
                get => valorTotalDasParcelas;
                set
                {
                    if (decimal.Equals(valorTotalDasParcelas, value))
                        return;

                    valorTotalDasParcelas = value;
                    OnPropertyChanged(nameof(ValorTotalDasParcelas));
                }
            }

            [DataMember(Name = "R", EmitDefaultValue = false)]
            public Nullable<int> IdUnidadeDeMedida
            {
                get => idUnidadeDeMedida;
                set
                {
                    if (Nullable.Equals(idUnidadeDeMedida, value))
                        return;

                    idUnidadeDeMedida = value;
                    OnPropertyChanged(nameof(IdUnidadeDeMedida));
                }
            }

            /// <summary>
            /// Indica que os valores das parcelas deste deverão ser preenchidos quando for emitida uma nota fiscal
            /// por orçamento
            /// </summary>
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public bool FaturamentoPorOrcamento
            {
                get => faturamentoPorOrcamento;
                // The setter is private, so code outside this class cannot assign the flag;
                // DataContractSerializer can still fill it when reading data.
                private set
                {
                    if (faturamentoPorOrcamento == value)
                        return;

                    faturamentoPorOrcamento = value;
                    OnPropertyChanged(nameof(FaturamentoPorOrcamento));
                }
            }

            [DataMember(Name = "T", EmitDefaultValue = false)]
            public string NomeDoProjeto
            {
                get => nomeDoProjeto;
                set
                {
                    if (string.Equals(nomeDoProjeto, value, StringComparison.Ordinal))
                        return;

                    nomeDoProjeto = value;
                    OnPropertyChanged(nameof(NomeDoProjeto));
                }
            }

            [DataMember(Name = "U", EmitDefaultValue = false)]
            public BindingList<ParcelaDTO> Parcelas
            {
                get => parcelas;
                set
                {
                    if (Equals(parcelas, value))
                        return;

                    parcelas = value;
                    OnPropertyChanged(nameof(Parcelas));
                }
            }

            [DataMember(Name = "V", EmitDefaultValue = false)]
            public List<ParcelaDTO> ParcelasExcluidas
            {
                get => parcelasExcluidas;
                set
                {
                    if (Equals(parcelasExcluidas, value))
                        return;

                    parcelasExcluidas = value;
                    OnPropertyChanged(nameof(ParcelasExcluidas));
                }
            }

            /// <summary>
            /// O código do serviço na Nota Brasileira de Serviços
            /// </summary>
            [DataMember(Name = "W", EmitDefaultValue = false)]
            public Nullable<int> IdServicoNBS
            {
                get => idServicoNBS;
                set
                {
                    if (Nullable.Equals(idServicoNBS, value))
                        return;

                    idServicoNBS = value;
                    OnPropertyChanged(nameof(IdServicoNBS));
                }
            }

            /// <summary>
            /// O código do serviço para ser utilizado na retenção de ISS
            /// </summary>
            [DataMember(Name = "X", EmitDefaultValue = false)]
            public Nullable<int> IdServicoISS
            {
                get => idServicoISS;
                set
                {
                    if (Nullable.Equals(idServicoISS, value))
                        return;

                    idServicoISS = value;
                    OnPropertyChanged(nameof(IdServicoISS));
                }
            }

            [DataMember(Name = "Y", EmitDefaultValue = false)]
            public bool Ativo
            {
                get => ativo;
                set
                {
                    if (ativo == value)
                        return;

                    ativo = value;
                    // Situacao is computed from Ativo, so both are announced.
                    OnPropertyChanged(nameof(Situacao));
                    OnPropertyChanged(nameof(Ativo));
                }
            }

            /// <summary>
            /// Not serialized; Copia carries it between item objects.
            /// </summary>
            [IgnoreDataMember]
            public int IdContrato
            {
                get => idContrato;
                set
                {
                    if (idContrato == value)
                        return;

                    idContrato = value;
                    OnPropertyChanged(nameof(IdContrato));
                }
            }

            /// <summary>
            /// Esta propriedade foi criada pois o Contrato tem a Lista de ItemDTO, assim
            /// este Item necessita como não ser serializado como lista,
            /// isto ocasionava erro quando eu chamava o metodo AdicionaContrato do DataService
            /// </summary>
            [IgnoreDataMember]
            public ContratoDeServicosDTO Contrato
            {
                get => contrato;
                set
                {
                    if (Equals(contrato, value))
                        return;

                    contrato = value;
                    OnPropertyChanged(nameof(Contrato));
                }
            }

            #endregion

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            public string Situacao => Ativo ? "Ativo" : "Inativo";

            #region STATIC

            /// <summary>
            /// Copies item fields from origem onto destino in place. Members not assigned here,
            /// such as IdUnidadeDeMedida, NomeDoProjeto, FaturamentoPorOrcamento and
            /// ParcelasExcluidas, keep destino's values. ValorTotalDasParcelas is rebuilt by
            /// AdicionaParcela below. The Contrato reference is shared, not duplicated.
            /// </summary>
            public static void Copia(
                ContratoDeServicosDTO.ItemDTO origem,
                ContratoDeServicosDTO.ItemDTO destino)
            {
                destino.Id = origem.Id;
                destino.IdContrato = origem.IdContrato;
                destino.IdServico = origem.IdServico;
                destino.DescricaoParaNF = origem.DescricaoParaNF;
                destino.FormaDeRemuneracao = origem.FormaDeRemuneracao;
                destino.ValorTotal = origem.ValorTotal;
                destino.NomeDoServico = origem.NomeDoServico;
                destino.TimeStamp = origem.TimeStamp;
                destino.DiaDeVencimento = origem.DiaDeVencimento;
                destino.NumeroContrato = origem.NumeroContrato;
                destino.AbreviaturaDaUnidadeDeMedida = origem.AbreviaturaDaUnidadeDeMedida;
                destino.Comissao = origem.Comissao;
                destino.VencimentoPrimeiraFatura = origem.VencimentoPrimeiraFatura;
                // IdSacado is assigned before NomeDoSacado, so its setter pushes destino's
                // previous name to destino's current installments. Those installments are cleared
                // and rebuilt from origem right below, which overwrites that.
                destino.IdSacado = origem.IdSacado;
                destino.IdContaDeReceita = origem.IdContaDeReceita;
                destino.NomeDoSacado = origem.NomeDoSacado;
                destino.NomeDaContaDeReceita = origem.NomeDaContaDeReceita;
                destino.IdServicoISS = origem.IdServicoISS;
                destino.IdServicoNBS = origem.IdServicoNBS;
                destino.Ativo = origem.Ativo;
                destino.Contrato = origem.Contrato;

                // Para fazer a copia das parcelas o procedimento é diferente, pois é preciso garantir que a referência do objeto
                // que este note no origem permaneça intocado durante este processo. Isto é necessário pois em muitos lugares estas
                // referências são armazenadas em memória, como na tela de "mapa de faturamento" onde é possível dar vários cliques em
                // um botão para editar as parcelas, caso a referência muda, desta forma, unica que a tela vê é efetuada alteração, mas
                // no objeto em memória está sem os valores alterados.
                var dict = destino.Parcelas.Where(p => p.Id > 0).ToDictionary(p => p.Id);
                // The dictionary is built before clearing, and ToDictionary throws if destino
                // holds two installments with the same positive Id. Installments with Id 0 in
                // destino are not kept, and cleared installments are not added to
                // ParcelasExcluidas.
                destino.Parcelas.Clear();
                foreach (ParcelaDTO parcela in origem.Parcelas)
                {
                    // Suppose destino holds Ids 5 and 7 plus a new one with Id 0, and origem holds
                    // 5, 9 and a new one. The result is the same object that held 5, overwritten
                    // from origem, followed by fresh objects for 9 and for origem's new
                    // installment. The old objects for 7 and Id 0 are dropped.
                    ParcelaDTO novaParcela = (parcela.Id > 0 && dict.ContainsKey(parcela.Id)) ? dict[parcela.Id] : new ParcelaDTO();
                    // ParcelaDTO.Copia sets Item to origem's item before assigning Valor, so the
                    // recalculation it triggers runs on origem's item, not destino.
                    ParcelaDTO.Copia(parcela, novaParcela);
                    // Must follow Copia: AdicionaParcela reassigns Item to destino, replacing the
                    // link copied from origem, and recomputes destino's total.
                    destino.AdicionaParcela(novaParcela);
                }
            }

            #endregion

            /// <summary>
            /// Starts from an empty item, so the dictionary in Copia is empty and every installment
            /// comes out as a new ParcelaDTO. Contrato stays shared with this item.
            /// </summary>
            public ItemDTO Clona()
            {
                ItemDTO novoItemDTO = new ItemDTO();
                Copia(this, novoItemDTO);

                return novoItemDTO;
            }

            public void AdicionaParcelas(IEnumerable<ParcelaDTO> parcelas)
            {
                foreach (ParcelaDTO parcela in parcelas)
                {
                    // Each installment is linked to this item before it is added, so its later
                    // Valor edits reach this item's total.
                    parcela.Item = this;
                    Parcelas.Add(parcela);
                }

                // Recomputed once after the loop rather than once per installment.
                CalculaValorTotalDasParcelas();
            }

            public void AdicionaParcela(ParcelaDTO parcela)
            {
                // Linked before adding so later Valor edits on the installment update this item's
                // total.
                parcela.Item = this;
                Parcelas.Add(parcela);
                CalculaValorTotalDasParcelas();
            }

            public void SubstituiParcela(ParcelaDTO parcelaAtual, ParcelaDTO novaParcela)
            {
                // ParcelaDTO does not override Equals, so IndexOf matches by reference; an
                // installment not in the list leaves everything unchanged. Only the slot changes:
                // novaParcela.Item is left as the caller set it, and parcelaAtual is not recorded
                // in ParcelasExcluidas.
                int index = Parcelas.IndexOf(parcelaAtual);

                if (index < 0)
                    return;

                Parcelas[index] = novaParcela;
                CalculaValorTotalDasParcelas();
            }

            public void ExcluiParcela(ParcelaDTO parcela)
            {
                // An installment with any non-null invoice number, even an empty string, is kept,
                // and the call returns without touching the total.
                if (parcela.NumeroDaNotaFiscal != null)
                    return;

                if (parcela.Id > 0)
                {
                    // Only saved installments (positive Id) are remembered for deletion; unsaved
                    // ones simply leave the list.
                    ParcelasExcluidas.Add(parcela);
                }

                Parcelas.Remove(parcela);
                CalculaValorTotalDasParcelas();
            }

            /// <summary>
            /// Remove da lista todas as parcelas que ainda não foram faturadas nem compensadas
            /// </summary>
            public void ExcluiParcelasNaoFaturadas()
            {
                // Situacao values other than "Faturado" or "Compensado", including null, count as
                // not invoiced. The matches are materialized with ToList first because removing
                // from Parcelas while a query over it is being enumerated would invalidate the
                // enumeration.
                var excluidas = Parcelas.Where(p => p.Situacao != "Faturado" && p.Situacao != "Compensado").ToList();
                
                foreach (ParcelaDTO parcela in excluidas)
                {
                    Parcelas.Remove(parcela);
                }

                // Of the removed installments, only those with a positive Id are recorded for
                // deletion; unsaved ones are simply gone.
                excluidas = excluidas.Where(p => p.Id > 0).ToList();
                ParcelasExcluidas.AddRange(excluidas);

                CalculaValorTotalDasParcelas();
            }

            public void CalculaValorTotalDasParcelas()
            {
                // An empty list gives 0; installments of 100 and 250.50 give 350.50. Each
                // installment's Valor setter also calls this through its Item link, and the
                // ValorTotalDasParcelas setter raises only on a changed sum.
                ValorTotalDasParcelas = Parcelas.Select(p => p.Valor).Sum();
            }

            public bool ContemParcelasFaturadas()
            {
                if (Parcelas == null)
                    return false;

                // A null list is treated as having none; a single match is enough to return true.
                return Parcelas.Where(p => p.Situacao == "Faturado" || p.Situacao == "Compensado").Any();
            }

            private void atualizaSacadoDasParcelas()
            {
                // Parcelas can be null when the item was rebuilt by the serializer without that
                // member.
                if (Parcelas == null)
                    return;

                foreach (ParcelaDTO parcela in Parcelas)
                {
                    // Installments already on the new id are skipped, so their NomeDoSacado is
                    // left as it is.
                    if (parcela.IdSacado == IdSacado)
                        continue;

                    parcela.IdSacado = IdSacado;
                    parcela.NomeDoSacado = NomeDoSacado;
                }
            }
        }

        /// <summary>
        /// Installment of an item: due date, status, invoice number, value and payer. Its Item link
        /// lets value edits update the owning item's total. VencimentoFormatado offers the due date
        /// as text for editing.
        /// </summary>
        [DataContract(Name = "DC016", Namespace = "")]
        public class ParcelaDTO : INotifyPropertyChanged
        {
            #region PROPRIEDADES DE SERIALIZAÇÃO

            private int id;
            private byte[] timeStamp;
            private DateTime dataDeVencimento;
            private string situacao;
            private string numeroDaNotaFiscal;
            private decimal valor;
            private int idSacado;
            private string nomeDoSacado;
            /// <summary>
            /// Owning item, not serialized; set by AdicionaParcela, AdicionaParcelas, VinculaItens
            /// and Copia.
            /// </summary>
            private ContratoDeServicosDTO.ItemDTO item;
            private int idItem;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value)
                        return;

                    id = value;
                    OnPropertyChanged(nameof(Id));
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    if (Equals(timeStamp, value))
                        return;

                    timeStamp = value;
                    OnPropertyChanged(nameof(TimeStamp));
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDeVencimento
            {
                get => dataDeVencimento;
                set
                {
                    if (DateTime.Equals(dataDeVencimento, value))
                        return;

                    // Stored as midnight and labelled UTC. VencimentoFormatado is announced too,
                    // since it is the text form of this date.
                    dataDeVencimento = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                    OnPropertyChanged(nameof(VencimentoFormatado));
                    OnPropertyChanged(nameof(DataDeVencimento));
                }
            }
            
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Situacao
            {
                get => situacao;
                set
                {
                    if (string.Equals(situacao, value, StringComparison.Ordinal))
                        return;

                    situacao = value;
                    OnPropertyChanged(nameof(Situacao));
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NumeroDaNotaFiscal
            {
                get => numeroDaNotaFiscal;
                set
                {
                    if (string.Equals(numeroDaNotaFiscal, value, StringComparison.Ordinal))
                        return;

                    numeroDaNotaFiscal = value;
                    OnPropertyChanged(nameof(NumeroDaNotaFiscal));
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal Valor
            {
                get => valor;
                set
                {
                    if (decimal.Equals(valor, value))
                        return;

                    valor = value;
                    OnPropertyChanged(nameof(Valor));

                    // Keeps the owning item's ValorTotalDasParcelas in step with edits; an
                    // installment without an item link just stores the value.
                    if (Item != null)
                        Item.CalculaValorTotalDasParcelas();
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdSacado
            {
                get => idSacado;
                set
                {
                    if (idSacado == value)
                        return;

                    idSacado = value;
                    OnPropertyChanged(nameof(IdSacado));
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public string NomeDoSacado
            {
                get => nomeDoSacado;
                set
                {
                    if (string.Equals(nomeDoSacado, value, StringComparison.Ordinal))
                        return;

                    nomeDoSacado = value;
                    OnPropertyChanged(nameof(NomeDoSacado));
                }
            }

            [IgnoreDataMember]
            public ContratoDeServicosDTO.ItemDTO Item
            {
                get => item;
                set
                {
                    if (Equals(item, value))
                        return;

                    item = value;
                    OnPropertyChanged(nameof(Item));
                }
            }

            /// <summary>
            /// Not serialized; carried between objects only by Copia.
            /// </summary>
            [IgnoreDataMember]
            public int IdItem
            {
                get => idItem;
                set
                {
                    if (idItem == value)
                        return;

                    idItem = value;
                    OnPropertyChanged(nameof(IdItem));
                }
            }

            #endregion

            /// <summary>
            /// As on the contract, this keeps subscribers out of field-based serialization.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            [IgnoreDataMember] 
            public string VencimentoFormatado
            {
                // "/" in a custom format string is replaced by the current culture's date
                // separator, so the text follows day, month, year order with that separator.
                get => DataDeVencimento.ToString("dd/MM/yyyy");
                set
                {
                    // Comparing against the current formatted text skips parsing when the same
                    // date text is entered again.
                    if (string.Equals(VencimentoFormatado, value, StringComparison.Ordinal))
                        return;

                    // Assigning DataDeVencimento raises VencimentoFormatado only when the parsed
                    // date differs. The next line raises it in every case, so the bound text is
                    // refreshed even when the date did not change.
                    DataDeVencimento = MyDate.FormatAndParse(value);
                    OnPropertyChanged(nameof(VencimentoFormatado));
                }
            }

            #region STATIC

            /// <summary>
            /// Overwrites destino's fields from origem in place, keeping destino's object identity.
            /// Item is assigned first, so the Valor assignment recalculates the total of origem's
            /// item. Callers that move destino under another item, as ItemDTO.Copia does through
            /// AdicionaParcela, replace the link afterwards.
            /// </summary>
            public static void Copia(
                ContratoDeServicosDTO.ParcelaDTO origem, 
                ContratoDeServicosDTO.ParcelaDTO destino)
            {
                // Sets the link before Valor so the Valor setter has an item to recalculate.
                destino.Item = origem.Item;
                destino.DataDeVencimento = origem.DataDeVencimento;
                destino.Id = origem.Id;
                destino.IdItem = origem.IdItem;
                destino.NumeroDaNotaFiscal = origem.NumeroDaNotaFiscal;
                destino.Situacao = origem.Situacao;
                destino.TimeStamp = origem.TimeStamp;
                destino.Valor = origem.Valor;
                destino.IdSacado = origem.IdSacado;
                destino.NomeDoSacado = origem.NomeDoSacado;
            }

            #endregion

            /// <summary>
            /// The clone shares Item with this installment but is not added to that item's
            /// Parcelas, so it does not count toward that item's total until it is added.
            /// </summary>
            public ParcelaDTO Clona()
            {
                var novoItemParcelaDTO = new ContratoDeServicosDTO.ParcelaDTO();
                Copia(this, novoItemParcelaDTO);

                return novoItemParcelaDTO;
            }
        }

        #endregion
    }
}
