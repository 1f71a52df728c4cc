/*
 * Carries one budget account, with its optional parent account by id and name, as bindable state:
 * each setter returns early when the new value equals the stored one, otherwise stores it and
 * raises OnPropertyChanged with the matching Constants.EnumPropriedadeId entry.
 */
namespace DataTransfer.DTO {
    public class ContaDoBudgetDTO : DataTransfer.DTO.DTOBase {
        private int id;
        private byte[] timeStamp;
        private string nome;
        private System.Nullable<int> idContaMae;
        private string nomeDaContaMae;
        private int grau;
        private int ordem;
        private string natureza;

        public int Id {
            get {
                return this.id;
            }
            set {
                ContaDoBudgetDTO instance = this;
                if ((this.id == value)) {
                    return;
                }
                // The field is written before notifying, so handlers that read Id back during the
                // event already see the new value.
                this.id = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Id);
            }
        }

        public byte[] TimeStamp {
            get {
                return this.timeStamp;
            }
            set {
                ContaDoBudgetDTO instance = this;
                // object.Equals on arrays compares references, so a new array holding the same
                // bytes still counts as a change and notifies.
                if (object.Equals(this.timeStamp, value)) {
                    return;
                }
                this.timeStamp = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.TimeStamp);
            }
        }

        public string Nome {
            get {
                return this.nome;
            }
            set {
                ContaDoBudgetDTO instance = this;
                // Ordinal comparison: a value differing only in letter case is a change; two nulls
                // are equal and notify nothing, while null and an empty string differ.
                if ((string.Equals(this.nome, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nome = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Nome);
            }
        }

        public System.Nullable<int> IdContaMae {
            get {
                return this.idContaMae;
            }
            set {
                ContaDoBudgetDTO instance = this;
                // Lifted nullable equality treats two nulls as equal but null and 0 as different,
                // so clearing a parent id of 0 to null still notifies.
                if ((this.idContaMae == value)) {
                    return;
                }
                this.idContaMae = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.IdContaMae);
            }
        }

        public string NomeDaContaMae {
            get {
                return this.nomeDaContaMae;
            }
            // Set independently of IdContaMae; changing one neither updates nor notifies the
            // other, so a caller changing the parent sets both.
            set {
                ContaDoBudgetDTO instance = this;
                if ((string.Equals(this.nomeDaContaMae, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.nomeDaContaMae = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.NomeDaContaMae);
            }
        }

        public int Grau {
            get {
                return this.grau;
            }
            set {
                ContaDoBudgetDTO instance = this;
                // No range check: any int, including zero or negatives, is stored as given; the
                // same holds for Ordem.
                if ((this.grau == value)) {
                    return;
                }
                this.grau = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Grau);
            }
        }

        public int Ordem {
            get {
                return this.ordem;
            }
            set {
                ContaDoBudgetDTO instance = this;
                if ((this.ordem == value)) {
                    return;
                }
                this.ordem = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Ordem);
            }
        }

        public string Natureza {
            get {
                return this.natureza;
            }
            set {
                ContaDoBudgetDTO instance = this;
                if ((string.Equals(this.natureza, value, System.StringComparison.Ordinal) == true)) {
                    return;
                }
                this.natureza = value;
                instance.OnPropertyChanged(Constants.EnumPropriedadeId.Natureza);
            }
        }
    }
}
