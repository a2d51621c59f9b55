/*
 * Values are explicit and contiguous, from Unknown 0 to Deleted 27, each one greater than the
 * member before it.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    public enum SuitStates
    {
        /// <summary>
        /// Unknown is 0, so a default-initialised field or default(SuitStates) reads as Unknown.
        /// </summary>
        Unknown = 0,
        Created = 1,
        DocumentsReady = 2,
        CheckDocuments = 3,
        ReturnedForRevision = 4,
        StateTaxPaid = 5,
        DocumentsInCourt = 6,
        RefuseAcceptStatement = 7,
        ReviewOfTheClaim = 8,
        WithdrawnWithPaymentDebt = 9,
        ObtainedCourtDecision = 10,
        SuitDenied = 11,
        AppealAgainstCourtDecision = 12,
        DeterminationAbolishTheWrit = 13,
        ObtainedWritOfExecution = 14,
        PassedOnHold = 15,
        SubmittedToExecutive = 16,
        RefuseAcceptExecutive = 17,
        ExecutoryProcessOpen = 18,
        TerminateOfProceed = 19,
        EndingExecutive = 20,
        ReturnWithoutPerforming = 21,
        PrepareToWithdrawal = 22,
        DocumentsToWithdrawal = 23,
        DebtWrittenOff = 24,
        ClaimPaid = 25,
        Completed = 26,
        /// <summary>
        /// Deleted, 27, is the highest value; the numbers are fixed explicitly, so reordering the
        /// members does not change them.
        /// </summary>
        Deleted = 27
  }
}
