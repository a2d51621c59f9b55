using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Tests.InfrastructureUI;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleReport
{
    /// <summary>
    /// The work items a report screen lives in, as the program joins them: the root, the billing
    /// module and the report controller's work item, with fake services that record their calls.
    /// </summary>
    internal class ReportWorld
    {
        public ReportWorld()
        {
            Root = new WorkItem();
            Module = Root.WorkItems.AddNew<WorkItem>("Solvotia.Prometheus.BillingCenterModule");
            Reports = Module.WorkItems.AddNew<WorkItem>("ReportWorkItemController");
            Calls = new List<string>();
        }

        public WorkItem Root { get; private set; }

        public WorkItem Module { get; private set; }

        public WorkItem Reports { get; private set; }

        /// <summary>
        /// Every recorded call as "Member(argument, argument, …)", in the order made; a date shows
        /// its time only when it has one.
        /// </summary>
        public List<string> Calls { get; private set; }

        /// <summary>
        /// A fake of the service, added to the report work item.
        /// </summary>
        public T Service<T>(params Tuple<string, Func<object[], object>>[] answers) where T : class
        {
            T service = Recorder<T>(answers);
            Reports.Services.Add<T>(service);
            return service;
        }

        /// <summary>
        /// A fake whose named members record their call and answer through the function; the
        /// others answer their type's default.
        /// </summary>
        public T Recorder<T>(params Tuple<string, Func<object[], object>>[] answers) where T : class
        {
            var fake = new Fake<T>();
            foreach (var answer in answers)
            {
                var member = answer.Item1;
                var function = answer.Item2;
                fake.On(member, args =>
                {
                    Calls.Add(member + "(" + string.Join(", ", Array.ConvertAll(args, Text)) + ")");
                    return function(args);
                });
            }
            return fake.Object;
        }

        /// <summary>
        /// The data set the view was last given to show.
        /// </summary>
        public DataSet Shown { get; private set; }

        /// <summary>
        /// A presenter built in the report work item, its view a recorder that keeps what it is
        /// given to show, as a data set or as a single table.
        /// </summary>
        public T Presenter<T, TView>(params Tuple<string, Func<object[], object>>[] answers) where T : Presenter<TView> where TView : class
        {
            var presenter = Reports.Items.AddNew<T>();
            presenter.View = Recorder<TView>(answers.Concat(new[]
            {
                On("UpdateReportViewer", args =>
                {
                    Shown = args[0] as DataSet ?? new DataSet { Tables = { (DataTable)args[0] } };
                    return null;
                })
            }).ToArray());
            return presenter;
        }

        public static Tuple<string, Func<object[], object>> On(string member, Func<object[], object> answer)
        {
            return Tuple.Create(member, answer);
        }

        private static string Text(object argument)
        {
            if (!(argument is DateTime))
            {
                return Convert.ToString(argument);
            }
            var date = (DateTime)argument;
            return date.ToString(date.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fffffff");
        }
    }
}
