/*
 * Holds one supplier's quoted figures for a product and notifies listeners when any of them
 * changes. The figures are unit value, freight, insurance, other expenses, ICMS, IPI, discount and
 * price. The class implements INotifyPropertyChanged itself instead of deriving from DTOBase: each
 * setter skips equal values and otherwise stores the value and passes a prebuilt ks argument to
 * OnPropertyChanged. Copia and Clona copy all eleven properties through those setters. Preco is
 * stored like the others; nothing here computes it from the other amounts.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO {
    public class DetalhamentoDeCotacaoDTO : INotifyPropertyChanged {
        private int idFornecedor;
        public int IdFornecedor {
            get {
                return idFornecedor;
            }
            set {
                if (idFornecedor == value)
                    return;

                idFornecedor = value;
                OnPropertyChanged(ks.IdFornecedor);
            }
        }

        private string nomeDoFornecedor;
        public string NomeDoFornecedor {
            get {
                return nomeDoFornecedor;
            }
            set {
                // Ordinal comparison matches exact characters, so a change of letter case alone
                // counts as a change. Two nulls are equal, while null and an empty string are not.
                if (string.Equals(nomeDoFornecedor, value, StringComparison.Ordinal))
                    return;

                nomeDoFornecedor = value;
                OnPropertyChanged(ks.NomeDoFornecedor);
            }
        }

        private string nomeDoProduto;
        public string NomeDoProduto {
            get {
                return nomeDoProduto;
            }
            set {
                if (string.Equals(nomeDoProduto, value, StringComparison.Ordinal))
                    return;

                nomeDoProduto = value;
                OnPropertyChanged(ks.NomeDoProduto);
            }
        }

        private decimal valorUnitario;
        public decimal ValorUnitario {
            get {
                return valorUnitario;
            }
            set {
                // decimal.Equals compares numeric value, not scale, so replacing 1.5 with 1.50 is
                // seen as no change and raises nothing.
                if (decimal.Equals(valorUnitario, value))
                    return;

                valorUnitario = value;
                OnPropertyChanged(ks.ValorUnitario);
            }
        }

        private decimal frete;
        public decimal Frete {
            get {
                return frete;
            }
            set {
                if (decimal.Equals(frete, value))
                    return;

                frete = value;
                OnPropertyChanged(ks.Frete);
            }
        }

        private decimal seguro;
        public decimal Seguro {
            get {
                return seguro;
            }
            set {
                if (decimal.Equals(seguro, value))
                    return;

                seguro = value;
                OnPropertyChanged(ks.Seguro);
            }
        }

        private decimal outrasDespesas;
        public decimal OutrasDespesas {
            get {
                return outrasDespesas;
            }
            set {
                if (decimal.Equals(outrasDespesas, value))
                    return;

                outrasDespesas = value;
                OnPropertyChanged(ks.OutrasDespesas);
            }
        }

        private decimal icms;
        public decimal Icms {
            get {
                return icms;
            }
            set {
                if (decimal.Equals(icms, value))
                    return;

                icms = value;
                OnPropertyChanged(ks.Icms);
            }
        }

        private decimal ipi;
        public decimal Ipi {
            get {
                return ipi;
            }
            set {
                if (decimal.Equals(ipi, value))
                    return;

                ipi = value;
                OnPropertyChanged(ks.Ipi);
            }
        }

        private decimal desconto;
        public decimal Desconto {
            get {
                return desconto;
            }
            set {
                if (decimal.Equals(desconto, value))
                    return;

                desconto = value;
                OnPropertyChanged(ks.Desconto);
            }
        }

        private decimal preco;
        public decimal Preco {
            get {
                return preco;
            }
            set {
                if (decimal.Equals(preco, value))
                    return;

                preco = value;
                OnPropertyChanged(ks.Preco);
            }
        }

        /// <summary>
        /// All eleven properties go through the setters, so destino notifies only for those whose
        /// values differ from origem's. Both arguments must be non-null.
        /// </summary>
        public static void Copia(DetalhamentoDeCotacaoDTO origem, DetalhamentoDeCotacaoDTO destino) {
            destino.IdFornecedor = origem.IdFornecedor;
            destino.NomeDoFornecedor = origem.NomeDoFornecedor;
            destino.NomeDoProduto = origem.NomeDoProduto;
            destino.ValorUnitario = origem.ValorUnitario;
            destino.Frete = origem.Frete;
            destino.Seguro = origem.Seguro;
            destino.OutrasDespesas = origem.OutrasDespesas;
            destino.Icms = origem.Icms;
            destino.Ipi = origem.Ipi;
            destino.Desconto = origem.Desconto;
            destino.Preco = origem.Preco;
        }

        public DetalhamentoDeCotacaoDTO Clona() {
            // The clone starts with zeros, nulls and a null PropertyChanged, so the notifications
            // raised while Copia fills it reach no handler.
            var clone = new DetalhamentoDeCotacaoDTO();
            Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of field-based
        /// serialization, so a deserialized copy starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) {
            // Reading the event into a local first means that a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler propertyChangedEventHandler = PropertyChanged;
            if (propertyChangedEventHandler == null)
                return;

            propertyChangedEventHandler(this, eventArgs);
        }
    }
}
