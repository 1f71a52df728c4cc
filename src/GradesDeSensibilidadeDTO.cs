/*
 * Lists sensitivity grid summaries. The root raises PropertyChanged only when the reference of its
 * Grades list changes. Each GradeDTO is a plain record whose creation time passes through ToUtc on
 * every set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class GradesDeSensibilidadeDTO : INotifyPropertyChanged
    {
        public List<GradeDTO> Grades
        {
            get => grades;
            set
            {
                if (object.Equals(grades, value)) return;
    
                grades = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Grades)));
            }
        }
        private List<GradeDTO> grades;

        #region Constructors
        public GradesDeSensibilidadeDTO() { }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }

        public class GradeDTO
        {
            public int Id { get; set; }
            public int NumeroDaVersao { get; set; }
            public DateTime DataEHoraDeCriacao
            {
                get => dataEHoraDeCriacao;
                set
                {
                    // This value is normalized on every set, with no equality check and no
                    // notification. The DataEHoraDeCriacao of GradeDeSensibilidadeDTO, by
                    // contrast, is stored as given.
                    dataEHoraDeCriacao = value.ToUtc();
                }
            }
            private DateTime dataEHoraDeCriacao;
            public string NomeDoUsuarioCriador { get; set; }
            public bool IsAtiva { get; set; }
        }
    }
}
