/*
 * Carries the record of a weighing check for one batch: the batch and user ids, a row-version byte
 * array, the check time and the checked medication and micro-ingredient weights in kilograms.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ConferenciaDePesagemDeIngredientesParaRacaoDTO : INotifyPropertyChanged
    {
        private DateTime dataEHora;

        public int Id { get; set; }
        public byte[] TimeStamp { get; set; }
        public int IdBatelada { get; set; }
        public int IdUsuario { get; set; }
        public DateTime DataEHora
        {
            get { return dataEHora; }
            // The assigned value goes through DateTimeExtension.ToUtc before it is stored, so a
            // read returns the converted value, not the one assigned.
            set { dataEHora = DateTimeExtension.ToUtc(value); }
        }
        public decimal ConferenciaMedicamentosKg { get; set; }
        public decimal ConferenciaMicroKg { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
