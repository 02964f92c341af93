/*
 * Tests GetListFromDelphi against the catalogue the search reads. A match gives a JSON array of
 * string dictionaries under Turkish keys, and no match gives an empty array. A null query surfaces
 * as an exception, and bad credentials give a plain message instead of JSON.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Xunit;

namespace UKSearch.Tests
{
    public class UKApiTests
    {
        [Fact]
        public void GetListFromDelphiReturnsTheMatchingVideosAsJson()
        {
            string json = new UKApi().GetListFromDelphi("json", 1, "demo_user", "YOUR_PASSWORD_HERE");

            var videos = new JavaScriptSerializer().Deserialize<List<Dictionary<string, string>>>(json);
            // One page caps the results at two, so exactly these two titles are expected, in
            // catalogue order.
            Assert.Equal(new[] { "Delphi ile JSON Okuma", "C# ile JSON" }, videos.Select(video => video["Baslik"]));
            // Checks every field of the second video, to confirm each key maps to the matching
            // field.
            Assert.Equal(new[] { "C# ile JSON", "Veri Ustası", "Serileştirme", "https://youtu.be/v4", "https://i.ytimg.com/vi/v4/0.jpg", "9800", "9:58" },
                new[] { "Baslik", "Yazar", "Aciklama", "Url", "KapakResmiAdres", "IzlenmeSayisi", "Sure" }.Select(key => videos[1][key]));
        }

        [Fact]
        public void GetListFromDelphiReturnsAnEmptyArrayWhenNothingMatches()
        {
            // No title contains this text, so the serialised empty list is expected even with two
            // pages.
            Assert.Equal("[]", new UKApi().GetListFromDelphi("yok böyle bir video", 2, "demo_user", "YOUR_PASSWORD_HERE"));
        }

        [Fact]
        public void GetListFromDelphiThrowsWhenTheSearchFails()
        {
            // A null query makes the title IndexOf throw, and the exception must propagate out.
            Assert.Throws<System.ArgumentNullException>(() => new UKApi().GetListFromDelphi(null, 1, "demo_user", "YOUR_PASSWORD_HERE"));
        }

        [Theory]
        [InlineData("someone", "YOUR_PASSWORD_HERE")]
        [InlineData("demo_user", "wrong")]
        public void GetListFromDelphiRefusesWrongCredentials(string username, string password)
        {
            // A wrong username and a wrong password must give the same message.
            Assert.Equal("Kullanıcı adı ya da şifre hatalı", new UKApi().GetListFromDelphi("json", 1, username, password));
        }
    }
}
