/*
 * Holds a list of cheque records whose setters notify only when the assigned value differs from
 * the stored one. Each setter compares, stores, then passes a static EntityProperties event-args
 * member to RaisePropertyChanged, which forwards to the base OnPropertyChanged. The nested Cheque
 * type carries the serialization contract; its date setters relabel values as UTC, and
 * IdContaCorrente is left out of serialization but still notifies.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace DataTransfer.DTO
{
    public class ChequesDTO : DTOBase
    {
        private List<Cheque> _cheques;
        public List<Cheque> Cheques
        {
            get => _cheques;
            set
            {
                // object.Equals on a List compares references, so assigning a different list with
                // the same items still notifies, while adding or removing items in the current
                // list raises nothing here.
                if (object.Equals(_cheques, value)) return;
                _cheques = value;
                RaisePropertyChanged(EntityProperties.Cheques);
            }
        }

        [DataContract(Name = "DC199", Namespace = "")]
        public class Cheque : DTOBase
        {
            private int _idCheque;
            private byte[] _timeStamp;
            private int _numero;
            private DateTime _dataDeRegistro;
            private string _situacao;
            private DateTime? _dataDeEmissao;
            private string _nomeDoFavorecido;
            private decimal? _valor;
            private int _idContaCorrente;

            /// <summary>
            /// With EmitDefaultValue false, a zero IdCheque is omitted from the serialized form, as
            /// are default or null values of the members below.
            /// </summary>
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int IdCheque
            {
                get => _idCheque;
                set
                {
                    if (_idCheque == value) return;
                    _idCheque = value;
                    RaisePropertyChanged(EntityProperties.IdCheque);
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public byte[] TimeStamp
            {
                get => _timeStamp;
                set
                {
                    // Arrays compare by reference here, so a new array with identical bytes still
                    // counts as a change.
                    if (object.Equals(_timeStamp, value)) return;
                    _timeStamp = value;
                    RaisePropertyChanged(EntityProperties.TimeStamp);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int Numero
            {
                get => _numero;
                set
                {
                    if (_numero == value) return;
                    _numero = value;
                    RaisePropertyChanged(EntityProperties.Numero);
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public DateTime DataDeRegistro
            {
                get => _dataDeRegistro;
                set
                {
                    // DateTime.Equals compares ticks and ignores Kind, so a value equal in ticks
                    // but of another Kind returns early and is not relabelled.
                    if (_dataDeRegistro.Equals(value)) return;
                    // SpecifyKind changes only the Kind flag without shifting the clock time: a
                    // Local 10:00 is stored as 10:00 UTC.
                    _dataDeRegistro = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    RaisePropertyChanged(EntityProperties.DataDeRegistro);
                }
            }

            [DataMember(Name = "E", EmitDefaultValue = false)]
            public string Situacao
            {
                get => _situacao;
                set
                {
                    if (_situacao == value) return;
                    _situacao = value;
                    RaisePropertyChanged(EntityProperties.Situacao);
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public DateTime? DataDeEmissao
            {
                get => _dataDeEmissao;
                set
                {
                    // Two nulls compare equal, so clearing an already empty date raises nothing;
                    // otherwise the same tick-only comparison and UTC relabelling as
                    // DataDeRegistro apply.
                    if (_dataDeEmissao == value) return;
                    _dataDeEmissao = value.HasValue ? new DateTime?(DateTime.SpecifyKind(value.Value, DateTimeKind.Utc)) : new DateTime?();
                    RaisePropertyChanged(EntityProperties.DataDeEmissao);
                }
            }

            [DataMember(Name = "G", EmitDefaultValue = false)]
            public string NomeDoFavorecido
            {
                get => _nomeDoFavorecido;
                set
                {
                    if (_nomeDoFavorecido == value) return;
                    _nomeDoFavorecido = value;
                    RaisePropertyChanged(EntityProperties.NomeDoFavorecido);
                }
            }

            [DataMember(Name = "H", EmitDefaultValue = false)]
            public decimal? Valor
            {
                get => _valor;
                set
                {
                    // Decimal equality ignores scale, so changing 1.0 to 1.00 returns early and
                    // keeps the old scale.
                    if (_valor == value) return;
                    _valor = value;
                    RaisePropertyChanged(EntityProperties.Valor);
                }
            }

            /// <summary>
            /// Not part of the serialized contract, so it stays 0 after deserialization, yet
            /// setting it still raises a change notification.
            /// </summary>
            [IgnoreDataMember]
            public int IdContaCorrente
            {
                get => _idContaCorrente;
                set
                {
                    if (_idContaCorrente == value) return;
                    _idContaCorrente = value;
                    RaisePropertyChanged(EntityProperties.IdContaCorrente);
                }
            }

            /// <summary>
            /// Lets the setters pass their event args straight to the base class's
            /// OnPropertyChanged.
            /// </summary>
            protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
