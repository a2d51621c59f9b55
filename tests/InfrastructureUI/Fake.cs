/*
 * Intercepts every call on interface T through a transparent proxy. Invoke looks up the called
 * member's name in _answers and calls the matching function with the call's arguments. A member
 * with no answer returns a default instance for value types and null for anything else. Every
 * call's name is appended to Calls in call order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    /// <summary>
    /// A service interface for a test: the members named with On answer through the given
    /// functions and are counted; every other member returns its type's default.
    /// </summary>
    internal class Fake<T> : RealProxy where T : class
    {
        /// <summary>
        /// The key is the member name alone, so overloads share one answer, and property getters
        /// are keyed as get_Name.
        /// </summary>
        private readonly Dictionary<string, Func<object[], object>> _answers = new Dictionary<string, Func<object[], object>>();

        public Fake() : base(typeof(T))
        {
            Calls = new List<string>();
        }

        public List<string> Calls { get; private set; }

        public T Object
        {
            get { return (T)GetTransparentProxy(); }
        }

        public Fake<T> On(string member, Func<object[], object> answer)
        {
            // A later On for the same name replaces the earlier answer. Returning this lets setups
            // be chained.
            _answers[member] = answer;
            return this;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            Calls.Add(method.Name);
            Func<object[], object> answer;
            object result = _answers.TryGetValue(method.Name, out answer) ? answer(call.Args)
                : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
            // A void member returns null even if its answer function produced a value.
            if (method.ReturnType == typeof(void))
                result = null;
            // No out arguments are passed back; only the return value reaches the caller.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
