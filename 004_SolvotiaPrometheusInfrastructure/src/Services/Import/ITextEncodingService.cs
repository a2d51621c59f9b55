/*
 * Resolves an encoding name into a System.Text.Encoding instance.
 */
using System.Text;

namespace Solvotia.Prometheus.Infrastructure.Interface.Services.Import
{
  public interface ITextEncodingService
  {
    Encoding GetEncodingFromName(string encodingName);
  }
}
