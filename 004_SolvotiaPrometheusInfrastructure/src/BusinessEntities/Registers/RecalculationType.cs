/*
 * Describes a recalculation type: its id, name and IsManualEditable flag. It is read by
 * GetObjFromDataReader or built from a RecalculationTypeValue. Every IsX property compares Id with
 * one enum member through Is. Each numbered property has an unnumbered alias that returns it, so
 * both names always agree. GetUnionRecalculationType gives the "all" entry for filters.
 */
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    /// <summary>
    /// Тип перерасчёта (registers.GetRecalculationTypes). Признаки IsX сравнивают Id со значением
    /// RecalculationTypeValue.
    /// </summary>
    public class RecalculationType : BusinessObject
    {
        public RecalculationType() : this(-1)
        {
        }

        public RecalculationType(long id) : base(id)
        {
            Name = string.Empty;
        }

        /// <summary>
        /// Casts the enum member to long and uses it as Id, which is the value Is compares against
        /// later.
        /// </summary>
        public RecalculationType(RecalculationTypeValue value) : this((long)value)
        {
        }

        public string Name { get; set; }

        /// <summary>
        /// Регистры этого типа можно править вручную
        /// </summary>
        public bool IsManualEditable { get; set; }

        /// <summary>
        /// Each reads Id on every call, so assigning a new Id changes these results at once. The
        /// number ending each name is part of the member it checks.
        /// </summary>
        public bool IsManualRecalculation9 { get { return Is(RecalculationTypeValue.ManualRecalculation9); } }
        public bool IsRecalcToAddPayments10 { get { return Is(RecalculationTypeValue.RecalcToAddPayments10); } }
        public bool IsManualRecalculationToAddSocialPayments11 { get { return Is(RecalculationTypeValue.ManualRecalculationToAddSocialPayments11); } }
        public bool IsRecalcToOffbalanceTransfer15 { get { return Is(RecalculationTypeValue.RecalcToOffbalanceTransfer15); } }
        public bool IsRecalcToOffbalanceWriteOff16 { get { return Is(RecalculationTypeValue.RecalcToOffbalanceWriteOff16); } }
        public bool IsRecalcToDebtToSharesPenalty18 { get { return Is(RecalculationTypeValue.RecalcToDebtToSharesPenalty18); } }
        public bool IsRecalcToAccrualPenalty19 { get { return Is(RecalculationTypeValue.RecalcToAccrualPenalty19); } }
        public bool IsRecalcToPaymentPenalty20 { get { return Is(RecalculationTypeValue.RecalcToPaymentPenalty20); } }
        public bool IsRecalcToConterAverageDelete31 { get { return Is(RecalculationTypeValue.RecalcToConterAverageDelete31); } }
        public bool IsRecalcToCreditWriteOff36 { get { return Is(RecalculationTypeValue.RecalcToCreditWriteOff36); } }

        /// <summary>
        /// Aliases without the number. They add no logic and return the numbered property.
        /// </summary>
        public bool IsManualRecalculation { get { return IsManualRecalculation9; } }
        public bool IsRecalcToAddPayments { get { return IsRecalcToAddPayments10; } }
        public bool IsManualRecalculationToAddSocialPayments { get { return IsManualRecalculationToAddSocialPayments11; } }
        public bool IsRecalcToOffbalanceTransfer { get { return IsRecalcToOffbalanceTransfer15; } }
        public bool IsRecalcToOffbalanceWriteOff { get { return IsRecalcToOffbalanceWriteOff16; } }
        public bool IsRecalcToDebtToSharesPenalty { get { return IsRecalcToDebtToSharesPenalty18; } }
        public bool IsRecalcToAccrualPenalty { get { return IsRecalcToAccrualPenalty19; } }
        public bool IsRecalcToPaymentPenalty { get { return IsRecalcToPaymentPenalty20; } }
        public bool IsRecalcToConterAverageDelete { get { return IsRecalcToConterAverageDelete31; } }
        public bool IsRecalcToCreditWriteOff { get { return IsRecalcToCreditWriteOff36; } }

        private bool Is(RecalculationTypeValue value)
        {
            // Compares numbers only, so a type built with RecalculationType(long) and the same
            // value matches just like one built from the enum.
            return Id == (long)value;
        }

        /// <summary>
        /// Элемент "все типы" для фильтров
        /// </summary>
        public static RecalculationType GetUnionRecalculationType()
        {
            // Keeps the default id, sets the name from Constants.Base.RusNameAll and leaves
            // IsManualEditable false.
            return new RecalculationType { Name = Constants.Base.RusNameAll };
        }

        public static RecalculationType GetObjFromDataReader(IDataReader dr)
        {
            var result = new RecalculationType();
            // Matched by column name, as in RecalculationReason. The id must be a boxed long, the
            // name falls back to empty, and the flag is false unless the value is a bool.
            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "recalculationtypeid":
                        result.Id = (long)dr[i];
                        break;
                    case "name":
                        result.Name = dr[i] as string ?? string.Empty;
                        break;
                    case "ismanualeditable":
                        result.IsManualEditable = dr[i] is bool && (bool)dr[i];
                        break;
                }
            }
            return result;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
