/*
 * Describes a tree for tax-on-payroll data: each NodeEmpresa pairs a company id and name with its
 * NodeAno children, and each NodeAno carries only a year.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DataTransfer.DTO
{
    public class ArvoreDeTributosSobreFolhaDTO : INotifyPropertyChanged
    {
        public List<NodeEmpresa> Empresas { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public class NodeEmpresa
        {
            public int IdEmpresa { get; set; }
            public string NomeDaEmpresa { get; set; }
            public List<NodeAno> Anos { get; set; }
        }

        public class NodeAno
        {
            public int Ano { get; set; }
        }
    }
}
