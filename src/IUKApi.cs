/*
 * Contract for a video search call and a blocking, credential-checked variant.
 */
namespace UKSearch
{
    public interface IUKApi
    {
        void GetList(string querystring, int querypages);

        string GetListFromDelphi(string querystring, int querypages, string username, string password);
    }
}
