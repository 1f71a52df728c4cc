/*
 * Represents one sensitivity grid version as a bindable object with an id, a byte-array TimeStamp,
 * a version number, a creation time, the creator's name, an active flag and a list of sensitivity
 * entries. Each top-level setter returns early on an equal value, and otherwise stores the value
 * and raises PropertyChanged. The nested SensibilidadeDTO and CategoriaDTO types are plain holders
 * with no notifications. Each entry pairs a previous category with a following one and carries an
 * IsExigeLimpezaDeLinha flag.
 */
using Infra.TypeExtension;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class GradeDeSensibilidadeDTO : INotifyPropertyChanged
    {
        public int Id
        {
            get => id;
            set
            {
                if (id == value) return;
    
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }
        private int id;
        public byte[] TimeStamp
        {
            get => timeStamp;
            set
            {
                // object.Equals on arrays compares references, so assigning a different array with
                // the same bytes still raises the event, and changing bytes inside the stored
                // array raises nothing.
                if (object.Equals(timeStamp, value)) return;
    
                timeStamp = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TimeStamp)));
            }
        }
        private byte[] timeStamp;
        public int NumeroDaVersao
        {
            get => numeroDaVersao;
            set
            {
                if (numeroDaVersao == value) return;
    
                numeroDaVersao = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumeroDaVersao)));
            }
        }
        private int numeroDaVersao;
        public DateTime DataEHoraDeCriacao
        {
            get => dataEHoraDeCriacao;
            set
            {
                // The value is stored exactly as given, without the ToUtc call used by the other
                // DTOs. DateTime equality compares ticks only, so a value that differs from the
                // stored one only in Kind counts as unchanged.
                if (DateTime.Equals(dataEHoraDeCriacao, value)) return;
    
                dataEHoraDeCriacao = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataEHoraDeCriacao)));
            }
        }
        private DateTime dataEHoraDeCriacao;
        public string NomeDoUsuarioCriador
        {
            get => nomeDoUsuarioCriador;
            set
            {
                if (string.Equals(nomeDoUsuarioCriador, value, StringComparison.Ordinal)) return;
    
                nomeDoUsuarioCriador = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NomeDoUsuarioCriador)));
            }
        }
        private string nomeDoUsuarioCriador;
        public bool IsAtiva
        {
            get => isAtiva;
            set
            {
                if (isAtiva == value) return;
    
                isAtiva = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsAtiva)));
            }
        }
        private bool isAtiva;
        public List<SensibilidadeDTO> Sensibilidades
        {
            get => sensibilidades;
            set
            {
                // Compares references: assigning a new list instance raises the event, while edits
                // made in place to the current list do not.
                if (object.Equals(sensibilidades, value)) return;
    
                sensibilidades = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sensibilidades)));
            }
        }
        private List<SensibilidadeDTO> sensibilidades;
        
        #region Constructors
        public GradeDeSensibilidadeDTO() { }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public class SensibilidadeDTO
        {
            public int Id { get; set; }
            public int IdGrade { get; set; }
            /// <summary>
            /// Both ends of a transition are CategoriaDTO references that may be null. No code here
            /// checks that they differ or that they belong to IdGrade.
            /// </summary>
            public CategoriaDTO CategoriaAnterior { get; set; }
            public CategoriaDTO CategoriaSeguinte { get; set; }
            public bool IsExigeLimpezaDeLinha { get; set; }
        }
        public class CategoriaDTO
        {
            public int Id { get; set; }
            public string Nome { get; set; }
        }
    }
}
