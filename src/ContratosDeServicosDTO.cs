/*
 * Holds a list of service contract rows, each an Item that keeps its fields in private backing
 * fields and raises PropertyChanged with the property's name when a setter receives a value
 * different from the stored one. Every setter follows the same order: compare, return early on
 * equality, store (normalizing dates first), then notify, so listeners see only real changes and
 * read the new value when notified. Each property carries a DataMember attribute with a one-letter
 * name and EmitDefaultValue set to false.
 */
using Constants;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Infra;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ContratosDeServicosDTO
    {
        /// <summary>
        /// Plain auto-property: replacing the list or adding items raises no notification, unlike
        /// the properties of Item.
        /// </summary>
        public List<Item> Itens { get; set; }

        /// <summary>
        /// Implements INotifyPropertyChanged directly rather than through a shared base, with
        /// RaisePropertyChanged as the one place the event is fired.
        /// </summary>
        public class Item : INotifyPropertyChanged
        {
            private int id;
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id
            {
                get { return id; }
                set
                {
                    // The early return on an unchanged value keeps repeated assignments, such as
                    // setting the same 0 again, from raising PropertyChanged.
                    if (id == value) return;
                    id = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
                }
            }

            private int idEmpresa;
            [DataMember(Name = "B", EmitDefaultValue = false)]
            public int IdEmpresa
            {
                get { return idEmpresa; }
                set
                {
                    if (idEmpresa == value) return;
                    idEmpresa = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdEmpresa)));
                }
            }

            private DateTime dataContratacao;
            [DataMember(Name = "C", EmitDefaultValue = false)]
            public DateTime DataContratacao
            {
                get { return dataContratacao; }
                set
                {
                    // DateTime.Equals compares ticks and ignores Kind, so assigning the same clock
                    // time marked Local or Unspecified counts as no change and keeps the stored
                    // value.
                    if (DateTime.Equals(dataContratacao, value)) return;
                    // SpecifyKind relabels the value as UTC without shifting it: 14:30 local time
                    // is stored as 14:30 UTC.
                    dataContratacao = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DataContratacao)));
                }
            }

            private string numeroContrato;
            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string NumeroContrato
            {
                get { return numeroContrato; }
                set
                {
                    // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" notifies;
                    // null and the empty string are different values, while two nulls are equal.
                    if (string.Equals(numeroContrato, value, StringComparison.Ordinal)) return;
                    numeroContrato = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumeroContrato)));
                }
            }

            private int idUnidadeDeNegocio;
            [DataMember(Name = "F", EmitDefaultValue = false)]
            public int IdUnidadeDeNegocio
            {
                get { return idUnidadeDeNegocio; }
                set
                {
                    if (idUnidadeDeNegocio == value) return;
                    idUnidadeDeNegocio = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdUnidadeDeNegocio)));
                }
            }

            private int idCliente;
            [DataMember(Name = "G", EmitDefaultValue = false)]
            public int IdCliente
            {
                get { return idCliente; }
                set
                {
                    if (idCliente == value) return;
                    idCliente = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdCliente)));
                }
            }

            /// <summary>
            /// Nullable, unlike the other ids, so an item can have no representative at all.
            /// </summary>
            private int? idRepresentante;
            [DataMember(Name = "H", EmitDefaultValue = false)]
            public int? IdRepresentante
            {
                get { return idRepresentante; }
                set
                {
                    // Nullable.Equals treats two nulls as equal and null as different from any
                    // value, so going from 5 to null notifies but null to null does not.
                    if (Nullable.Equals(idRepresentante, value)) return;
                    idRepresentante = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdRepresentante)));
                }
            }

            private DateTime dataInicio;
            [DataMember(Name = "I", EmitDefaultValue = false)]
            public DateTime DataInicio
            {
                get { return dataInicio; }
                set
                {
                    // The check uses the untruncated value, so with midnight stored, assigning
                    // 09:00 of the same day is not equal, stores the same midnight again and still
                    // raises PropertyChanged.
                    if (DateTime.Equals(dataInicio, value)) return;
                    // Unlike the other dates, the time part is dropped first: a value at 14:30 is
                    // stored as 00:00 of that day, marked UTC.
                    dataInicio = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DataInicio)));
                }
            }

            private DateTime dataTermino;
            [DataMember(Name = "J", EmitDefaultValue = false)]
            public DateTime DataTermino
            {
                get { return dataTermino; }
                set
                {
                    if (DateTime.Equals(dataTermino, value)) return;
                    // Keeps the time of day as DataContratacao does, so start and end dates are
                    // normalized differently.
                    dataTermino = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DataTermino)));
                }
            }

            private string formaDeCobranca;
            [DataMember(Name = "K", EmitDefaultValue = false)]
            public string FormaDeCobranca
            {
                get { return formaDeCobranca; }
                set
                {
                    if (string.Equals(formaDeCobranca, value, StringComparison.Ordinal)) return;
                    formaDeCobranca = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(FormaDeCobranca)));
                }
            }

            private string nomeDoIndiceDeReajuste;
            [DataMember(Name = "L", EmitDefaultValue = false)]
            public string NomeDoIndiceDeReajuste
            {
                get { return nomeDoIndiceDeReajuste; }
                set
                {
                    if (string.Equals(nomeDoIndiceDeReajuste, value, StringComparison.Ordinal)) return;
                    nomeDoIndiceDeReajuste = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoIndiceDeReajuste)));
                }
            }

            private DateTime? dataDoUltimoReajuste;
            [DataMember(Name = "M", EmitDefaultValue = false)]
            public DateTime? DataDoUltimoReajuste
            {
                get { return dataDoUltimoReajuste; }
                set
                {
                    if (Nullable.Equals(dataDoUltimoReajuste, value)) return;
                    // ToUtc comes from Infra.TypeExtension and is applied to the nullable value;
                    // the equality test above uses the value as given, before that call.
                    dataDoUltimoReajuste = value.ToUtc();
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DataDoUltimoReajuste)));
                }
            }

            private string nomeDoProjeto;
            [DataMember(Name = "N", EmitDefaultValue = false)]
            public string NomeDoProjeto
            {
                get { return nomeDoProjeto; }
                set
                {
                    if (string.Equals(nomeDoProjeto, value, StringComparison.Ordinal)) return;
                    nomeDoProjeto = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoProjeto)));
                }
            }

            private string situacaoDoProjeto;
            [DataMember(Name = "O", EmitDefaultValue = false)]
            public string SituacaoDoProjeto
            {
                get { return situacaoDoProjeto; }
                set
                {
                    if (string.Equals(situacaoDoProjeto, value, StringComparison.Ordinal)) return;
                    situacaoDoProjeto = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(SituacaoDoProjeto)));
                }
            }

            private bool ativo;
            [DataMember(Name = "P", EmitDefaultValue = false)]
            public bool Ativo
            {
                get { return ativo; }
                set
                {
                    if (ativo == value) return;
                    ativo = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Ativo)));
                }
            }

            private string formaDeRemuneracao;
            [DataMember(Name = "Q", EmitDefaultValue = false)]
            public string FormaDeRemuneracao
            {
                get { return formaDeRemuneracao; }
                set
                {
                    if (string.Equals(formaDeRemuneracao, value, StringComparison.Ordinal)) return;
                    formaDeRemuneracao = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(FormaDeRemuneracao)));
                }
            }

            private decimal? valorMensal;
            [DataMember(Name = "R", EmitDefaultValue = false)]
            public decimal? ValorMensal
            {
                get { return valorMensal; }
                set
                {
                    if (Nullable.Equals(valorMensal, value)) return;
                    valorMensal = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ValorMensal)));
                }
            }

            private decimal? valorTotal;
            [DataMember(Name = "S", EmitDefaultValue = false)]
            public decimal? ValorTotal
            {
                get { return valorTotal; }
                set
                {
                    if (Nullable.Equals(valorTotal, value)) return;
                    valorTotal = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ValorTotal)));
                }
            }

            /// <summary>
            /// ValorFaturado and ValorRecebido are non-nullable and read 0 when never set, while
            /// ValorMensal and ValorTotal can be null.
            /// </summary>
            private decimal valorFaturado;
            [DataMember(Name = "T", EmitDefaultValue = false)]
            public decimal ValorFaturado
            {
                get { return valorFaturado; }
                set
                {
                    // decimal.Equals compares numerically, so 10.0m and 10.00m are equal: a
                    // scale-only change is skipped and the stored value keeps its old scale.
                    if (decimal.Equals(valorFaturado, value)) return;
                    valorFaturado = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ValorFaturado)));
                }
            }

            private decimal valorRecebido;
            [DataMember(Name = "U", EmitDefaultValue = false)]
            public decimal ValorRecebido
            {
                get { return valorRecebido; }
                set
                {
                    if (decimal.Equals(valorRecebido, value)) return;
                    valorRecebido = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ValorRecebido)));
                }
            }

            private int? numeroDeArquivos;
            [DataMember(Name = "V", EmitDefaultValue = false)]
            public int? NumeroDeArquivos
            {
                get { return numeroDeArquivos; }
                set
                {
                    if (Nullable.Equals(numeroDeArquivos, value)) return;
                    numeroDeArquivos = value;
                    RaisePropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDeArquivos)));
                }
            }

            /// <summary>
            /// The field: target puts NonSerialized on the compiler-generated delegate field behind
            /// the event, since that attribute can only be applied to fields.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// DebuggerNonUserCode lets the debugger step over this helper under Just My Code.
            /// </summary>
            [DebuggerNonUserCode()]
            protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                // Copying the delegate to a local before the null check means a handler removed by
                // another thread between the check and the call cannot cause a null invocation.
                var handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }
        }
    }
}
