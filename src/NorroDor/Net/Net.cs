/*
 * Declares a Post/Get request option and a struct bundling ProxySettings, a URL and data text.
 */
namespace NorroDor.Net
{
    enum RequestOption
    {
        Post,
        Get
    }

    #region Helper methods

    public struct HttpAsyncInfo
    {
        public ProxySettings settings;
        public string url;
        public string data;
    }


    #endregion
}
