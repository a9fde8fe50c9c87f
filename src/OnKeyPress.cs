using System.Windows.Forms;
using System.Runtime.InteropServices;    //in for DllImport("user32")  

namespace ObveLia
{
    class OnKeyPress
    {

        public OnKeyPress()
        {

        }
    }
}
