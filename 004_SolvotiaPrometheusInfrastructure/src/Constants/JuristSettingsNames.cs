using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    /// <summary>
    /// Константные имена настроек для модуля юриста
    /// </summary>
    public static class JuristSettingsNames
    {
        /// <summary>
        /// Настройки подсистемы воздействия
        /// </summary>
        public const string JudicialSectors = "JudicialSectors";

        /// <summary>
        /// формирование тарифа по ОУИП почтой
        /// </summary>
        public const string EnforcementProceedingStatements = "EnforcementProceedingStatements";

        /// <summary>
        /// Формирование заявлений должнику
        /// </summary>
        public const string AllStatementGeneration = "AllStatementGeneration";
        
        /// <summary>
        /// Прочие параметры
        /// </summary>
        public const string OtherParameters = "OtherParameters";

        /// <summary>
        /// Шаблон заявления в суд
        /// </summary>
        public const string CourtOrderTemplate = "CourtOrderTemplate";

        /// <summary>
        /// Builds the full type name of the settings panel inside the jurist module from the
        /// setting name.
        /// </summary>
        public static string SetingPanelClassName(string settingStrId)
        {
            return String.Format("Solvotia.Prometheus.JuristModule.ModuleDockingControls.{0}", SettingPanelName(settingStrId));
        }
        
        public static string SettingPanelName(string settingStrId)
        {
            // Example: "OtherParameters" gives "_panelOtherParameters"; null or empty gives
            // "_panelNotUseIndividualPanel".
            return String.Format("_panel{0}", String.IsNullOrEmpty(settingStrId) ? "NotUseIndividualPanel" : settingStrId);
        }
    }
}
