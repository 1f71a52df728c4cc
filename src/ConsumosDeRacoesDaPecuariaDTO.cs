/*
 * Carries feed-consumption rows for livestock locations and animal lots, each row holding counts
 * and consumption figures for seven animal categories. Normaliza gathers the distinct location
 * names and lot numbers from Itens into two dictionaries keyed by id. Denormaliza writes those
 * names back onto each row by id. The name fields are left out of the data contract, so only ids,
 * dates and figures serialize, under one-letter member names.
 */
namespace DataTransfer.DTO {
	using Infra.TypeExtension;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;

	public class ConsumosDeRacoesDaPecuariaDTO {
		
		public List<Item> Itens{get;set;}
		public Dictionary<int,LocalDePecuaria> LocaisDePecuaria{get;set;}
		public Dictionary<int,LoteDeAnimais>   LotesDeAnimais{get;set;}
		
		/// <summary>
		/// Rebuilds both dictionaries from the current Itens and replaces any earlier ones; Itens
		/// must be set first.
		/// </summary>
		public void Normaliza() {
			normalizaLocaisDePecuaria();
			normalizaLotesDeAnimais();
		}

		/// <summary>
		/// Needs Itens and both dictionaries set, usually by an earlier Normaliza. A row whose id
		/// is not a key gets a null name, and a row with no lot id gets a null lot number.
		/// </summary>
		public void Denormaliza( ) {
			foreach(var item in Itens) {
				item.NomeDoLocalDePecuaria = LocaisDePecuaria.ContainsKey(item.IdLocalDePecuaria) ? LocaisDePecuaria[item.IdLocalDePecuaria].Nome : null ;
				item.NumeroDoLote          = item.IdLote.HasValue ?  LotesDeAnimais.ContainsKey(item.IdLote.Value) ? LotesDeAnimais[item.IdLote.Value].Numero : null : null ;
			}
		}

		private void normalizaLocaisDePecuaria() {
			// Grouping on both id and name means one id seen with two different names gives two
			// entries with the same key, and ToDictionary then throws. An empty Itens gives an
			// empty dictionary.
			var grupos = 
				Itens
				.GroupBy( item => new {Id=item.IdLocalDePecuaria  , Nome=item.NomeDoLocalDePecuaria } ) 
				.Select ( grupo => new LocalDePecuaria {Id = grupo.Key.Id , Nome = grupo.Key.Nome} );
			LocaisDePecuaria = grupos.ToDictionary( c => c.Id );
		}

		private void normalizaLotesDeAnimais() {
			// Rows without a lot id are skipped, so they add no entry; the same duplicate-key rule
			// as for locations applies to ids paired with different numbers.
			var grupos = 
				Itens
				.Where   ( item => item.IdLote.HasValue ) 
				.GroupBy ( item => new {Id  = item.IdLote.Value , Numero = item.NumeroDoLote } ) 
				.Select  ( grupo => new LoteDeAnimais {Id = grupo.Key.Id , Numero = grupo.Key.Numero} );
			LotesDeAnimais = grupos.ToDictionary( c => c.Id );
		}

		[DataContract(Name = "DC212"           , Namespace = "")]
		public class Item {
			private DateTime dataDeReferencia;
			/// <summary>
			/// With EmitDefaultValue false, zero counts, zero ids, a null lot id and a default date
			/// are left out of the serialized form.
			/// </summary>
			[DataMember(Name = "A",EmitDefaultValue = false)]
			public int  Id                  {get;set;}
			
			[DataMember(Name = "B",EmitDefaultValue = false)]
			public DateTime  DataDeReferencia       { 
				get{ return dataDeReferencia; } 
				// Every assigned date, including one set while deserializing, is passed through
				// ToUtc before it is stored.
				set{ dataDeReferencia = value.ToUtc() ;} 
			}


			[DataMember(Name = "C",EmitDefaultValue = false)]
			public int      IdLocalDePecuaria       {get;set;}
			[DataMember(Name = "D",EmitDefaultValue = false)]
			public int?     IdLote                  {get;set;}

			[DataMember(Name = "E",EmitDefaultValue = false)]
			public int      NumeroDeBezerros        {get;set;}
			[DataMember(Name = "F",EmitDefaultValue = false)]
			public int      NumeroDeBezerras        {get;set;}
			[DataMember(Name = "G",EmitDefaultValue = false)]
			public int      NumeroDeNovilhos        {get;set;}
			[DataMember(Name = "H",EmitDefaultValue = false)]
			public int      NumeroDeNovilhas        {get;set;}
			[DataMember(Name = "I",EmitDefaultValue = false)]
			public int      NumeroDeBois            {get;set;}
			[DataMember(Name = "J",EmitDefaultValue = false)]
			public int      NumeroDeVacas           {get;set;}
			[DataMember(Name = "K",EmitDefaultValue = false)]
			public int      NumeroDeTouros          {get;set;}

			[DataMember(Name = "L",EmitDefaultValue = false)]
			public int      ConsumoTotalBezerros    {get;set;}
			[DataMember(Name = "M",EmitDefaultValue = false)]
			public int      ConsumoTotalBezerras    {get;set;}
			[DataMember(Name = "N",EmitDefaultValue = false)]
			public int      ConsumoTotalNovilhos    {get;set;}
			[DataMember(Name = "O",EmitDefaultValue = false)]
			public int      ConsumoTotalNovilhas    {get;set;}
			[DataMember(Name = "P",EmitDefaultValue = false)]
			public int      ConsumoTotalBois        {get;set;}
			[DataMember(Name = "Q",EmitDefaultValue = false)]
			public int      ConsumoTotalVacas       {get;set;}
			[DataMember(Name = "R",EmitDefaultValue = false)]
			public int      ConsumoTotalTouros      {get;set;}

			/// <summary>
			/// Not serialized; these two are filled by Denormaliza or by the caller, and Normaliza
			/// reads them to build the dictionaries.
			/// </summary>
			[IgnoreDataMember]
			public string   NomeDoLocalDePecuaria   {get;set;}
			[IgnoreDataMember]
			public string   NumeroDoLote            {get;set;}
			
			/// <summary>
			/// Adds the seven category counts: 2 bezerros and 3 vacas, with the rest zero, give 5.
			/// </summary>
			public int NumeroTotalDeAnimais  {
				get{ return  NumeroDeBezerros + NumeroDeBezerras + NumeroDeNovilhos + NumeroDeNovilhas + NumeroDeBois + NumeroDeVacas + NumeroDeTouros ; }
			}
			/// <summary>
			/// Adds the seven per-category consumption totals in the same way.
			/// </summary>
			public int ConsumoTotal {
				get{ return  ConsumoTotalBezerros + ConsumoTotalBezerras + ConsumoTotalNovilhos + ConsumoTotalNovilhas + ConsumoTotalBois + ConsumoTotalVacas + ConsumoTotalTouros ; }
			}
						
		}
		public class LocalDePecuaria {
			public int      Id      {get;set;}
			public string   Nome    {get;set;}
		}
		public class LoteDeAnimais {
			public int      Id      {get;set;}
			public string   Numero  {get;set;}
		}
	}
}
