/*
 * Tests two social-exchange presenters. One resolves an account for a subsidy line, trying a chain
 * of lookups. The other sends teachers' links for deletion and passes the service's answer to its
 * view. The subsidy presenter is built directly with faked bank and account services. The
 * teachers' presenter gets a work item by hand before OnViewReady and takes its source id from the
 * settings' heat region.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ExchangeSocTeacherByAddAgreementView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView;
using Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Tests.InfrastructureUI;
using Xunit;

namespace Solvotia.Prometheus.Tests.BillingCenterModuleExchange
{
    /// <summary>
    /// The social payment exchange: how a subsidy line finds its account, and the links the
    /// teachers' exchange sends to the social payment service.
    /// </summary>
    public class ExchangeSocialPresenterTests
    {
        [Fact]
        public void ASubsidyLineTriesTheOldLinkThenTheAccountNumberThenTheImportedNumber()
        {
            var lookups = new List<string>();
            var presenter = new ObtainSubsidyViewPresenter
            {
                GetBankService = new Fake<IBankService>().On("GetObtainSubsidyLinkOld", args => new DataTable()).Object,
                GetAccountService = new Fake<IAccountService>().On("GetAccountIdByNumberFio", args =>
                {
                    lookups.Add(args[0] + "/" + args[1]);
                    // The fake answers 41 only when argument 1 is "555" and argument 2 is the
                    // surname. The first call passes the number as argument 0 and gets 0. The
                    // second passes it as argument 1 and matches, which gives the
                    // ImportedNumberFio link type and the lookups "555/" and "/555".
                    return (string)args[1] == "555" && (string)args[2] == "Иванов" ? 41L : 0L;
                }).Object
            };

            ObtainSubsidyLink link;
            Assert.Equal(41L, presenter.GetAccountIdForObtainSubsidy("555", "Иванов", "Лесная 1", out link));
            Assert.Equal(ObtainSubsidyTypeLink.ImportedNumberFio, link.ObtainSubsidyTypeLink);
            Assert.Equal(new[] { "555/", "/555" }, lookups);

            // With number 556 both lookups return 0, so the id is 0 and the link is marked
            // Invalid.
            Assert.Equal(0L, presenter.GetAccountIdForObtainSubsidy("556", "Петров", "Лесная 2", out link));
            Assert.Equal(ObtainSubsidyTypeLink.Invalid, link.ObtainSubsidyTypeLink);
        }

        [Fact]
        public void DeletingTeachersLinksSendsThemWithoutAccountAndServiceGroupAndShowsTheAnswer()
        {
            var sent = new List<OsznTeacherImportLine>();
            var social = new Fake<ISocialPaymentService>().On("OsznTeacherSetLinks", args =>
            {
                sent.AddRange((List<OsznTeacherImportLine>)args[2]);
                // This returns the same list it received, so what the view shows can be compared
                // with what was sent.
                return args[2];
            });
            var shown = new List<OsznTeacherImportLine>();
            var view = new Fake<IExchangeSocTeacherByAddAgreementView>().On("SetLinkForTeachers", args =>
            {
                shown.AddRange((List<OsznTeacherImportLine>)args[0]);
                return null;
            });
            var workItem = new WorkItem();
            workItem.Services.Add(social.Object);
            // OnViewReady takes heat region 3 as the presenter's source id, which is asserted
            // below.
            workItem.Services.Add(new Fake<ISettingService>().On("GetHeatRegion", args => new HeatRegion(3)).Object);
            var presenter = new ExchangeSocTeacherByAddAgreementViewPresenter { WorkItem = workItem, View = view.Object };
            presenter.OnViewReady();

            var teachers = new List<OsznTeacherImportLine>
            {
                new OsznTeacherImportLine("001", "Иванова", "Анна", "Петровна", "", "Город", "Лесная", "1", "", "5", 41, 1),
                new OsznTeacherImportLine("002", "Петрова", "Ольга", "Ивановна", "", "Город", "Лесная", "2", "", "7", 42, 1)
            };
            // The lines were built with 41 and 42 and with 1 as their last arguments. Each line
            // sent must have AccountId plus ServiceGroupId equal to 0, and the numbers the lines
            // were created with must keep their order.
            presenter.DeleteLinks(presenter._sourceId, new DateTime(2024, 5, 1), teachers);

            Assert.Equal(3, presenter._sourceId);
            Assert.Equal(new[] { "001", "002" }, sent.Select(teacher => teacher.AccountNumber));
            Assert.All(sent, teacher => Assert.Equal(0, teacher.AccountId + teacher.ServiceGroupId));
            Assert.Equal(sent, shown);
        }
    }
}
