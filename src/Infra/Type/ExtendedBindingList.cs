using System.ComponentModel;

namespace Infra.Type
{
    /// <summary>
    /// The binding list the DTOs expose for editable item lists; its callers use only what
    /// BindingList already provides (ListChanged, RaiseListChangedEvents, ResetBindings).
    /// </summary>
    public class ExtendedBindingList<T> : BindingList<T>
    {
    }
}
