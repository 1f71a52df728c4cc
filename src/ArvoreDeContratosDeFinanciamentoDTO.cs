/*
 * Holds a three-level tree of companies, their suppliers and each supplier's contracts, and raises
 * PropertyChanged itself instead of inheriting it. Only assigning a different Empresas list
 * notifies listeners; adding, removing or editing entries inside the nested lists raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ArvoreDeContratosDeFinanciamentoDTO : INotifyPropertyChanged
    {
        public class Empresa
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<Fornecedor> Fornecedores { get; set; }
        }

        public class Fornecedor
        {
            public int Id { get; set; }
            public string Nome { get; set; }
            public List<Contrato> Contratos { get; set; }
        }

        public class Contrato
        {
            public int Id { get; set; }
            public int AnoDeContratacao { get; set; }
            public string Numero { get; set; }
        }
        
        private List<Empresa> _empresas;

        /// <summary>
        /// Applies to the compiler-generated delegate field, so subscribers are left out when the
        /// object is binary-serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public List<Empresa> Empresas
        { 
            get { return _empresas; } 
            set
            {
                // object.Equals on lists compares references, so re-assigning the same list
                // instance (or null over null) is silent, while a new list with identical contents
                // still fires.
                if (Equals(_empresas, value)) return;
                _empresas = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Empresas"));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate first means an unsubscribe on another thread between the null
            // check and the call cannot leave a null handler.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
    }
}
