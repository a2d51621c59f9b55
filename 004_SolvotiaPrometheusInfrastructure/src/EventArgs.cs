namespace Solvotia.Prometheus.Infrastructure.Interface
{
    /// <summary>
    /// Аргументы события с данными типа T и именем представления, к которому возвращаться.
    /// </summary>
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs(T data) : this(data, null)
        {
        }

        public EventArgs(T data, string parentViewName)
        {
            Data = data;
            ParentViewName = parentViewName;
        }

        /// <summary>
        /// Данные события
        /// </summary>
        public T Data { get; private set; }

        /// <summary>
        /// Событие открытия представления, из которого пришли (пустое - возвращаться некуда)
        /// </summary>
        public string ParentViewName { get; private set; }
    }
}
