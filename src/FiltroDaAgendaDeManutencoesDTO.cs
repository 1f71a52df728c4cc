/*
 * Holds the filter choices for a maintenance schedule: an on/off switch per criterion, the
 * selected ids or situation labels for each, and a period. Copia duplicates one filter into
 * another instance, and Clona builds a fresh instance through Copia, so edits to a copy's lists do
 * not reach the source.
 */
using PropertyChanged;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace DataTransfer.DTO
{
    [AddINotifyPropertyChangedInterface]
    public class FiltroDaAgendaDeManutencoesDTO
    {
        /// <summary>
        /// Each IsFiltrar flag only records whether its criterion is on; nothing here ties a flag
        /// to its list, so a list keeps its contents while its flag is off.
        /// </summary>
        private bool _isFiltrarCategorias;
        public bool IsFiltrarCategorias { get { return this._isFiltrarCategorias; } set { this._isFiltrarCategorias = value; } }
        private bool _isFiltrarTiposDeManutencao;
        public bool IsFiltrarTiposDeManutencao { get { return this._isFiltrarTiposDeManutencao; } set { this._isFiltrarTiposDeManutencao = value; } }
        private bool _isFiltrarUnidadesDeNegocio;
        public bool IsFiltrarUnidadesDeNegocio { get { return this._isFiltrarUnidadesDeNegocio; } set { this._isFiltrarUnidadesDeNegocio = value; } }
        private bool _isFiltrarSituacoes;
        public bool IsFiltrarSituacoes { get { return this._isFiltrarSituacoes; } set { this._isFiltrarSituacoes = value; } }
        private bool _isFiltrarPeriodoRealizacao;
        public bool IsFiltrarPeriodoRealizacao { get { return this._isFiltrarPeriodoRealizacao; } set { this._isFiltrarPeriodoRealizacao = value; } }
        private List<int> _idsCategorias;
        public List<int> IdsCategorias { get { return this._idsCategorias; } set { this._idsCategorias = value; } }
        private List<int> _idsTiposDeManutencao;
        public List<int> IdsTiposDeManutencao { get { return this._idsTiposDeManutencao; } set { this._idsTiposDeManutencao = value; } }
        private List<int> _idsUnidadesDeNegocio;
        public List<int> IdsUnidadesDeNegocio { get { return this._idsUnidadesDeNegocio; } set { this._idsUnidadesDeNegocio = value; } }
        private List<string> _situacoes;

        public List<string> Situacoes
        {
            get
            {
                return this._situacoes;
            }
            set
            {
                this._situacoes = value;
            }
        }
        private BasicPeriodoDTO _periodoRealizacao;
        public BasicPeriodoDTO PeriodoRealizacao { get { return this._periodoRealizacao; } set { this._periodoRealizacao = value; } }
        /// <summary>
        /// Uses case-sensitive List.Contains on exact labels: with Situacoes set to ["Realizada"],
        /// this is true and IsIncluirARealizar is false, while "realizada" matches neither. The
        /// check ignores IsFiltrarSituacoes and throws NullReferenceException if Situacoes is null.
        /// </summary>
        public bool IsIncluirRealizadas => this.Situacoes.Contains("Realizada");

        public bool IsIncluirARealizar => this.Situacoes.Contains("A Realizar");

        public static void Copia(FiltroDaAgendaDeManutencoesDTO origem, FiltroDaAgendaDeManutencoesDTO destino)
        {
            destino.IsFiltrarCategorias = origem.IsFiltrarCategorias;
            destino.IsFiltrarPeriodoRealizacao = origem.IsFiltrarPeriodoRealizacao;
            destino.IsFiltrarSituacoes = origem.IsFiltrarSituacoes;
            destino.IsFiltrarTiposDeManutencao = origem.IsFiltrarTiposDeManutencao;
            destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
            // ToList gives the destination new lists, so later adds or removes on either filter
            // leave the other unchanged. A null list in origem makes ToList throw
            // ArgumentNullException after the flags above have already been copied.
            destino.IdsCategorias = origem.IdsCategorias.ToList();
            destino.IdsTiposDeManutencao = origem.IdsTiposDeManutencao.ToList();
            destino.IdsUnidadesDeNegocio = origem.IdsUnidadesDeNegocio.ToList();
            destino.PeriodoRealizacao = origem.PeriodoRealizacao.Clone();
            destino.Situacoes = origem.Situacoes.ToList();
        }

        public FiltroDaAgendaDeManutencoesDTO Clona()
        {
            // A new instance starts with null lists and a null period, so it is filled through
            // Copia before the Contains-based properties can be read.
            FiltroDaAgendaDeManutencoesDTO copia = new FiltroDaAgendaDeManutencoesDTO();
            FiltroDaAgendaDeManutencoesDTO.Copia(this, copia);
            return copia;
        }
    }
}
