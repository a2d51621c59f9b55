/*
 * Values start at 1, so a default 0 matches no member.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.Constants
{
    public enum ETestMode
    {
        tmRegistered = 1,
        tmAdded = 2,
        tmLogin = 3
    }
}
