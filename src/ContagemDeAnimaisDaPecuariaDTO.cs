/*
 * Holds a herd count split into seven animal categories and lets one such count be copied onto
 * another.
 */
namespace DataTransfer.DTO {
	public class ContagemDeAnimaisDaPecuariaDTO {
		public int      NumeroDeBezerros        {get;set;}
		public int      NumeroDeBezerras        {get;set;}
		public int      NumeroDeNovilhos        {get;set;}
		public int      NumeroDeNovilhas        {get;set;}
		public int      NumeroDeBois            {get;set;}
		public int      NumeroDeVacas           {get;set;}
		public int      NumeroDeTouros          {get;set;}

		/// <summary>
		/// Overwrites all seven counts of destino with those of origem, one field at a time, and
		/// creates no new object. Passing the same instance as both arguments leaves it unchanged.
		/// </summary>
		public static void Copia(ContagemDeAnimaisDaPecuariaDTO origem , ContagemDeAnimaisDaPecuariaDTO destino ) {
			destino.NumeroDeBezerros        = origem.NumeroDeBezerros        ;
			destino.NumeroDeBezerras        = origem.NumeroDeBezerras        ;
			destino.NumeroDeNovilhos        = origem.NumeroDeNovilhos        ;
			destino.NumeroDeNovilhas        = origem.NumeroDeNovilhas        ;
			destino.NumeroDeBois            = origem.NumeroDeBois            ;
			destino.NumeroDeVacas           = origem.NumeroDeVacas           ;
			destino.NumeroDeTouros          = origem.NumeroDeTouros          ;
		}
	}
}
