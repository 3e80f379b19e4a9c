/*
 * Event data that carries a single value of type T, set through the constructor or the property.
 */
namespace OutlookTemplates.Core.Common
{
    public class EventArgs<T> : System.EventArgs
    {
        public EventArgs()
        {
        }

        public EventArgs(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
