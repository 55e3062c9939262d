using System.Windows;

namespace wminolix
{
    public partial class App : Application
    {
    }
}
