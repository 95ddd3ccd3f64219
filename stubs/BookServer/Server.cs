// Stand-in for the book's web server: answers the app's book_app URLs from book.json beside it, and an
// empty body where nothing matches. The app's URLs stay as written, so the server is the HTTP proxy that
// http_proxy names (http://127.0.0.1:8089 by default; the port may be given as an argument).
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.Json;

namespace BookServer
{
    public record Chapter(string catname, string postid, string name, string chapter);
    public record Article(string d, string id, string im, string post_title, string content);
    public record Book(List<Chapter> data, List<Article> articles);

    public static class Server
    {
        public static void Main(string[] args) => Start(args.Length > 0 ? args[0] : "8089").Wait();

        public static Task Start(string port)
        {
            var book = JsonSerializer.Deserialize<Book>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "book.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://*:{port}/");
            listener.Start();
            return Task.Run(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(Answer(book, context.Request.Url.AbsolutePath, context.Request.QueryString)));
                    context.Response.Close();
                }
            });
        }

        static string Answer(Book book, string path, NameValueCollection query)
        {
            var articles = book.articles.Where(a => a.d == query["d"]).Select(a => new { a.id, a.im, a.post_title }).ToList();
            var details = book.articles.Where(a => a.id == query["pid"]).Select(a => new { a.content }).ToList();
            return path switch
            {
                "/book_app/getCat.php" => JsonSerializer.Serialize(new { book.data }),
                "/book_app/getArt.php" when articles.Count > 0 => JsonSerializer.Serialize(new { data = articles }),
                "/book_app/getArtByID.php" when details.Count > 0 => JsonSerializer.Serialize(new { details }),
                _ => ""
            };
        }
    }
}
