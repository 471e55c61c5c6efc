using System.Runtime.Remoting;
using System.Runtime.InteropServices;

namespace RadarRemotoService
{
  [ComVisible(false)]
  public delegate void RemoteObjectPublishedEventHandler(object sender, RemoteObjectPublishedEventArgs e);

  /// <summary>
  /// Representa o método que trata evento RadarRemoteObjectPublished que ocorre 
  /// a cada objeto RemotingServices.Published
  /// </summary>
  /// <param name="sender">objeto que chama o evento (this)</param>
  /// <param name="e">args do evento</param>
  [ComVisible(false)]
  public delegate void RadarRemoteObjectPublishedEventHandler(object sender, RemoteObjectPublishedEventArgs e);
}
