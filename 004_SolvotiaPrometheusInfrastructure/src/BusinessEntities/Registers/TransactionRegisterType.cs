/*
 * Describes a transaction register type with an id, name and description, plus fixed ids for the
 * known types.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers
{
    /// <summary>
    /// Тип реестра операций (registers.GetTransactionRegisterTypes)
    /// </summary>
    public class TransactionRegisterType : BusinessObject
    {
        /// <summary>
        /// Fixed ids to compare with Id.
        /// </summary>
        public const long RegisterOfPayment = 1L;
        public const long RegisterOfSocialCharge = 2L;
        public const long RegisterOfSocialPayment = 3L;
        public const long TypeChargePeny = 4L;

        public TransactionRegisterType() : this(-1)
        {
        }

        public TransactionRegisterType(long id) : base(id)
        {
            Name = string.Empty;
            Description = string.Empty;
        }

        public string Name { get; set; }

        public string Description { get; set; }

        public override string ToString()
        {
            // Description is shown when non-empty. Otherwise Name is shown, which itself starts as
            // empty.
            return string.IsNullOrEmpty(Description) ? Name : Description;
        }
    }
}
