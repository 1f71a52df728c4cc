using System.ComponentModel;

namespace DataTransfer.DTO
{
	/// <summary>
	/// The pool ItemDeEstoqueDTO reads its event args from: the names it is given are already the shared
	/// instances of Constants.ks, so the pool hands them back as they are.
	/// </summary>
	public static class PropertyChangedEventArgsPool
	{
		public static PropertyChangedEventArgs Get(PropertyChangedEventArgs propriedade) => propriedade;
	}
}
