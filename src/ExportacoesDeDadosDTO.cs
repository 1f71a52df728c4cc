/*
 * Holds a list of export summaries for display. Each entry carries an item count rather than the
 * items themselves, and only replacing the whole list goes through SetField.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DataTransfer.DTO
{
    public class ExportacoesDeDadosDTO : DTOBase
    {
        public class Exportacao
        {
            public int Id { get; set; }
            public DateTime DataEHora { get; set; }
            public string NomeDoUsuario { get; set; }
            public string Tipo { get; set; }
            /// <summary>
            /// A plain count that is not tied to any list here, so it is only as accurate as the
            /// code that fills it.
            /// </summary>
            public int NumeroDeItens { get; set; }
        }
        
        private List<Exportacao> _exportacoes;
        
        public List<Exportacao> Exportacoes 
        { 
            get { return _exportacoes; } 
            set { SetField(ref _exportacoes, value); } 
        }
    }
}
