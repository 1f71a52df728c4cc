/*
 * Holds batch and weighing data as a tree of objects that each raise PropertyChanged when a setter
 * gets a value different from the stored one. The outer object holds a list of BateladaDTO
 * objects. Each BateladaDTO links to an ItemDeEstoqueDTO, a GranjaDTO and a PesagemDTO. Each
 * PesagemDTO holds a LogDTO and a list of IngredientePesadoDTO, each of which points to its own
 * ItemDeEstoqueDTO. Every property follows the same pattern: compare, store, then notify. Only
 * ItemDeEstoqueDTO and IngredientePesadoDTO offer Copia and Clona.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra.TypeExtension;

using Constants;

namespace DataTransfer.DTO {
    /// <summary>
    /// Bateladas is the only property on the outer object. A change inside a nested BateladaDTO
    /// raises that object's own PropertyChanged event, not this one, so a listener must subscribe
    /// to each nested object it cares about.
    /// </summary>
    public class PesagensDeMicroIngredientesParaRacaoDTO : INotifyPropertyChanged {
        private List<BateladaDTO> _Bateladas;
        public List<BateladaDTO> Bateladas {
            get { return _Bateladas; }
            set {
                // List<T> does not override Equals, so this comparison is by reference. Assigning
                // a new list with the same items still raises the event. Calling Add or Remove on
                // the current list raises nothing.
                if (object.Equals(_Bateladas, value)) return;
                _Bateladas = value;
                OnPropertyChanged(NameOf.Bateladas);
            }
        }
        /// <summary>
        /// Leaves Bateladas null until a list is assigned, so readers must handle null.
        /// </summary>
        public PesagensDeMicroIngredientesParaRacaoDTO() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The argument is a ready-made PropertyChangedEventArgs taken from NameOf, which is why
        /// NameOf members are passed straight through. With no subscribers, the null-conditional
        /// call does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// BateladaDTO has no copy or clone method. Code that duplicates one shares its Racao,
        /// Granja and Pesagem instances.
        /// </summary>
        public class BateladaDTO : INotifyPropertyChanged {
            private int _Id;
            public int Id {
                get { return _Id; }
                set {
                    // When a setter gets a value equal to the stored one, it returns early.
                    // Setting the same value twice raises the event only once.
                    if (_Id == value) return;
                    _Id = value;
                    OnPropertyChanged(NameOf.Id);
                }
            }

            private int _Numero;
            public int Numero {
                get { return _Numero; }
                set {
                    if (_Numero == value) return;
                    _Numero = value;
                    OnPropertyChanged(NameOf.Numero);
                }
            }
            private decimal _QuantidadeDeRacao;
            public decimal QuantidadeDeRacao {
                get { return _QuantidadeDeRacao; }
                set {
                    // Decimal equality compares values, not scale. If 10.0m is stored and 10.00m
                    // is assigned, the setter returns here, so no event fires and the stored value
                    // keeps one decimal place.
                    if (decimal.Equals(_QuantidadeDeRacao, value)) return;
                    _QuantidadeDeRacao = value;
                    OnPropertyChanged(NameOf.QuantidadeDeRacao);
                }
            }

            private ItemDeEstoqueDTO _Racao;
            public ItemDeEstoqueDTO Racao {
                get { return _Racao; }
                set {
                    // None of the DTOs shown override Equals, so this is a reference comparison. A
                    // separate ItemDeEstoqueDTO with the same Id and Nome still counts as a
                    // change.
                    if (object.Equals(_Racao, value)) return;
                    _Racao = value;
                    OnPropertyChanged(NameOf.Racao);
                }
            }
            private GranjaDTO _Granja;
            public GranjaDTO Granja {
                get { return _Granja; }
                set {
                    if (object.Equals(_Granja, value)) return;
                    _Granja = value;
                    OnPropertyChanged(NameOf.Granja);
                }
            }
            private PesagemDTO _Pesagem;
            public PesagemDTO Pesagem {
                get { return _Pesagem; }
                set {
                    // Nothing here keeps Pesagem.IdBatelada equal to this object's Id. Callers set
                    // each side on its own.
                    if (object.Equals(_Pesagem, value)) return;
                    _Pesagem = value;
                    OnPropertyChanged(NameOf.Pesagem);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }

        public class PesagemDTO : INotifyPropertyChanged {

            private int _Id;
            public int Id {
                get { return _Id; }
                set {
                    if (_Id == value) return;
                    _Id = value;
                    OnPropertyChanged(NameOf.Id);
                }
            }
            private byte[] _TimeStamp;
            public byte[] TimeStamp {
                get { return _TimeStamp; }
                set {
                    // Arrays compare by reference. A new array with identical bytes raises the
                    // event, while changing bytes inside the current array raises nothing.
                    if (object.Equals(_TimeStamp, value)) return;
                    _TimeStamp = value;
                    OnPropertyChanged(NameOf.TimeStamp);
                }
            }
            private int _IdBatelada;
            public int IdBatelada {
                get { return _IdBatelada; }
                set {
                    if (_IdBatelada == value) return;
                    _IdBatelada = value;
                    OnPropertyChanged(NameOf.IdBatelada);
                }
            }
            private string _TipoDePesagem;
            public string TipoDePesagem {
                get { return _TipoDePesagem; }
                set {
                    // string.Equals is an ordinal, case-sensitive comparison and accepts null on
                    // either side. So null to null returns early, and a change in letter case
                    // raises the event.
                    if (string.Equals(_TipoDePesagem, value)) return;
                    _TipoDePesagem = value;
                    OnPropertyChanged(NameOf.TipoDePesagem);
                }
            }
            private LogDTO _Log;
            public LogDTO Log {
                get { return _Log; }
                set {
                    if (object.Equals(_Log, value)) return;
                    _Log = value;
                    OnPropertyChanged(NameOf.Log);
                }
            }

            private List<IngredientePesadoDTO> _Ingredientes;
            public List<IngredientePesadoDTO> Ingredientes {
                get { return _Ingredientes; }
                set {
                    // Same reference comparison as Bateladas. Changes to the list's contents do
                    // not notify.
                    if (object.Equals(_Ingredientes, value)) return;
                    _Ingredientes = value;
                    OnPropertyChanged(NameOf.Ingredientes);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }




        /// <summary>
        /// Both BateladaDTO.Racao and IngredientePesadoDTO.Ingrediente refer to this type.
        /// </summary>
        public class ItemDeEstoqueDTO : INotifyPropertyChanged {
            private int _Id;
            public int Id {
                get { return _Id; }
                set {
                    if (_Id == value) return;
                    _Id = value;
                    // Other classes pass NameOf without the Constants prefix. Both forms name the
                    // same class, brought in by the using directive.
                    OnPropertyChanged(Constants.NameOf.Id);
                }
            }
            private string _Nome;
            public string Nome {
                get { return _Nome; }
                set {
                    if (string.Equals(_Nome, value)) return;
                    _Nome = value;
                    OnPropertyChanged(Constants.NameOf.Nome);
                }
            }

            /// <summary>
            /// Copies through the public setters, so destino raises PropertyChanged only for Id or
            /// Nome when they differ from its current values. A null origem or destino throws
            /// NullReferenceException.
            /// </summary>
            public static void Copia(ItemDeEstoqueDTO origem, ItemDeEstoqueDTO destino) {
                destino.Id = origem.Id;
                destino.Nome = origem.Nome;
            }

            /// <summary>
            /// The clone is a new object with no PropertyChanged subscribers. It shares the Nome
            /// string, which is immutable.
            /// </summary>
            public ItemDeEstoqueDTO Clona() {
                var destino = new ItemDeEstoqueDTO();
                Copia(this, destino);
                return destino;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }

        /// <summary>
        /// GranjaDTO has no Copia or Clona.
        /// </summary>
        public class GranjaDTO : INotifyPropertyChanged {
            private int _Id;
            public int Id {
                get { return _Id; }
                set {
                    if (_Id == value) return;
                    _Id = value;
                    OnPropertyChanged(Constants.NameOf.Id);
                }
            }
            private string _Nome;
            public string Nome {
                get { return _Nome; }
                set {
                    if (string.Equals(_Nome, value)) return;
                    _Nome = value;
                    OnPropertyChanged(Constants.NameOf.Nome);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }

        public class IngredientePesadoDTO : INotifyPropertyChanged {
            private int _Id;
            public int Id {
                get { return _Id; }
                set {
                    if (_Id == value) return;
                    _Id = value;
                    OnPropertyChanged(NameOf.Id);
                }
            }

            private int _IdPesagem;
            public int IdPesagem {
                get { return _IdPesagem; }
                set {
                    if (_IdPesagem == value) return;
                    _IdPesagem = value;
                    OnPropertyChanged(NameOf.IdPesagem);
                }
            }
            /// <summary>
            /// Like IdPesagem, this is a plain number that the class never checks against any
            /// PesagemDTO or BateladaDTO.
            /// </summary>
            private int _IdBatelada;
            public int IdBatelada {
                get { return _IdBatelada; }
                set {
                    if (_IdBatelada == value) return;
                    _IdBatelada = value;
                    OnPropertyChanged(NameOf.IdBatelada);
                }
            }
            private ItemDeEstoqueDTO _Ingrediente;
            public ItemDeEstoqueDTO Ingrediente {
                get { return _Ingrediente; }
                set {
                    if (object.Equals(_Ingrediente, value)) return;
                    _Ingrediente = value;
                    OnPropertyChanged(NameOf.Ingrediente);
                }
            }
            /// <summary>
            /// InclusaoKgPorTon, InclusaoKgTotal and InclusaoEfetivaKgTotal are stored
            /// independently. No setter here derives one from another.
            /// </summary>
            private decimal _InclusaoKgPorTon;
            public decimal InclusaoKgPorTon {
                get { return _InclusaoKgPorTon; }
                set {
                    if (decimal.Equals(_InclusaoKgPorTon, value)) return;
                    _InclusaoKgPorTon = value;
                    OnPropertyChanged(NameOf.InclusaoKgPorTon);
                }
            }
            private decimal _InclusaoKgTotal;
            public decimal InclusaoKgTotal {
                get { return _InclusaoKgTotal; }
                set {
                    if (decimal.Equals(_InclusaoKgTotal, value)) return;
                    _InclusaoKgTotal = value;
                    OnPropertyChanged(NameOf.InclusaoKgTotal);
                }
            }
            private decimal _InclusaoEfetivaKgTotal;
            public decimal InclusaoEfetivaKgTotal {
                get { return _InclusaoEfetivaKgTotal; }
                set {
                    if (decimal.Equals(_InclusaoEfetivaKgTotal, value)) return;
                    _InclusaoEfetivaKgTotal = value;
                    OnPropertyChanged(NameOf.InclusaoEfetivaKgTotal);
                }
            }
            /// <summary>
            /// Ingrediente is deep-copied through Clona, while the other fields are value copies.
            /// If origem.Ingrediente is null, the call throws after Id, IdPesagem and IdBatelada
            /// have already been written. destino is then left partly updated, with none of the
            /// three decimals copied.
            /// </summary>
            public static void Copia(IngredientePesadoDTO origem, IngredientePesadoDTO destino) {
                destino.Id = origem.Id;
                destino.IdPesagem = origem.IdPesagem;
                destino.IdBatelada = origem.IdBatelada;
                destino.Ingrediente = origem.Ingrediente.Clona();
                destino.InclusaoEfetivaKgTotal = origem.InclusaoEfetivaKgTotal;
                destino.InclusaoKgPorTon = origem.InclusaoKgPorTon;
                destino.InclusaoKgTotal = origem.InclusaoKgTotal;
            }
            /// <summary>
            /// Builds a fresh instance and fills it through Copia. The clone therefore has its own
            /// ItemDeEstoqueDTO, and editing it does not affect the source's ingredient.
            /// </summary>
            public IngredientePesadoDTO Clona() {
                var destino = new IngredientePesadoDTO();
                Copia(this, destino);
                return destino;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }

        /// <summary>
        /// LogDTO is attached to a PesagemDTO through its Log property.
        /// </summary>
        public class LogDTO : INotifyPropertyChanged {
            private string _NomeDoUsuario;
            public string NomeDoUsuario {
                get { return _NomeDoUsuario; }
                set {
                    if (string.Equals(_NomeDoUsuario, value)) return;
                    _NomeDoUsuario = value;
                    OnPropertyChanged(NameOf.NomeDoUsuario);
                }
            }

            /// <summary>
            /// This field is public. Writing it directly skips the equality check, the ToUtc
            /// conversion and the event, unlike going through DataEHora.
            /// </summary>
            public DateTime dataEHora;
            public DateTime DataEHora {
                get { return dataEHora; }
                set {
                    // The incoming value is compared before conversion. DateTime.Equals compares
                    // ticks only and ignores Kind, so the check sees only the tick count of what
                    // was passed.
                    if (DateTime.Equals(dataEHora, value)) return;
                    // The stored value is the result of the ToUtc extension, so the getter returns
                    // that result rather than the value that was assigned.
                    dataEHora = value.ToUtc();
                    OnPropertyChanged(NameOf.DataEHora);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }
    }
}
