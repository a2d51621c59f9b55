using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleAccount
{
    /// <summary>
    /// The work items an account or administration screen lives in, as the program joins them,
    /// with services that answer through one function and record each call with its arguments.
    /// </summary>
    internal class AccountWorld
    {
        public AccountWorld()
        {
            Root = new WorkItem();
            Controller = Root.WorkItems.AddNew<WorkItem>("AccountWorkItemController");
            Calls = new List<string>();
            Heard = new List<string>();
        }

        public WorkItem Root { get; private set; }

        public WorkItem Controller { get; private set; }

        /// <summary>
        /// Every service call as "Member(argument, …)", in the order made.
        /// </summary>
        public List<string> Calls { get; private set; }

        /// <summary>
        /// Every event heard on a topic given to Listen, as "Topic: account/parent view".
        /// </summary>
        public List<string> Heard { get; private set; }

        /// <summary>
        /// A service added to the controller's work item; answer gets the member's name and its
        /// arguments (out arguments may be set in that array) and null answers the type's default.
        /// </summary>
        public T Service<T>(Func<string, object[], object> answer = null) where T : class
        {
            T service = (T)new Recorder(typeof(T), this, answer ?? ((member, args) => null)).GetTransparentProxy();
            Controller.Services.Add<T>(service);
            return service;
        }

        /// <summary>
        /// Starts hearing the topics that the account screens publish to other screens.
        /// </summary>
        public void Listen()
        {
            Root.Items.AddNew<Listener>().World = this;
        }

        public class Listener
        {
            public AccountWorld World { get; set; }

            [EventSubscription("AccountEditorOpen")]
            public void OnAccountEditorOpen(object sender, EventArgs<AccountFullNumber> e)
            {
                Hear("AccountEditorOpen", e);
            }

            [EventSubscription("PhysicalPersonViewOpen")]
            public void OnPhysicalPersonViewOpen(object sender, EventArgs<AccountFullNumber> e)
            {
                Hear("PhysicalPersonViewOpen", e);
            }

            [EventSubscription("ServicesAndUtilitiesOpen")]
            public void OnServicesAndUtilitiesOpen(object sender, EventArgs<AccountFullNumber> e)
            {
                Hear("ServicesAndUtilitiesOpen", e);
            }

            private void Hear(string topic, EventArgs<AccountFullNumber> e)
            {
                World.Heard.Add(string.Format("{0}: {1}/{2}", topic, e.Data.AccountId, e.ParentViewName));
            }
        }

        private class Recorder : RealProxy
        {
            private readonly AccountWorld _world;
            private readonly Func<string, object[], object> _answer;

            public Recorder(Type type, AccountWorld world, Func<string, object[], object> answer) : base(type)
            {
                _world = world;
                _answer = answer;
            }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object[] args = call.Args;
                _world.Calls.Add(method.Name + "(" + string.Join(", ", Array.ConvertAll(args, Text)) + ")");
                object result = _answer(method.Name, args) ??
                                (method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null);
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }

            private static string Text(object value)
            {
                if (value is DateTime)
                    return ((DateTime)value).ToString("yyyy-MM-dd");
                return value == null ? "null" : value.ToString();
            }
        }
    }
}
