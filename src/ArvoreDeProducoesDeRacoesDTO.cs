/*
 * Holds a year-to-week tree: the root exposes a list of year nodes, and each year holds week nodes
 * with a number and a start and end date. Only replacing the root's list raises PropertyChanged.
 * The nested nodes are plain holders, and their dates pass through the ToUtc extension on every
 * set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infra.TypeExtension;

namespace DataTransfer.DTO
{
    public class ArvoreDeProducoesDeRacoesDTO : INotifyPropertyChanged
    {
        public List<NodeAno> Anos
        {
            get => anos;
            set
            {
                // Compares list references, so assigning another instance raises the event even
                // when the contents match, while adding or removing items in place raises nothing.
                if (object.Equals(anos, value)) return;
    
                anos = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Anos)));
            }
        }
        private List<NodeAno> anos;

        #region Constructors
        public ArvoreDeProducoesDeRacoesDTO() { }
        #endregion

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
        
        public class NodeAno
        {
            public int Ano { get; set; }
            public List<NodeSemana> Semanas { get; set; }
        }
        
        public class NodeSemana
        {
            public int Numero { get; set; }
            public DateTime DataInicial
            {
                get => dataInicial;
                set
                {
                    dataInicial = value.ToUtc();
                }
            }
            private DateTime dataInicial;
            public DateTime DataFinal
            {
                get => dataFinal;
                set
                {
                    dataFinal = value.ToUtc();
                }
            }
            private DateTime dataFinal;
        }
    }
}
