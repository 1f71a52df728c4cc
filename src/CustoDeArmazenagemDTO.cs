/*
 * Carries one storage-cost record for a local, stock item and Quinzena, serialized under a data
 * contract with single-letter member names. It notifies listeners through its own PropertyChanged
 * event rather than a base class. Each setter skips unchanged values and stores the new one before
 * raising. The setters for cost and retention inputs also raise for the computed totals, since
 * those totals have no setter of their own. GetHashCode builds a text key from the local, the item
 * and the Quinzena fields.
 */
namespace DataTransfer.DTO {
    using Infra.Type;
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [DataContract(Name = "DC077", Namespace = "")]
    public class CustoDeArmazenagemDTO : INotifyPropertyChanged {
        int id;

        /// <summary>
        /// Wire names A to P are what serialized data carries, so changing one breaks compatibility
        /// with payloads already written, while renaming the C# property does not.
        /// </summary>
        [DataMember(Name="A")]
        public int Id {
            get {
                return id;
            }

            set {
                var self = this;

                if (id == value) {
                    return;
                }

                id = value;
                self.RaisePropertyChanged(PropertyNames.Id);
            }
        }

        int idLocalDeArmazenagem;

        [DataMember(Name="B")]
        public int IdLocalDeArmazenagem {
            get {
                return idLocalDeArmazenagem;
            }

            set {
                var self = this;

                if (idLocalDeArmazenagem == value) {
                    return;
                }

                idLocalDeArmazenagem = value;
                self.RaisePropertyChanged(PropertyNames.IdLocalDeArmazenagem);
            }
        }

        int idItemDeEstoque;

        [DataMember(Name="C")]
        public int IdItemDeEstoque {
            get {
                return idItemDeEstoque;
            }

            set {
                var self = this;

                if (idItemDeEstoque == value) {
                    return;
                }

                idItemDeEstoque = value;
                self.RaisePropertyChanged(PropertyNames.IdItemDeEstoque);
            }
        }

        Quinzena quinzena;

        [DataMember(Name="D")]
        public Quinzena Quinzena {
            get {
                return quinzena;
            }

            set {
                var self = this;

                // object.Equals defers to Quinzena's own Equals, so what counts as unchanged here
                // is decided by that type.
                if (Equals(quinzena, value)) {
                    return;
                }

                quinzena = value;
                self.RaisePropertyChanged(PropertyNames.Quinzena);
            }
        }

        int entradas;

        [DataMember(Name="E")]
        public int Entradas {
            get {
                return entradas;
            }

            set {
                var self = this;

                if (entradas == value) {
                    return;
                }

                entradas = value;
                self.RaisePropertyChanged(PropertyNames.Entradas);
            }
        }

        int saidas;

        [DataMember(Name="F")]
        public int Saidas {
            get {
                return saidas;
            }

            set {
                var self = this;

                if (saidas == value) {
                    return;
                }

                saidas = value;
                self.RaisePropertyChanged(PropertyNames.Saidas);
            }
        }

        int estoque;

        [DataMember(Name="G")]
        public int Estoque {
            get {
                return estoque;
            }

            set {
                var self = this;

                if (estoque == value) {
                    return;
                }

                estoque = value;
                self.RaisePropertyChanged(PropertyNames.Estoque);
            }
        }

        int baseDeCalculo;

        [DataMember(Name="H")]
        public int BaseDeCalculo {
            get {
                return baseDeCalculo;
            }

            set {
                var self = this;

                if (baseDeCalculo == value) {
                    return;
                }

                baseDeCalculo = value;
                self.RaisePropertyChanged(PropertyNames.BaseDeCalculo);
            }
        }

        int quebraTecnica;

        [DataMember(Name="I")]
        public int QuebraTecnica {
            get {
                return quebraTecnica;
            }

            set {
                var self = this;

                if (quebraTecnica == value) {
                    return;
                }

                quebraTecnica = value;
                self.RaisePropertyChanged(PropertyNames.QuebraTecnica);
            }
        }

        decimal custoRecepcao;

        [DataMember(Name="J")]
        public decimal CustoRecepcao {
            get {
                return custoRecepcao;
            }

            set {
                var self = this;

                // Compared by numeric value, so 2.50m replacing 2.5m returns here and raises
                // nothing.
                if (decimal.Equals(custoRecepcao, value)) {
                    return;
                }

                custoRecepcao = value;
                // CustoTotal is computed, so its notification rides on each input's setter. The
                // field is assigned first, so a handler reading CustoTotal on this event already
                // gets the new sum. Any term added to CustoTotal needs the same extra raise in its
                // setter.
                self.RaisePropertyChanged(PropertyNames.CustoTotal);
                self.RaisePropertyChanged(PropertyNames.CustoRecepcao);
            }
        }

        /// <summary>
        /// Has no DataMember, so it is recomputed on the receiving side rather than transmitted.
        /// Example: CustoRecepcao 10.5 plus CustoArmazenagem 4.5 gives 15.
        /// </summary>
        public decimal CustoTotal => CustoRecepcao + CustoArmazenagem;

        int retencaoRecepcao;

        [DataMember(Name="K")]
        public int RetencaoRecepcao {
            get {
                return retencaoRecepcao;
            }

            set {
                var self = this;

                if (retencaoRecepcao == value) {
                    return;
                }

                retencaoRecepcao = value;
                // RetencaoTotal is handled like CustoTotal: both retention setters raise it
                // alongside their own name.
                self.RaisePropertyChanged(PropertyNames.RetencaoTotal);
                self.RaisePropertyChanged(PropertyNames.RetencaoRecepcao);
            }
        }

        int retencaoArmazenagem;

        [DataMember(Name="L")]
        public int RetencaoArmazenagem {
            get {
                return retencaoArmazenagem;
            }

            set {
                var self = this;

                if (retencaoArmazenagem == value) {
                    return;
                }

                retencaoArmazenagem = value;
                self.RaisePropertyChanged(PropertyNames.RetencaoTotal);
                self.RaisePropertyChanged(PropertyNames.RetencaoArmazenagem);
            }
        }

        /// <summary>
        /// Example: RetencaoRecepcao 3 plus RetencaoArmazenagem 2 gives 5. Like CustoTotal, it is
        /// not serialized.
        /// </summary>
        public int RetencaoTotal => RetencaoRecepcao + RetencaoArmazenagem;

        decimal custoArmazenagem;

        [DataMember(Name="M")]
        public decimal CustoArmazenagem {
            get {
                return custoArmazenagem;
            }

            set {
                var self = this;

                if (decimal.Equals(custoArmazenagem, value)) {
                    return;
                }

                custoArmazenagem = value;
                self.RaisePropertyChanged(PropertyNames.CustoTotal);
                self.RaisePropertyChanged(PropertyNames.CustoArmazenagem);
            }
        }

        int? idQuebraTecnica;

        [DataMember(Name="N")]
        public int? IdQuebraTecnica {
            get {
                return idQuebraTecnica;
            }

            set {
                var self = this;

                // Nullable.Equals treats two nulls as equal and otherwise compares the held
                // numbers, so null to 0 counts as a change.
                if (Nullable.Equals(idQuebraTecnica, value)) {
                    return;
                }

                idQuebraTecnica = value;
                self.RaisePropertyChanged(PropertyNames.IdQuebraTecnica);
            }
        }

        int? idRetencaoSaida;

        [DataMember(Name="O")]
        public int? IdRetencaoSaida {
            get {
                return idRetencaoSaida;
            }

            set {
                var self = this;

                if (Nullable.Equals(idRetencaoSaida, value)) {
                    return;
                }

                idRetencaoSaida = value;
                self.RaisePropertyChanged(PropertyNames.IdRetencaoSaida);
            }
        }

        int? idRetencaoEntrada;

        [DataMember(Name="P")]
        public int? IdRetencaoEntrada {
            get {
                return idRetencaoEntrada;
            }

            set {
                var self = this;

                if (Nullable.Equals(idRetencaoEntrada, value)) {
                    return;
                }

                idRetencaoEntrada = value;
                self.RaisePropertyChanged(PropertyNames.IdRetencaoEntrada);
            }
        }

        public override int GetHashCode() {
            // Local 7 and item 123 become "007" and "00123", followed by the Quinzena's year,
            // month and number padded to 4, 2 and 1 digits. A value wider than its pattern prints
            // all its digits. Id and the quantity and cost fields are left out, so records for the
            // same local, item and Quinzena hash alike. These properties must not change while the
            // object sits in a hashed collection.
            var chave = $"{IdLocalDeArmazenagem:000}{IdItemDeEstoque:00000}{Quinzena.Ano:0000}{Quinzena.Mes:00}{Quinzena.Numero:0}";
            return chave.GetHashCode();
        }

        /// <summary>
        /// The attribute targets the event's backing delegate, so serializers that honour
        /// NonSerialized skip the subscriber list; the data contract already covers only DataMember
        /// properties.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot cause a NullReferenceException.
            var handler = PropertyChanged;
            if (handler != null) {
                handler(this, eventArgs);
            }
        }
    }
}
