/*
 * Recalculation type codes held as long values; most member names end in their own number, and the
 * upper-case aliases at the end reuse some of those values under other names.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    /// <summary>
    /// With the long base type, casting a member to long gives its code exactly.
    /// </summary>
    public enum RecalculationTypeValue : long
    {
        /// <summary>
        /// InvalidValue is -1 and no member is 0, so default(RecalculationTypeValue) holds 0, a
        /// value with no name.
        /// </summary>
        InvalidValue = -1L,
        RecalcOnServiceStatus1 = 1L,
        RecalcToChangeAccountRegistration2 = 2L,
        RecalcToChangeSquare3 = 3L,
        RecalcToReadout4 = 4L,
        RecalToChangeNormType5 = 5L,
        RecalcToChangeRate6 = 6L,
        RecalcToChangeRatio7 = 7L,
        RecalcToExemption8 = 8L,
        ManualRecalculation9 = 9L,
        RecalcToAddPayments10 = 10L,
        ManualRecalculationToAddSocialPayments11 = 11L,
        /// <summary>
        /// The lower-case l suffix gives the same long literal as L, and the extra spaces do not
        /// change the value.
        /// </summary>
        RecalcToWriteOff12 =       12l,
        RecalcToAdjustment13 = 13L,
        RecalcToChargeOdn14 = 14L,
        RecalcToOffbalanceTransfer15 = 15L,
        RecalcToOffbalanceWriteOff16 = 16L,
        ReclcToChangeNormValue17 = 17L,
        RecalcToDebtToSharesPenalty18 = 18L,
        RecalcToAccrualPenalty19 = 19L,
        RecalcToPaymentPenalty20 = 20L,
        RecalcByReadoutAtTheServiceOff21 = 21L,
        /// <summary>
        /// Values jump from 21 to 31 and then to 36; the numbers between them have no member.
        /// </summary>
        RecalcToConterAverageDelete31 = 31L,
        RecalcToCreditWriteOff36 = 36L,
        // Names the views use for the same values.
        RECALC_TO_REALISATION = ManualRecalculation9,
        RECALC_TO_ADD_PAYMENTS = RecalcToAddPayments10,
        RECALC_SOCIAL_BENEFIT = ManualRecalculationToAddSocialPayments11,
        RECALC_TO_OFFBALANCE_TRANSFER = RecalcToOffbalanceTransfer15,
        RECALC_TO_OFFBALANCE_WRITEOFF = RecalcToOffbalanceWriteOff16,
        RECALC_TO_ACCRUAL_PENALTY = RecalcToAccrualPenalty19,
        RECALC_TO_CREDIT_WRITEOFF = RecalcToCreditWriteOff36
  }
}
