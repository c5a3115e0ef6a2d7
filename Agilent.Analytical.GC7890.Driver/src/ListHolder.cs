namespace Agilent.Analytical.GC7890.Driver
{
    /// <summary>
    /// Serializable holder of a list, as carried in the Response of a ControlResponseItem.
    /// </summary>
    public class ListHolder<T>
    {
        public T[] List { get; set; }

        public ListHolder()
        {
        }

        public ListHolder(T[] list)
        {
            List = list;
        }
    }
}
