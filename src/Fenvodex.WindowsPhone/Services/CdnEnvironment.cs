/*
 * Defines the fixed CDN hosts as static instances. Each instance stores only the bare host name,
 * and HttpHost and HttpsHost prepend the scheme on every read.
 */
namespace Fenvodex.Services
{
  class CdnEnvironment
  {
    public static CdnEnvironment Fenvodex = new CdnEnvironment
    {
      Host = "cdn.example"
    };
    public static CdnEnvironment China = new CdnEnvironment
    {
      Host = "china-cdn.example"
    };
    public static CdnEnvironment Qiniu = new CdnEnvironment
    {
      Host = "qiniu-cdn.example"
    };
    public static CdnEnvironment Cnc = new CdnEnvironment
    {
      Host = "cnc-cdn.example"
    };

    /// <summary>
    /// Private, so only the static instances above can set it.
    /// </summary>
    private string Host { get; set; }
    public string HttpHost { get { return "http://" + Host; } }
    public string HttpsHost { get { return "https://" + Host; } }
  }
}
