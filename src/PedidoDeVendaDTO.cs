/*
 * A sales order is carried as a graph of plain property-bag objects: the order itself and its
 * nested Item, Empresa, Cliente, ItemDeEstoque, UnidadeDeMedida, LocalDeArmazenagem and Lavoura
 * classes. Each class implements INotifyPropertyChanged on its own, and every setter follows one
 * pattern: compare, store, then raise PropertyChanged with the property name. An assignment equal
 * to the current value raises nothing. Notifications do not bubble up. Changing a property on a
 * nested object raises only that object's event, and the parent notifies only when the nested
 * reference itself is replaced. The only transformation of data is on DataDeEmissao, where the
 * stored date is passed through ToUtc from Infra.TypeExtension.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    /// <summary>
    /// Root of the order graph. It holds header fields plus references to the issuing company, the
    /// client and the item list, and raises change notifications for each of them.
    /// </summary>
    public class PedidoDeVendaDTO : INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event. Formatters that honour the attribute then leave subscribers, such as bound views,
        /// out of the serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every setter in this class funnels through here. It is protected, so a derived class can
        /// raise notifications for its own properties. With no subscribers, the null-conditional
        /// call makes raising a no-op.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Defaults to 0 until assigned, so a new instance reports Id 0.
        /// </summary>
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

        /// <summary>
        /// Arrays have reference semantics, so the getter hands out the stored array itself.
        /// Mutating its bytes in place changes the object without raising any notification.
        /// </summary>
        private byte[] timeStamp;
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // For arrays, object.Equals compares references, not contents. Assigning a new
                // array with identical bytes still counts as a change and raises the event.
                // Assigning the same instance does not.
                if (Equals(timeStamp, value)) return;
                timeStamp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }

        /// <summary>
        /// Holds whatever ToUtc returned for the last accepted assignment, not the raw value the
        /// caller passed in.
        /// </summary>
        private DateTime dataDeEmissao;
        public DateTime DataDeEmissao
        {
            get => dataDeEmissao;
            set
            {
                // The comparison uses the incoming value before conversion, against the already
                // converted stored value. DateTime.Equals compares ticks only and ignores Kind, so
                // whether an assignment counts as a change depends on the ticks before conversion.
                if (dataDeEmissao.Equals(value)) return;
                // Conversion happens before storing and before the notification. A listener
                // reading DataDeEmissao in its handler therefore sees the converted value.
                dataDeEmissao = value.ToUtc();
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataDeEmissao)));
            }
        }

        private string numeroDoPedido;
        public string NumeroDoPedido
        {
            get => numeroDoPedido;
            set
            {
                // String == is an ordinal value comparison that also treats null == null as equal.
                // Assigning an equal string held in a different instance raises nothing, and
                // neither does assigning null when the field is already null.
                if (numeroDoPedido == value) return;
                numeroDoPedido = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDoPedido)));
            }
        }

        private Empresa infoEmpresa;
        public Empresa InfoEmpresa
        {
            get => infoEmpresa;
            set
            {
                // Empresa does not override Equals, so this is a reference comparison. Only
                // swapping in a different instance, or null, triggers the event. Edits to the
                // existing instance's Id or Nome raise only Empresa's own PropertyChanged.
                if (Equals(infoEmpresa, value)) return;
                infoEmpresa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoEmpresa)));
            }
        }

        private Cliente infoCliente;
        public Cliente InfoCliente
        {
            get => infoCliente;
            set
            {
                // Same reference rule as InfoEmpresa: Cliente defines no Equals override, so only
                // a different instance or null counts as a change here.
                if (Equals(infoCliente, value)) return;
                infoCliente = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoCliente)));
            }
        }

        /// <summary>
        /// A plain List, not an observable collection. Add, Remove and Clear on it raise nothing;
        /// only assigning a different list instance to Itens notifies.
        /// </summary>
        private List<Item> itens;
        public List<Item> Itens
        {
            get => itens;
            set
            {
                // This is a reference comparison for List, so a new list with the same elements
                // still raises the event.
                if (Equals(itens, value)) return;
                itens = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Itens)));
            }
        }

        /// <summary>
        /// One order line. It holds references to the stock item, storage location and crop field,
        /// plus price, quantity and value.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
            }

            private int id;
            public int Id
            {
                get => id;
                set
                {
                    // Setting Id to 0 on a fresh instance is a no-op, since the field already
                    // defaults to 0.
                    if (id == value) return;
                    id = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }
            /// <summary>
            /// A plain number stored independently of the owning order. Nothing here copies the
            /// parent's Id into it, and nothing keeps the two in step when the order's Id changes.
            /// </summary>
            private int idPedido;
            public int IdPedido
            {
                get => idPedido;
                set
                {
                    if (idPedido == value) return;
                    idPedido = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdPedido)));
                }
            }

            private ItemDeEstoque infoItemDeEstoque;
            public ItemDeEstoque InfoItemDeEstoque
            {
                get => infoItemDeEstoque;
                set
                {
                    // ItemDeEstoque has no Equals override, so this compares references. Replacing
                    // its InfoUnidadeDeMedida does not raise anything on the Item.
                    if (Equals(infoItemDeEstoque, value)) return;
                    infoItemDeEstoque = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoItemDeEstoque)));
                }
            }

            private LocalDeArmazenagem infoLocalDeArmazenagem;
            public LocalDeArmazenagem InfoLocalDeArmazenagem
            {
                get => infoLocalDeArmazenagem;
                set
                {
                    // LocalDeArmazenagem defines no Equals override, so this is a reference
                    // comparison.
                    if (Equals(infoLocalDeArmazenagem, value)) return;
                    infoLocalDeArmazenagem = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoLocalDeArmazenagem)));
                }
            }

            private Lavoura infoLavoura;
            public Lavoura InfoLavoura
            {
                get => infoLavoura;
                set
                {
                    // Lavoura defines no Equals override, so this too is a reference comparison.
                    if (Equals(infoLavoura, value)) return;
                    infoLavoura = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoLavoura)));
                }
            }

            private decimal precoUnitario;
            public decimal PrecoUnitario
            {
                get => precoUnitario;
                set
                {
                    // Decimal equality ignores scale, so 10.5m equals 10.50m. Assigning 10.50m
                    // over 10.5m returns here, keeps the old scale, and raises no event.
                    if (precoUnitario.Equals(value)) return;
                    precoUnitario = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrecoUnitario)));
                }
            }

            private decimal quantidade;
            public decimal Quantidade
            {
                get => quantidade;
                set
                {
                    // Same scale-insensitive rule as PrecoUnitario: changing Quantidade from 2m to
                    // 2.000m is treated as no change.
                    if (quantidade.Equals(value)) return;
                    quantidade = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Quantidade)));
                }
            }

            private decimal valor;
            /// <summary>
            /// Stored as given and never derived from PrecoUnitario and Quantidade here. With price
            /// 10.50 and quantity 2, Valor stays at whatever was assigned, 0 by default, until a
            /// caller sets 21.00 explicitly.
            /// </summary>
            public decimal Valor
            {
                get => valor;
                set
                {
                    if (valor.Equals(value)) return;
                    valor = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Valor)));
                }
            }
        }

        /// <summary>
        /// The issuing company as seen by the order. It carries only an identifier and a name, each
        /// with its own change notification.
        /// </summary>
        public class Empresa : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string nome;
            public string Nome
            {
                get => nome;
                set
                {
                    if (nome == value) return;
                    nome = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }
        }

        /// <summary>
        /// The order's client, with the same Id/Nome shape and notification behaviour as Empresa.
        /// </summary>
        public class Cliente : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string nome;
            public string Nome
            {
                get => nome;
                set
                {
                    if (nome == value) return;
                    nome = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }
        }

        /// <summary>
        /// Stock item referenced by an order line. It nests a UnidadeDeMedida whose own changes
        /// raise only on that nested object.
        /// </summary>
        public class ItemDeEstoque : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string nome;
            public string Nome
            {
                get => nome;
                set
                {
                    if (nome == value) return;
                    nome = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }

            private UnidadeDeMedida infoUnidadeDeMedida;
            public UnidadeDeMedida InfoUnidadeDeMedida
            {
                get => infoUnidadeDeMedida;
                set
                {
                    // UnidadeDeMedida defines no Equals override, so this compares references.
                    if (Equals(infoUnidadeDeMedida, value)) return;
                    infoUnidadeDeMedida = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(InfoUnidadeDeMedida)));
                }
            }
        }

        /// <summary>
        /// Unit of measure for a stock item. Only its identifier and Abreviatura are carried.
        /// </summary>
        public class UnidadeDeMedida : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string abreviatura;
            public string Abreviatura
            {
                get => abreviatura;
                set
                {
                    if (abreviatura == value) return;
                    abreviatura = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Abreviatura)));
                }
            }
        }

        /// <summary>
        /// Storage location chosen for an order line, carrying only an identifier and a name.
        /// </summary>
        public class LocalDeArmazenagem : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string nome;
            public string Nome
            {
                get => nome;
                set
                {
                    if (nome == value) return;
                    nome = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
                }
            }
        }

        /// <summary>
        /// Crop field reference for an order line. It carries the farm name and the field code as
        /// separate strings.
        /// </summary>
        public class Lavoura : INotifyPropertyChanged
        {
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChanged?.Invoke(this, eventArgs);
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

            private string nomeDaFazenda;
            public string NomeDaFazenda
            {
                get => nomeDaFazenda;
                set
                {
                    if (nomeDaFazenda == value) return;
                    nomeDaFazenda = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDaFazenda)));
                }
            }

            private string codigoDoTalhao;
            public string CodigoDoTalhao
            {
                get => codigoDoTalhao;
                set
                {
                    // Ordinal comparison, so codes differing only in letter case count as
                    // different and raise the event.
                    if (codigoDoTalhao == value) return;
                    codigoDoTalhao = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(CodigoDoTalhao)));
                }
            }
        }
    }
}
