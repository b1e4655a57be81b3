/*
 * xUnit tests for SimpleJSON. A node reply must come back unchanged from compact output and from a
 * reparse of its indented output. Parsing must not depend on the thread culture. Malformed text
 * must throw FormatException, and Add on an object must replace a key in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using SimpleJSON;
using Xunit;

namespace WelnoNix.Tests
{
    public class JSONTests
    {
        [Fact]
        public void Reply_round_trips_compact_and_indented()
        {
            string reply = "{\"txid\":\"08f8\",\"comment\":\"say \\\"hi\\\"\\n\\u0001\",\"fee\":0.0005,\"time\":1765012300," +
                "\"vout\":[{\"n\":0,\"addresses\":[\"1Ke8\"]},{}],\"empty\":[],\"blockhash\":null,\"coinbase\":false}";

            JSONNode node = JSON.Parse(reply);
            string indented = node.ToString(JSONTextMode.Indent);

            Assert.Equal(reply, node.ToString());
            // Indented text must parse back to the same tree, so indentation may add only white
            // space.
            Assert.Equal(reply, JSON.Parse(indented).ToString());
            Assert.Contains(Environment.NewLine + "  \"vout\": [" + Environment.NewLine + "    {" + Environment.NewLine + "      \"n\": 0,", indented);
        }

        [Fact]
        public void Parse_reads_escapes_numbers_and_literals_in_any_culture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as its decimal mark, so any culture-dependent parsing or
            // printing of 0.25 or -1.5e3 would change these results.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                JSONNode node = JSON.Parse(" [ \"\\u00e9\\/\\t\" , -1.5e3, 2.5E-1, 1e15, 0, true, null ] ");
                List<string> values = new List<string>();
                foreach (KeyValuePair<string, JSONNode> kv in node)
                    values.Add(kv.Value);

                // 1e15 prints as plain digits because JSONNumber writes whole values below 9e18 as
                // a long.
                Assert.Equal(new[] { "\u00e9/\t", "-1500", "0.25", "1000000000000000", "0", "true", "null" }, values);
                Assert.Equal("[\"\u00e9/\\t\",-1500,0.25,1000000000000000,0,true,null]", node.ToString());
                Assert.Equal(-1500, (int)JSON.Parse("-1.5e3"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void Parse_throws_on_malformed_text()
        {
            foreach (string text in new[] { "", "{", "{\"a\" 1}", "{a:1}", "[1,]", "[1 2]", "01", "-", "1.", "tru", "\"abc", "\"\\x\"", "\"\\u12\"", "{} x", "[1]\0" })
                Assert.Throws<FormatException>(() => JSON.Parse(text));
        }

        [Fact]
        public void Object_Add_replaces_in_place_and_a_missing_key_is_null()
        {
            JSONNode config = JSON.Parse("{\"rpcuser\":\"alice\",\"rpcport\":8570}");

            config.Add("rpcuser", "bob");
            config.Add("rpcpassword", "pa\"ss");

            Assert.Equal("{\"rpcuser\":\"bob\",\"rpcport\":8570,\"rpcpassword\":\"pa\\\"ss\"}", config.ToString());
            Assert.Equal("pa\"ss", (string)config.AsObject["rpcpassword"]);
            Assert.Null(config["missing"]);
            Assert.Null((string)config.AsObject["missing"]);
        }
    }
}
