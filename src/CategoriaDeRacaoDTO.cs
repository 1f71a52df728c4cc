/*
 * Carries one ration category's id, name and two flags as a bindable object: each setter skips an
 * equal value, and otherwise stores the new value and raises PropertyChanged with the property's
 * name through OnPropertyChanged.
 */
using System;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class CategoriaDeRacaoDTO : INotifyPropertyChanged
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
        public string Nome
        {
            get => nome;
            set
            {
                // The ordinal comparison is case-sensitive, so changing only the letter case of
                // the name raises the event, while null to null does not.
                if (string.Equals(nome, value, StringComparison.Ordinal)) return;
    
                nome = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nome)));
            }
        }
        private string nome;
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
        public bool IsMedicada
        {
            get => isMedicada;
            set
            {
                if (isMedicada == value) return;
    
                isMedicada = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(IsMedicada)));
            }
        }
        private bool isMedicada;

        #region Constructors
        public CategoriaDeRacaoDTO() { }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the handlers only when at least one is attached. Because it is protected, a
        /// derived class can raise notifications for its own properties.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
