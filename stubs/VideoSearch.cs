// Stand-in for the YouTubeSearch library and YouTube: searches videos.txt beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace YouTubeSearch
{
    public class VideoSearch
    {
        /// <summary>
        /// Each page yields at most two videos here, matched by case-insensitive substring of the
        /// title, whereas the real library runs a YouTube search.
        /// </summary>
        private const int VideosPerPage = 2;

        public async Task<List<Video>> GetVideos(string querystring, int querypages)
        {
            string catalogue;
            using (var reader = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "videos.txt")))
            {
                catalogue = await reader.ReadToEndAsync();
            }
            return catalogue.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(line => !line.StartsWith("#"))
                .Select(line => new Video(line.Split('\t')))
                .Where(video => video.getTitle().IndexOf(querystring, StringComparison.OrdinalIgnoreCase) >= 0)
                .Take(querypages * VideosPerPage)
                .ToList();
        }
    }

    public class Video
    {
        private readonly string[] fields;

        public Video(string[] fields)
        {
            this.fields = fields;
        }

        public string getTitle() => fields[0];
        public string getAuthor() => fields[1];
        public string getDescription() => fields[2];
        public string getUrl() => fields[3];
        public string getThumbnail() => fields[4];
        public string getViewCount() => fields[5];
        public string getDuration() => fields[6];
    }
}
