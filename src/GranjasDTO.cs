/*
 * Holds a list of granjas, each with an id, name and active flag; only the outer class raises
 * change notifications, the nested GranjaDTO does not.
 */
using Infra.Perform;
using System.Collections.Generic;

namespace DataTransfer.DTO
{
	[AutoRegisterForWcfDataContractApi]
	[AutoImplementsINotifyPropertyChanged]
	[PropertyChanged.AddINotifyPropertyChangedInterface]
	public class GranjasDTO
	{
		public List<GranjaDTO> Granjas { get; set; }

		[AutoRegisterForWcfDataContractApi]
		public class GranjaDTO
		{
            public int Id { get; set; }
            public string Nome { get; set; }
            public bool IsAtiva { get; set; }
        }
	}
}
