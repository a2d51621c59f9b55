/*
 * Holds one return payment: a scope, a month held as the first day of that month, an amount and a
 * suit id that defaults to -1. Each constructor, the copy constructor included, takes a stamp from
 * a lock-guarded static counter shared by all instances. Equality rests on that stamp alone, so a
 * copy never equals its source.
 */
using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Bank {
   public class ReturnPaymentItem {
      private DateTime _month        = DateTime.Now;
      private DateTime _version;
      private static readonly object _versionLock = new object();
      private static DateTime _lastVersion = DateTime.MinValue;

      /// <summary>
      /// Returns strictly increasing stamps: if the clock has not moved past the last stamp, the
      /// last stamp plus one tick is returned instead, so two calls within tick T yield T and T+1
      /// tick.
      /// </summary>
      private static DateTime NextVersion() {
         lock (_versionLock) {
            var now = DateTime.Now;
            _lastVersion = now > _lastVersion ? now : _lastVersion.AddTicks(1);
            return _lastVersion;
         }
      }


      public Scope    payment_scope { get; set; }
      /// <summary>
      /// Both get and set drop the day and time, so any moment in a month reads back as midnight on
      /// day 1 of that month.
      /// </summary>
      public DateTime payment_month {
         get { return new DateTime(_month.Year, _month.Month, 1); }
         set { _month = new DateTime(value.Year, value.Month, 1);}
      }
      public decimal  payment_amount  { get; set; }
      public long     payment_suit_id { get; set; }


      public ReturnPaymentItem(Scope scope, DateTime month, Decimal amount, long suitId = -1) {
         _version = NextVersion();
         payment_scope = scope;
         payment_month = month;
         payment_amount = amount;
         payment_suit_id = suitId;
      }
      /// <summary>
      /// Takes a fresh stamp rather than the source's, so the copy is a distinct item for Equals.
      /// </summary>
      public ReturnPaymentItem(ReturnPaymentItem item) {
         _version = NextVersion();
         payment_scope = item.payment_scope;
         payment_month = item.payment_month;
         payment_amount = item.payment_amount;
         payment_suit_id = item.payment_suit_id;
      }
      /// <summary>
      /// Defaults to scope id 1 with its name, the current month and a zero amount.
      /// </summary>
      public ReturnPaymentItem() {
         _version = NextVersion();
         payment_scope = new Scope(1) {Name = "Реализация"};
         payment_month = DateTime.Now;
         payment_amount = 0;
         payment_suit_id = -1;
      }


      public override bool Equals(object obj) {
         if ( !(obj is ReturnPaymentItem) ) {
            return false;
         }

         var returnPaymentItem = (ReturnPaymentItem)obj;

         // Only the creation stamp is compared. Each item gets a distinct stamp, even within the
         // same clock tick.
         return (returnPaymentItem._version == _version);
      }

      /// <summary>
      /// Mixes the base hash, the stamp and every payload field with the multiply-by-397 and XOR
      /// pattern; a null scope contributes 1.
      /// </summary>
      public override int GetHashCode() {
         var hashCode = base.GetHashCode();
         hashCode = (hashCode * 397) ^ (payment_scope != null ? payment_scope.GetHashCode() : 1);
         hashCode = (hashCode * 397) ^ _version.GetHashCode();
         hashCode = (hashCode * 397) ^ payment_month.GetHashCode();
         hashCode = (hashCode * 397) ^ payment_amount.GetHashCode();
         hashCode = (hashCode * 397) ^ payment_suit_id.GetHashCode();
         return hashCode;
      }
   }
}
