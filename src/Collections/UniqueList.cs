using System.Collections.ObjectModel;

namespace Galrora.CloudPad.Collections
{
    /// <summary>
    /// A list that holds each item once; adding an item already held does nothing.
    /// </summary>
    public class UniqueList<T> : Collection<T>
    {
        protected override void InsertItem(int index, T item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }
}
