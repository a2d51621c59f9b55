/*
 * Represents a named document event read from rows with an id, a name and a version.
 * GetObjFromDataReader fills an object from named columns, and GetUnionDocumentEvent builds a
 * synthetic entry named "Все". Equality requires the BusinessObject operator to agree and then Id,
 * Name and Version to match. As a result, a reread row with a newer version is not equal to the
 * older copy.
 */
#region

using System;
using System.Data;
using System.Diagnostics;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

#endregion

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public sealed class DocumentEvent : VersionedBusinessObject
    {
        #region Constructors

        public DocumentEvent(long id)
            : base(Base.DatePeriodMin, id)
        {
            // Name is never left null by the constructors, and GetHashCode depends on that.
            Name = string.Empty;
        }

        public DocumentEvent()
            : this(-1) { }

        public DocumentEvent(DocumentEvent obj)
            : base(obj)
        {
            Name = obj.Name;
        }

        /// <summary>
        /// Columns are matched by name; absent ones keep the defaults of Id -1 and an empty Name. A
        /// DBNull name throws InvalidCastException on the string cast.
        /// </summary>
        public static DocumentEvent GetObjFromDataReader(IDataReader dr)
        {
            var documentEvent = new DocumentEvent();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {

                    case "document_event_id":
                        documentEvent.Id = (long)dr[i];
                        break;
                    case "document_event_name":
                        documentEvent.Name = (string)dr[i];
                        break;
                    case "version":
                        documentEvent.Version = (DateTime)dr[i];
                        break;
                }
            }
            
            return documentEvent;
        }
        #endregion

        #region Properties

        //  -- наименование
        public string Name { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a fresh entry with Id -1 and Name "Все". It shares Id -1 with any unsaved
        /// DocumentEvent, so only the Name and Version checks in == tell them apart.
        /// </summary>
        public static DocumentEvent GetUnionDocumentEvent()
        {
            return new DocumentEvent(-1) { Name = "Все" };
        }

        #region Clone

        public override object Clone()
        {
            return new DocumentEvent(this);
        }

        #endregion

        #region Overrides of Object

        /// <summary>
        ///     Определяет, равен ли заданный объект <see cref="System.Object"/> текущему объекту.
        /// </summary>
        /// <returns>
        ///     Значение true, если заданный объект равен текущему объекту; в противном случае — значение false.
        /// </returns>
        /// <param name="obj">Объект, который необходимо сравнить с текущим объектом. </param><filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            return (obj is DocumentEvent && this == (DocumentEvent)obj);
        }

        /// <summary>
        /// Играет роль хэш-функции для определённого типа.
        /// </summary>
        /// <returns>
        /// Хэш-код для текущей структуры <see cref="T:System.Object"/>.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            unchecked
            {
                int result = base.GetHashCode();
                // If Name has been set to null, this line throws NullReferenceException.
                result = (result * 397) ^ Name.GetHashCode();
                return result;
            }
        }

        public override string ToString()
        {
            // Shows only the name, so the synthetic entry displays as "Все".
            return Name;
        }

        #endregion

        #region Operators

        //  --  сравнение документов на равенство "=="
        public static bool operator ==(DocumentEvent obj1, DocumentEvent obj2)
        {
            if ((BusinessObject)obj1 == (BusinessObject)obj2) 
            {
                // ReferenceEquals avoids recursing into this operator. It returns true when the
                // base check passed with obj1 null.
                if (ReferenceEquals(obj1, null)) return true;

                // Version is part of equality here, unlike in MaterialType.
                return (obj1.Id == obj2.Id) && (obj1.Name == obj2.Name) && (obj1.Version == obj2.Version);
            }

            return false;
        }

        //  --  сравнение документов на неравенство "!="
        [DebuggerStepThrough]
        public static bool operator !=(DocumentEvent obj1, DocumentEvent obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion

        #endregion
    }
}
