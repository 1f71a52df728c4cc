/*
 * Holds the criteria for filtering authorizations: four periods and two user-id lists, each paired
 * with a flag saying whether it applies. Every setter returns early when the new value equals the
 * current one. Otherwise it stores the value and forwards the property name to OnPropertyChanged
 * through DisparaPropriedadeMudou, so listeners hear only actual changes. Copia transfers a
 * source's state into an existing instance through those same setters, and Clona uses it to build
 * an independent copy.
 */
using System.Collections.Generic;
using System.Linq;

namespace DataTransfer.DTO
{
    public class FiltroDeAutorizacoesDeLancamentoForaDoPrazoDTO : DTOBase
    {
        /// <summary>
        /// Each flag pairs with the period or list of the same suffix. A value is kept even while
        /// its flag is off, since nothing here clears it.
        /// </summary>
        private bool _isFiltrarPeriodoDeReferencia;
        private bool _isFiltrarPeriodoDeVigencia;
        private bool _isFiltrarPeriodoDeCriacao;
        private bool _isFiltrarPeriodoDeCancelamento;
        private bool _isFiltrarUsuarios;
        private bool _isFiltrarUsuariosCriadores;
        private PeriodoDTO _periodoDeReferencia;
        private PeriodoDTO _periodoDeVigencia;
        private PeriodoDTO _periodoDeCriacao;
        private PeriodoDTO _periodoDeCancelamento;
        private List<int> _idsUsuarios;
        private List<int> _idsUsuariosCriadores;

        public bool IsFiltrarPeriodoDeReferencia
        {
            get => _isFiltrarPeriodoDeReferencia;
            set { if (_isFiltrarPeriodoDeReferencia == value) return;  _isFiltrarPeriodoDeReferencia = value; DisparaPropriedadeMudou(nameof(IsFiltrarPeriodoDeReferencia)); }
        }

        public bool IsFiltrarPeriodoDeVigencia
        {
            get => _isFiltrarPeriodoDeVigencia;
            set { if (_isFiltrarPeriodoDeVigencia == value) return;  _isFiltrarPeriodoDeVigencia = value; DisparaPropriedadeMudou(nameof(IsFiltrarPeriodoDeVigencia)); }
        }

        public bool IsFiltrarPeriodoDeCriacao
        {
            get => _isFiltrarPeriodoDeCriacao;
            set { if (_isFiltrarPeriodoDeCriacao == value) return;  _isFiltrarPeriodoDeCriacao = value; DisparaPropriedadeMudou(nameof(IsFiltrarPeriodoDeCriacao)); }
        }

        public bool IsFiltrarPeriodoDeCancelamento
        {
            get => _isFiltrarPeriodoDeCancelamento;
            set { if (_isFiltrarPeriodoDeCancelamento == value) return;  _isFiltrarPeriodoDeCancelamento = value; DisparaPropriedadeMudou(nameof(IsFiltrarPeriodoDeCancelamento)); }
        }

        public bool IsFiltrarUsuarios
        {
            get => _isFiltrarUsuarios;
            set { if (_isFiltrarUsuarios == value) return;  _isFiltrarUsuarios = value; DisparaPropriedadeMudou(nameof(IsFiltrarUsuarios)); }
        }

        public bool IsFiltrarUsuariosCriadores
        {
            get => _isFiltrarUsuariosCriadores;
            set { if (_isFiltrarUsuariosCriadores == value) return;  _isFiltrarUsuariosCriadores = value; DisparaPropriedadeMudou(nameof(IsFiltrarUsuariosCriadores)); }
        }

        public PeriodoDTO PeriodoDeReferencia
        {
            get => _periodoDeReferencia;
            // Equals uses PeriodoDTO's own equality if it overrides it; otherwise two distinct
            // period objects always count as different and trigger a notification.
            set { if (Equals(_periodoDeReferencia, value)) return;  _periodoDeReferencia = value; DisparaPropriedadeMudou(nameof(PeriodoDeReferencia)); }
        }

        public PeriodoDTO PeriodoDeVigencia
        {
            get => _periodoDeVigencia;
            set { if (Equals(_periodoDeVigencia, value)) return;  _periodoDeVigencia = value; DisparaPropriedadeMudou(nameof(PeriodoDeVigencia)); }
        }

        public PeriodoDTO PeriodoDeCriacao
        {
            get => _periodoDeCriacao;
            set { if (Equals(_periodoDeCriacao, value)) return;  _periodoDeCriacao = value; DisparaPropriedadeMudou(nameof(PeriodoDeCriacao)); }
        }

        public PeriodoDTO PeriodoDeCancelamento
        {
            get => _periodoDeCancelamento;
            set { if (Equals(_periodoDeCancelamento, value)) return;  _periodoDeCancelamento = value; DisparaPropriedadeMudou(nameof(PeriodoDeCancelamento)); }
        }

        public List<int> IdsUsuarios
        {
            get => _idsUsuarios;
            // List has reference equality, so assigning another list with the same ids still
            // notifies. Adding ids to the current list raises nothing.
            set { if (Equals(_idsUsuarios, value)) return;  _idsUsuarios = value; DisparaPropriedadeMudou(nameof(IdsUsuarios)); }
        }

        public List<int> IdsUsuariosCriadores
        {
            get => _idsUsuariosCriadores;
            set { if (Equals(_idsUsuariosCriadores, value)) return;  _idsUsuariosCriadores = value; DisparaPropriedadeMudou(nameof(IdsUsuariosCriadores)); }
        }

        /// <summary>
        /// Copies the IsFiltrar flags, the periods and the user id lists, so a clone filters by the
        /// same criteria as its source.
        /// </summary>
        public static void Copia(
            FiltroDeAutorizacoesDeLancamentoForaDoPrazoDTO origem,
            FiltroDeAutorizacoesDeLancamentoForaDoPrazoDTO destino)
        {
            // ToList gives the destination its own list, so later edits on one filter do not show
            // in the other. Both id lists in origem must be non-null, since ToList throws
            // ArgumentNullException on null.
            destino.IdsUsuariosCriadores = origem.IdsUsuariosCriadores.ToList();
            destino.IdsUsuarios = origem.IdsUsuarios.ToList();
            // Each period is taken from origem's Clone result rather than shared as the same
            // object.
            destino.PeriodoDeCancelamento = origem.PeriodoDeCancelamento.Clone();
            destino.PeriodoDeCriacao = origem.PeriodoDeCriacao.Clone();
            destino.PeriodoDeReferencia = origem.PeriodoDeReferencia.Clone();
            destino.PeriodoDeVigencia = origem.PeriodoDeVigencia.Clone();
            // The flags are set after the values, so a listener reacting to a flag change already
            // sees the copied period or list.
            destino.IsFiltrarPeriodoDeReferencia = origem.IsFiltrarPeriodoDeReferencia;
            destino.IsFiltrarPeriodoDeVigencia = origem.IsFiltrarPeriodoDeVigencia;
            destino.IsFiltrarPeriodoDeCriacao = origem.IsFiltrarPeriodoDeCriacao;
            destino.IsFiltrarPeriodoDeCancelamento = origem.IsFiltrarPeriodoDeCancelamento;
            destino.IsFiltrarUsuarios = origem.IsFiltrarUsuarios;
            destino.IsFiltrarUsuariosCriadores = origem.IsFiltrarUsuariosCriadores;
        }

        /// <summary>
        /// Starts from a default instance, and Copia overwrites all twelve backing fields, so every
        /// criterion of the result comes from this filter.
        /// </summary>
        public FiltroDeAutorizacoesDeLancamentoForaDoPrazoDTO Clona()
        {
            var filtro = new FiltroDeAutorizacoesDeLancamentoForaDoPrazoDTO();
            Copia(this, filtro);
            return filtro;
        }

        protected void DisparaPropriedadeMudou(string propertyName) => OnPropertyChanged(propertyName);
    }
}
