/*
 * Holds a list of CustoDTO entries, each pairing a decimal Valor with IdGranja, Ano and Mes, and
 * the PropertyChanged attribute adds change notification to the class.
 */
using PropertyChanged;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
	[AddINotifyPropertyChangedInterface]
	public class CustosFabrisRacoesDTO
	{
		public List<CustoDTO> Custos
		{
			get => custos;
			set
			{
				// Equals checks reference identity here, so a different list with identical
				// entries still replaces the field.
				if (Equals(custos, value))
				{
					return;
				}

				custos = value;
			}
		}

		#region DTO

		public class CustoDTO
		{
			public int IdGranja { get; set; }
			public int Ano { get; set; }
			public int Mes { get; set; }
			public decimal Valor { get; set; }
		}

		#endregion DTO

		#region private fields

		private List<CustoDTO> custos;

		#endregion private fields
	}
}
