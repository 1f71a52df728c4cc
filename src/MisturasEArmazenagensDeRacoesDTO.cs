/*
 * Holds bindable data for mixing and storage batches: an outer object keeps a list of BateladaDTO
 * entries, and each batch references nested ItemDeEstoqueDTO, GranjaDTO, LocalDeArmazenagemDTO and
 * LogDTO objects. Every class implements INotifyPropertyChanged the same way: a setter compares
 * the incoming value with its backing field, returns early when they are equal, and otherwise
 * stores the value and raises PropertyChanged through that class's own OnPropertyChanged.
 * Notifications stay on the object whose field changed and are never forwarded to a parent. A
 * listener on a batch therefore sees assignments to the batch's own properties but not edits made
 * inside a nested object or inside the list. Equality depends on type: ints are compared by value,
 * strings ordinally, decimals numerically, and the nested DTOs and the list by reference, since
 * none of them overrides Equals.
 */
using Infra.TypeExtension;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Constants;

namespace DataTransfer.DTO
{
    public class MisturasEArmazenagensDeRacoesDTO: INotifyPropertyChanged
    {
        /// <summary>
        /// Only replacing the whole list raises a notification. List&lt;T&gt; keeps reference
        /// equality, so assigning the same instance again is ignored, and Add or Remove on the
        /// current list raises nothing. Assigning a different list with identical contents still
        /// notifies.
        /// </summary>
        public List<BateladaDTO> Bateladas
        {
            get { return _bateladas; }
            set
            {
                if (Equals(_bateladas, value))
                    return;
                _bateladas = value;
                OnPropertyChanged(ks.Bateladas);
            }
        }
        private List<BateladaDTO> _bateladas;

        /// <summary>
        /// The event's backing delegate is excluded from serializers that honour
        /// NonSerializedAttribute, so subscribers such as views are not written out with the data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is copied to a local first so that a subscriber removing itself between
            // the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }

        #region Classes DTO
        /// <summary>
        /// One batch record. Its properties are independent of each other: no setter validates
        /// ranges or recalculates another property, so zero or negative quantities and weights are
        /// stored as given.
        /// </summary>
        public class BateladaDTO : INotifyPropertyChanged
        {
            public int Id
            {
                get { return _id; }
                set
                {
                    // The early return keeps a repeated assignment, such as a binding writing back
                    // an unchanged value, from raising a redundant notification.
                    if (_id == value)
                        return;
                    _id = value;
                    OnPropertyChanged(ks.Id);
                }
            }
            private int _id;

            public int NumeroDaBatelada
            {
                get { return _numeroDaBatelada; }
                set
                {
                    if (_numeroDaBatelada == value)
                        return;
                    _numeroDaBatelada = value;
                    OnPropertyChanged(ks.NumeroDaBatelada);
                }
            }
            private int _numeroDaBatelada;

            public string NumeroDoLote
            {
                get { return _numeroDoLote; }
                set
                {
                    // Ordinal comparison is case-sensitive and treats null and empty as different.
                    // "L1" to "l1" notifies, and null to "" also notifies.
                    if (string.Equals(_numeroDoLote, value, StringComparison.Ordinal))
                        return;
                    _numeroDoLote = value;
                    OnPropertyChanged(ks.NumeroDoLote);
                }
            }
            private string _numeroDoLote;

            public decimal QuantidadeDeRacao
            {
                get { return _quantidadeDeRacao; }
                set
                {
                    // Decimal equality is numeric and ignores scale. Setting 2.50m when 2.5m is
                    // stored returns early, so the field keeps the old scale and no notification
                    // fires.
                    if (Equals(_quantidadeDeRacao, value))
                        return;
                    _quantidadeDeRacao = value;
                    OnPropertyChanged(ks.QuantidadeDeRacao);
                }
            }
            private decimal _quantidadeDeRacao;

            public int IdPedido
            {
                get { return _idPedido; }
                set
                {
                    if (_idPedido == value)
                        return;
                    _idPedido = value;
                    OnPropertyChanged(ks.IdPedido);
                }
            }
            private int _idPedido;

            public ItemDeEstoqueDTO Racao
            {
                get { return _racao; }
                set
                {
                    // This is a reference comparison. A new ItemDeEstoqueDTO with the same Id and
                    // Nome still counts as a change. Editing Racao.Nome in place raises
                    // PropertyChanged on the item only, not on this batch.
                    if (Equals(_racao, value))
                        return;
                    _racao = value;
                    OnPropertyChanged(ks.Racao);
                }
            }
            private ItemDeEstoqueDTO _racao;

            public GranjaDTO Granja
            {
                get { return _granja; }
                set
                {
                    // Granja follows the same identity rule as Racao, so swapping in an
                    // equal-looking GranjaDTO notifies, while edits inside it stay silent here.
                    if (Equals(_granja, value))
                        return;
                    _granja = value;
                    OnPropertyChanged(ks.Granja);
                }
            }
            private GranjaDTO _granja;

            public LocalDeArmazenagemDTO LocalDeArmazenagem
            {
                get { return _localDeArmazenagem; }
                set
                {
                    if (Equals(_localDeArmazenagem, value))
                        return;
                    _localDeArmazenagem = value;
                    OnPropertyChanged(ks.LocalDeArmazenagem);
                }
            }
            private LocalDeArmazenagemDTO _localDeArmazenagem;

            public LogDTO Log
            {
                get { return _log; }
                set
                {
                    // Log is compared by reference as well. Changing DataEHora on the current
                    // LogDTO notifies that log's listeners, not the batch's.
                    if (Equals(_log, value))
                        return;
                    _log = value;
                    OnPropertyChanged(ks.Log);
                }
            }
            private LogDTO _log;

            /// <summary>
            /// The four weight properties share the decimal rule above and are stored separately.
            /// Nothing relates them to QuantidadeDeRacao or to each other.
            /// </summary>
            public decimal PesoMedicamentosKg
            {
                get { return _pesoMedicamentosKg; }
                set
                {
                    if (Equals(_pesoMedicamentosKg, value))
                        return;
                    _pesoMedicamentosKg = value;
                    OnPropertyChanged(ks.PesoMedicamentosKg);
                }
            }
            private decimal _pesoMedicamentosKg;

            public decimal PesoMicroKg
            {
                get { return _pesoMicroKg; }
                set
                {
                    if (Equals(_pesoMicroKg, value))
                        return;
                    _pesoMicroKg = value;
                    OnPropertyChanged(ks.PesoMicroKg);
                }
            }
            private decimal _pesoMicroKg;

            public decimal PesoMesoKg
            {
                get { return _pesoMesoKg; }
                set
                {
                    if (Equals(_pesoMesoKg, value))
                        return;
                    _pesoMesoKg = value;
                    OnPropertyChanged(ks.PesoMesoKg);
                }
            }
            private decimal _pesoMesoKg;

            public decimal PesoMacroKg
            {
                get { return _pesoMacroKg; }
                set
                {
                    if (Equals(_pesoMacroKg, value))
                        return;
                    _pesoMacroKg = value;
                    OnPropertyChanged(ks.PesoMacroKg);
                }
            }
            private decimal _pesoMacroKg;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Each class has its own copy of this helper because the event is declared per class.
            /// A nested object cannot raise its parent's event through it.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

        }

        /// <summary>
        /// Nested item referenced by BateladaDTO.Racao. Id changes compare by value, and Nome and
        /// Categoria compare ordinally, so a case-only edit counts as a change.
        /// </summary>
        public class ItemDeEstoqueDTO : INotifyPropertyChanged
        {
            public int Id
            {
                get { return _id; }
                set
                {
                    if (_id == value)
                        return;
                    _id = value;
                    OnPropertyChanged(ks.Id);
                }
            }
            private int _id;

            public string Nome
            {
                get { return _nome; }
                set
                {
                    if (string.Equals(_nome, value, StringComparison.Ordinal))
                        return;
                    _nome = value;
                    OnPropertyChanged(ks.Nome);
                }
            }
            private string _nome;

            public string Categoria
            {
                get { return _categoria; }
                set
                {
                    if (string.Equals(_categoria, value, StringComparison.Ordinal))
                        return;
                    _categoria = value;
                    OnPropertyChanged(ks.Categoria);
                }
            }
            private string _categoria;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

        }

        /// <summary>
        /// Same shape as LocalDeArmazenagemDTO: an Id plus an ordinally compared Nome, each raising
        /// its own notification.
        /// </summary>
        public class GranjaDTO : INotifyPropertyChanged
        {
            public int Id
            {
                get { return _id; }
                set
                {
                    if (_id == value)
                        return;
                    _id = value;
                    OnPropertyChanged(ks.Id);
                }
            }
            private int _id;

            public string Nome
            {
                get { return _nome; }
                set
                {
                    if (string.Equals(_nome, value, StringComparison.Ordinal))
                        return;
                    _nome = value;
                    OnPropertyChanged(ks.Nome);
                }
            }
            private string _nome;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

        }

        /// <summary>
        /// Referenced by BateladaDTO.LocalDeArmazenagem. Only reassigning that property is visible
        /// to the batch's listeners.
        /// </summary>
        public class LocalDeArmazenagemDTO : INotifyPropertyChanged
        {
            public int Id
            {
                get { return _id; }
                set
                {
                    if (_id == value)
                        return;
                    _id = value;
                    OnPropertyChanged(ks.Id);
                }
            }
            private int _id;

            public string Nome
            {
                get { return _nome; }
                set
                {
                    if (string.Equals(_nome, value, StringComparison.Ordinal))
                        return;
                    _nome = value;
                    OnPropertyChanged(ks.Nome);
                }
            }
            private string _nome;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }

        }

        /// <summary>
        /// Referenced by BateladaDTO.Log, carrying a user name and a timestamp that is converted
        /// before storage.
        /// </summary>
        public class LogDTO: INotifyPropertyChanged
        {
            public string NomeDoUsuario
            {
                get { return _nomeDoUsuario; }
                set
                {
                    // A null user name replacing an empty one, or the reverse, counts as a change
                    // under ordinal comparison.
                    if (string.Equals(_nomeDoUsuario, value, StringComparison.Ordinal))
                        return;
                    _nomeDoUsuario = value;
                    OnPropertyChanged(ks.NomeDoUsuario);
                }
            }
            private string _nomeDoUsuario;

            public DateTime DataEHora
            {
                get { return dataEHora; }
                set
                {
                    // The raw incoming value is compared against the stored value, which already
                    // went through ToUtc. DateTime equality looks only at ticks, not Kind, so the
                    // early return applies only when the incoming ticks already match what is
                    // stored.
                    if (Equals(dataEHora, value))
                        return;
                    // The stored value is the ToUtc result, not the assigned argument, so reading
                    // DataEHora back may differ from what was set.
                    dataEHora = value.ToUtc();
                    OnPropertyChanged(ks.DataEHora);
                }
            }
            public DateTime dataEHora;

            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// Same null-safe raise as the other classes, scoped to this log instance's subscribers
            /// only.
            /// </summary>
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, eventArgs);
            }
        }

        #endregion
    }
}
