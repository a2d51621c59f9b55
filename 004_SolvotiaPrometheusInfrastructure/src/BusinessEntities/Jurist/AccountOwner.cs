/*
 * Holds a physical person together with an ownership period and a change comment, extending
 * PhysicalPerson with a display name string. Every constructor except the copy constructor sets
 * both period ends to Base.DatePeriodMin and empties the strings. The copy constructor takes these
 * values from the source owner instead. InheritWithPhysicalperson overwrites the inherited
 * personal and passport data from another PhysicalPerson, then fills fio from those fields when it
 * is still empty.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Объект хранения данных о собственнике
    /// </summary>
    public class AccountOwner : PhysicalPerson
    {
        #region Члены доступа внутренним данным

        /// <summary>
        /// Display name; it is kept as set, and InheritWithPhysicalperson fills it from GetFIO only
        /// while it is null or empty.
        /// </summary>
        public string fio { get; set; }
        /// <summary>
        /// Дата начала периода владения
        /// </summary>
        public DateTime owner_begin { get; set; }
        /// <summary>
        ///  Дата окончания периода владения
        /// </summary>
        public DateTime owner_end { get; set; }
        

        /// <summary>
        ///  Комментарий изменения (при необходимости)
        /// </summary>
        public string change_comment { get; set; }
        #endregion


        #region Конструкторы



        /// <summary>
        /// Wraps an existing person; the owner fields start blank, so both period dates equal
        /// Base.DatePeriodMin until they are set.
        /// </summary>
        public AccountOwner(PhysicalPerson obj): base(obj)
        {
            fio = String.Empty;
            owner_begin = Base.DatePeriodMin;
            owner_end = Base.DatePeriodMin;
            change_comment = String.Empty;

        }

        /// <summary>
        /// Any id of zero or below is passed to the base as -1, so AccountOwner(0) and
        /// AccountOwner(-5) both get id -1.
        /// </summary>
        public AccountOwner(long id) : base( id> 0 ? id : -1)
        {
            fio = String.Empty;
            owner_begin = Base.DatePeriodMin;
            owner_end = Base.DatePeriodMin;
            change_comment = String.Empty;
        }

        

        /// <summary>
        /// Конструктор копирования
        /// </summary>
        public AccountOwner(AccountOwner obj):base(obj)
        {
            fio = obj.fio;
            owner_begin = obj.owner_begin;
            owner_end = obj.owner_end;
            change_comment = obj.change_comment;
        }

        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public AccountOwner()
        {
            fio = String.Empty;
            owner_begin = Base.DatePeriodMin;
            owner_end = Base.DatePeriodMin;
            change_comment = String.Empty;
        }
        #endregion

        

        /// <summary>
        /// Наследование основных данных из базового класса Physicalperson
        /// </summary>
        /// <param name="person">Экземпляр класса Physicalperson</param>
        public void InheritWithPhysicalperson(PhysicalPerson person)
        {
            // A null source leaves every field unchanged.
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
            // This runs after the name fields are copied, so GetFIO works on the new person's
            // data; a non-empty fio set earlier is kept as is.
            this.fio = fio == null || fio == string.Empty ? GetFIO() : fio;
        }

    }
}
