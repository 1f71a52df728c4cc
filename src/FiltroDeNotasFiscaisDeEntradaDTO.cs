/*
 * Holds invoice-entry filter criteria: a Periodo, three IsFiltrar flags and three id lists,
 * IdsEmpresas, IdsFornecedores and IdsLocaisDeArmazenagem. Copia overwrites every field of destino
 * from origem, cloning Periodo and rebuilding each list with ToList, so later edits to one
 * filter's lists don't reach the other's. Clona creates a new instance and fills it through Copia.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeNotasFiscaisDeEntradaDTO : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsFiltrarEmpresas { get; set; }
        public bool IsFiltrarFornecedores { get; set; }
        public bool IsFiltrarLocaisDeArmazenagem { get; set; }

        public BasicPeriodoDTO Periodo { get; set; }
        public List<int> IdsEmpresas { get; set; }
        public List<int> IdsFornecedores { get; set; }
        public List<int> IdsLocaisDeArmazenagem { get; set; }

        public static void Copia(FiltroDeNotasFiscaisDeEntradaDTO origem, FiltroDeNotasFiscaisDeEntradaDTO destino)
        {
            // Each origem id list must be non-null, since ToList throws on null; destino's old
            // values are replaced, not merged.
            destino.Periodo = origem.Periodo.Clone();
            destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
            destino.IsFiltrarFornecedores = origem.IsFiltrarFornecedores;
            destino.IsFiltrarLocaisDeArmazenagem = origem.IsFiltrarLocaisDeArmazenagem;
            destino.IdsEmpresas = origem.IdsEmpresas.ToList();
            destino.IdsFornecedores = origem.IdsFornecedores.ToList();
            destino.IdsLocaisDeArmazenagem = origem.IdsLocaisDeArmazenagem.ToList();
        }

        public FiltroDeNotasFiscaisDeEntradaDTO Clona()
        {
            var copia = new FiltroDeNotasFiscaisDeEntradaDTO();
            Copia(this, copia);
            return copia;
        }
    }
}
