/*
 * Drives the program end to end against NodeStub. The fixture starts NodeStub once for the class
 * on a free loopback port. Each test builds a fresh main window pointed at that port, with a
 * config file that holds NodeStub's credentials. Tests find controls by name, press buttons with
 * PerformClick and double-click rows through the protected OnMouseDoubleClick. Dialogs and message
 * boxes are answered from a timer while the click blocks, and Dispose closes every open form
 * between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SimpleJSON;
using Xunit;

namespace WelnoNix.Tests
{
    /// <summary>
    /// Starts the node stand-in from stubs/ on a free loopback port with the chain file that ships beside it.
    /// </summary>
    public class NodeStubFixture
    {
        public readonly string Address;

        public NodeStubFixture()
        {
            int port = FreePort();
            Address = "http://127.0.0.1:" + port + "/";
            // The arguments are port, user and password. Without a fourth argument NodeStub reads
            // chain.json beside the running program. Main never returns, so a background thread
            // lets the test process end.
            new Thread(() => NodeStub.Program.Main(new[] { port.ToString(), "alice", "secret" })) { IsBackground = true }.Start();
            // Waits for a TCP connection to succeed, up to 100 tries 100 ms apart (about ten
            // seconds). After that the constructor returns anyway.
            for (int tries = 0; tries < 100; tries++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static int FreePort()
        {
            // Port 0 makes the system choose an unused loopback port, which is read back and then
            // released for the caller.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }

    /// <summary>
    /// Each job driven through the program's own windows, from the main window, against the node stand-in.
    /// </summary>
    public class JobTests : IClassFixture<NodeStubFixture>, IDisposable
    {
        const string AddressA = "1Ke8QwbZ3hTzq6Pp4M2vXcN9rYaJ7uLs5dFgHx";
        const string OldestOfA = "a4c123b1612dd272d1371c17149d439536b3216fdaeeb975729fae923d5a4fd1";
        const string MempoolTx1 = "d6ba2b0aee0ca923732881584d8c4fa2815d2802827283e0ad84173581569969";
        const string MempoolTx2 = "e58b081006f7e3dfc967a64cb14028d512c9791e558e08baa7196b50ac2f8670";

        readonly CCMainForm main;

        public JobTests(NodeStubFixture node)
        {
            // The credentials must be written before the main window is built, because its
            // constructor reads this file. rpcport is an extra key that the RpcConfig test expects
            // to be kept.
            File.WriteAllText(CCMainForm.ConfigFilename, "{\"rpcuser\":\"alice\",\"rpcpassword\":\"secret\",\"rpcport\":\"8570\"}\n");
            main = new CCMainForm();
            main.Show();
            // NodeStub's address replaces the RpcAddress app setting, because its port is chosen
            // at run time.
            Find<TextBox>(main, "RpcAddressTextBox").Text = node.Address;
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from OpenForms during the
            // walk.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Close();
        }

        [Fact]
        public void Start_opens_the_main_window_with_saved_credentials_and_the_node_setting()
        {
            // A second main window still shows the RpcAddress app setting, which the test expects
            // to be port 8570. The fixture's address was set only on main.
            CCMainForm started = new CCMainForm();
            started.Show();

            Assert.True(started.Visible);
            Assert.Equal("http://127.0.0.1:8570/", Find<TextBox>(started, "RpcAddressTextBox").Text);
            Assert.Equal("alice", started._rpcuser);
            Assert.Equal("secret", started._rpcpassword);
        }

        [Fact]
        public void RpcConfig_shows_saved_credentials_and_OK_saves_them_keeping_other_keys()
        {
            // The dialog is expected to show this file's bob/old, not main's alice/secret, so it
            // must read the file when it opens.
            File.WriteAllText(CCMainForm.ConfigFilename, "{\"rpcuser\":\"bob\",\"rpcpassword\":\"old\",\"rpcport\":\"8570\"}\n");
            string shown = null;

            // ShowDialog blocks inside the click, so the dialog is handled from WithModal's timer.
            WithModal(() => Click(main, "RpcConfigButton"), dialog =>
            {
                shown = Find<TextBox>(dialog, "UsernameTextBox").Text + "/" + Find<TextBox>(dialog, "PasswordTextBox").Text;
                Find<TextBox>(dialog, "PasswordTextBox").Text = "new";
                Click(dialog, "RpcConfigOKButton");
            });

            Assert.Equal("bob/old", shown);
            Assert.Equal("{\"rpcuser\":\"bob\",\"rpcpassword\":\"new\",\"rpcport\":\"8570\"}", File.ReadAllText(CCMainForm.ConfigFilename).Trim());
            Assert.Equal("bob", main._rpcuser);
            Assert.Equal("new", main._rpcpassword);
        }

        [Fact]
        public void RpcConfig_shows_empty_fields_for_a_missing_or_malformed_file()
        {
            // null stands for a deleted file. The second text ends right after a key, so it cannot
            // be parsed.
            foreach (string content in new[] { null, "{\"rpcuser\":" })
            {
                File.Delete(CCMainForm.ConfigFilename);
                if (content != null)
                    File.WriteAllText(CCMainForm.ConfigFilename, content);
                string shown = null;

                WithModal(() => Click(main, "RpcConfigButton"), dialog =>
                {
                    shown = Find<TextBox>(dialog, "UsernameTextBox").Text + "/" + Find<TextBox>(dialog, "PasswordTextBox").Text;
                    dialog.Close();
                });

                Assert.Equal("/", shown);
            }
        }

        [Fact]
        public void MemPool_lists_the_nodes_mempool_and_Close_closes_it()
        {
            Click(main, "MemPoolButton");
            MemPoolForm mempool = Opened<MemPoolForm>();
            ListView list = Find<ListView>(mempool, "MempoolListView");

            Assert.Equal(new[] { MempoolTx2, MempoolTx1 }, list.Items.Cast<ListViewItem>().Select(row => row.Text));
            // The cells are txid, size, fee and the Unix time as a UTC date, formatted in the
            // current culture.
            Assert.Equal(new[] { MempoolTx1, "512", "0.001", DateTimeOffset.FromUnixTimeSeconds(1765016100).UtcDateTime.ToString() },
                list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));

            Click(mempool, "MempoolCloseButton");
            Assert.DoesNotContain(mempool, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void Transaction_opens_from_a_mempool_row_and_from_an_address_row()
        {
            Click(main, "MemPoolButton");
            // Double-clicking a mempool row is expected to fetch that transaction and open a
            // result window with its JSON.
            DoubleClickRow(Find<ListView>(Opened<MemPoolForm>(), "MempoolListView"), 0);
            JSONNode fromMempool = JSON.Parse(Find<TextBox>(Opened<MethodResultForm>(), "resultTextBox").Text);

            AddressHandleForm address = OpenAddress(AddressA);
            Click(address, "GetListTxVButton");
            DoubleClickRow(Find<ListView>(address, "ListTxListView"), 0);
            MethodResultForm result = Opened<MethodResultForm>();
            JSONNode fromAddress = JSON.Parse(Find<TextBox>(result, "resultTextBox").Text);

            Assert.Equal(MempoolTx2, (string)fromMempool["txid"]);
            // NodeStub computes confirmations as height minus block plus one and gives 0 for a
            // transaction with no block, as mempool ones have.
            Assert.Equal(0, (int)fromMempool["confirmations"]);
            Assert.Equal("getrawtransaction", Find<Label>(result, "CmdLabel").Text);
            Assert.Equal(OldestOfA, (string)fromAddress["txid"]);
            Assert.Equal(21, (int)fromAddress["confirmations"]);
        }

        [Fact]
        public void Address_transactions_fill_the_list_and_Clear_empties_it()
        {
            AddressHandleForm address = OpenAddress(AddressA);
            ListView list = Find<ListView>(address, "ListTxListView");

            Click(address, "GetListTxVButton");

            // AddressA appears in five transactions. Rows run oldest first and end with the
            // mempool one at 0 confirmations.
            Assert.Equal(5, list.Items.Count);
            Assert.Equal(new[] { OldestOfA, DateTimeOffset.FromUnixTimeSeconds(1765001200).UtcDateTime.ToString(), "21" },
                list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
            Assert.Equal(MempoolTx1, list.Items[4].Text);
            Assert.Equal("0", list.Items[4].SubItems[2].Text);

            Click(address, "ListTxViewClearButton");
            Assert.Empty(list.Items);
        }

        [Fact]
        public void Address_without_transactions_says_the_list_is_empty()
        {
            AddressHandleForm address = OpenAddress("1NoTransactionsHere");

            // NodeStub answers with an empty list, and the form reports this in a message box
            // instead of adding rows.
            Assert.Equal(new[] { "List is empty !!" }, MessagesOf(() => Click(address, "GetListTxVButton")));
        }

        [Fact]
        public void Address_transactions_as_JSON_show_in_the_result_window()
        {
            Click(OpenAddress(AddressA), "GetListTxJSONButton");
            MethodResultForm result = Opened<MethodResultForm>();
            string text = Find<TextBox>(result, "resultTextBox").Text;

            Assert.Equal("listaddresstransactions", Find<Label>(result, "CmdLabel").Text);
            // The result window shows the indented array, two spaces per level, with the oldest
            // transaction first.
            Assert.StartsWith("[" + Environment.NewLine + "  {" + Environment.NewLine + "    \"txid\": \"" + OldestOfA + "\",", text);
            Assert.Contains("\"txid\": \"" + MempoolTx1 + "\"", text);
        }

        [Fact]
        public void Result_window_copies_to_the_clipboard_and_closes()
        {
            Click(OpenAddress(AddressA), "GetListTxJSONButton");
            MethodResultForm result = Opened<MethodResultForm>();

            Click(result, "Copy2ClipButton");
            Assert.Equal(Find<TextBox>(result, "resultTextBox").Text, Clipboard.GetText());

            Click(result, "ResultCloseButton");
            Assert.DoesNotContain(result, Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void Node_failures_end_in_a_message_and_open_no_window()
        {
            // Three failures are set up in turn. A wrong password gets HTTP 401, which
            // PostToNode's filter lets through as a WebException. An unknown txid gets NodeStub's
            // RPC error in the body. A port with no listener fails to connect.
            main._rpcpassword = "wrong";
            List<string> wrongPassword = MessagesOf(() => Click(main, "MemPoolButton"));
            main._rpcpassword = "secret";

            AddressHandleForm address = OpenAddress(AddressA);
            ListView list = Find<ListView>(address, "ListTxListView");
            list.Items.Add(new ListViewItem("00unknown"));
            List<string> unknownTx = MessagesOf(() => DoubleClickRow(list, 0));

            Find<TextBox>(main, "RpcAddressTextBox").Text = "http://127.0.0.1:" + NodeStubFixture.FreePort() + "/";
            List<string> notRunning = MessagesOf(() => Click(main, "MemPoolButton"));

            Assert.Contains("(401) Unauthorized", Assert.Single(wrongPassword));
            Assert.Equal("getrawtransaction failed: No information available about transaction", Assert.Single(unknownTx));
            Assert.StartsWith("getrawmempool failed: ", Assert.Single(notRunning));
            Assert.Empty(Application.OpenForms.OfType<MemPoolForm>());
            Assert.Empty(Application.OpenForms.OfType<MethodResultForm>());
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has this
            // name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        static T Opened<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Last();
        }

        AddressHandleForm OpenAddress(string address)
        {
            Find<TextBox>(main, "AddressTextBox").Text = address;
            Click(main, "AddressButton");
            return Opened<AddressHandleForm>();
        }

        static void DoubleClickRow(ListView list, int index)
        {
            // FocusedItem marks the row to act on. OnMouseDoubleClick is protected, so reflection
            // calls it to raise MouseDoubleClick with a two-click left-button event.
            list.FocusedItem = list.Items[index];
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
        }

        /// <summary>
        /// Runs action; each modal window that it opens is handed once to answer, which must close it.
        /// </summary>
        static void WithModal(Action action, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside the modal loop
            // of a dialog or message box. This lets answer run while action is still blocked.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // HashSet.Add returns false for a form already handed over, so each modal form
                    // is answered once, even if it is still open on the next tick.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Modal && answered.Add(form)).ToList())
                        answer(form);
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// The texts of the message boxes that action shows, each closed as it opens.
        /// </summary>
        static List<string> MessagesOf(Action action)
        {
            List<string> messages = new List<string>();
            WithModal(action, box =>
            {
                // Message boxes are expected to be modal Forms that keep their text in a private
                // field named msgbox_text, which is read by reflection.
                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            });
            return messages;
        }
    }
}
