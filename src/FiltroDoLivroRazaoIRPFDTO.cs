/*
 * Filter of a date range stored with Kind Utc, two id lists and a flag, each raising a change
 * notification through the inherited OnPropertyChanged only when its value actually changes. Copia
 * fills an existing instance from another, and Clona builds a fresh one through Copia, so the
 * setters and their notifications run in both paths. No constructor is declared, so the lists
 * start null until assigned.
 */
using System;
using System.Collections.Generic;
using PropertyChanged;
using System.Linq;
using DataTransfer.DTO;

namespace DataTransfer.DTO
{
    public class FiltroDoLivroRazaoIRPFDTO : DTOBase
    {
        DateTime dataInicial;
        public DateTime DataInicial
        {
            get { return dataInicial; }
            set
            {
                // DateTime.Equals compares ticks only, so a value equal in time but of another
                // Kind returns here and the stored Kind stays Utc.
                if (DateTime.Equals(dataInicial, value))
                    return;

                // SpecifyKind relabels without converting: a value of 10:00 local time is stored
                // as 10:00 UTC.
                dataInicial = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.IndicarModificado(ks.DataInicial);
            }

        }


        DateTime dataFinal;
        public DateTime DataFinal
        {
            get { return dataFinal; }
            set
            {
                if (DateTime.Equals(dataFinal, value))
                    return;

                dataFinal = DateTime.SpecifyKind(value, DateTimeKind.Utc);
                this.IndicarModificado(ks.DataFinal);
            }

        }

        List<Int32> idsEmpresas;
        public List<Int32> IdsEmpresas
        {
            get { return idsEmpresas; }
            set
            {
                // Lists compare by reference: assigning a new list with the same items still
                // notifies, while adding to the current list in place raises nothing.
                if (Object.Equals(idsEmpresas, value))
                    return;

                idsEmpresas = value;
                this.IndicarModificado(ks.IdsEmpresas);
            }
        }

        List<Int32> idsContas;
        public List<Int32> IdsContas
        {
            get { return idsContas; }
            set
            {
                if (Object.Equals(idsContas, value))
                    return;

                idsContas = value;
                this.IndicarModificado(ks.IdsContas);
            }
        }

        bool incluirTermosDeAberturaEEncerramento;
        public Boolean IncluirTermosDeAberturaEEncerramento
        {
            get { return incluirTermosDeAberturaEEncerramento; }
            set
            {
                if (incluirTermosDeAberturaEEncerramento == value)
                    return;

                incluirTermosDeAberturaEEncerramento = value;
                this.IndicarModificado(ks.IncluirTermosDeAberturaEEncerramento);
            }
        }

        /// <summary>
        /// Copies into an existing instance; the lists are copied with ToList so the two filters
        /// never share them. Both lists must be non-null or ToList throws.
        /// IncluirTermosDeAberturaEEncerramento is copied as well.
        /// </summary>
        public static void Copia(FiltroDoLivroRazaoIRPFDTO origem, FiltroDoLivroRazaoIRPFDTO destino)
        {
            destino.DataInicial = origem.DataInicial;
            destino.DataFinal = origem.DataFinal;
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsContas = origem.IdsContas.ToList();
            destino.IncluirTermosDeAberturaEEncerramento = origem.IncluirTermosDeAberturaEEncerramento;
        }

        /// <summary>
        /// The new instance starts with null lists, so this throws unless this instance's
        /// IdsEmpresas and IdsContas are set.
        /// </summary>
        public FiltroDoLivroRazaoIRPFDTO Clona()
        {
            var clone = new FiltroDoLivroRazaoIRPFDTO();
            FiltroDoLivroRazaoIRPFDTO.Copia(this, clone);
            return clone;
        }

        /// <summary>
        /// Forwards to OnPropertyChanged inherited from DTOBase; every setter calls it only after
        /// storing the new value.
        /// </summary>
        protected void IndicarModificado(System.ComponentModel.PropertyChangedEventArgs eventArgs) => OnPropertyChanged(eventArgs);
    }
}
