namespace Solvotia.Prometheus.Infrastructure.Interface 
{    
    /// <summary>
    ///Интерфейс представления настройки модуля «Юрист»
    /// </summary>
    public interface IJuristEditorSettingsView
    {
        void OnCloseView();
        /// <summary>
        /// Shows the settings panel matching the given setting id.
        /// </summary>
        void ShowPanel(string settingStrId);
        string Title { get; set; }
    }
}
