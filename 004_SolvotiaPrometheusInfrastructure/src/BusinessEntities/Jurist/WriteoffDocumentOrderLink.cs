using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Связь документа - "Основание списания безнадежной задолженности" и приказа суда о списании.
    /// </summary>
    public class WriteoffDocumentOrderLink : VersionedBusinessObject
    {
        public DocumentPeriod WriteoffDocument; // - "Основание списания безнадежной задолженности"
        public DocumentPeriod WriteoffOrder; // - "приказа суда о списании"
        public WriteoffDocumentOrderLink()
            : base(-1)
        {
            WriteoffDocument = WriteoffOrder = new DocumentPeriod();
        }
        public WriteoffDocumentOrderLink(long id, DocumentPeriod writeoffDocument, DocumentPeriod writeoffOrder)
            : base(id)
        {
            WriteoffDocument = writeoffDocument;
            WriteoffOrder = writeoffOrder;
        }

        //конструктор копирования, логически корректно было бы сделать protected, но для соблюдения общих правил 
        //делаем public
        public WriteoffDocumentOrderLink(WriteoffDocumentOrderLink obj) : base(obj)
        {
            WriteoffDocument = obj.WriteoffDocument;
            WriteoffOrder = obj.WriteoffOrder;
        }

        public override Object Clone()
        {
            return (new WriteoffDocumentOrderLink(this));
        }

        /// <summary>
        /// Equality depends only on the base comparison and Id; the two documents are not compared,
        /// so links with equal Id but different documents count as equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return ((obj is WriteoffDocumentOrderLink) && (this == (WriteoffDocumentOrderLink)obj));
        }

        /// <summary>
        /// Mixes in the same Id that == compares. With base hash 1 and Id 5: (1 * 397) ^ 5 = 392,
        /// since the product is taken before the XOR.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = base.GetHashCode();
            hash = hash * 397 ^ Id.GetHashCode();
            return hash;
        }

        #region Операторы сравнения
        public static bool operator ==(WriteoffDocumentOrderLink obj1, WriteoffDocumentOrderLink obj2)
        {
            // If the base objects are equal: both null gives true, otherwise compare the ids.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                // Cast to Object so the null check does not call this operator again and recurse.
                if ((Object)obj1 == null)
                {
                    return (true);
                }
                return (obj1.Id == obj2.Id);
            }
            return (false);
        }
        [System.Diagnostics.DebuggerStepThrough]
        public static bool operator !=(WriteoffDocumentOrderLink obj1, WriteoffDocumentOrderLink obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion
    }
}
