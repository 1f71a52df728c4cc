/*
 * Holds a list of obligation entries for transfer between layers. Each entry is a data contract
 * whose setters ignore an unchanged value and otherwise raise the entry's own PropertyChanged. The
 * outer class reports only the replacement of the whole list, through ofp, which forwards to the
 * inherited OnPropertyChanged. Adding, removing or editing entries inside the list raises nothing
 * at the outer level. Entries serialize with single-letter member names and leave out any member
 * still at its default value.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ObrigacoesDTO : DTOBase
    {
        private List<Item> itens;

        public List<Item> Itens
        {
            get => itens;
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning the
                // same list instance is ignored. A different list with identical contents still
                // raises a notification.
                if (object.Equals(itens, value)) return;
                itens = value;
                // Only fires for a new list reference. Callers that mutate the current list in
                // place get no notification from here.
                ofp(ks.Itens);
            }
        }
        /// <summary>
        /// The empty Namespace and the short contract and member names define the serialized shape.
        /// Renaming a Name value breaks compatibility with data already written under the old
        /// names.
        /// </summary>
        [DataContract(Name = "DC217", Namespace = "")]
        public class Item : System.ComponentModel.INotifyPropertyChanged
        {
            private int id;
            private string nome;
            private string tipo;
            private bool isRecorrente;
            private string periodicidade;
            private bool isDiaUtil;
            private int dia;
            private int mesInicial;
            private int anoInicial;
            private int diasPrimeiroAviso;
            private bool isPrazoPorCliente;
            private bool isAtiva;

            /// <summary>
            /// With EmitDefaultValue false, an Id of 0 is left out of the output, and a reader then
            /// sees the default 0. The same applies to every member of this class: 0, false and
            /// null are never written.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get => id;
                set
                {
                    if (id == value) return;
                    id = value;
                    OnPropertyChanged(ks.Id);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Nome
            {
                get => nome;
                set
                {
                    // Ordinal comparison is case-sensitive and culture-free. Changing "abc" to
                    // "ABC" raises a notification, null to null does not, and null to "" does.
                    if (string.Equals(nome, value, StringComparison.Ordinal)) return;
                    nome = value;
                    OnPropertyChanged(ks.Nome);
                }
            }
            
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Tipo
            {
                get => tipo;
                set
                {
                    if (string.Equals(tipo, value, StringComparison.Ordinal)) return;
                    tipo = value;
                    OnPropertyChanged(ks.Tipo);
                }
            }

            /// <summary>
            /// A false value is not emitted, so an absent D and an explicit false deserialize
            /// identically.
            /// </summary>
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public bool IsRecorrente
            {
                get => isRecorrente;
                set
                {
                    if (isRecorrente == value) return;
                    isRecorrente = value;
                    OnPropertyChanged(ks.IsRecorrente);
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Periodicidade
            {
                get => periodicidade;
                set
                {
                    if (string.Equals(periodicidade, value, StringComparison.Ordinal)) return;
                    periodicidade = value;
                    OnPropertyChanged(ks.Periodicidade);
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public bool IsDiaUtil
            {
                get => isDiaUtil;
                set
                {
                    if (isDiaUtil == value) return;
                    isDiaUtil = value;
                    OnPropertyChanged(ks.IsDiaUtil);
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int Dia
            {
                get => dia;
                set
                {
                    if (dia == value) return;
                    dia = value;
                    OnPropertyChanged(ks.Dia);
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int MesInicial
            {
                get => mesInicial;
                set
                {
                    if (mesInicial == value) return;
                    mesInicial = value;
                    OnPropertyChanged(ks.MesInicial);
                }
            }

            [DataMember(Name = "I", EmitDefaultValue = false)]
            public int AnoInicial
            {
                get => anoInicial;
                set
                {
                    if (anoInicial == value) return;
                    anoInicial = value;
                    OnPropertyChanged(ks.AnoInicial);
                }
            }

            [DataMember(Name = "J", EmitDefaultValue = false)]
            public int DiasPrimeiroAviso
            {
                get => diasPrimeiroAviso;
                set
                {
                    if (diasPrimeiroAviso == value) return;
                    diasPrimeiroAviso = value;
                    OnPropertyChanged(ks.DiasPrimeiroAviso);
                }
            }

            [DataMember(Name = "K", EmitDefaultValue = false)]
            public bool IsPrazoPorCliente
            {
                get => isPrazoPorCliente;
                set
                {
                    if (isPrazoPorCliente == value) return;
                    isPrazoPorCliente = value;
                    OnPropertyChanged(ks.IsPrazoPorCliente);
                }
            }

            [DataMember(Name = "L", EmitDefaultValue = false)]
            public bool IsAtiva
            {
                get => isAtiva;
                set
                {
                    if (isAtiva == value) return;
                    isAtiva = value;
                    OnPropertyChanged(ks.IsAtiva);
                }
            }

            /// <summary>
            /// The field: target puts the attribute on the compiler-generated delegate field.
            /// Subscribed handlers are therefore excluded by serializers that honor NonSerialized.
            /// The event also carries no DataMember, so it is not part of the contract.
            /// </summary>
            [field: NonSerialized]
            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
            {
                // The null-conditional call reads the event field once and does nothing when there
                // are no subscribers, so setting a property never throws for lack of handlers.
                PropertyChanged?.Invoke(this, eventArgs);
            }
        }

        /// <summary>
        /// Lets the setters above raise the outer class's notification by delegating to the
        /// inherited OnPropertyChanged.
        /// </summary>
        protected void ofp(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
