/*
 * Holds one grain classification record: header data from a weighing, the soy test answers, and a
 * list of discount items, one per classification variable. Each setter returns early when the
 * value is unchanged; otherwise it stores the value and raises PropertyChanged. Setters of values
 * that feed derived properties also raise the derived names: base raises net, items raise discount
 * and net, and type raises the four Is flags. Net quantity is the base minus the sum of the item
 * discounts. Copia and Clona copy the header fields and clone each item, so a copy shares no item
 * instances with its source. BOChanged lets the record take its Id from another object through
 * that object's PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataTransfer.Interfaces;

namespace DataTransfer.DTO
{
    public class ClassificacaoDeProdutoDTO : IResultadoDeClassificacaoDeGraos, INotifyPropertyChanged
    {
        #region Campos

        /// <summary>
        /// The attribute targets the event's backing delegate field, so subscribers are not
        /// serialized along with the record.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        DateTime dataEHora;
        int id;
        byte[] timestamp;
        int idCultura;
        int? idFazenda;
        int? idFornecedor;
        int idTabela;
        int? idPesagem;
        int? quantidadeBase;
        string placaDoVeiculo;
        string nomeDaCultura;
        string nomeDaFazenda;
        string nomeDoFornecedor;
        string nomeDaTabela;
        string prefixoDaBalanca;
        int? numeroDoTicket;
        string tipo;
        bool declarouSojaIntacta;
        string numeroTesteSojaIntacta;
        bool testeSojaIntactaPositivo;
        /// <summary>
        /// Only replacing this list raises notifications; adding, removing or editing items in
        /// place does not update QuantidadeDesconto or QuantidadeLiquida for subscribers.
        /// </summary>
        List<Item> itens;
        NotaFiscalDeSaidaDTO notaFiscalDeSaida;

        #endregion


        #region Propriedades


        public int Id
        {
            get { return this.id; }
            set
            {
                if (this.id == value) return;
                this.id = value;
                this.OnPropertyChanged(Ks.Id);
            }
        }


        public byte[] TimeStamp
        {
            get { return this.timestamp; }
            set
            {
                // Equals on arrays compares references, so a new array with the same bytes still
                // counts as a change and raises the notification.
                if (Equals(this.timestamp, value)) return;
                this.timestamp = value;
                this.OnPropertyChanged(Ks.TimeStamp);
            }
        }

        /// <summary>Guarda a data e hora (UTC) da classificação.</summary>
        public DateTime DataEHora
        {
            get { return this.dataEHora; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so a value with the same
                // ticks but a different Kind is treated as unchanged and keeps the stored Kind.
                if (DateTime.Equals(this.dataEHora, value)) return;
                // SpecifyKind relabels the value without converting it: a local 10:00 is stored as
                // 10:00 marked UTC, so callers must pass a value that is already in UTC.
                this.dataEHora = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.OnPropertyChanged(Ks.DataEHora);
            }
        }

        /// <summary>Guarda o Id da cultura em que a classificação foi feita.</summary>
        public int IdCultura
        {
            get { return this.idCultura; }
            set
            {
                if (this.idCultura == value) return;
                this.idCultura = value;
                this.OnPropertyChanged(Ks.IdCultura);
            }
        }

        /// <summary>Guarda o Id da fazenda do produto.</summary>
        public int? IdFazenda
        {
            get { return this.idFazenda; }
            set
            {
                if (Equals(this.idFazenda, value)) return;
                this.idFazenda = value;
                this.OnPropertyChanged(Ks.IdFazenda);
            }
        }

        /// <summary>
        /// Guarda o Id do fornecedor da classificação.
        /// </summary>
        public int? IdFornecedor
        {
            get { return this.idFornecedor; }
            set
            {
                if (Equals(this.idFornecedor, value)) return;
                this.idFornecedor = value;
                this.OnPropertyChanged(Ks.IdFornecedor);
            }
        }

        /// <summary>
        /// Guarda o Id da tabela utilizada na classificação.
        /// </summary>
        public int IdTabela
        {
            get { return this.idTabela; }
            set
            {
                if (this.idTabela == value) return;
                this.idTabela = value;
                this.OnPropertyChanged(Ks.IdTabela);
            }
        }

        /// <summary>
        /// Guarda o Id da pesagem que originou a classificação.
        /// </summary>
        public int? IdPesagem
        {
            get { return this.idPesagem; }
            set
            {
                if (Equals(this.idPesagem, value)) return;
                this.idPesagem = value;
                this.OnPropertyChanged(Ks.IdPesagem);
            }
        }

        /// <summary>
        /// Guarda o peso base, em quilogramas, da classificação.
        /// </summary>
        public int? QuantidadeBase
        {
            get { return this.quantidadeBase; }
            set
            {
                // Equals on int? treats two nulls as equal and null versus any number as
                // different.
                if (Equals(this.quantidadeBase, value)) return;
                this.quantidadeBase = value;
                // Net quantity is derived from the base, so its binding is told to refresh before
                // the base itself. Discount does not depend on the base and is not raised.
                this.OnPropertyChanged(Ks.QuantidadeLiquida);
                this.OnPropertyChanged(Ks.QuantidadeBase);
            }
        }

        /// <summary>Guarda a placa do veículo utilizado para realizar a pesagem.</summary>
        public string PlacaDoVeiculo
        {
            get { return this.placaDoVeiculo; }
            set
            {
                if (Equals(this.placaDoVeiculo, value)) return;
                this.placaDoVeiculo = value;
                this.OnPropertyChanged(Ks.PlacaDoVeiculo);
            }
        }

        /// <summary>
        /// Guarda o nome da cultura da classificação.
        /// </summary>
        public string NomeDaCultura
        {
            get { return this.nomeDaCultura; }
            set
            {
                if (Equals(this.nomeDaCultura, value)) return;
                this.nomeDaCultura = value;
                this.OnPropertyChanged(Ks.NomeDaCultura);
            }
        }

        /// <summary>
        /// Guarda o nome da fazenda do produto.
        /// </summary>
        public string NomeDaFazenda
        {
            get { return this.nomeDaFazenda; }
            set
            {
                if (Equals(this.nomeDaFazenda, value)) return;
                this.nomeDaFazenda = value;
                this.OnPropertyChanged(Ks.NomeDaFazenda);
            }
        }

        /// <summary>
        /// Guarda o nome do fornecedor da classificação.
        /// </summary>
        public string NomeDoFornecedor
        {
            get { return this.nomeDoFornecedor; }
            set
            {
                if (Equals(this.nomeDoFornecedor, value)) return;
                this.nomeDoFornecedor = value;
                this.OnPropertyChanged(Ks.NomeDoFornecedor);
            }
        }

        /// <summary>
        /// Guarda o nome da tabela utilizada na classificação.
        /// </summary>
        public string NomeDaTabela
        {
            get { return this.nomeDaTabela; }
            set
            {
                if (Equals(this.nomeDaTabela, value)) return;
                this.nomeDaTabela = value;
                this.OnPropertyChanged(Ks.NomeDaTabela);
            }
        }

        /// <summary>Guarda o prefixo da balança que efetuou a pesagem.</summary>
        public string PrefixoDaBalanca
        {
            get { return this.prefixoDaBalanca; }
            set
            {
                if (Equals(this.prefixoDaBalanca, value)) return;
                this.prefixoDaBalanca = value;
                this.OnPropertyChanged(Ks.PrefixoDaBalanca);
            }
        }

        /// <summary>Guarda o número do ticket de pesagem.</summary>
        public int? NumeroDoTicket
        {
            get { return this.numeroDoTicket; }
            set
            {
                if (Equals(this.numeroDoTicket, value)) return;
                this.numeroDoTicket = value;
                this.OnPropertyChanged(Ks.NumeroDoTicket);
            }
        }

        /// <summary>
        /// Valor a ser descontado, em quilogramas, do peso base da classificação. Calculado pela soma dos 
        /// descontos dos itens; zero quando não há itens.
        /// </summary>
        public int? QuantidadeDesconto
        {
            get
            {
                // A null or empty list yields 0 rather than null. With that, the getter always has
                // a value, and QuantidadeLiquida can only be null because of the base.
                if (this.Itens == null || 
                    !this.Itens.Any())
                    return 0;
                // Enumerable.Sum over int runs in a checked context and throws OverflowException
                // if the total passes int.MaxValue. Example: items with discounts of 30 and 12
                // give 42.
                return this.Itens.Sum(i => i.QuantidadeDesconto);
            }
        }

        /// <summary>
        /// Calculado pela subtração entre peso base e peso desconto.
        /// </summary>
        public int? QuantidadeLiquida
        {
            get
            {
                // Example: a base of 1000 and item discounts of 30 and 12 give 1000 − 42 = 958. A
                // discount larger than the base gives a negative result, and a null base gives
                // null.
                if (this.QuantidadeBase.HasValue && this.QuantidadeDesconto.HasValue)
                {
                    return this.QuantidadeBase.Value - this.QuantidadeDesconto.Value;
                }
                return null;
            }
        }

        /// <summary>
        /// Guarda o tipo da pesagem que originou a classificação.
        /// </summary>
        public string Tipo
        {
            get { return this.tipo; }
            set
            {
                // Ordinal comparison, so a change only in case or accents still counts as a new
                // type.
                if (string.Equals(this.tipo, value, StringComparison.Ordinal)) return;
                this.tipo = value;
                // The four Is flags are computed from Tipo and have no setters of their own, so
                // they are raised here before Tipo itself.
                this.OnPropertyChanged(Ks.IsRecepcaoDeProducaoPropria);
                this.OnPropertyChanged(Ks.IsRecepcao);
                this.OnPropertyChanged(Ks.IsRecepcaoDeProducaoDeTerceiros);
                this.OnPropertyChanged(Ks.IsExpedicao);
                this.OnPropertyChanged(Ks.Tipo);
            }
        }

        /// <summary>
        /// Indica se foi declarado a intacta.
        /// </summary>
        public bool DeclarouSojaIntacta
        {
            get { return this.declarouSojaIntacta; }
            set
            {
                if (this.declarouSojaIntacta == value) return;
                this.declarouSojaIntacta = value;
                this.OnPropertyChanged(Ks.DeclarouSojaIntacta);
            }
        }

        /// <summary>
        /// Número do teste da intacta.
        /// </summary>
        public string NumeroTesteSojaIntacta
        {
            get { return this.numeroTesteSojaIntacta; }
            set
            {
                // String == compares ordinally by value, so null and an empty string are different
                // values.
                if (this.numeroTesteSojaIntacta == value) return;
                this.numeroTesteSojaIntacta = value;
                this.OnPropertyChanged(Ks.NumeroTesteSojaIntacta);
            }
        }

        /// <summary>
        /// Indica se a resposta do teste da intacta foi "Positivo".
        /// </summary>
        public bool TesteSojaIntactaPositivo
        {
            get { return this.testeSojaIntactaPositivo; }
            set
            {
                if (this.testeSojaIntactaPositivo == value) return;
                this.testeSojaIntactaPositivo = value;
                this.OnPropertyChanged(Ks.TesteSojaIntactaPositivo);
            }
        }

        /// <summary>
        /// Lista de itens com os valores de desconto de cada variável da classificação.
        /// </summary>
        public List<Item> Itens
        {
            get { return this.itens; }
            set
            {
                // Reference comparison: assigning the same list instance raises nothing, even
                // after its contents have changed.
                if (Equals(this.itens, value)) return;
                this.itens = value;
                // Discount and net both depend on the list, so their bindings are refreshed along
                // with Itens.
                this.OnPropertyChanged(Ks.QuantidadeDesconto);
                this.OnPropertyChanged(Ks.QuantidadeLiquida);
                this.OnPropertyChanged(Ks.Itens);
            }
        }

        /// <summary>
        /// The note is a plain object with no notifications. Only assigning a different instance
        /// raises NotaFiscalDeSaida; edits to its fields raise nothing here.
        /// </summary>
        public NotaFiscalDeSaidaDTO NotaFiscalDeSaida
        {
            get { return this.notaFiscalDeSaida; }
            set
            {
                if (Equals(this.notaFiscalDeSaida, value)) return;
                this.notaFiscalDeSaida = value;
                this.OnPropertyChanged(Ks.NotaFiscalDeSaida);
            }
        }

        public bool IsRecepcaoDeProducaoPropria
        {
            get
            {
                // Exact ordinal match against the literal, so different casing, missing accents or
                // extra spaces all give false. A null Tipo makes every Is flag false.
                return this.Tipo == "Recepção de produção própria";
            }
        }

        public bool IsRecepcaoDeProducaoDeTerceiros
        {
            get
            {
                return this.Tipo == "Recepção de produção de terceiros";
            }
        }

        public bool IsRecepcao
        {
            get
            {
                // True when either reception flag is true. Expedição and any other or null Tipo
                // give false.
                return this.IsRecepcaoDeProducaoPropria || this.IsRecepcaoDeProducaoDeTerceiros;
            }
        }

        public bool IsExpedicao
        {
            get
            {
                return this.Tipo == "Expedição";
            }
        }
        #endregion

        /// <summary>
        /// Copies through the destination's setters, so the destination raises PropertyChanged only
        /// for values that differ. TimeStamp and NotaFiscalDeSaida are not copied and keep whatever
        /// the destination already had. Both arguments must be non-null.
        /// </summary>
        public static void Copia(ClassificacaoDeProdutoDTO origem, ClassificacaoDeProdutoDTO destino)
        {
            destino.DataEHora = origem.DataEHora;
            destino.Id = origem.Id;
            destino.IdCultura = origem.IdCultura;
            destino.IdFazenda = origem.IdFazenda;
            destino.IdFornecedor = origem.IdFornecedor;
            destino.IdTabela = origem.IdTabela;
            destino.IdPesagem = origem.IdPesagem;
            destino.PlacaDoVeiculo = origem.PlacaDoVeiculo;
            destino.PrefixoDaBalanca = origem.PrefixoDaBalanca;
            destino.QuantidadeBase = origem.QuantidadeBase;
            destino.NomeDaCultura = origem.NomeDaCultura;
            destino.NomeDaFazenda = origem.NomeDaFazenda;
            destino.NomeDaTabela = origem.NomeDaTabela;
            destino.NomeDoFornecedor = origem.NomeDoFornecedor;
            destino.NumeroDoTicket = origem.NumeroDoTicket;
            destino.Tipo = origem.Tipo;
            destino.DeclarouSojaIntacta = origem.DeclarouSojaIntacta;
            destino.NumeroTesteSojaIntacta = origem.NumeroTesteSojaIntacta;
            destino.TesteSojaIntactaPositivo = origem.TesteSojaIntactaPositivo;

            // A null item list on the source is carried over as null instead of an empty list,
            // which keeps QuantidadeDesconto at 0 on the destination.
            if (origem.Itens == null)
            {
                destino.Itens = null;
                return;
            }

            // A new list of cloned items means later edits to the destination's items or list
            // leave the source untouched.
            destino.Itens = new List<Item>();
            foreach (var i in origem.Itens)
            {
                destino.Itens.Add(i.Clona());
            }
        }

        /// <summary>
        /// The new instance has no subscribers yet, so the notifications raised while copying reach
        /// no one.
        /// </summary>
        public ClassificacaoDeProdutoDTO Clona()
        {
            var clone = new ClassificacaoDeProdutoDTO();
            Copia(this, clone);
            return clone;
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        /// <summary>
        /// One discount line for a single classification variable: the reading taken, the discount
        /// percentage, and the discount in kilograms that the parent sums into QuantidadeDesconto.
        /// It raises its own PropertyChanged but does not notify the parent record.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            #region Campos

            int id;
            int idClassificacao;
            int idVariavel;
            int sequenciaDaVariavel;
            string nomeDaVariavel;
            int quantidadeBase;
            decimal leitura;
            decimal porcentagemDesconto;
            int quantidadeDesconto;
            bool isDescontoFixado;

            #endregion


            #region Propriedades

            /// <summary>
            /// The event's backing delegate field is excluded from serialization, so only the
            /// item's data is serialized.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            public int Id
            {
                get { return this.id; }
                set
                {
                    if (this.id == value) return;
                    this.id = value;
                    this.OnPropertyChanged(Ks.Id);
                }
            }

            public int IdClassificacao
            {
                get { return this.idClassificacao; }
                set
                {
                    if (this.idClassificacao == value) return;
                    this.idClassificacao = value;
                    this.OnPropertyChanged(Ks.IdClassificacao);
                }
            }

            public int IdVariavel
            {
                get { return this.idVariavel; }
                set
                {
                    if (this.idVariavel == value) return;
                    this.idVariavel = value;
                    this.OnPropertyChanged(Ks.IdVariavel);
                }
            }

            public int SequenciaDaVariavel
            {
                get { return this.sequenciaDaVariavel; }
                set
                {
                    if (this.sequenciaDaVariavel == value) return;
                    this.sequenciaDaVariavel = value;
                    this.OnPropertyChanged(Ks.SequenciaDaVariavel);
                }
            }

            public string NomeDaVariavel
            {
                get { return this.nomeDaVariavel; }
                set
                {
                    if (this.nomeDaVariavel == value) return;
                    this.nomeDaVariavel = value;
                    this.OnPropertyChanged(Ks.NomeDaVariavel);
                }
            }

            public int QuantidadeBase
            {
                get { return this.quantidadeBase; }
                set
                {
                    if (this.quantidadeBase == value) return;
                    this.quantidadeBase = value;
                    this.OnPropertyChanged(Ks.QuantidadeBase);
                }
            }

            public decimal Leitura
            {
                get { return this.leitura; }
                set
                {
                    // decimal.Equals compares numeric value and ignores scale, so replacing 1.0
                    // with 1.00 counts as unchanged, raises nothing and keeps the old scale.
                    if (decimal.Equals(this.leitura, value)) return;
                    this.leitura = value;
                    this.OnPropertyChanged(Ks.Leitura);
                }
            }

            public decimal PercentagemDesconto
            {
                get { return this.porcentagemDesconto; }
                set
                {
                    if (decimal.Equals(this.porcentagemDesconto, value)) return;
                    this.porcentagemDesconto = value;
                    this.OnPropertyChanged(Ks.PercentagemDesconto);
                }
            }

            /// <summary>
            /// The parent sums this value for QuantidadeDesconto, but a change here raises only
            /// this item's event, not the parent's QuantidadeDesconto or QuantidadeLiquida.
            /// </summary>
            public int QuantidadeDesconto
            {
                get { return this.quantidadeDesconto; }
                set
                {
                    if (this.quantidadeDesconto == value) return;
                    this.quantidadeDesconto = value;
                    this.OnPropertyChanged(Ks.QuantidadeDesconto);
                }
            }

            public bool IsDescontoFixado
            {
                get { return this.isDescontoFixado; }
                set
                {
                    if (this.isDescontoFixado == value) return;
                    this.isDescontoFixado = value;
                    this.OnPropertyChanged(Ks.IsDescontoFixado);
                }
            }
            #endregion

            /// <summary>
            /// Copies field by field through the setters, so the destination raises a notification
            /// only for values that differ. Both arguments must be non-null.
            /// </summary>
            public static void Copia(Item origem, Item destino)
            {
                destino.Id = origem.Id;
                destino.IdVariavel = origem.IdVariavel;
                destino.IsDescontoFixado = origem.IsDescontoFixado;
                destino.NomeDaVariavel = origem.NomeDaVariavel;
                destino.PercentagemDesconto = origem.PercentagemDesconto;
                destino.Leitura = origem.Leitura;
                destino.QuantidadeBase = origem.QuantidadeBase;
                destino.QuantidadeDesconto = origem.QuantidadeDesconto;
                destino.SequenciaDaVariavel = origem.SequenciaDaVariavel;
            }

            /// <summary>
            /// The fresh item has no subscribers, so the copy runs without reaching any listener.
            /// The parent's Copia relies on this method for its item-by-item clone.
            /// </summary>
            public Item Clona()
            {
                var clone = new Item();
                Copia(this, clone);
                return clone;
            }

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                var handler = this.PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Identifies the outgoing invoice linked to the classification by id, number, series and
        /// customer name, with no change notification.
        /// </summary>
        public class NotaFiscalDeSaidaDTO
        {
            public int Id { get; set; }
            public string Numero { get; set; }
            public string Serie { get; set; }
            public string NomeDoCliente { get; set; }
        }

        /// <summary>
        /// Meant to be attached to another object's PropertyChanged so this record keeps that
        /// object's Id. The sender's Id is read by reflection. If the sender has no public Id
        /// property, GetProperty returns null and the call throws NullReferenceException. If Id is
        /// not an int, the cast throws InvalidCastException.
        /// </summary>
        public void BOChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any property change other than "Id" triggers the copy. Example: the sender raises
            // "Nome" while its Id is 7, so this.Id becomes 7 and raises Id if it was different.
            // The sender raising "Id" itself is ignored.
            if (e.PropertyName != "Id")  
                this.Id = (int)sender.GetType().GetProperty("Id").GetValue(sender,null);
        }
    }
}
