/*
 * Two guardianship kinds, with explicit values 0 and 1.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public enum PhysicalpersonGuardianType
    {
        pgtGuardian = 0, // Опекун
        pgtCustody = 1 // Попечитель
    }
}
