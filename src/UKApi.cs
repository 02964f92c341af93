/*
 * Runs a video search and hands the results back as JSON text. GetList awaits
 * VideoSearch.GetVideos, copies each result into a YoutubeVideoInfo and serializes the list into
 * the shared output field. If anything fails, it stores the exception in error and sets output to
 * null. GetListFromDelphi checks the credentials, resets output to empty, starts GetList and polls
 * every 100 ms until output is no longer empty. It then returns the JSON or throws the stored
 * exception, so the two fields are the only channel between the calls.
 */
using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using YouTubeSearch;

namespace UKSearch
{
    public class UKApi:IUKApi
    {

        public string GetListFromDelphi(string querystring, int querypages, string username, string password)
        {
            // Only this exact name and password pair runs the search; anything else returns the
            // fixed message below.
            if (username == "demo_user" & password == "YOUR_PASSWORD_HERE")
            {
                // Resetting to empty makes the loop below wait; a value left from an earlier call
                // would end it at once.
                output = "";
                this.GetList(querystring, querypages);
                while (output == "")
                {
                    System.Threading.Thread.Sleep(100);
                }

                // Null output means GetList failed, so its stored exception is thrown.
                return output ?? throw error;
                }
            return "Kullanıcı adı ya da şifre hatalı";
        }
        private string output = "";
        private Exception error;
        public async void GetList(string querystring,int querypages)
        {
            
            try
            {
                List<YoutubeVideoInfo> videoInfos = new List<YoutubeVideoInfo>();
                var videoSearch = new VideoSearch();
                var res = await videoSearch.GetVideos(querystring, querypages);
                foreach (var item in res)
                {
                    videoInfos.Add(new YoutubeVideoInfo(item.getTitle(),item.getAuthor(),item.getDescription(),item.getUrl(),item.getThumbnail(),item.getViewCount(),item.getDuration()));
                }



                JavaScriptSerializer js = new JavaScriptSerializer();
                output = js.Serialize(videoInfos);
            }
            catch (Exception e)
            {
                error = e;
                output = null;
            }
        }

    }
    class YoutubeVideoInfo
    {
        public YoutubeVideoInfo()
        {
         
        }

        public YoutubeVideoInfo(string baslik, string yazar, string aciklama, string url, string kapakResmiAdres,string izlenmeSayisi,string sure)
        {
            Baslik = baslik;
            Yazar = yazar;
            Aciklama = aciklama;
            Url = url;
            KapakResmiAdres = kapakResmiAdres;
            IzlenmeSayisi = izlenmeSayisi;
            Sure = sure;
        }
        public string Baslik { get; set; }
        public string Yazar { get; set; }
        public string Aciklama { get; set; }
        public string Url { get; set; }
        public string KapakResmiAdres { get; set; }
        public string IzlenmeSayisi { get; set; }
        public string Sure { get; set; }
    }
}
