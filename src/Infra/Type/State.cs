namespace Infra.Type
{
	/// <summary>The editing state of an item of a list that is saved as a whole.</summary>
	public enum State
	{
		Persistent,
		新規,
		変更
	}
}
