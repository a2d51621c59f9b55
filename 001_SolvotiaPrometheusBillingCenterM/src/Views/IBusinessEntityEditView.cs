/*
 * List-and-form editing contract. The State methods set the form's mode, two predicates decide
 * whether saving or deleting may go ahead, and the Fill and Clear methods load or empty the entity
 * list and its details.
 */
using System;

namespace Solvotia.Prometheus.BillingCenterModule.Views
{
  public interface IBusinessEntityEditView
  {
    void StateBusinessEntityListLoaded();
    void StateBusinessEntityFormLock();
    void StateBusinessEntityFormEdit();
    void StateBusinessEntityFormCanDelete();
    void StateBusinessEntityFormCanAdd();
    /// <summary>
    /// These handlers match the System.EventHandler signature, so an implementation's methods can
    /// be attached directly to control events such as Click.
    /// </summary>
    void BusinessEntity_Selected(object sender, EventArgs e);
    void BusinessEntityNew_Click(object sender, EventArgs e);
    void BusinessEntityEdit_Click(object sender, EventArgs e);
    void BusinessEntitySave_Click(object sender, EventArgs e);
    void BusinessEntityDelete_Click(object sender, EventArgs e);

    bool IsBusinessEntityFormValidForSave();
    bool IsBusinessEntityValidForDelete();

    void FillBusinessEntityList();
    void FillBusinessEntityDetails();
    void ClearForm();
    void ClearBusinessEntityList();
    void ClearBusinessEntityDetails();
  }
}
