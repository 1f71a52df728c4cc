/*
 * Carries an asset item's identity and a list of readings, each reading holding a date, origin,
 * origin id, details, value and storage location name. The outer class and each LeituraDTO
 * implement INotifyPropertyChanged on their own. Every setter compares the incoming value with the
 * stored one and raises its own PropertyChanged only when they differ. Changes inside a reading,
 * or inside the Leituras list, do not reach the outer object's event, because nothing subscribes
 * to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class HistoricoDeHorimetroOdometroDTO : INotifyPropertyChanged
    {
        private ItemDeImobilizadoDTO item;
        private List<LeituraDTO> leituras;

        /// <summary>
        /// The event's backing field is kept out of binary serialization, so subscribers are not
        /// serialized along with the object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public ItemDeImobilizadoDTO Item
        {
            get
            {
                return item;
            }
            set
            {
                // ItemDeImobilizadoDTO does not override Equals, so this is a reference check:
                // assigning a new instance with the same Id, CodigoDeFrota and Descricao still
                // notifies.
                if (Equals(item, value))
                {
                    return;
                }
                item = value;
                this.OnPropertyChanged(ks.Item);
            }
        }
        public List<LeituraDTO> Leituras
        {
            get
            {
                return leituras;
            }
            set
            {
                // List equality is by reference as well, so adding or removing readings in place
                // raises nothing here.
                if (Equals(leituras, value))
                {
                    return;
                }
                leituras = value;
                this.OnPropertyChanged(ks.Leituras);
            }
        }

        [DebuggerNonUserCode]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means that a subscriber who detaches between the null
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Plain auto-properties with no change notification. The attributes give the short member
        /// names A to C and ask that default values, such as 0 or null, be left out.
        /// </summary>
        public class ItemDeImobilizadoDTO
        {
            [DataMember(Name = "A", EmitDefaultValue = false)]
            public int Id { get; set; }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string CodigoDeFrota { get; set; }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public string Descricao { get; set; }
        }

        public class LeituraDTO : INotifyPropertyChanged
        {
            private DateTime dataDeReferencia;
            private int idItemDeImobilizado;
            private string origem;
            private int idOrigem;
            private string detalhes;
            private decimal valor;
            private string nomeDoLocalDeArmazenagem;

            /// <summary>
            /// As in the outer class, subscribers are not serialized with the reading.
            /// </summary>
            [field: NonSerialized]
            public event PropertyChangedEventHandler PropertyChanged;

            [DataMember(Name = "A", EmitDefaultValue = false)]
            public DateTime DataDeReferencia
            {
                get
                {
                    return dataDeReferencia;
                }
                set
                {
                    // DateTime.Equals compares ticks only and ignores Kind. What is stored is the
                    // result of ToUtc, not the incoming value itself, while the check uses the
                    // incoming value.
                    if (!DateTime.Equals(dataDeReferencia, value))
                    {
                        dataDeReferencia = value.ToUtc();
                        this.OnPropertyChanged(ks.DataDeReferencia);
                    }
                }
            }

            [DataMember(Name = "B", EmitDefaultValue = false)]
            public string Origem
            {
                get
                {
                    return origem;
                }
                set
                {
                    // Ordinal comparison treats case and culture as significant. Two nulls count
                    // as equal, so setting null again raises nothing.
                    if (string.Equals(origem, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    origem = value;
                    this.OnPropertyChanged(ks.Origem);
                }
            }

            [DataMember(Name = "C", EmitDefaultValue = false)]
            public int IdOrigem
            {
                get
                {
                    return idOrigem;
                }
                set
                {
                    if (idOrigem == value)
                    {
                        return;
                    }
                    idOrigem = value;
                    this.OnPropertyChanged(ks.IdOrigem);
                }
            }

            [DataMember(Name = "D", EmitDefaultValue = false)]
            public string Detalhes
            {
                get
                {
                    return detalhes;
                }
                set
                {
                    if (string.Equals(detalhes, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    detalhes = value;
                    this.OnPropertyChanged(ks.Detalhes);
                }
            }
            [DataMember(Name = "E", EmitDefaultValue = false)]
            public decimal Valor
            {
                get
                {
                    return valor;
                }
                set
                {
                    // Decimal equality ignores scale, so replacing 1.0m with 1.00m keeps the old
                    // field and raises no event.
                    if (decimal.Equals(valor, value))
                    {
                        return;
                    }
                    valor = value;
                    this.OnPropertyChanged(ks.Valor);
                }
            }

            [DataMember(Name = "F", EmitDefaultValue = false)]
            public string NomeDoLocalDeArmazenagem
            {
                get
                {
                    return nomeDoLocalDeArmazenagem;
                }
                set
                {
                    if (string.Equals(nomeDoLocalDeArmazenagem, value, StringComparison.Ordinal))
                    {
                        return;
                    }
                    nomeDoLocalDeArmazenagem = value;
                    this.OnPropertyChanged(ks.NomeDoLocalDeArmazenagem);
                }
            }
            /// <summary>
            /// Unlike the other reading properties, this one carries no DataMember attribute.
            /// </summary>
            public int IdItemDeImobilizado
            {
                get
                {
                    return idItemDeImobilizado;
                }
                set
                {
                    if (idItemDeImobilizado == value)
                    {
                        return;
                    }
                    idItemDeImobilizado = value;
                    this.OnPropertyChanged(ks.IdItemDeImobilizado);
                }
            }

            /// <summary>
            /// DebuggerNonUserCode lets the debugger step over this helper. It mirrors the outer
            /// class's OnPropertyChanged but raises this reading's own event.
            /// </summary>
            [DebuggerNonUserCode]
            protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
            {
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, eventArgs);
                }
            }
        }
    }
}
