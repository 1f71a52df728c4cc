namespace DataTransfer.DTO
{
	using System.Collections.Generic;
	using Constants;


	#region Filtro
	/// <summary>
	/// Filtro da geração de caixa
	/// </summary>
	public class FiltroDaGeracaoDeCaixaDTO
	{																																		
    	
        #region Constantes

        /// <summary>
        /// These labels are the values expected in the Grau and Ordem strings of
        /// PreferenciasDaGeracaoDeCaixaDTO, which declares the same six constants. A change to one
        /// text must be mirrored in the other class, or the two sets stop matching.
        /// </summary>
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";
        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";
        public const string OrdemDeValor = "Valor";

        #endregion

	    #region Propriedades

        /// <summary>
        /// Período filtro da tela
        /// </summary>
        public BasicPeriodoDTO Periodo { set; get; }
     
        /// <summary>
        /// Gets or sets the ids empresas.
        /// </summary>
        /// <value>
        /// The ids empresas.
        /// </value>
        public List<int> IdsEmpresas { set; get; }

        /// <summary>
        /// Gets or sets the ids unidades de negocio.
        /// </summary>
        /// <value>
        /// The ids unidades de negocio.
        /// </value>
        public List<int> IdsUnidadesDeNegocio { set; get; }

        /// <summary>
        /// Gets or sets the ids contas correntes.
        /// </summary>
        /// <value>
        /// The ids contas correntes.
        /// </value>
        public List<int> IdsContasCorrentes { set; get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filtrar empresas.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is filtrar empresas; otherwise, <c>false</c>.
        /// </value>
        public bool IsFiltrarEmpresas { set; get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filtrar unidades de negocio.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is filtrar unidades de negocio; otherwise, <c>false</c>.
        /// </value>
        public bool IsFiltrarUnidadesDeNegocio { set; get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filtrar contas correntes.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is filtrar contas correntes; otherwise, <c>false</c>.
        /// </value>
        public bool IsFiltrarContasCorrentes { set; get; }
             
        #endregion

        #region Métodos

        /// <summary>
        /// Copies every filter field from origem onto destino, replacing destino's own values. Both
        /// arguments must be non-null, and origem.Periodo and all three id lists must also be
        /// non-null, or the copy throws partway through. When that happens, destino is left with
        /// only some of its fields overwritten.
        /// </summary>
        public static void Copia(FiltroDaGeracaoDeCaixaDTO origem, FiltroDaGeracaoDeCaixaDTO destino)
        {            
                // Periodo is copied through Clone rather than by assigning the reference, so that
                // editing the period on one filter does not change it on the other.
                destino.Periodo = origem.Periodo.Clone();

                // Each id list is copied into a new List<int> so the two filters never share a
                // list. Adding or removing an id on the copy leaves the source untouched. An empty
                // list copies as an empty list.
                destino.IdsEmpresas = new List<int>(origem.IdsEmpresas);
                destino.IdsUnidadesDeNegocio = new List<int>(origem.IdsUnidadesDeNegocio);
                destino.IdsContasCorrentes = new List<int>(origem.IdsContasCorrentes);                                                                             			
        			// The IsFiltrar flags are plain value copies. A flag and its id list are
        			// copied independently, so an id list can be present on a filter whose flag is
        			// false.
        			destino.IsFiltrarEmpresas = origem.IsFiltrarEmpresas;
        			destino.IsFiltrarUnidadesDeNegocio = origem.IsFiltrarUnidadesDeNegocio;
        			destino.IsFiltrarContasCorrentes = origem.IsFiltrarContasCorrentes;
        
        }

        /// <summary>
        /// Returns an independent copy built through Copia, so it has the same null requirements as
        /// Copia.
        /// </summary>
        public FiltroDaGeracaoDeCaixaDTO Clona()
        {
            FiltroDaGeracaoDeCaixaDTO destino = new FiltroDaGeracaoDeCaixaDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion
	}
	#endregion

    #region Preferencias
    /// <summary>
    /// Holds the display choices for the report, the detail level (Grau) and the sort order
    /// (Ordem). These are kept apart from the filter fields, so each can be cloned and reset on its
    /// own.
    /// </summary>
    public class PreferenciasDaGeracaoDeCaixaDTO
    {
        #region Constantes

        /// <summary>
        /// Same texts as the FiltroDaGeracaoDeCaixaDTO constants. Grau and Ordem hold one of these
        /// labels, so both sets must stay word-for-word identical.
        /// </summary>
        public const string GrauSintetico = "Sintético";
        public const string GrauAnalitico = "Analítico";
        public const string GrauAnaliticoSemHierarquia = "Analítico sem hierarquia";
        public const string OrdemDeClassificacao = "Classificação";
        public const string OrdemAlfabetica = "Alfabética";       
        public const string OrdemDeValor = "Valor";

        #endregion

        #region Propriedades
        /// <summary>
        /// Gets or sets the grau.
        /// </summary>
        /// <value>
        /// The grau.
        /// </value>
        public string Grau { set; get; }

        /// <summary>
        /// Gets or sets the ordem.
        /// </summary>
        /// <value>
        /// The ordem.
        /// </value>
        public string Ordem { set; get; }

        #endregion

        #region Métodos

        /// <summary>
        /// Both values are strings, so a plain assignment is enough to keep the copy independent. A
        /// null Grau or Ordem is copied as null.
        /// </summary>
        public static void Copia(PreferenciasDaGeracaoDeCaixaDTO origem, PreferenciasDaGeracaoDeCaixaDTO destino)
        {
            destino.Grau = origem.Grau;
            destino.Ordem = origem.Ordem;
        }

        /// <summary>
        /// Returns an independent copy of the two display choices, built through Copia.
        /// </summary>
        public PreferenciasDaGeracaoDeCaixaDTO Clona()
        {
            PreferenciasDaGeracaoDeCaixaDTO destino = new PreferenciasDaGeracaoDeCaixaDTO();
            Copia(this, destino);
            return destino;
        }
        #endregion
    }
    #endregion
}
