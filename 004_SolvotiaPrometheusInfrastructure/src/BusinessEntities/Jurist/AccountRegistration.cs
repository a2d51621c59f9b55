/*
 * Holds a physical person with a registration period (start_date, end_date) and a change comment,
 * on top of PhysicalPerson. The id, person and default constructors set both dates to
 * Base.DatePeriodMin and the comment to empty, but they leave fio null. The constructor from an
 * AccountOwner copies that owner's fio, period and comment instead. InheritWithPhysicalperson
 * copies the personal and passport data from another PhysicalPerson, then derives fio from them
 * when fio is null or empty.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Объект хранения данных о собственнике
    /// </summary>
    public class AccountRegistration : PhysicalPerson
    {
        #region Члены доступа внутренним данным

        public string fio { get; set; }
        /// <summary>
        /// Дата начала периода владения
        /// </summary>
        public DateTime start_date { get; set; }
        /// <summary>
        ///  Дата окончания периода владения
        /// </summary>
        public DateTime end_date { get; set; }
        

        /// <summary>
        ///  Комментарий изменения (при необходимости)
        /// </summary>
        public string change_comment { get; set; }
        #endregion


        #region Конструкторы

        /// <summary>
        /// fio is not assigned here and stays null until it is set or filled by
        /// InheritWithPhysicalperson.
        /// </summary>
        public AccountRegistration(PhysicalPerson obj): base(obj)
        {
            start_date = Base.DatePeriodMin;
            end_date = Base.DatePeriodMin;
            change_comment = String.Empty;

        }

        /// <summary>
        /// Ids of zero or below become -1 in the base; for example, 0 gives -1 while 42 stays 42.
        /// </summary>
        public AccountRegistration(long id) : base( id> 0 ? id : -1)
        {
            start_date = Base.DatePeriodMin;
            end_date = Base.DatePeriodMin;
            change_comment = String.Empty;
        }

        
        /// <summary>
        /// Конструктор копирования
        /// </summary>
        public AccountRegistration(AccountOwner obj):base(obj)
        {
            fio = obj.fio;
            // The owner's period maps onto the registration period: owner_begin becomes start_date
            // and owner_end becomes end_date.
            start_date =  obj.owner_begin;
            end_date = obj.owner_end;
            change_comment = obj.change_comment;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public AccountRegistration() : base(new PhysicalPerson())
        {
            // The base receives a fresh PhysicalPerson, so the inherited data holds that object's
            // defaults.
            start_date = Base.DatePeriodMin;
            end_date = Base.DatePeriodMin;
            change_comment = String.Empty;
        }
        #endregion

        

        /// <summary>
        /// Наследование основных данных из базового класса Physicalperson
        /// </summary>
        /// <param name="person">Экземпляр класса Physicalperson</param>
        public void InheritWithPhysicalperson(PhysicalPerson person)
        {
            // Nothing is copied from a null person.
            if (person == null)
            {
                return;
            }

            //найдем данные из базового класса

            this.Id = person.Id;
            this.Surname = person.Surname;
            this.Name = person.Name;
            this.MiddleName = person.MiddleName;
            this.Birthday = person.Birthday;
            this.Birthplace = person.Birthplace;
            this.DeathDate = person.DeathDate;
            this.CellPhoneNumber = person.CellPhoneNumber;
            this.HomePhoneNumber = person.HomePhoneNumber;
            this.PostAddress = person.PostAddress;
            this.WorkingPlace = person.WorkingPlace;
            this.Inn = person.Inn;
            this.PassportGaveCode = person.PassportGaveCode;
            this.PassportGaveDate = person.PassportGaveDate;
            this.PassportNumber = person.PassportNumber;
            this.PassportSeries = person.PassportSeries;
            this.PassportWhoGave = person.PassportWhoGave;
            this.PensionerNumber = person.PensionerNumber;
            this.StorageAgreementNote = person.StorageAgreementNote;
            this.StorageAgreementDocument = person.StorageAgreementDocument;
            this.DocumentPeriodId = person.DocumentPeriodId;
            this.Note = person.Note;
            // Because fio is null after most constructors, the first call here builds it with
            // GetFIO from the names just copied; later calls keep it.
            this.fio = fio == null || fio == string.Empty ? GetFIO() : fio;
        }

    }
}
