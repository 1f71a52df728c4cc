/*
 * Holds one fabricação for transfer: its date, production number, Id and TimeStamp, one ProdutoDTO
 * and a list of MateriaPrimaDTO entries. It also holds nested DTOs for stock item, unit, storage
 * place and lote. FabricacaoDTO and MateriaPrimaDTO raise PropertyChanged from their setters only
 * when the new value differs from the stored one; the other nested classes use plain
 * auto-properties and raise nothing. Each class pairs a static Copia with a Clona that runs Copia
 * on a new instance, and Copia walks down the graph through the nested Clona methods. ZeraIds
 * clears the keys of a graph, such as one built by Clona.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FabricacaoDTO : INotifyPropertyChanged
    {
        private DateTime data;
        public DateTime Data
        {
            get => data;
            set
            {
                // The equality check uses the incoming value before ToUtc is applied, while the
                // field stores whatever ToUtc returns.
                if (Equals(data, value)) return;
                data = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Data)));
            }
        }
        private int id;
        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }
        private byte[] timeStamp;
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // object.Equals on arrays compares references, so assigning a different array
                // holding the same bytes still counts as a change and raises the event.
                if (object.Equals(timeStamp, value)) return;
                timeStamp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }

        private string numeroProducao;
        public string NumeroProducao
        {
            get => numeroProducao;
            set
            {
                if (string.Equals(numeroProducao, value)) return;
                numeroProducao = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroProducao)));
            }
        }

        /// <summary>
        /// Assigns through the setters, so destino raises PropertyChanged for each property that
        /// differs. Origem's Produto, with its ItemDeEstoque, LocalDeArmazenagem and
        /// UnidadeDeMedida, and its MateriasPrimas must be non-null, or a NullReferenceException is
        /// thrown; a null Lote is allowed.
        /// </summary>
        public static void Copia(FabricacaoDTO origem, FabricacaoDTO destino)
        {
            destino.Data = origem.Data;
            destino.NumeroProducao = origem.NumeroProducao;
            destino.Id = origem.Id;
            // The array is shared, not copied, so both objects point at the same TimeStamp
            // afterwards.
            destino.TimeStamp = origem.TimeStamp;
            // A fresh instance is assigned, and ProdutoDTO does not override Equals, so the setter
            // always sees a change and raises PropertyChanged for Produto.
            destino.Produto = origem.Produto.Clona();

            // A new list replaces destino's list instead of being filled in place, and every entry
            // is cloned, so the two lists never share entries; this also always raises
            // PropertyChanged for MateriasPrimas.
            destino.MateriasPrimas = new List<MateriaPrimaDTO>();
            foreach (var item in origem.MateriasPrimas) { destino.MateriasPrimas.Add(item.Clona()); }
        }

        /// <summary>
        /// Returns a copy that shares no DTO objects with this one; only the TimeStamp arrays of
        /// the fabricação and of each matéria-prima are still shared. The clone starts with no
        /// PropertyChanged subscribers.
        /// </summary>
        public FabricacaoDTO Clona()
        {
            var clone = new FabricacaoDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Sets Id to 0 and TimeStamp to null on the fabricação and on each matéria-prima. Produto,
        /// lotes, stock items, units and IdFabricacao keep their values, and MateriasPrimas must
        /// not be null.
        /// </summary>
        public void ZeraIds()
        {
            Id = 0;
            TimeStamp = null;
            foreach (var item in MateriasPrimas)
            {
                item.Id = 0;
                item.TimeStamp = null;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call reads the handler once and does nothing when there are no
        /// subscribers.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Its properties raise no PropertyChanged, so listeners on the FabricacaoDTO only see
        /// Produto being replaced as a whole, never changes inside it.
        /// </summary>
        public class ProdutoDTO
        {
            public ItemDeEstoqueDTO ItemDeEstoque { get; set; }
            public LocalDeArmazenagemDTO LocalDeArmazenagem { get; set; }
            public decimal Quantidade { get; set; }
            public LoteDTO Lote { get; set; }

            /// <summary>
            /// ItemDeEstoque and LocalDeArmazenagem must be non-null and are cloned; a null Lote is
            /// copied as null.
            /// </summary>
            public static void Copia(ProdutoDTO origem, ProdutoDTO destino)
            {
                destino.ItemDeEstoque = origem.ItemDeEstoque.Clona();
                destino.LocalDeArmazenagem = origem.LocalDeArmazenagem.Clona();
                destino.Lote = origem.Lote?.Clona();
                destino.Quantidade = origem.Quantidade;
            }

            public ProdutoDTO Clona()
            {
                var clone = new ProdutoDTO();
                Copia(this, clone);
                return clone;
            }
        }
        private ProdutoDTO produto;
        public ProdutoDTO Produto
        {
            get => produto;
            set
            {
                if (Equals(produto, value)) return;
                produto = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Produto)));
            }
        }

        /// <summary>
        /// All members are values or strings, so Copia copies field by field with no nested
        /// cloning.
        /// </summary>
        public class UnidadeDeMedidaDTO
        {
            public int Id { get; set; }
            public string Abreviatura { get; set; }
            public decimal Multiplo { get; set; }

            public static void Copia(UnidadeDeMedidaDTO origem, UnidadeDeMedidaDTO destino)
            {
                destino.Id = origem.Id;
                destino.Abreviatura = origem.Abreviatura;
                destino.Multiplo = origem.Multiplo;
            }
            public UnidadeDeMedidaDTO Clona()
            {
                var clone = new UnidadeDeMedidaDTO();
                Copia(this, clone);
                return clone;
            }
        }
        public class ItemDeEstoqueDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public bool IsControlarEstoquePorLote { get; set; }
            public UnidadeDeMedidaDTO UnidadeDeMedida { get; set; }

            /// <summary>
            /// UnidadeDeMedida must be non-null; it is cloned, so source and copy never share a
            /// unit object.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
                destino.IsControlarEstoquePorLote = origem.IsControlarEstoquePorLote;
                destino.UnidadeDeMedida = origem.UnidadeDeMedida.Clona();
            }
            public ItemDeEstoqueDTO Clona()
            {
                var clone = new ItemDeEstoqueDTO();
                Copia(this, clone);
                return clone;
            }
        }
        public class LocalDeArmazenagemDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }

            public static void Copia(LocalDeArmazenagemDTO origem, LocalDeArmazenagemDTO destino)
            {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }
            public LocalDeArmazenagemDTO Clona()
            {
                var clone = new LocalDeArmazenagemDTO();
                Copia(this, clone);
                return clone;
            }
        }
        /// <summary>
        /// Unlike the other plain nested classes, it carries its own TimeStamp, and DataDeValidade
        /// is filtered through ToUtc.
        /// </summary>
        public class LoteDTO
        {
            public int Id { get; set; }
            public byte[] TimeStamp { get; set; }
            public string Numero { get; set; }

            private DateTime? dataDeValidade;
            public DateTime? DataDeValidade
            {
                get => dataDeValidade;
                // Every assignment, including the one made by Copia, passes through ToUtc, with no
                // equality check and no notification.
                set => dataDeValidade = value.ToUtc();
            }

            public static void Copia(LoteDTO origem, LoteDTO destino)
            {
                destino.DataDeValidade = origem.DataDeValidade;
                destino.Id = origem.Id;
                destino.Numero = origem.Numero;
                // Unlike the other copies, this gives the clone its own array. A null TimeStamp,
                // as on a lot that has never been saved, stays null.
                destino.TimeStamp = origem.TimeStamp?.ToArray();
            }
            public LoteDTO Clona()
            {
                var clone = new LoteDTO();
                Copia(this, clone);
                return clone;
            }
        }

        /// <summary>
        /// Follows the same pattern as FabricacaoDTO: each setter returns early on an equal value,
        /// otherwise stores it and raises PropertyChanged with the property name.
        /// </summary>
        public class MateriaPrimaDTO : INotifyPropertyChanged
        {
            private int id;
            public int Id
            {
                get => id;
                set
                {
                    if (id == value) return;
                    id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            private byte[] timeStamp;
            public byte[] TimeStamp
            {
                get => timeStamp;
                set
                {
                    // The comparison is by array reference, as in FabricacaoDTO.TimeStamp.
                    if (Equals(timeStamp, value)) return;
                    timeStamp = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
                }
            }
            private int idFabricacao;
            public int IdFabricacao
            {
                get => idFabricacao;
                set
                {
                    if (idFabricacao == value) return;
                    idFabricacao = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdFabricacao)));
                }
            }
            private ItemDeEstoqueDTO itemDeEstoque;
            public ItemDeEstoqueDTO ItemDeEstoque
            {
                get => itemDeEstoque;
                set
                {
                    if (Equals(itemDeEstoque, value)) return;
                    itemDeEstoque = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ItemDeEstoque)));
                }
            }
            private LocalDeArmazenagemDTO localDeArmazenagem;
            public LocalDeArmazenagemDTO LocalDeArmazenagem
            {
                get => localDeArmazenagem;
                set
                {
                    if (Equals(localDeArmazenagem, value)) return;
                    localDeArmazenagem = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(LocalDeArmazenagem)));
                }
            }
            private LoteDTO lote;
            public LoteDTO Lote
            {
                get => lote;
                set
                {
                    if (Equals(lote, value)) return;
                    lote = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Lote)));
                }
            }
            private decimal quantidade;
            public decimal Quantidade
            {
                get => quantidade;
                set
                {
                    // Equals on decimals compares numeric value, not scale, so changing 1.0 to
                    // 1.00 counts as no change and raises nothing.
                    if (Equals(quantidade, value)) return;
                    quantidade = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Quantidade)));
                }
            }
            /// <summary>
            /// Copies every property except IdFabricacao, which destino keeps. TimeStamp is shared
            /// by reference, ItemDeEstoque and LocalDeArmazenagem must be non-null, and Lote may be
            /// null.
            /// </summary>
            public static void Copia(MateriaPrimaDTO origem, MateriaPrimaDTO destino)
            {
                destino.Id = origem.Id;
                destino.ItemDeEstoque = origem.ItemDeEstoque.Clona();
                destino.LocalDeArmazenagem = origem.LocalDeArmazenagem.Clona();
                destino.Lote = origem.Lote?.Clona();
                destino.Quantidade = origem.Quantidade;
                destino.TimeStamp = origem.TimeStamp;
            }

            public MateriaPrimaDTO Clona()
            {
                var clone = new MateriaPrimaDTO();
                Copia(this, clone);
                return clone;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }
        private List<MateriaPrimaDTO> materiasPrimas;
        /// <summary>
        /// The setter compares list references only, so adding or removing entries in the current
        /// list raises no PropertyChanged.
        /// </summary>
        public List<MateriaPrimaDTO> MateriasPrimas
        {
            get => materiasPrimas;
            set
            {
                if (Equals(materiasPrimas, value)) return;
                materiasPrimas = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(MateriasPrimas)));
            }
        }
    }
}
