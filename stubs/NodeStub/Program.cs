// Stand-in for the blockchain node's JSON-RPC server, not a real node: it serves the few methods the
// client calls (getrawmempool, getrawtransaction, listaddresstransactions), computed from a small
// chain file, on 127.0.0.1 with HTTP Basic auth.
// Usage: mono NodeStub.exe PORT RPCUSER RPCPASSWORD [CHAINFILE]
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;

namespace NodeStub
{
    public class Transaction
    {
        public string txid { get; set; }
        public long time { get; set; }
        public int size { get; set; }
        public double fee { get; set; }
        public int? block { get; set; }
        public List<string> addresses { get; set; }
    }

    public class Chain
    {
        public int height { get; set; }
        public List<Transaction> transactions { get; set; }
    }

    public class RpcError : Exception
    {
        public readonly int Code;

        public RpcError(int code, string message) : base(message)
        {
            Code = code;
        }
    }

    public static class Program
    {
        static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        public static void Main(string[] args)
        {
            string chainFile = args.Length > 3 ? args[3] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "chain.json");
            Chain chain = Json.Deserialize<Chain>(File.ReadAllText(chainFile));
            string expectedAuth = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(args[1] + ":" + args[2]));
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("node stand-in listening on http://127.0.0.1:{0}/", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                if (context.Request.Headers["Authorization"] != expectedAuth)
                    context.Response.StatusCode = 401;
                else
                    Answer(chain, context);
                context.Response.Close();
            }
        }

        static void Answer(Chain chain, HttpListenerContext context)
        {
            Dictionary<string, object> reply = new Dictionary<string, object> { { "result", null }, { "error", null }, { "id", null } };
            try
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                Dictionary<string, object> request = Json.Deserialize<Dictionary<string, object>>(body);
                object id;
                request.TryGetValue("id", out id);
                reply["id"] = id;
                IList parameters = request.ContainsKey("params") ? (IList)request["params"] : new object[0];
                reply["result"] = Call(chain, (string)request["method"], parameters);
            }
            catch (RpcError ex)
            {
                reply["error"] = new Dictionary<string, object> { { "code", ex.Code }, { "message", ex.Message } };
            }
            catch (Exception ex)
            {
                reply["error"] = new Dictionary<string, object> { { "code", -1 }, { "message", ex.Message } };
            }
            // Like a real node, an RPC error comes with HTTP status 500 and the error in the body.
            if (reply["error"] != null)
                context.Response.StatusCode = 500;
            byte[] answer = Encoding.UTF8.GetBytes(Json.Serialize(reply));
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(answer, 0, answer.Length);
        }

        static object Call(Chain chain, string method, IList parameters)
        {
            switch (method)
            {
                case "getrawmempool":
                    return chain.transactions.Where(tx => tx.block == null).ToDictionary(tx => tx.txid,
                        tx => new Dictionary<string, object> { { "size", tx.size }, { "fee", tx.fee }, { "time", tx.time } });
                case "getrawtransaction":
                    Transaction found = chain.transactions.FirstOrDefault(tx => tx.txid == (string)parameters[0]);
                    if (found == null)
                        throw new RpcError(-5, "No information available about transaction");
                    return new Dictionary<string, object> { { "txid", found.txid }, { "size", found.size }, { "fee", found.fee },
                        { "time", found.time }, { "blockheight", found.block }, { "addresses", found.addresses },
                        { "confirmations", Confirmations(chain, found) } };
                case "listaddresstransactions":
                    List<Transaction> named = chain.transactions.Where(tx => tx.addresses.Contains((string)parameters[0])).OrderBy(tx => tx.time).ToList();
                    int count = parameters.Count > 1 ? (int)parameters[1] : 10;
                    return named.Skip(Math.Max(0, named.Count - count)).Select(tx => new Dictionary<string, object> {
                        { "txid", tx.txid }, { "time", tx.time }, { "confirmations", Confirmations(chain, tx) } }).ToList();
                default:
                    throw new RpcError(-32601, "Method not found");
            }
        }

        static int Confirmations(Chain chain, Transaction tx)
        {
            return tx.block == null ? 0 : chain.height - tx.block.Value + 1;
        }
    }
}
