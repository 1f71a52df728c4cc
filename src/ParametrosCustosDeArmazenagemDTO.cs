/*
 * Holds two decimal rates, a starting and an ending Quinzena, an item id, a cost-table id, two
 * charging-mode strings and a list of location ids. Each setter compares the incoming value with
 * the stored one using an equality suited to its type. Only when they differ does it store the
 * value and raise PropertyChanged through OnPropertyChanged. Nothing here validates ranges or
 * ordering, so a QuinzenaInicial later than QuinzenaFinal, or a negative rate, is accepted as
 * given.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Infra.Type;

    public class ParametrosCustosDeArmazenagemDTO : INotifyPropertyChanged
    {
        private decimal percentagemDeQuebraTecnica;

        private decimal taxaDeArmazenagem;

        private Quinzena quinzenaInicial;

        private Quinzena quinzenaFinal;

        private int idItemDeEstoque;

        private int idTabelaDeCustosDeRecepcao;

        private string formaDeCobrancaDosCustosDeRecepcao;

        private string formaDeCobrancaoDosCustosDeArmazenagem;

        private List<int> idsLocaisDeArmazenagem;

        /// <summary>
        /// NonSerialized on the backing field keeps subscribers out of any serialization of the
        /// object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public decimal PercentagemDeQuebraTecnica 
        {
            get
            {
                return this.percentagemDeQuebraTecnica;
            }

            set
            {
                // decimal.Equals ignores scale. Going from 1.0 to 1.00 is treated as no change, so
                // no event fires and the stored value keeps its old scale of 1.0.
                // TaxaDeArmazenagem behaves the same way.
                if (decimal.Equals(this.percentagemDeQuebraTecnica, value))
                {
                    return;
                }

                this.percentagemDeQuebraTecnica = value;
                this.OnPropertyChanged(ks.PercentagemDeQuebraTecnica);
            }
        }

        public decimal TaxaDeArmazenagem
        {
            get
            {
                return this.taxaDeArmazenagem;
            }

            set
            {
                if (decimal.Equals(this.taxaDeArmazenagem, value))
                {
                    return;
                }

                this.taxaDeArmazenagem = value;
                this.OnPropertyChanged(ks.TaxaDeArmazenagem);
            }
        }

        public Quinzena QuinzenaInicial
        {
            get
            {
                return this.quinzenaInicial;
            }

            set
            {
                // object.Equals returns true for the same reference or for two nulls, and false
                // when only one side is null. Otherwise it defers to Quinzena's own Equals, so
                // whether an equal but distinct instance counts as a change depends on that type.
                if (object.Equals(this.quinzenaInicial, value))
                {
                    return;
                }

                this.quinzenaInicial = value;
                this.OnPropertyChanged(ks.QuinzenaInicial);
            }
        }

        public Quinzena QuinzenaFinal
        {
            get
            {
                return this.quinzenaFinal;
            }

            set
            {
                if (object.Equals(this.quinzenaFinal, value))
                {
                    return;
                }

                this.quinzenaFinal = value;
                this.OnPropertyChanged(ks.QuinzenaFinal);
            }
        }

        public int IdItemDeEstoque
        {
            get
            {
                return this.idItemDeEstoque;
            }

            set
            {
                if (this.idItemDeEstoque == value)
                {
                    return;
                }

                this.idItemDeEstoque = value;
                this.OnPropertyChanged(ks.IdItemDeEstoque);
            }
        }

        public int IdTabelaDeCustosDeRecepcao
        {
            get
            {
                return this.idTabelaDeCustosDeRecepcao;
            }

            set
            {
                if (this.idTabelaDeCustosDeRecepcao == value)
                {
                    return;
                }

                this.idTabelaDeCustosDeRecepcao = value;
                this.OnPropertyChanged(ks.IdTabelaDeCustosDeRecepcao);
            }
        }

        public string FormaDeCobrancaDosCustosDeRecepcao
        {
            get
            {
                return this.formaDeCobrancaDosCustosDeRecepcao;
            }

            set
            {
                // The comparison is ordinal, so a difference in case alone counts as a change and
                // raises the event.
                if (string.Equals(this.formaDeCobrancaDosCustosDeRecepcao, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.formaDeCobrancaDosCustosDeRecepcao = value;
                this.OnPropertyChanged(ks.FormaDeCobrancaDosCustosDeRecepcao);
            }
        }

        public string FormaDeCobrancaoDosCustosDeArmazenagem
        {
            get
            {
                return this.formaDeCobrancaoDosCustosDeArmazenagem;
            }

            set
            {
                if (string.Equals(this.formaDeCobrancaoDosCustosDeArmazenagem, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.formaDeCobrancaoDosCustosDeArmazenagem = value;
                this.OnPropertyChanged(ks.FormaDeCobrancaoDosCustosDeArmazenagem);
            }
        }

        public List<int> IdsLocaisDeArmazenagem
        {
            get
            {
                return this.idsLocaisDeArmazenagem;
            }

            set
            {
                // The list is compared by reference. Adding or removing ids in the returned list
                // raises nothing; only assigning a different list instance, or null, notifies.
                if (object.Equals(this.idsLocaisDeArmazenagem, value))
                {
                    return;
                }

                this.idsLocaisDeArmazenagem = value;
                this.OnPropertyChanged(ks.IdsLocaisDeArmazenagem);
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the last subscriber detaching between the null check
            // and the invocation.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
