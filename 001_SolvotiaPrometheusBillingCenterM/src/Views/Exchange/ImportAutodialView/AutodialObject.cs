using System;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.BillingCenterModule.Views.Exchange.ImportAutodialView
{
    public sealed class AutodialObject : BusinessObject
    {
        public const string ColumnPhone = "PHONE";
        public const string ColumnDebit = "SUMM";
        public const string ColumnDateOfCall = "DATE_O";
        public const string ColumnResultOfCall = "RESULT";
        public const string ColumnAccountFullNumber = "ACCOUNTNUMBER";
        public const string ColumnAccountFio = "FIO";
        public const string ColumnAccountAddress = "ADDRESS";

        /// <summary>
        /// These are writable static fields, so reassigning resultValid changes IsValidCall for
        /// every instance.
        /// </summary>
        public static string resultValid = "Успешно";
        public static string resultValidNot = "Не дозвон";

        /// <summary>
        /// Конструктор.
        /// </summary>
        public AutodialObject()
        {
            // Text fields start empty rather than null, so that IsValidCall and the equality
            // operator can be used on a new instance.
            Phone = string.Empty;
            DebitString = string.Empty;
            DateOfCallText = string.Empty;
            RezultOfCall = string.Empty;
            FlatLodger = new FlatLodger();
        }
        
        /// <summary>
        /// Номер телефона.
        /// </summary>
        public string Phone{ get;set; }
        
        /// <summary>
        /// Задолженость.
        /// </summary>
        public double Debit { get; set; }
        
        /// <summary>
        /// Текст о задолженности.
        /// </summary>
        public string DebitString { get; set; }
        
        /// <summary>
        /// Текст о дате звонка.
        /// </summary>
        public string DateOfCallText
        {
            get; set;
        }

        /// <summary>
        /// Дата звонка.
        /// </summary>
        public DateTime DateOfCall { get; set; }

        /// <summary>
        /// Результат звонка.
        /// </summary>
        public string RezultOfCall { get; set; }

        /// <summary>
        /// Данные о ЛС
        /// </summary>
        public FlatLodger FlatLodger { get; set; }

        public bool IsValidCall
        {
            // Surrounding spaces in the imported result are ignored, but the match is otherwise
            // exact and case-sensitive. RezultOfCall must not be null here.
            get { return RezultOfCall.Trim() == resultValid; }
        }

        /// <overloaded />
        /// <summary>
        /// Копирует объект.
        /// </summary>
        /// <returns>Копию объекта.</returns>
        public override object Clone()
        {
            var result = new AutodialObject();
            result.Phone = Phone;
            result.Debit = Debit;
            result.DebitString = DebitString;
            result.DateOfCallText = DateOfCallText;
            result.DateOfCall = DateOfCall;
            result.RezultOfCall = RezultOfCall;
            result.FlatLodger = FlatLodger;
            return result;
        }

        /// <summary>
        /// Определяет, равны ли два экземпляпра AutodialObject.
        /// </summary>
        /// <param name="obj">Объект для сравнения с текущим.</param>
        /// <returns>Значение равно true, если объекты равны; в противном случае — значение false.</returns>
        public override bool Equals(object obj)
        {
             // The cast is needed so that the overloaded == below is used. Without it the
             // comparison would be by reference.
             return obj is AutodialObject && this == (AutodialObject) obj;
        }

        /// <summary>
        /// Получает хэш-код.
        /// </summary>
        /// <returns>Хэш-код.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                var code = base.GetHashCode();
                code = (code * 397) ^ (Phone != null ? Phone.GetHashCode() : 0);
                return code;
            }
        }

        /// <summary>
        /// Оператор равенства.
        /// </summary>
        /// <param name="obj1">Объект 1.</param>
        /// <param name="obj2">Объект 2.</param>
        /// <returns>Если объекты равны.</returns>
        public static bool operator ==(AutodialObject obj1, AutodialObject obj2)
        {
            // The casts to object avoid calling this operator recursively. A null on either side
            // gives false, unless both are null, in which case they are equal.
            if ((object) obj1 == null || (object)obj2 == null )
            {
                return (object)obj1 == (object)obj2;
            }
            // Records are equal by their imported text fields only. Debit, DateOfCall and
            // FlatLodger are ignored. The strings are compared exactly, without trimming.
            return (obj1.Phone == obj2.Phone 
                && obj1.DateOfCallText == obj2.DateOfCallText
                && obj1.RezultOfCall == obj2.RezultOfCall
                && obj1.DebitString == obj2.DebitString
                );
        }

        /// <summary>
        /// Оператор неравенства.
        /// </summary>
        /// <param name="obj1">Объект 1.</param>
        /// <param name="obj2">Объект 2.</param>
        /// <returns>Если объекты не равны.</returns>
        [DebuggerStepThrough]
        public static bool operator !=(AutodialObject obj1, AutodialObject obj2)
        {
            return !(obj1 == obj2);
        }
   }
}
