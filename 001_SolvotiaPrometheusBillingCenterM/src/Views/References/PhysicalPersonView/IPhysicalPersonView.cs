/*
 * Contract in which the parent view name and the PhysicalPerson can each be set and read back,
 * while the AccountFullNumber can only be set.
 */
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.References.PhysicalPersonView
{
  public interface IPhysicalPersonView
  {
    void SetParentViewName(string viewName = "");
    string GetParentViewName();
    void SetAccountFullNumber(AccountFullNumber flatLodger);
    void SetPhysicalPerson(PhysicalPerson person);
    PhysicalPerson GetPhysicalPerson();
  }
}
