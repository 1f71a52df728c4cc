/*
 * Holds a list of Item records and raises a change notification whenever the list reference or an
 * Item property is assigned a different value. Every setter follows one pattern. It compares the
 * incoming value with the backing field and returns early on a match. Otherwise it stores the
 * value first, then raises the event through the declaring class's own RaisePropertyChanged, which
 * hands the arguments to the base class's OnPropertyChanged. Because the store comes before the
 * raise, handlers read the new value. Changing an Item's contents, or adding to the list in place,
 * raises nothing on the outer object.
 */
namespace DataTransfer.DTO {
    using System.Collections.Generic;

    public class CulturasDTO : DTOBase {
        /// <summary>
        /// Null until Itens is first assigned, because nothing here creates a list, so readers of
        /// Itens must handle null.
        /// </summary>
        List<Item> lst;

        /// <summary>
        /// The getter hands out the stored list itself, so a caller that adds or removes items
        /// changes this DTO's contents without any notification.
        /// </summary>
        public List<Item> Itens {
            get {
                return lst;
            }

            set {
                var self = this;

                // object.Equals falls back to reference identity for List<Item>. Assigning a
                // different list with identical contents still notifies, and assigning null when
                // the field is already null returns here.
                if (Equals(lst, value)) {
                    return;
                }

                // Stored before raising so a handler that reads Itens during the notification sees
                // the new list.
                lst = value;
                self.RaisePropertyChanged(PropertyNames.Itens);
            }
        }

        /// <summary>
        /// Each Item is its own notifying object whose setters raise on the Item itself, so a
        /// listener must subscribe to every element and not just to the enclosing DTO.
        /// </summary>
        public class Item : DTOBase {
            int idCultura;

            public int IdCultura {
                get {
                    return idCultura;
                }

                set {
                    var self = this;

                    // Assigning the id it already holds returns here without notifying, so
                    // repeated identical writes produce no events.
                    if (idCultura == value) {
                        return;
                    }

                    idCultura = value;
                    self.RaisePropertyChanged(PropertyNames.IdCultura);
                }
            }

            string nome;

            public string Nome {
                get {
                    return nome;
                }

                set {
                    var self = this;

                    // string.Equals is ordinal and case-sensitive. Null matches null, but null and
                    // an empty string differ and so notify, and a case-only change such as "abc"
                    // to "ABC" also notifies.
                    if (string.Equals(nome, value)) {
                        return;
                    }

                    nome = value;
                    self.RaisePropertyChanged(PropertyNames.Nome);
                }
            }

            bool isComercial;

            public bool IsComercial {
                get {
                    return isComercial;
                }

                set {
                    var self = this;

                    if (isComercial == value) {
                        return;
                    }

                    isComercial = value;
                    self.RaisePropertyChanged(PropertyNames.IsComercial);
                }
            }

            bool isCobertura;

            public bool IsCobertura {
                get {
                    return isCobertura;
                }

                set {
                    var self = this;

                    if (isCobertura == value) {
                        return;
                    }

                    isCobertura = value;
                    self.RaisePropertyChanged(PropertyNames.IsCobertura);
                }
            }

            bool isAtiva;

            public bool IsAtiva {
                get {
                    return isAtiva;
                }

                set {
                    var self = this;

                    if (isAtiva == value) {
                        return;
                    }

                    isAtiva = value;
                    self.RaisePropertyChanged(PropertyNames.IsAtiva);
                }
            }

            int? idContaCulturasEmFormacao;

            public int? IdContaCulturasEmFormacao {
                get {
                    return idContaCulturasEmFormacao;
                }

                set {
                    var self = this;

                    // Boxed comparison of nullable ints: null against null returns early, null
                    // against 0 counts as a change, and two equal numbers match.
                    if (Equals(idContaCulturasEmFormacao, value)) {
                        return;
                    }

                    idContaCulturasEmFormacao = value;
                    self.RaisePropertyChanged(PropertyNames.IdContaCulturasEmFormacao);
                }
            }

            int? idContaCmv;

            public int? IdContaCmv {
                get {
                    return idContaCmv;
                }

                set {
                    var self = this;

                    if (Equals(idContaCmv, value)) {
                        return;
                    }

                    idContaCmv = value;
                    self.RaisePropertyChanged(PropertyNames.IdContaCmv);
                }
            }

            int? idContaDeReceita;

            public int? IdContaDeReceita {
                get {
                    return idContaDeReceita;
                }

                set {
                    var self = this;

                    if (Equals(idContaDeReceita, value)) {
                        return;
                    }

                    idContaDeReceita = value;
                    self.RaisePropertyChanged(PropertyNames.IdContaDeReceita);
                }
            }

            string classificacaoDaContoDeCulturasEmFormacao;

            public string ClassificacaoDaContaDeCulturasEmFormacao {
                get {
                    return classificacaoDaContoDeCulturasEmFormacao;
                }

                set {
                    var self = this;

                    if (string.Equals(classificacaoDaContoDeCulturasEmFormacao, value)) {
                        return;
                    }

                    classificacaoDaContoDeCulturasEmFormacao = value;
                    self.RaisePropertyChanged(PropertyNames.ClassificacaoDaContaDeCulturasEmFormacao);
                }
            }

            string classificacaoDaContaDeCmv;

            public string ClassificacaoDaContaDeCmv {
                get {
                    return classificacaoDaContaDeCmv;
                }

                set {
                    var self = this;

                    if (string.Equals(classificacaoDaContaDeCmv, value)) {
                        return;
                    }

                    classificacaoDaContaDeCmv = value;
                    self.RaisePropertyChanged(PropertyNames.ClassificacaoDaContaDeCmv);
                }
            }

            string classificacaoDaContaDeReceita;

            public string ClassificacaoDaContaDeReceita {
                get {
                    return classificacaoDaContaDeReceita;
                }

                set {
                    var self = this;

                    if (string.Equals(classificacaoDaContaDeReceita, value)) {
                        return;
                    }

                    classificacaoDaContaDeReceita = value;
                    self.RaisePropertyChanged(PropertyNames.ClassificacaoDaContaDeReceita);
                }
            }

            string nomeDaContaDeCulturasEmFormacao;

            public string NomeDaContaDeCulturasEmFormacao {
                get {
                    return nomeDaContaDeCulturasEmFormacao;
                }

                set {
                    var self = this;

                    if (string.Equals(nomeDaContaDeCulturasEmFormacao, value)) {
                        return;
                    }

                    nomeDaContaDeCulturasEmFormacao = value;
                    self.RaisePropertyChanged(PropertyNames.NomeDaContaDeCulturasEmFormacao);
                }
            }

            string nomeDaContaDeCmv;

            public string NomeDaContaDeCmv {
                get {
                    return nomeDaContaDeCmv;
                }

                set {
                    var self = this;

                    if (string.Equals(nomeDaContaDeCmv, value)) {
                        return;
                    }

                    nomeDaContaDeCmv = value;
                    self.RaisePropertyChanged(PropertyNames.NomeDaContaDeCmv);
                }
            }

            string nomeDaContaDeReceita;

            public string NomeDaContaDeReceita {
                get {
                    return nomeDaContaDeReceita;
                }

                set {
                    var self = this;

                    if (string.Equals(nomeDaContaDeReceita, value)) {
                        return;
                    }

                    nomeDaContaDeReceita = value;
                    self.RaisePropertyChanged(PropertyNames.NomeDaContaDeReceita);
                }
            }

            decimal fatorDeConversaoBushelSaca;

            public decimal FatorDeConversaoBushelSaca {
                get {
                    return fatorDeConversaoBushelSaca;
                }

                set {
                    var self = this;

                    // Decimal equality is by numeric value, ignoring scale. Replacing 1.5m with
                    // 1.50m returns here, so the field keeps 1.5m and no event is raised.
                    if (Equals(fatorDeConversaoBushelSaca, value)) {
                        return;
                    }

                    fatorDeConversaoBushelSaca = value;
                    self.RaisePropertyChanged(PropertyNames.FatorDeConversaoBushelSaca);
                }
            }

            int pesoEspecifico;

            public int PesoEspecifico {
                get {
                    return pesoEspecifico;
                }

                set {
                    var self = this;

                    if (pesoEspecifico == value) {
                        return;
                    }

                    pesoEspecifico = value;
                    self.RaisePropertyChanged(PropertyNames.PesoEspecifico);
                }
            }

            /// <summary>
            /// Item declares its own forwarder, so calls inside Item resolve here and raise on the
            /// Item instance rather than on the enclosing CulturasDTO.
            /// </summary>
            protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Forwards to the base class's OnPropertyChanged, passing each PropertyNames entry
        /// straight through as the event arguments.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
