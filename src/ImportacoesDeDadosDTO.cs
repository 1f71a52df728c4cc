/*
 * Holds a list of import summaries for display, each with the business-unit name and with item and
 * error counts instead of the records themselves. Only assigning the whole list goes through
 * SetField.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ImportacoesDeDadosDTO : DTOBase
    {
        public class Importacao
        {
            public int Id { get; set; }
            public DateTime DataDaTransacao { get; set; }
            public DateTime DataEHora { get; set; }
            public string NomeDoUsuario { get; set; }
            public string Tipo { get; set; }
            public string NomeDaUnidadeDeNegocio { get; set; }
            public int NumeroDeItens { get; set; }
            /// <summary>
            /// Like NumeroDeItens, a precomputed count with no collection here to check it against.
            /// </summary>
            public int NumeroDeErros { get; set; }
        }

        private List<Importacao> _importacoes;
        
        public List<Importacao> Importacoes 
        { 
            get { return _importacoes; } 
            set { SetField(ref _importacoes, value); } 
        }
    }
}
