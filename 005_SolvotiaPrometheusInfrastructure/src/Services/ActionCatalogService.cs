/*
 * Keeps named actions with the conditions that guard them and the delegates that carry them out.
 * Execute first asks CanExecute and then runs every delegate registered under that exact name.
 * General conditions apply to every action; specific conditions apply to one action name.
 * Registration only adds to the lists: nothing is ever removed, and the same condition or delegate
 * can be registered twice, which runs it twice.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Services
{
    using System.Collections.Generic;
    using System.Linq;

    using Microsoft.Practices.CompositeUI;
    using Microsoft.Practices.ObjectBuilder;

    using Solvotia.Prometheus.Infrastructure.Interface.Services;

    /// <summary>
    /// Runs an action's implementations by its name when every general condition and every
    /// condition registered for that action allow it. The [Action] methods of the objects that
    /// the work items build are registered by the ActionStrategy this catalog adds to the root.
    /// </summary>
    public class ActionCatalogService : IActionCatalogService
    {
        private readonly List<IActionCondition> _generalConditions = new List<IActionCondition>();
        /// <summary>
        /// Keyed by action name with ordinal, case-sensitive string comparison. A list exists only
        /// once something has been registered under that name.
        /// </summary>
        private readonly Dictionary<string, List<IActionCondition>> _specificConditions = new Dictionary<string, List<IActionCondition>>();
        private readonly Dictionary<string, List<ActionDelegate>> _implementations = new Dictionary<string, List<ActionDelegate>>();

        [InjectionConstructor]
        public ActionCatalogService([ServiceDependency] WorkItem workItem)
        {
            // The catalog adds the strategy to the work item's builder strategies while the
            // catalog itself is being built.
            workItem.BuilderStrategies.Add(new ActionStrategy());
        }

        public bool CanExecute(string action, WorkItem context, object caller, object target)
        {
            // With no conditions at all, All over the empty sequence gives true, so an action with
            // nothing registered is allowed. General conditions are asked before specific ones,
            // and asking stops at the first false.
            return _generalConditions.Concat(Registered(_specificConditions, action))
                .All(condition => condition.CanExecute(action, context, caller, target));
        }

        public void Execute(string action, WorkItem context, object caller, object target)
        {
            if (!CanExecute(action, context, caller, target))
            {
                // When any condition refuses, nothing runs and the caller is not told.
                return;
            }
            // ToList snapshots the delegates, so an implementation that registers more delegates
            // for the same action does not break the loop. The new ones run only on the next
            // Execute. An exception from one delegate stops the rest.
            foreach (ActionDelegate implementation in Registered(_implementations, action).ToList())
            {
                implementation(caller, target);
            }
        }

        public void RegisterGeneralCondition(IActionCondition actionCondition)
        {
            _generalConditions.Add(actionCondition);
        }

        public void RegisterSpecificCondition(string action, IActionCondition actionCondition)
        {
            Register(_specificConditions, action, actionCondition);
        }

        public void RegisterActionImplementation(string action, ActionDelegate actionDelegate)
        {
            Register(_implementations, action, actionDelegate);
        }

        private static IEnumerable<T> Registered<T>(Dictionary<string, List<T>> registrations, string action)
        {
            List<T> registered;
            // An unknown action name yields an empty sequence instead of throwing.
            return registrations.TryGetValue(action, out registered) ? registered : Enumerable.Empty<T>();
        }

        private static void Register<T>(Dictionary<string, List<T>> registrations, string action, T registration)
        {
            if (!registrations.ContainsKey(action))
            {
                registrations.Add(action, new List<T>());
            }
            registrations[action].Add(registration);
        }
    }
}
