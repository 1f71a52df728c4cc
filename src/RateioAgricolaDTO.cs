/*
 * Holds the input for distributing a total value: a year id, a reference date, the amount, a list
 * of Origem rows, a list of lavoura ids and an optional production stage id. Each Origem row names
 * a company, a cost centre and an account, plus its own amount. Setters raise PropertyChanged only
 * on a real change. Origem rows have no notification, so edits to them, or in-place edits to
 * either list, go unannounced.
 */
namespace DataTransfer.DTO
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Infra.TypeExtension;

    public class RateioAgricolaDTO : INotifyPropertyChanged
    {
        private int idAnoAgricola;

        private DateTime dataReferencia;

        private decimal valorTotalARatear;

        private List<Origem> origens;

        private List<int> idsLavouras;

        private int? idEtapaDeProducao;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public int IdAnoAgricola 
        {
            get
            {
                return this.idAnoAgricola;
            }

            set
            {
                if (this.idAnoAgricola == value)
                {
                    return;
                }

                this.idAnoAgricola = value;
                this.OnPropertyChanged(ks.IdAnoAgricola);
            }
        }

        public DateTime DataReferencia
        {
            get
            {
                return this.dataReferencia;
            }

            set
            {
                // DateTime.Equals compares ticks only and ignores Kind. The check uses the
                // incoming value, but the stored value is value.ToUtc(). If that call changes the
                // value, assigning the same input again will not match what is stored and will
                // notify again.
                if (DateTime.Equals(this.dataReferencia, value))
                {
                    return;
                }

                this.dataReferencia = value.ToUtc();
                this.OnPropertyChanged(ks.DataReferencia);
            }
        }

        public decimal ValorTotalARatear
        {
            get
            {
                return this.valorTotalARatear;
            }

            set
            {
                if (decimal.Equals(this.valorTotalARatear, value))
                {
                    return;
                }

                this.valorTotalARatear = value;
                this.OnPropertyChanged(ks.ValorTotalARatear);
            }
        }

        public List<Origem> Origens
        {
            get
            {
                return this.origens;
            }

            set
            {
                // Both lists are compared by reference, so only assigning a different list
                // instance, or null, raises the event.
                if (object.Equals(this.origens, value))
                {
                    return;
                }

                this.origens = value;
                this.OnPropertyChanged(ks.Origens);
            }
        }

        public List<int> IdsLavouras
        {
            get
            {
                return this.idsLavouras;
            }

            set
            {
                if (object.Equals(this.idsLavouras, value))
                {
                    return;
                }

                this.idsLavouras = value;
                this.OnPropertyChanged(ks.IdsLavouras);
            }
        }

        public int? IdEtapaDeProducao
        {
            get
            {
                return this.idEtapaDeProducao;
            }

            set
            {
                // Nullable.Equals treats two nulls as equal and null versus any number as
                // different, so clearing the stage and setting it from null both notify.
                if (Nullable.Equals(this.idEtapaDeProducao, value))
                {
                    return;
                }

                this.idEtapaDeProducao = value;
                this.OnPropertyChanged(ks.IdEtapaDeProducao);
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

        /// <summary>
        /// No code here checks that the ValorARatear amounts across Origens add up to
        /// ValorTotalARatear.
        /// </summary>
        public class Origem
        {
            public int IdEmpresa { get; set; }

            public int IdCentroDeCusto { get; set; }

            public int IdConta { get; set; }

            public decimal ValorARatear { get; set; }
        }
    }
}
