/*
 * Marks a method with one or more action names; AllowMultiple lets one method carry several names,
 * and Inherited passes them on to overriding methods.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class ActionAttribute: Attribute
    {
        private string _actionName;

        public ActionAttribute(string actionName)
        {
            _actionName = actionName;
        }

        public string ActionName
        {
            get { return _actionName; }
            set { _actionName = value; }
        }
    }
}
