namespace Solvotia.Prometheus.BillingCenterModule.Views.Administration.UsersView
{
  /// <summary>
  /// The users and rights screen; its presenter asks nothing of it.
  /// </summary>
  public interface IUsersView
  {
  }

  /// <summary>
  /// Tells whether a menu action came from the context menu or from a button.
  /// </summary>
  public enum EMenuEventer
  {
    meContext,
    meButton
  }
  /// <summary>
  /// Where a search is performed: in relations or in roles.
  /// </summary>
  public enum ESearchIn
  {
    esInRelations,
    esInRoles
  }

  /// <summary>
  /// View is read-only; New and Edit mark the object being created or changed.
  /// </summary>
  public enum EditorMode
  {
    View,
    New, /* Создание нового обьекта */
    Edit /* Редактирование выбранного*/
  }
}
