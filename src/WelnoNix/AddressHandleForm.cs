using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace WelnoNix
{
    public partial class AddressHandleForm : Form
    {
    }
}
