/*
 * Looks up account full numbers and flat lodgers by several keys: full or formatted number, phone,
 * account id, address, imported or Gkh number, or a physical person. Single lookups return one
 * object, list lookups return a List, and UpdateFlatLodger returns a string.
 */
using System.Collections.Generic;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services
{
    public interface IAccountNumberService
    {
        AccountFullNumber GetAccountFullNumberByFullNumber(string fullNumber);
        FlatLodger GetFlatLodgerByPhone(string phoneNumber);
        AccountFullNumber GetAccountFullNumberByFullNumberFormated(string fullNumberFormated);

        /// <summary>
        /// Takes an obtain number id, an imported number and three name parts, plus the isfullfio
        /// flag.
        /// </summary>
        AccountFullNumber GetAccountFullNumber_ByObtainNumberAndFio(string obtainNumberId, string importedNumber, string surname,
            string name,
            string middlename, bool isfullfio);

        List<AccountFullNumber> GetListAccountFullNumberByAccountId(long accountId);
         /// <summary>
         /// Takes a source id as well as the account id, unlike the account-only list lookup above
         /// it.
         /// </summary>
         List<AccountFullNumber> GetListAccountFullNumberByAccountSourceId(long accountId, long sourceId);
        List<AccountFullNumber> GetListAccountFullNumberByAddress(string address);
        List<AccountFullNumber> GetListAccountFullNumberByImportedNumber(string importedNumber);
        List<AccountFullNumber> GetListAccountFullNumberByGkhNumber(string gkhNumber);

        FlatLodger GetFlatLodgerByAccountId(long accountId);

        List<FlatLodger> GetFlatLodgersByAccountId(long accountId);
        /// <summary>
        /// Returns FlatLodger items even though its name mentions account full numbers; use_old
        /// defaults to false.
        /// </summary>
        List<FlatLodger> GetListAccountFullNumberByPhysicalPerson(PhysicalPerson physicalPerson, bool use_old = false);
        List<FlatLodger> GetFlatLodgers(string address);

        string UpdateFlatLodger(FlatLodger flatLodger);
    }
}
