/*
 * Shared palette for highlighting rows and check boxes in operation lists. It holds default back
 * and fore colors, a checked check-box pair, a base and an "Other" tint for each of calculation,
 * recalculation and payment, and colors for old suits and warning data. Every value is a static
 * readonly field, created once on first use of the class.
 */
using System.Drawing;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Цвета выделения строк и флажков в списках операций
    /// </summary>
    public static class InformantColor
    {
        /// <summary>
        /// Read from SystemColors once, when the class is initialized. These two keep the system
        /// theme of that moment and are not refreshed if the theme changes later.
        /// </summary>
        public static readonly Color colDefault = SystemColors.Window;
        public static readonly Color colForeDefault = SystemColors.ControlText;
        public static readonly Color colCheckBoxCheckedBackColor = Color.FromArgb(203, 228, 252);
        public static readonly Color colCheckBoxCheckedForeColor = Color.FromArgb(32, 70, 145);
        public static readonly Color colCalculation = Color.FromArgb(255, 255, 220);
        public static readonly Color colOtherCalculation = Color.FromArgb(245, 245, 200);
        public static readonly Color colRecalculation = Color.FromArgb(255, 228, 225);
        public static readonly Color colOtherRecalculation = Color.FromArgb(245, 210, 205);
        public static readonly Color colPayment = Color.FromArgb(225, 255, 225);
        public static readonly Color colOtherPayment = Color.FromArgb(205, 245, 205);
        public static readonly Color colOldSuitBackColor = Color.LightGray;
        public static readonly Color colWarningDataBackColor = Color.FromArgb(255, 220, 220);
        public static readonly Color colWarningDataForeColor = Color.DarkRed;
    }
}
