/*
 * Turns the stored link type of a record into a row colour: the instance method passes its own
 * field to the static switch, which callers can also use directly with any ObtainSubsidyTypeLink
 * value. The class is marked Serializable, so its single field travels with it.
 */
using System;
using System.Drawing;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ObtainSubsidyView.StructureClasses
{
	/// <summary>
	/// Класс хранения ссылки на льготника при загрузке счета
	/// </summary>
	[Serializable]
	public class ObtainSubsidyLink
	{
		/// <summary>
		/// Backing field for ObtainSubsidyTypeLink; GetObtainSubsidyLink reads it directly, so a
		/// change through the property shows up in the next colour.
		/// </summary>
		private ObtainSubsidyTypeLink _obtainSubsidyTypeLink;

		#region Конструкторы

		public ObtainSubsidyLink(ObtainSubsidyTypeLink obtainSubsidyTypeLink)
		{
			ObtainSubsidyTypeLink = obtainSubsidyTypeLink;
		}

		#endregion

		#region Свойства

		/// <summary>
		/// Тип привязки льготника
		/// </summary>
		public ObtainSubsidyTypeLink ObtainSubsidyTypeLink
		{
			get { return _obtainSubsidyTypeLink; }
			set { _obtainSubsidyTypeLink = value; }
		}

		#endregion

		#region Методы

        /// <summary>
        /// Возвращает цвет ссылки
        /// </summary>
        public Color GetObtainSubsidyLink()
        {
            return ColorForTypeLink(_obtainSubsidyTypeLink);
        }

        /// <summary>
        /// Maps link types to colours: OldLink and AccountFio give White, ImportedNumberFio
        /// LightYellow, HandLink LightGreen. Invalid and any unlisted value, such as a cast integer
        /// outside the enum, fall to Pink, so the method always returns a colour and never throws.
        /// </summary>
        public static Color ColorForTypeLink(ObtainSubsidyTypeLink obtainSubsidyTypeLink)
        {
            switch (obtainSubsidyTypeLink)
            {
                case ObtainSubsidyTypeLink.OldLink:
                    return Color.White;
                case ObtainSubsidyTypeLink.AccountFio:
                    return Color.White;
                case ObtainSubsidyTypeLink.ImportedNumberFio:
                    return Color.LightYellow;
                case ObtainSubsidyTypeLink.HandLink:
                    return Color.LightGreen;
                
                case ObtainSubsidyTypeLink.Invalid:
                    return Color.Pink;
                default:
                    return Color.Pink;
            }
        }


		#endregion
	}
}
