/*
 * Drives AccountPicker through a fake IAccountPickerService built on AddressWorld. The constructor
 * wires answers so that number "123" resolves to account 7 in flat 6, and so that, by address,
 * flat 5 holds two accounts and flat 6 none. Each test builds a picker through NewPicker, which
 * records the picker's three events in _events in the order they fire. The test then sets either a
 * full number or an address text and checks the resulting account, lodgers, address text and
 * events.
 */
using System.Collections.Generic;
using System.Linq;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Solvotia.Prometheus.Infrastructure.UI;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureUI
{
    public class AccountPickerTests
    {
        private readonly AddressWorld _world = new AddressWorld();
        private readonly List<string> _events = new List<string>();

        public AccountPickerTests()
        {
            var lodger = new FlatLodger { AccountId = 7, Surname = "Иванов", Name = "Иван", ImportedNumber = "IMP7" };
            // Any number other than "123" gets an empty AccountFullNumber whose AccountId is 0. A
            // lookup by account id always returns two numbers, for service groups 1 and 2.
            _world.Service
                .On("GetAccountFullNumberByFullNumber", args => (string)args[0] == "123" ? Number(7, 1) : new AccountFullNumber())
                .On("GetListAccountFullNumberByAccountId", args => new List<AccountFullNumber> { Number((long)args[0], 1), Number((long)args[0], 2) })
                .On("GetListAccountFullNumberByAddress", args => (string)args[0] == AddressWorld.Flat5
                    ? new List<AccountFullNumber> { Number(7, 1), Number(8, 1) } : new List<AccountFullNumber>())
                .On("GetFlatLodgerByAccountId", args => lodger)
                .On("GetFlatLodgersByAccountId", args => new List<FlatLodger> { lodger })
                .On("GetAddressByAccount", args => _world.Copy(AddressWorld.Flat6));
        }

        /// <summary>
        /// The number text is the account id, then "0", then the service group, so account 7 in
        /// group 1 reads "701".
        /// </summary>
        private static AccountFullNumber Number(long accountId, long serviceGroupId)
        {
            return new AccountFullNumber(accountId, 1, serviceGroupId, "", accountId + "0" + serviceGroupId, "");
        }

        private AccountPicker NewPicker()
        {
            var picker = new AccountPicker { AccountPickerService = _world.Service.Object };
            // The handlers only record names, so the assertions can check both which events fired
            // and in what order.
            picker.AccountFullNumberSelected += (sender, e) => _events.Add("selected");
            picker.AddressChanged += (sender, e) => _events.Add("address");
            picker.AddresHasNotAccountFullNumber += (sender, e) => _events.Add("no account");
            return picker;
        }

        [Fact]
        public void AFullNumberFindsTheAccountItsLodgerAndItsAddress()
        {
            using (var picker = NewPicker())
            {
                picker.SetByFullNumberId = "123";

                Assert.Equal(7, picker.AccountId);
                Assert.True(picker.IsAccountFullNumberSelected);
                Assert.Equal("Иванов", picker.GetCurrentFlatLodger.Surname);
                Assert.Single(picker.FinedFlatLodgerList);
                Assert.Equal(AddressWorld.Flat6, picker.SelectedText);
                // The address change must be reported before the selection.
                Assert.Equal(new[] { "address", "selected" }, _events);
            }
        }

        [Fact]
        public void AnUnknownNumberLeavesNoAccount()
        {
            using (var picker = NewPicker())
            {
                picker.SetByFullNumberId = "999";

                // An unknown number leaves AccountId at Base.InvalidId and raises no event.
                Assert.Equal(Base.InvalidId, picker.AccountId);
                Assert.Equal(0, picker.AccountFullNumber.AccountId);
                Assert.Empty(_events);
            }
        }

        [Fact]
        public void FillByAccountIdListsEveryNumberOfTheAccount()
        {
            using (var picker = NewPicker())
            {
                // With fill-by-account on, the picker lists every number of the account. It still
                // selects the entered one, which is group 1.
                picker.IsFillByAccountId = true;
                picker.SetByFullNumberId = "123";

                Assert.Equal(new long[] { 1, 2 }, picker.FinedAccountFullNumbers.Select(number => number.ServiceGroupId));
                Assert.Equal(1, picker.AccountFullNumber.ServiceGroupId);
            }
        }

        [Fact]
        public void AFlatWithAccountsOfTwoCodesWaitsForTheUsersChoice()
        {
            using (var picker = NewPicker())
            {
                // Flat 5 has accounts 7 and 8, so no single number is chosen and only the address
                // event fires.
                picker.SelectedText = AddressWorld.Flat5;

                Assert.Equal(2, picker.FinedAccountFullNumbers.Count);
                Assert.False(picker.IsAccountFullNumberSelected);
                Assert.Equal(new[] { "address" }, _events);
            }
        }

        [Fact]
        public void AFlatWithoutAccountsIsReported()
        {
            using (var picker = NewPicker())
            {
                // The address lookup returns an empty list for anything but flat 5. So after the
                // address event, the no-account event must follow.
                picker.SelectedText = AddressWorld.Flat6;

                Assert.Empty(picker.FinedAccountFullNumbers);
                Assert.Equal(new[] { "address", "no account" }, _events);
            }
        }

        [Fact]
        public void AnAccountGivenBeforeTheServiceLeavesThePickerEmpty()
        {
            // A registered screen that is not loaded yet also gets the account-opening events.
            using (var picker = new AccountPicker())
            {
                // No service is set on this picker, so assigning a number must not mark it as
                // selected.
                picker.AccountFullNumber = Number(7, 1);

                Assert.False(picker.IsAccountFullNumberSelected);
            }
        }
    }
}
