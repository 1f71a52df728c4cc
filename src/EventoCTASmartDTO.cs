/*
 * Records one event run from an origin, with its item, success and exception counts, the raw data
 * and the exception text.
 */
using System;
using System.ComponentModel;
using Infra.TypeExtension;
using PropertyChanged;

namespace DataTransfer.DTO
{
    public class EventoCTASmartDTO : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int Id { get; set; }

        private DateTime dataEHora;
        /// <summary>
        /// Every assigned value passes through the ToUtc extension before being stored, so reads
        /// return the converted value rather than the one assigned.
        /// </summary>
        public DateTime DataEHora { get => dataEHora; set => dataEHora = value.ToUtc(); }
        public string Origem { get; set; }
        public int NumeroDeItens { get; set; }
        public int NumeroDeSucessos { get; set; }
        public int NumeroDeExcecoes { get; set; }
        public string Dados { get; set; }
        public string Excecoes { get; set; }
        /// <summary>
        /// Set on its own and not derived from NumeroDeExcecoes.
        /// </summary>
        public bool IsPossuiExcecoes { get; set; }
    }
}
