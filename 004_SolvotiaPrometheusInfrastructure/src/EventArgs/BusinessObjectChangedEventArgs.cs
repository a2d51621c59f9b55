/*
 * Carries one business-object change to event handlers: the object, its type and its State. All
 * three are set once in the constructor and are read-only outside the class.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;

namespace Solvotia.Prometheus.Infrastructure.Interface.EventArgs
{
    /// <summary>
    /// Изменение бизнес-объекта: сам объект, его тип и состояние (новый, изменён, удалён).
    /// </summary>
    public class BusinessObjectChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// No argument is checked, so a null object or type is stored as given. The type comes
        /// separately from the object, so it need not match businessObject.GetType().
        /// </summary>
        public BusinessObjectChangedEventArgs(object businessObject, Type businessObjectType, State state)
        {
            BusinessObject = businessObject;
            BusinessObjectType = businessObjectType;
            State = state;
        }

        public object BusinessObject { get; private set; }
        public Type BusinessObjectType { get; private set; }
        public State State { get; private set; }
    }
}
