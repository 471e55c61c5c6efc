/*
 * Transport and activation choices for a published remote type, parsed by exact, case-sensitive
 * name from module attributes.
 */
using System.Runtime.InteropServices;

namespace RadarRemotoService
{
  [ComVisible(false)]
  public enum RemoteTypePublicationChannel
  {
    Tcp,
    Http
  }
  
  [ComVisible(false)]
  public enum RemoteTypePublicationActivation
  {
    Singleton,
    SingleCall,
    ClientActivated
  }
}
