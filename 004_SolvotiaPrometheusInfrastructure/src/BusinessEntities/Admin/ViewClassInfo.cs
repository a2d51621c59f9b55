using System;
using System.Windows.Forms;


namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Admin
{
    /// <summary>
    /// Describes a view: full class name, short name for the action journal, and the operation text
    /// for the navigator.
    /// </summary>
    public class ViewClassInfo
    {
        //! Описание объекта класса действия, выполняемого функциональным блоком (строка, отображаемая в журнале действий).
        public string Name { get; set; }
        //! Наименование класса действия, выполняемого функциональным блоком (для получения формы).
        public string ClassName { get; set; }
        //! Описание операции (отображаемое в панели ссылок навигатора).
        public string DetailsName { get; set; }
        //! Признак того, что представление является сервисным и не должно быть открыто повторно
        public bool IsServiceView { get; set; }
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="className">Наименование класса действия, выполняемого функциональным блоком</param>
        /// <param name="detailsName">Описание операции, к которой относится выполненное действие</param>
        public ViewClassInfo(string className, string detailsName)
        {
            // A null or empty class name is rejected with FormatException rather than
            // ArgumentException.
            if (string.IsNullOrEmpty(className))
                throw new FormatException("Имя класса должно быть указано явно!");
            ClassName = className;
            // Short name is the part after the last dot, e.g. "A.B.OrderView" gives "OrderView".
            Name = GetShortClassName(className);
            DetailsName = (string.IsNullOrEmpty(detailsName)) ? string.Empty : detailsName;
        }

        public ViewClassInfo(string name)
        {
            Name = name;
            ClassName = string.Empty;
            DetailsName = string.Empty;
        }

        /// <summary>
        /// Takes the class name from the runtime type of the control and the description from its
        /// Text.
        /// </summary>
        public ViewClassInfo(Control view)
        {
            if (view == null)
                throw new FormatException("В данном конструкторе нужна ссылка на экземпляр объекта!");
            ClassName = view.GetType().ToString();
            Name = GetShortClassName(ClassName);
            DetailsName = view.Text;
        }

        public ViewClassInfo()
        {
            ClassName = string.Empty;
            Name = string.Empty;
            DetailsName = string.Empty;
        }

        private string GetShortClassName(string className)
        {
            // A name without a dot is returned whole.
            if (className.LastIndexOf(".") >= 0)
                return className.Substring(className.LastIndexOf(".") + 1);
            else return className;
        }
    }    
}
