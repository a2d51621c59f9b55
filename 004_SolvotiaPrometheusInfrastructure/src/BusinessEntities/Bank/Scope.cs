/*
 * Represents a scope record: an Id with a display Name, built directly or from a data reader row,
 * with Is* flags that test Id against the static ids. Equality combines the base BusinessObject
 * comparison with Name, and Clone goes through the copy constructor.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank
{
    public class Scope : BusinessObject
    {
        /// <summary>
        /// These are the scope ids that the Is* properties below compare Id against. They are
        /// static fields, so each Is* check reads whatever value they hold at call time.
        /// </summary>
        public static long RealizationId = 1;
        public static long PenaltyId = 2;
        public static long SocialPaymentId = 3;
        public static long DutyId = 4;
        public static long OffBalanceId = 5;
        public static long CreditWriteOffId = 6;

        public Scope()
            : base(-1)
        {
            Name = string.Empty;
        }

        public Scope(long scopeId) : base (scopeId)
        {
            Name = string.Empty;
        }

        public Scope(Scope obj)
            : base(obj)
        {
            Name = obj.Name;
        }

        public static Scope GetObjFromDataReader(IDataReader dr)
        {
            // Reads only the Id and Name columns of the current row and skips columns with other
            // names. If both scopeid and id are present, the later one in column order wins. The
            // object is marked PartiallyLoaded because nothing else is filled.
            var obj = new Scope {Content = Content.PartiallyLoaded};
            for (int i = 0; i < dr.FieldCount; i++)
                switch (dr.GetName(i))
                {
                    case ("scopeid"): obj.Id = (long)dr[i]; break;
                    case ("id"): obj.Id = (long)dr[i]; break;
                    case ("name"): obj.Name = (string)dr[i]; break;
                }
            return obj;
        }

        public string Name { get; set; }

        public bool IsRealization
        {
            get { return Id == RealizationId; }
        }

        public bool IsPenalty
        {
            get { return Id == PenaltyId; }
        }

        public bool IsSocialPayment
        {
            get { return Id == SocialPaymentId; }
        }

        public bool IsDuty
        {
            get { return Id == DutyId; }
        }

        public bool IsOffBalance
        {
            get { return Id == OffBalanceId; }
        }

        public bool IsCreditWriteOff
        {
            get { return Id == CreditWriteOffId; }
        }
        #region Overrides

        public override object Clone()
        {
            return new Scope(this);
        }

        public override bool Equals(object obj)
        {
            if (obj is Scope)
                return this == (Scope)obj;
            return false;
        }

        public override int GetHashCode()
        {
            var code = base.GetHashCode();
            // Combines the base hash with Name's hash. For a base hash of 1 and a Name hash of 5,
            // 1*397 = 397 and 397 ^ 5 = 392. Name must be non-null here.
            code = (code * 397) ^ Name.GetHashCode();

            return code;
        }

        public override string ToString()
        {
            return Name;
        }

        public static bool operator ==(Scope obj1, Scope obj2)
        {
            // Name is compared only when the base comparison already holds. A null obj1 at that
            // point returns true without reading Name.
            if ((BusinessObject)obj1 == (BusinessObject)obj2)
            {
                if ((Object)obj1 == null) return true;
                return obj1.Name == obj2.Name;
            }
            return false;
        }

        [DebuggerStepThrough]
        public static bool operator !=(Scope obj1, Scope obj2)
        {
            return !(obj1 == obj2);
        }

        #endregion
    }
}
