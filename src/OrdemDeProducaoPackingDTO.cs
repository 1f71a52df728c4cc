/*
 * Holds a serializable data contract for a production order record. The outer class carries header
 * ids, names and a launch date, plus lists of nested records that all serialize under the same
 * contract namespace. Each DataMember uses a one- or two-letter wire name, so the wire format
 * depends on those names, not on the C# identifiers. Most copyable nested types pair a static
 * Copia, which overwrites an existing destination, with an instance Clona that creates a new
 * object and runs Copia on it. Nested objects and lists are cloned through those pairs, while
 * strings and byte arrays are shared by reference. The only logic beyond copying is the launch
 * date setter, which runs values through ToUtc.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    /// <summary>
    /// The contract name and namespace must match on both ends of a DataContractSerializer
    /// exchange. Changing a Name value here breaks compatibility with peers still using the old
    /// one, while renaming the C# property alone does not.
    /// </summary>
    [DataContract(Name = "A", Namespace = Namespaces.I)]
    public class OrdemDeProducaoPackingDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// This private auto-property is the real store for the launch date. Under the
        /// PropertyChanged attributes, setting it notifies for itself and also for
        /// DataDeLancamento, so bindings on the public property still refresh.
        /// </summary>
        [PropertyChanged.AlsoNotifyFor(nameof(DataDeLancamento))]
        private DateTime dataDeLancamento { get; set; }

        /// <summary>
        /// EmitDefaultValue = false leaves a member out of the output when it holds its type's
        /// default. For example, an Id of 0 is not written, and a reader that finds no member gets
        /// 0 again, so the value round-trips.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public int Id { get; set; }
        /// <summary>
        /// A null array is omitted from the output.
        /// </summary>
        [DataMember(Name = "B", EmitDefaultValue = false)]
        public byte[] TimeStamp { get; set; }
        [DataMember(Name = "C", EmitDefaultValue = false)]
        public int? IdLavouraDeOrigem { get; set; }
        [DataMember(Name = "D", EmitDefaultValue = false)]
        public string Origem { get; set; }
        [DataMember(Name = "E", EmitDefaultValue = false)]
        public int? IdPackingHouse { get; set; }
        [DataMember(Name = "F", EmitDefaultValue = false)]
        public string NomeDaPackingHouse { get; set; }
        [DataMember(Name = "G", EmitDefaultValue = false)]
        public int? IdCliente { get; set; }
        [DataMember(Name = "H", EmitDefaultValue = false)]
        public string NomeDoCliente { get; set; }

        /// <summary>
        /// The public property is excluded from notification because the private store it writes
        /// already raises the change for this name. Notifying here too would raise the event twice
        /// per assignment.
        /// </summary>
        [PropertyChanged.DoNotNotify]
        [DataMember(Name = "I", EmitDefaultValue = false)]
        public DateTime DataDeLancamento
        {
            get { return dataDeLancamento; }
            // The value passes through ToUtc before it is stored, so the getter returns the
            // converted value rather than the one assigned. A value equal to DateTime's default is
            // omitted on serialization.
            set { dataDeLancamento = value.ToUtc(); }
        }

        [DataMember(Name = "J", EmitDefaultValue = false)]
        public string NomeDoProduto { get; set; }
        [DataMember(Name = "K", EmitDefaultValue = false)]
        public int? IdProduto { get; set; }
        [DataMember(Name = "L", EmitDefaultValue = false)]
        public decimal? CustoUnitarioDoProduto { get; set; }
        /// <summary>
        /// The three sheet ids and the FichaTecnica1 to FichaTecnica3 objects below are separate
        /// members. Nothing in this class keeps an id in step with its matching object.
        /// </summary>
        [DataMember(Name = "M", EmitDefaultValue = false)]
        public int? IdFichaTecnica1 { get; set; }
        [DataMember(Name = "N", EmitDefaultValue = false)]
        public int? IdFichaTecnica2 { get; set; }
        [DataMember(Name = "O", EmitDefaultValue = false)]
        public int? IdFichaTecnica3 { get; set; }
        [DataMember(Name = "P", EmitDefaultValue = false)]
        public int? IdImportador { get; set; }
        [DataMember(Name = "Q", EmitDefaultValue = false)]
        public string NomeImportador { get; set; }
        /// <summary>
        /// This is a non-nullable int, so an id of 0 is omitted on serialization just like an
        /// absent one.
        /// </summary>
        [DataMember(Name = "R", EmitDefaultValue = false)]
        public int IdLocalDeArmazenagemEmbalagens { get; set; }
        [DataMember(Name = "S", EmitDefaultValue = false)]
        public string NomeDoLocalDeArmazenagemEmbalagens { get; set; }
        [DataMember(Name = "T", EmitDefaultValue = false)]
        public FichaTecnicaDTO FichaTecnica1 { get; set; }
        [DataMember(Name = "U", EmitDefaultValue = false)]
        public FichaTecnicaDTO FichaTecnica2 { get; set; }
        [DataMember(Name = "V", EmitDefaultValue = false)]
        public FichaTecnicaDTO FichaTecnica3 { get; set; }
        [DataMember(Name = "W", EmitDefaultValue = false)]
        public List<EntradaDeMateriaPrimaDTO> EntradasDeMateriaPrima { get; set; }
        [DataMember(Name = "X", EmitDefaultValue = false)]
        public List<MovimentoDeEmbalagemDTO> MovimentosDeEmbalagens { get; set; }
        /// <summary>
        /// This member and PalletsConfirmados both use the pallet type, so the same Copia and Clona
        /// apply to items from either list.
        /// </summary>
        [DataMember(Name = "Y", EmitDefaultValue = false)]
        public List<PalletDaProducaoDTO> RegistroDaProducao { get; set; }
        [DataMember(Name = "Z", EmitDefaultValue = false)]
        public List<ProducaoPorEmbaladeiraDTO> ProducaoDasEmbaladeiras { get; set; }
        [DataMember(Name = "a", EmitDefaultValue = false)]
        public List<ExpedicaoDTO> Expedicoes { get; set; }
        [DataMember(Name = "b", EmitDefaultValue = false)]
        public List<PalletDaProducaoDTO> PalletsConfirmados { get; set; }
        /// <summary>
        /// This member holds a single discard record, not a list, so a null value is simply
        /// omitted.
        /// </summary>
        [DataMember(Name = "c", EmitDefaultValue = false)]
        public DescarteDeMateriaPrimaPackingDTO Descartes { get; set; }
        [DataMember(Name = "d", EmitDefaultValue = false)]
        public List<NotaFiscalDeSaidaDTO> NotasFiscaisDeSaida { get; set; }

        /// <summary>
        /// The event is declared here for INotifyPropertyChanged. The only notification wiring
        /// visible in this class comes from the PropertyChanged attributes on the launch date.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Its contract name differs from the property and class names, and readers must use the
        /// same contract name to bind.
        /// </summary>
        [DataContract(Name = "NEW_EntradasDeMateriaPrimaDTO", Namespace = Namespaces.I)]
        public class EntradaDeMateriaPrimaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeProducao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int? IdOrigem { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NomeLavouraDeOrigem { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int? NumeroDeContentores { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal? PesoMedioPorContentor { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int? PesoLiquidoTotal { get; set; }
            /// <summary>
            /// This date is stored as assigned, with no ToUtc conversion, unlike the outer launch
            /// date.
            /// </summary>
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public DateTime DataDeLancamento { get; set; }
        }

        /// <summary>
        /// The element names here restart at A because the nested contract has its own scope.
        /// </summary>
        [DataContract(Name = "NEW_FichaTecnicaDTO", Namespace = Namespaces.I)]
        public class FichaTecnicaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public ItemDeEstoqueDTO Produto { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public List<ItemDTO> Itens { get; set; }

            /// <summary>
            /// Copia overwrites every member of destino from origem. Both arguments must be
            /// non-null, since origem.Id and destino.Id are read and written unguarded and a null
            /// throws a NullReferenceException.
            /// </summary>
            public static void Copia
            (
                FichaTecnicaDTO origem,
                FichaTecnicaDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.Descricao = origem.Descricao;
                // The null-conditional keeps a null product null. A non-null product is cloned, so
                // later edits to destino's product leave origem's untouched.
                destino.Produto = origem.Produto?.Clona();
                // This builds a new list of cloned items, so adding to or removing from destino's
                // list does not change origem's list. Every element must be non-null, because
                // i.Clona() is called on each one.
                destino.Itens = origem.Itens?.Select(i => i.Clona()).ToList();
                // Arrays are reference types, so both objects share one timestamp array
                // afterwards, and changing its bytes through either object is seen by the other.
                destino.TimeStamp = origem.TimeStamp;
            }
        }

        [DataContract(Name = "NEW_ItemDTO", Namespace = Namespaces.I)]
        public class ItemDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            /// <summary>
            /// DataContractSerializer orders members with no Order set alphabetically by Name. On
            /// the wire this member therefore comes after C, not second as it appears in the
            /// source.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdFichaTecnica { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal Quantidade { get; set; }

            /// <summary>
            /// Copies Id, the sheet's id, the stock item and the quantity into an existing instance.
            /// Throws if either argument is null.
            /// </summary>
            public static void Copia
            (
                ItemDTO origem,
                ItemDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.IdFichaTecnica = origem.IdFichaTecnica;
                // A null stock item stays null, and a non-null one is deep-cloned together with
                // its unit of measure.
                destino.ItemDeEstoque = origem.ItemDeEstoque?.Clona();
                destino.Quantidade = origem.Quantidade;
            }

            /// <summary>
            /// Clona returns a new instance filled through Copia, so nested objects reached through
            /// Copia are fresh copies as well.
            /// </summary>
            public ItemDTO Clona()
            {
                ItemDTO copia = new ItemDTO();
                Copia(this, copia);
                return copia;
            }
        }

        [DataContract(Name = "NEW_ItemDeEstoqueDTO", Namespace = Namespaces.I)]
        public class ItemDeEstoqueDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public UnidadeDeMedidaDTO UnidadeDeMedida { get; set; }

            /// <summary>
            /// Both arguments must be non-null. The unit of measure is cloned rather than shared,
            /// so a clone can be edited without touching the source.
            /// </summary>
            public static void Copia
            (
                ItemDeEstoqueDTO origem,
                ItemDeEstoqueDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
                destino.UnidadeDeMedida = origem.UnidadeDeMedida?.Clona();
            }

            public ItemDeEstoqueDTO Clona()
            {
                ItemDeEstoqueDTO copia = new ItemDeEstoqueDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// This is the leaf of the clone chain that runs from the technical sheet through its items
        /// and stock items. It holds only an int and a string, so Copia needs no nested cloning.
        /// </summary>
        [DataContract(Name = "NEW_UnidadeDeMedidaDTO", Namespace = Namespaces.I)]
        public class UnidadeDeMedidaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Abreviatura { get; set; }

            public static void Copia
            (
                UnidadeDeMedidaDTO origem,
                UnidadeDeMedidaDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.Abreviatura = origem.Abreviatura;
            }

            public UnidadeDeMedidaDTO Clona()
            {
                UnidadeDeMedidaDTO copia = new UnidadeDeMedidaDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// Unlike the other nested types, this one uses public fields instead of properties.
        /// DataMember applies to fields the same way, so the same default-omission rules hold.
        /// </summary>
        [DataContract(Name = "NEW_RegistroDaProducaoDTO", Namespace = Namespaces.I)]
        public class RegistroDaProducaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeProducao;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public List<PalletDaProducaoDTO> Pallets;
        }

        /// <summary>
        /// All quantities are nullable decimals, so a missing value (null) is omitted while an
        /// explicit 0 is written. Nothing here derives any quantity from the others.
        /// </summary>
        [DataContract(Name = "NEW_MovimentoDeEmbalagemDTO", Namespace = Namespaces.I)]
        public class MovimentoDeEmbalagemDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdEmbalagem { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string NomeDaEmbalagem { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string AbreviaturaDaUnidadeDeMedida { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? SaldoAnterior { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? QuantidadeEntrada { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal? QuantidadeSaida { get; set; }
        }

        /// <summary>
        /// Member names run A to M and then O. Because wire names are matched by string, only the
        /// letters themselves matter, not whether they are consecutive.
        /// </summary>
        [DataContract(Name = "NEW_PalletDTO", Namespace = Namespaces.I)]
        public class PalletDaProducaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeProducao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int NumeroDoPallet { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal Volume { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public int Caixas { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdPackingHouse { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdFichaTecnica { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdUltimoEvento { get; set; }
            /// <summary>
            /// A false value is the bool default, so it is omitted and read back as false.
            /// </summary>
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public bool IsProblemaNaConfirmacao { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string DescricaoDaFichaTecnica { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public DateTime? DataDaBipagem { get; set; }
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public DateTime? DataDaExpedicao { get; set; }
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public DateTime? DataDaConfirmacao { get; set; }
            /// <summary>
            /// The invoice is deep-cloned by Copia, so copies do not share it.
            /// </summary>
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public NotaFiscalDeRemessaDTO NotaFiscalDeRemessa { get; set; }

            /// <summary>
            /// Every one of the fourteen members is copied. Value types and strings are assigned
            /// directly, and the invoice is cloned when present. A null origem or destino throws on
            /// the first assignment.
            /// </summary>
            public static void Copia
            (
                PalletDaProducaoDTO origem,
                PalletDaProducaoDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
                destino.NumeroDoPallet = origem.NumeroDoPallet;
                destino.Volume = origem.Volume;
                destino.Caixas = origem.Caixas;
                destino.IdPackingHouse = origem.IdPackingHouse;
                destino.IdFichaTecnica = origem.IdFichaTecnica;
                destino.IdUltimoEvento = origem.IdUltimoEvento;
                destino.IsProblemaNaConfirmacao = origem.IsProblemaNaConfirmacao;
                destino.DescricaoDaFichaTecnica = origem.DescricaoDaFichaTecnica;
                destino.DataDaBipagem = origem.DataDaBipagem;
                destino.DataDaExpedicao = origem.DataDaExpedicao;
                destino.DataDaConfirmacao = origem.DataDaConfirmacao;
                destino.NotaFiscalDeRemessa = origem.NotaFiscalDeRemessa?.Clona();
            }

            public PalletDaProducaoDTO Clona()
            {
                PalletDaProducaoDTO copia = new PalletDaProducaoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// This shape matches PalletDaConfirmacaoDTO except for the parent id member. Each type has
        /// its own Copia and Clona, so a change to one does not reach the other.
        /// </summary>
        [DataContract(Name = "NEW_PalletDaExpedicaoDTO", Namespace = Namespaces.I)]
        public class PalletDaExpedicaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdExpedicao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int NumeroDoPallet { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string DescricaoDoProduto { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Volume { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int Caixas { get; set; }

            /// <summary>
            /// Copia copies all six members directly, since none of them is a reference type
            /// needing a clone beyond an immutable string.
            /// </summary>
            public static void Copia
            (
                PalletDaExpedicaoDTO origem,
                PalletDaExpedicaoDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.IdExpedicao = origem.IdExpedicao;
                destino.NumeroDoPallet = origem.NumeroDoPallet;
                destino.DescricaoDoProduto = origem.DescricaoDoProduto;
                destino.Volume = origem.Volume;
                destino.Caixas = origem.Caixas;
            }

            public PalletDaExpedicaoDTO Clona()
            {
                PalletDaExpedicaoDTO copia = new PalletDaExpedicaoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// Copia and Clona follow the same pattern as the shipment pallet type. Volume is a
        /// non-nullable decimal, so a volume of 0 is omitted on serialization.
        /// </summary>
        [DataContract(Name = "NEW_PalletDaConfirmacaoDTO", Namespace = Namespaces.I)]
        public class PalletDaConfirmacaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdConfirmacao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int NumeroDoPallet { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string DescricaoDoProduto { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Volume { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int Caixas { get; set; }

            /// <summary>
            /// All six members are copied directly. The arguments must be non-null.
            /// </summary>
            public static void Copia
            (
                PalletDaConfirmacaoDTO origem,
                PalletDaConfirmacaoDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.IdConfirmacao = origem.IdConfirmacao;
                destino.NumeroDoPallet = origem.NumeroDoPallet;
                destino.DescricaoDoProduto = origem.DescricaoDoProduto;
                destino.Volume = origem.Volume;
                destino.Caixas = origem.Caixas;
            }

            public PalletDaConfirmacaoDTO Clona()
            {
                PalletDaConfirmacaoDTO copia = new PalletDaConfirmacaoDTO();
                Copia(this, copia);
                return copia;
            }
        }

        /// <summary>
        /// Producao, Meta, ProducaoAcimaDaMeta, Produtividade and ValorDaProducao are each stored
        /// as received. Nothing in this class computes one from another.
        /// </summary>
        [DataContract(Name = "NEW_ProducaoPorEmbaladeiraDTO", Namespace = Namespaces.I)]
        public class ProducaoPorEmbaladeiraDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdEmbaladeira { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeServico { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NomeDoFuncionario { get; set; }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal Producao { get; set; }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Meta { get; set; }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public decimal ProducaoAcimaDaMeta { get; set; }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public decimal Produtividade { get; set; }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal ValorDaProducao { get; set; }
        }

        /// <summary>
        /// There is no Clona here, so copying a shipment means creating the destination first and
        /// then calling Copia.
        /// </summary>
        [DataContract(Name = "NEW_ExpedicaoDTO", Namespace = Namespaces.I)]
        public class ExpedicaoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeProducao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDeEmissao { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public int IdPackingHouseDeOrigem { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string NomeDaPackingHouseDeOrigem { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdArmazemDeDestino { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomeDoArmazemDeDestino { get; set; }
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int IdMotorista { get; set; }
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public string NomeDoMotorista { get; set; }
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public string PlacaDoVeiculo { get; set; }
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public List<PalletDaExpedicaoDTO> Pallets { get; set; }

            /// <summary>
            /// Scalars and strings are assigned directly. The pallet list is rebuilt from clones,
            /// so destino ends up with its own list and its own pallet objects.
            /// </summary>
            public static void Copia
            (
                ExpedicaoDTO origem,
                ExpedicaoDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.IdOrdemDeProducao = origem.IdOrdemDeProducao;
                destino.DataDeEmissao = origem.DataDeEmissao;
                destino.IdPackingHouseDeOrigem = origem.IdPackingHouseDeOrigem;
                destino.NomeDaPackingHouseDeOrigem = origem.NomeDaPackingHouseDeOrigem;
                destino.IdArmazemDeDestino = origem.IdArmazemDeDestino;
                destino.NomeDoArmazemDeDestino = origem.NomeDoArmazemDeDestino;
                destino.IdMotorista = origem.IdMotorista;
                destino.NomeDoMotorista = origem.NomeDoMotorista;
                destino.PlacaDoVeiculo = origem.PlacaDoVeiculo;
                // A null list stays null. Every element must be non-null, because Clona is called
                // on each one.
                destino.Pallets = origem.Pallets?.Select(i => i.Clona()).ToList();
            }
        }

        /// <summary>
        /// All of its members are plain values, and this type has no Copia or Clona.
        /// </summary>
        [DataContract(Name = "NEW_NotaFiscalDeSaidaDTO", Namespace = Namespaces.I)]
        public class NotaFiscalDeSaidaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdNotaFiscalDeSaida { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string NumeroNotaFiscal { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string SerieNotaFiscal { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Motorista { get; set; }
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string SituacaoNFe { get; set; }
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string PlacaDoVeiculo { get; set; }
        }

        /// <summary>
        /// The three discard amounts are nullable, so an unset amount is omitted while 0 is
        /// written.
        /// </summary>
        [DataContract(Name = "NEW_DescarteDeMateriaPrimaPackingDTO", Namespace = Namespaces.I)]
        public class DescarteDeMateriaPrimaPackingDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdOrdemDeProducao { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public decimal? DescartePreLimpeza { get; set; }
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public decimal? DescarteDeColheita { get; set; }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal? DescarteDeEmbalamento { get; set; }
        }

        /// <summary>
        /// PalletDaProducaoDTO.Copia clones this type through Clona.
        /// </summary>
        [DataContract(Name = "NEW_NotaFiscalDeRemessaDTO", Namespace = Namespaces.I)]
        public class NotaFiscalDeRemessaDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Numero { get; set; }
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataDeEmissao { get; set; }
            /// <summary>
            /// Copia copies the id, number and issue date. A date equal to DateTime's default is
            /// later omitted on serialization.
            /// </summary>
            public static void Copia
            (
                NotaFiscalDeRemessaDTO origem,
                NotaFiscalDeRemessaDTO destino
            )
            {
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                destino.DataDeEmissao = origem.DataDeEmissao;
            }

            /// <summary>
            /// Clona returns an independent instance, so a pallet copy does not share its invoice
            /// object with the source.
            /// </summary>
            public NotaFiscalDeRemessaDTO Clona()
            {
                NotaFiscalDeRemessaDTO copia = new NotaFiscalDeRemessaDTO();
                Copia(this, copia);
                return copia;
            }
        }
    }
}
