// Stand-in for the game's score server, which is not part of this code: on 127.0.0.1, scores kept in memory.
// "/addscore?name=..&score=..&gameTime=..&scoreDate=..&timeElapsed=..&hash=.." stores a score whose hash
// checks out; "/scores" answers the stored scores, highest first, one a line.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

public static class ScoreServer
{
	//the key launch hashes with
	private const string secretKey = "YOUR_SECRET_KEY";

	private static readonly List<(string name, int score, string gameTime)> scores = new List<(string, int, string)>();

	private static HttpListener listener;

	public static void Start(int port)
	{
		if (listener != null)
			return;
		listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	private static void Serve()
	{
		while (true)
		{
			HttpListenerContext context = listener.GetContext();
			NameValueCollection query = context.Request.QueryString;
			string answer;
			lock (scores)
			{
				if (context.Request.Url.AbsolutePath != "/addscore")
					answer = string.Join("\n", scores.OrderByDescending(score => score.score).Select(score => score.name + " " + score.score + " " + score.gameTime));
				else if (query["hash"] == md5functions.Md5Sum(query["name"] + query["score"] + query["gameTime"] + query["scoreDate"] + query["timeElapsed"] + secretKey) && int.TryParse(query["score"], out int score))
				{
					scores.Add((query["name"], score, query["gameTime"]));
					answer = "OK";
				}
				else
				{
					context.Response.StatusCode = 403;
					answer = "bad hash";
				}
			}
			byte[] body = Encoding.UTF8.GetBytes(answer);
			context.Response.OutputStream.Write(body);
			context.Response.Close();
		}
	}
}
