/*
 * Holds the API and proxy base URLs for production and staging as static instances. Unlike
 * CdnEnvironment, these values already include the https scheme and are publicly settable.
 */
namespace Fenvodex.Services
{
  class FlapEnvironment
  {
    public static FlapEnvironment Production = new FlapEnvironment
    {
      Host = "https://api.example",
      Proxy = "https://m.example"
    };
    public static FlapEnvironment Staging = new FlapEnvironment
    {
      Host = "https://staging.example",
      Proxy = "https://qa.example"
    };

    public string Host { get; set; }
    public string Proxy { get; set; }
  }
}
