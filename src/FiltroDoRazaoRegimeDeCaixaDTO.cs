/*
 * Holds the filter for a cash-basis ledger query: a date range with flags that switch each bound
 * on, one account id, a text account, and id lists for companies, units, parent units, cost
 * centres and crop years. Every setter compares the new value with the stored one and returns
 * early when they match. Otherwise it stores the value and raises a change notification, passing
 * the metadata args object for that property through NotificaMudanca to the base
 * OnPropertyChanged. The constructor assigns empty lists, so the lists start non-null.
 */
using System;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class FiltroDoRazaoRegimeDeCaixaDTO : DTOBase
    {
        private DateTime dataInicial;
        private DateTime dataFinal;

        public DateTime DataInicial
        {
            get => this.dataInicial;
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so the same instant given
                // again with a different Kind is treated as no change.
                if (DateTime.Equals(this.dataInicial, value))
                    return;

                // SpecifyKind relabels the value as Utc without shifting the clock time. For
                // example, 10:00 Local is stored as 10:00 Utc. DataFinal below follows the same
                // rule.
                this.dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.DataInicial);
            }
        }

        public DateTime DataFinal
        {
            get => this.dataFinal;
            set
            {
                if (DateTime.Equals(this.dataFinal, value))
                    return;

                this.dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.DataFinal);
            }
        }

        private bool considerarDataInicial;

        /// <summary>
        /// The flags decide whether each date bound applies, so DataInicial and DataFinal keep
        /// their values even when their flag is false.
        /// </summary>
        public bool ConsiderarDataInicial
        {
            get => this.considerarDataInicial;
            set
            {
                if (this.considerarDataInicial == value)
                    return;

                this.considerarDataInicial = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.ConsiderarDataInicial);
            }
        }

        private bool considerarDataFinal;

        public bool ConsiderarDataFinal
        {
            get => this.considerarDataFinal;
            set
            {
                if (this.considerarDataFinal == value)
                    return;

                this.considerarDataFinal = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.ConsiderarDataFinal);
            }
        }

        private int idContaContabil;

        public int IdContaContabil
        {
            get => this.idContaContabil;
            set
            {
                if (this.idContaContabil == value)
                    return;

                this.idContaContabil = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdContaContabil);
            }
        }

        private string contaDoDRE;

        public string ContaDoDRE
        {
            get => this.contaDoDRE;
            set
            {
                // Ordinal comparison is case-sensitive, so changing only the case still notifies.
                // Two nulls count as equal.
                if (string.Equals(this.contaDoDRE, value, StringComparison.Ordinal))
                    return;

                this.contaDoDRE = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.ContaDoDRE);
            }
        }

        private List<int> idsEmpresas;

        public List<int> IdsEmpresas
        {
            get => this.idsEmpresas;
            set
            {
                // Object.Equals on a List compares references. A new list with the same contents
                // still notifies, and adding or removing items in place raises no notification.
                // Every list setter below works the same way.
                if (Equals(this.idsEmpresas, value))
                    return;

                this.idsEmpresas = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdsEmpresas);
            }
        }

        private List<int> idsUnidadesDeNegocios;

        public List<int> IdsUnidadesDeNegocios
        {
            get => this.idsUnidadesDeNegocios;
            set
            {
                if (Equals(this.idsUnidadesDeNegocios, value))
                    return;

                this.idsUnidadesDeNegocios = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdsUnidadesDeNegocios);
            }
        }

        private List<int> idsUnidadesMae;

        public List<int> IdsUnidadesMae
        {
            get => this.idsUnidadesMae;
            set
            {
                if (Equals(this.idsUnidadesMae, value))
                    return;

                this.idsUnidadesMae = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdsUnidadesMae);
            }
        }

        private List<int> idsCentrosDeCustos;

        public List<int> IdsCentrosDeCustos
        {
            get => this.idsCentrosDeCustos;
            set
            {
                if (Equals(this.idsCentrosDeCustos, value))
                    return;

                this.idsCentrosDeCustos = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdsCentrosDeCustos);
            }
        }

        private List<int> idsAnosAgricolas;

        public List<int> IdsAnosAgricolas
        {
            get => this.idsAnosAgricolas;
            set
            {
                if (Equals(this.idsAnosAgricolas, value))
                    return;

                this.idsAnosAgricolas = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO.IdsAnosAgricolas);
            }
        }

        public FiltroDoRazaoRegimeDeCaixaDTO()
        {
            // Each assignment goes through its setter. The field starts as null and does not match
            // the new list, so each of the five lists raises one notification during construction.
            this.IdsEmpresas = new List<int>();
            this.IdsUnidadesDeNegocios = new List<int>();
            this.IdsUnidadesMae = new List<int>();
            this.IdsCentrosDeCustos = new List<int>();
            this.IdsAnosAgricolas = new List<int>();
        }

        private bool incluirLancamentosSemUnidadeDefinida;
        public bool IncluirLancamentosSemUnidadeDefinida
        {
            get => this.incluirLancamentosSemUnidadeDefinida;
            set
            {
                if (this.incluirLancamentosSemUnidadeDefinida == value)
                    return;

                this.incluirLancamentosSemUnidadeDefinida = value;
                this.NotificaMudanca(Metadados.FiltroDoRazaoRegimeDeCaixaDTO
                    .IncluirLancamentosSemUnidadeDefinida);
            }
        }

        /// <summary>
        /// Takes the prebuilt args object from the metadata class, so each notification reuses the
        /// args for that property instead of building them from a name.
        /// </summary>
        protected void NotificaMudanca(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
